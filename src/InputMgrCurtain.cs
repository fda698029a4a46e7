/*
 * Empty class with only a default constructor and no state.
 */
using UnityEngine;

public class InputMgrCurtain
{
	public InputMgrCurtain()
	{
	}
}
