using UnityEngine;

public class CameraGizmo : MonoBehaviour
{
	private Transform thisTransform;
	
	/// <summary>
	/// The transform is cached only in Start; in edit mode before Start runs, OnDrawGizmos would
	/// find it null.
	/// </summary>
	private void Start()
	{
		thisTransform = GetComponent<Transform>();
	}
	
	/// <summary>
	/// Draws a white sphere of radius 0.5 at the camera position.
	/// </summary>
	private void OnDrawGizmos()
	{
		// Set a custom color for the markers
		Gizmos.color = Color.white;
		// Draw marker based off of the object's position, over radius 0.5
		Gizmos.DrawSphere( thisTransform.position, 0.5f );	
	}

}
