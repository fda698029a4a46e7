using UnityEngine;

public class GizmoDefault : MonoBehaviour
{
	Transform thisTransform;
	
	/// <summary>
	/// Caches the transform once; in edit mode Start does not run, so OnDrawGizmos fetches it.
	/// </summary>
	void Start()
	{
		thisTransform = GetComponent<Transform>();
	}
	
	/// <summary>
	/// Draws a white sphere of radius 0.5 at the object position.
	/// </summary>
	void OnDrawGizmos()
	{
		// In edit mode Start has not run, so the transform is not cached yet
		if( thisTransform == null )
		{
			thisTransform = GetComponent<Transform>();
		}
		// Set a custom color for the markers
		Gizmos.color = Color.white;
		// Draw marker based off of the object's position, over radius 0.5
		Gizmos.DrawSphere( thisTransform.position, 0.5f );	
	}

}
