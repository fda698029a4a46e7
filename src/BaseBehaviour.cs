using System;
using UnityEngine;

public partial class BaseBehaviour : MonoBehaviour, IComparable
{
	// Startup priority - higher values init the object earilier in the load
	public float startupPriority;
	// Object initialization tracker
	[HideInInspector]
	public bool initialized;
	
	// To be derived by inherited objects
	public virtual void Initialize()
	{
	}
	
	// Registers for ordered initialization; StartupManager wakes first and sets Instance
	public virtual void Awake()
	{
		StartupManager.Instance.registerStartup( this );
	}
	
	// To be derived by inherited objects
	public virtual void Start()
	{
	}
	
	// To be derived by inherited objects
	// Responsible for updating state information
	// Even after 2.0, unity has no perfect way to ensure the initialization order of scenegraph objects
	public virtual void LateUpdate()
	{
	}
	
	// Higher startupPriority sorts first, the order the StartupManager initializes in
	public int CompareTo( object other )
	{
		return ( (BaseBehaviour)other ).startupPriority.CompareTo( startupPriority );
	}
} // class BaseBehaviour
