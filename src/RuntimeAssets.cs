/*
 * Component with a private static field of its own type and an empty quit handler.
 */
using UnityEngine;

public class RuntimeAssets : MonoBehaviour
{
	private static RuntimeAssets bundle;
	private void OnApplicationQuit()
	{
	}
}
