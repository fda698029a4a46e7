using UnityEngine;

public class InputCommonInfo : MonoBehaviour
{
	public bool bUseAccelerometer = false;
	
	private int iTouchCount;
	/// <summary>
	/// Never assigned here, so LastTouch returns a default Touch.
	/// </summary>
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
	}
}
