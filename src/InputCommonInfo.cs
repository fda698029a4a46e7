using UnityEngine;

public class InputCommonInfo : MonoBehaviour
{
	public bool bUseAccelerometer = false;
	
	private int iTouchCount;
	private Touch lastTouch;

	public int TouchCount
	{
		get
		{
			return iTouchCount;
		}
	}
	
	public Touch LastTouch
	{
		get
		{
			return lastTouch;
		}
	}

	/// <summary>
	/// Refreshed once per frame, so TouchCount can lag input read earlier in the same frame.
	/// </summary>
	private void Update()
	{
		// Update stored touch count
		iTouchCount = Input.touchCount;
		// Keep the latest touch; with no finger down the last one stays
		if( iTouchCount > 0 )
		{
			lastTouch = Input.GetTouch( iTouchCount - 1 );
		}
	}
}
