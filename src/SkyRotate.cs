/*
 * Scrolls this object's main material texture horizontally at a constant rate.
 */
using UnityEngine;

public class SkyRotate : MonoBehaviour
{
	float fScrollSpeed = 0.1f;
	Material ptrRendererMaterial;
	
	void Start()
	{
		ptrRendererMaterial = GetComponent<Renderer>().material;
	}
	
	public void Update()
	{
		// The offset grows 0.1 per second, so it reaches 1.0 after 10 seconds.
		ptrRendererMaterial.mainTextureOffset = new Vector2( Time.timeSinceLevelLoad * fScrollSpeed, 0.0f );
	}

}
