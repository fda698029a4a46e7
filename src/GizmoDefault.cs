using UnityEngine;

public class GizmoDefault : MonoBehaviour
{
	Transform thisTransform;
	
	/// <summary>
	/// Caches the transform once; gizmo drawing depends on Start having run.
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
		// Set a custom color for the markers
		Gizmos.color = Color.white;
		// Draw marker based off of the object's position, over radius 0.5
		Gizmos.DrawSphere( thisTransform.position, 0.5f );	
	}

}
