using UnityEngine;

public class PointGizmo : MonoBehaviour
{
	private Transform thisTransform;
	
	/// <summary>
	/// The transform is cached in Start, before any gizmo drawing that needs it.
	/// </summary>
	private void Start()
	{
		thisTransform = GetComponent<Transform>();
	}
	
	/// <summary>
	/// Draws a white sphere of radius 0.5 at the point position.
	/// </summary>
	private void OnDrawGizmos()
	{
		// Set a custom color for the markers
		Gizmos.color = Color.white;
		// Draw marker based off of the object's position, over radius 0.5
		Gizmos.DrawSphere( thisTransform.position, 0.5f );	
	}

}
