using UnityEngine;

public enum TubbyGUIs
{
	Blank = -1,
	
	// back to character selection
	MainMenu,

	// options menu
	Options,

	// OSD's	- when an OSD is up, we want the ground state "selected" so it doesn't do 
	//			any updating, because we draw it behind the OSD
	CustardOSD,
	CurtainOSD,
	RollyPollyOSD,
	DancerciseOSD,
	ControlPanelOSD,

	NumGUIs	
};

public enum TubbyScenes
{
	Null = -1,
	MainMenu,
	Custard,
	Curtains,
	RollyPolly,
	Dancercise,
	ControlPanel,
	NumScenes
};

/// <summary>
/// Each state is a parameterless method run once per Update while current.
/// </summary>
internal delegate void StateStateEmpty();

public class StateEmpty : MonoBehaviour
{
	StateStateEmpty statePreInit;
	StateStateEmpty stateInit;
	StateStateEmpty stateActive;
	StateStateEmpty statePaused;
	
	/// <summary>
	/// Only ChangeState reassigns this; a queued nextState is switched to on the next Update.
	/// </summary>
	StateStateEmpty currentState;
	StateStateEmpty previousState;
	StateStateEmpty nextState;
	
	bool bEnteringState;
	bool bExitingState;
	
	/// <summary>
	/// State delegates are bound here, so Update runs PreInit from the first frame.
	/// </summary>
	void Awake()
	{
		// Create states
		statePreInit = PreInit;
		stateInit = Init;
		stateActive = Active;
		statePaused = Paused;
		
		// Initialize state
		currentState = statePreInit;
		bEnteringState = false;
		bExitingState = false;
		nextState = null;
		previousState = null;
	}
	
	public void Initialize()
	{
		// Set now to enter init
		nextState = stateInit;
	}
	
	public void Pause()
	{
		// Enter paused state next update
		nextState = statePaused;
	}
	
	public void Unpause()
	{
		// Set next to enter active
		nextState = stateActive;
	}
	
	/// <summary>
	/// Re-entering the current state only logs, then still marks it as entering.
	/// </summary>
	private void ChangeState( StateStateEmpty newState )
	{
		// Check if we are trying to enter the state we are curretly in
		if( newState == currentState )
		{
			Debug.Log( "ERROR: Attempted to enter already active state" );
		}
		
		// Copy the current state info
		previousState = currentState;
		
		// Set the current state
		currentState = newState;
	
		// Initial update on new cimntext
		bEnteringState = true;
	}
	
	private void Update()
	{
		// Switch to the queued state, if any
		if( nextState != null )
		{
			ChangeState( nextState );
			nextState = null;
		}
		
		// Run current state
		if( currentState != null )
		{
			currentState();
		}
	}
	
	private void PreInit()
	{
		// The entry block only runs once bEnteringState is set, which ChangeState does.
		if( bEnteringState )
		{
			bEnteringState = false; // prevent endless loop

			// If a gui exists that was set, we need to add it in,
			// Same with scene
			TubbyGUIs nextGui = TubbyGUIs.NumGUIs;
			// Both sentinels start at the counts, so the switch takes its default branch.
			TubbyScenes nextScene = TubbyScenes.NumScenes;
			
			// Scene init
			switch( nextScene )
			{
			case TubbyScenes.Custard:
				break;
			default:
				// Nothing
				break;
			}
			
			// Queues Init; the next Update switches to it.
			nextState = stateInit; // transition to next state
		}
	}
	
	private void Init()
	{
	}
	
	private void Active()
	{
	}
	
	private void Paused()
	{
	}
}
