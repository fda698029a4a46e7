using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Holds registered BaseBehaviours sorted by descending startupPriority and calls Initialize on
/// each once.
/// </summary>
public class StartupManager : MonoBehaviour
{
	// Singleton instance
	public static StartupManager Instance;
	
	// list of components
	ArrayList componentList;
	
	// Debug flag
	public bool debug = false;
	
	void Awake()
	{
		// set the instance to save the pointer to it
		Instance = this;
		
		// create component list
		componentList = new ArrayList();
		
		// startup manager is not destroyed
		DontDestroyOnLoad( this );
	}
	
	/// <summary>
	/// Runs every frame, so objects registered later are initialized on the next Update.
	/// </summary>
	void Update()
	{
		// Create enumeration of component list
		IEnumerator componentEnum = componentList.GetEnumerator();
		// Simple flag
		bool done = false;

		// Iterate through objects until you run out, then break
		while( !done )
		{
			// Go to current enumeration
			done = !componentEnum.MoveNext();
			// Stop if done
			if( done )
			{
				// Initialization order follows list order, highest priority first.
				break;
			}
			
			// Get the object
			BaseBehaviour nextComponent = (BaseBehaviour)componentEnum.Current;
			
			// If the object has been initialized
			if( nextComponent.initialized )
			{
				// Keep going
				continue;
			}
			else
			{
				// Initialize the object
				initializeObject( nextComponent );
			}
			
			// debug message if needed
			if( debug )
			{
				Debug.Log( "initializing: " + nextComponent );
			}
		}
	}
	
	/// <summary>
	/// Inserts before the first entry with lower priority, so equal priorities keep registration
	/// order; e.g. 5 goes ahead of 3.
	/// </summary>
	public virtual void registerStartup( BaseBehaviour behaviour )
	{
		// If the object is below the lowest value, add it to the end, break out loop
		// If the object is found where it needs to be, put it at that index adn shift everything by a unit
		for( int i = 0; i < componentList.Count; i++ )
		{
			// Cast as type baseBehavior from top
			BaseBehaviour nextComponent = (BaseBehaviour)componentList[ i ];
			
			// Comparison suggests at the very least they are not equal - we already know this obj
			// is NOT in the list, so let's put it inside now
			if( behaviour.startupPriority > nextComponent.startupPriority )
			{
				// prepend list item
				componentList.Insert( i, behaviour );
				
				// Break out of loop
				break;
			}
			else if( ( i + 1 ) == componentList.Count )
			{
				// It has reached the bottom and didn;t find a place to insert the object, so
				// throw it at the end of the list, and stop iterating
				componentList.Add( behaviour );
				
				// Break out of loop
				break;
			}
		}
		
		// An empty list has no place to insert into, so add the object at the end
		if( !componentList.Contains( behaviour ) )
		{
			// Covers an empty list, where the loop body never runs; registering the same object
			// twice leaves one entry.
			componentList.Add( behaviour );
		}
		
		if( debug )
		{
			Debug.Log( "registered startup for: " + behaviour );
		}
	}
	
	/// <summary>
	/// The flag is set after Initialize returns, so an exception inside leaves it unset and it is
	/// retried next frame.
	/// </summary>
	public void initializeObject( BaseBehaviour behaviour )
	{
		// Call the object's inialized function
		behaviour.Initialize();
		// Flag object as initialized
		behaviour.initialized = true;
	}
}
