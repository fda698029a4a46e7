/*
 * Scene scripts are tested here by building game objects, sending their lifecycle messages in the
 * order the engine would, and checking fields or captured console text. Create and Behaviour build
 * the objects, and Output records everything printed during an action as separate lines. Shared
 * statics such as Time.timeSinceLevelLoad and Input.touches are set directly before the Update
 * that reads them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the stand-in's statics and standard output are shared.
public class ScriptTests
{
	static T Create<T>( float x = 0f ) where T : Component, new()
	{
		// Putting x in the name and the position lets drawn coordinates show which object produced
		// each line.
		GameObject gameObject = new GameObject( typeof( T ).Name + " " + x );
		gameObject.transform.position = new Vector3( x, 0f, 0f );
		return gameObject.AddComponent<T>();
	}

	static string[] Output( Action action )
	{
		StringWriter writer = new StringWriter();
		TextWriter previous = Console.Out;
		Console.SetOut( writer );
		try
		{
			action();
		}
		finally
		{
			// Restoring in finally means a failing action cannot leave later tests printing into a
			// discarded writer.
			Console.SetOut( previous );
		}
		// RemoveEmptyEntries drops the empty piece after the last newline, so an action that
		// prints nothing gives an empty array for Assert.Empty.
		return writer.ToString().Split( Environment.NewLine, StringSplitOptions.RemoveEmptyEntries );
	}

	[Fact]
	public void SkyTextureScrollsWithTime()
	{
		Renderer sky = Create<Renderer>();
		sky.gameObject.AddComponent<SkyRotate>();
		sky.gameObject.SendMessage( "Start" );
		Time.timeSinceLevelLoad = 20f;
		sky.gameObject.SendMessage( "Update" );
		// After 20 seconds the offset must be 2; four decimal places allow for float rounding.
		Assert.Equal( 2f, sky.material.mainTextureOffset.x, 4 );
		Assert.Equal( 0f, sky.material.mainTextureOffset.y );
	}

	[Fact]
	public void MarkerGizmosDrawWhiteSpheres()
	{
		Component[] markers = { Create<CameraGizmo>( 1f ), Create<PointGizmo>( 2f ), Create<GizmoDefault>( 3f ) };
		// In edit mode the editor draws gizmos before any Start; in play mode after it
		string[] lines = Output( () =>
		{
			foreach( string message in new[] { "OnDrawGizmos", "Start", "OnDrawGizmos" } )
			{
				Array.ForEach( markers, marker => marker.gameObject.SendMessage( message ) );
			}
		} );
		// The first round must be one white sphere of radius 0.5 per marker, in array order.
		Assert.Equal( new[] { "DrawSphere (1, 0, 0) 0.5 RGBA(1, 1, 1, 1)", "DrawSphere (2, 0, 0) 0.5 RGBA(1, 1, 1, 1)", "DrawSphere (3, 0, 0) 0.5 RGBA(1, 1, 1, 1)" }, lines[ ..3 ] );
		Assert.Equal( lines[ ..3 ], lines[ 3.. ] );
	}

	[Fact]
	public void AutoConnectLinksWaypointsInIndexOrderAndGizmosDrawTheLinks()
	{
		CS_AutoWayPoint[] waypoints = { Create<CS_AutoWayPoint>( 30f ), Create<CS_AutoWayPoint>( 10f ), Create<CS_AutoWayPoint>( 0f ), Create<CS_AutoWayPoint>( 20f ) };
		// Indices 0 to 3 fall at x = 0, 10, 20 and 30, so index order runs along the x axis while
		// array order does not.
		int[] indices = { 3, 1, 0, 2 };
		for( int i = 0; i < waypoints.Length; i++ )
		{
			waypoints[ i ].wp_index = indices[ i ];
		}
		Action draw = () =>
		{
			Array.ForEach( waypoints, waypoint => waypoint.gameObject.SendMessage( "OnDrawGizmos" ) );
			waypoints[ 1 ].gameObject.SendMessage( "OnDrawGizmosSelected" );
		};
		Assert.Empty( Output( draw ) );
		// Although called on one waypoint, this links all four, ordered by wp_index rather than by
		// array position.
		waypoints[ 3 ].AutoWaypoints();
		// In array order, every waypoint except the one at x=0 draws a gray line from its
		// predecessor to itself; the selected waypoint at x=10 then adds magenta lines to both
		// neighbours.
		Assert.Equal( new[]
		{
			"DrawLine (20, 0, 0) (30, 0, 0) RGBA(0.5, 0.5, 0.5, 1)",
			"DrawLine (0, 0, 0) (10, 0, 0) RGBA(0.5, 0.5, 0.5, 1)",
			"DrawLine (10, 0, 0) (20, 0, 0) RGBA(0.5, 0.5, 0.5, 1)",
			"DrawLine (0, 0, 0) (10, 0, 0) RGBA(1, 0, 1, 1)",
			"DrawLine (10, 0, 0) (20, 0, 0) RGBA(1, 0, 1, 1)",
		}, Output( draw ) );
		// The highest index, at x=30, ends the chain with no next waypoint.
		Assert.Null( waypoints[ 0 ].next_waypoint );
	}

	[Fact]
	public void BehavioursSortByDescendingStartupPriority()
	{
		BaseBehaviour[] behaviours = { Create<BaseBehaviour>(), Create<BaseBehaviour>(), Create<BaseBehaviour>() };
		behaviours[ 0 ].startupPriority = 1f;
		behaviours[ 1 ].startupPriority = 5f;
		behaviours[ 2 ].startupPriority = 3f;
		// Array.Sort relies on BaseBehaviour's own comparison, which must put higher priorities
		// first.
		Array.Sort( behaviours );
		Assert.Equal( new[] { 5f, 3f, 1f }, Array.ConvertAll( behaviours, behaviour => behaviour.startupPriority ) );
	}

	static BaseBehaviour Behaviour( string name, float startupPriority )
	{
		BaseBehaviour behaviour = new GameObject( name ).AddComponent<BaseBehaviour>();
		behaviour.startupPriority = startupPriority;
		return behaviour;
	}

	static StartupManager AwakeStartupManager()
	{
		StartupManager manager = Create<StartupManager>();
		manager.debug = true;
		// Setting debug before Awake makes the manager print the "initializing" lines these tests
		// compare.
		manager.gameObject.SendMessage( "Awake" );
		return manager;
	}

	[Fact]
	public void StartupManagerInitializesEachBehaviourOnceHighestPriorityFirst()
	{
		StartupManager manager = AwakeStartupManager();
		BaseBehaviour[] behaviours = { Behaviour( "a", 1f ), Behaviour( "b", 5f ), Behaviour( "c", 3f ) };
		// Awake output is discarded; the next Update must initialize all three, highest priority
		// first.
		Output( () => Array.ForEach( behaviours, behaviour => behaviour.gameObject.SendMessage( "Awake" ) ) );
		Assert.Equal( new[] { "initializing: b", "initializing: c", "initializing: a" }, Output( () => manager.gameObject.SendMessage( "Update" ) ) );
		// A second Update prints nothing, so no behaviour is initialized twice.
		Assert.Empty( Output( () => manager.gameObject.SendMessage( "Update" ) ) );
		Assert.All( behaviours, behaviour => Assert.True( behaviour.initialized ) );
	}

	[Fact]
	public void EqualPrioritiesKeepTheirRegistrationOrder()
	{
		StartupManager manager = AwakeStartupManager();
		string[] lines = Output( () =>
		{
			// b and c tie at 7 and must keep their registration order, and the negative priority
			// of d still gets initialized.
			Array.ForEach( new[] { Behaviour( "a", 2f ), Behaviour( "b", 7f ), Behaviour( "c", 7f ), Behaviour( "d", -1f ) }, manager.registerStartup );
			manager.gameObject.SendMessage( "Update" );
		} );
		Assert.Equal( new[] { "initializing: b", "initializing: c", "initializing: a", "initializing: d" }, Array.FindAll( lines, line => line.StartsWith( "initializing" ) ) );
	}

	[Fact]
	public void StateSwitchesOnNextUpdateAndReentryLogsAnError()
	{
		StateEmpty state = Create<StateEmpty>();
		state.gameObject.SendMessage( "Awake" );
		Action update = () => state.gameObject.SendMessage( "Update" );
		string error = "ERROR: Attempted to enter already active state";
		// Update, Pause, Update prints nothing; pausing again while already paused logs the error
		// on the following Update.
		Assert.Empty( Output( () => { update(); state.Pause(); update(); } ) );
		Assert.Equal( new[] { error }, Output( () => { state.Pause(); update(); } ) );
		Assert.Empty( Output( () => { state.Unpause(); update(); update(); } ) );
	}

	[Fact]
	public void InputKeepsTouchCountAndLastTouch()
	{
		InputCommonInfo input = Create<InputCommonInfo>();
		Input.touches = new[] { new Touch { position = new Vector2( 5f, 6f ) }, new Touch { position = new Vector2( 7f, 8f ) } };
		input.gameObject.SendMessage( "Update" );
		Assert.Equal( 2, input.TouchCount );
		Input.touches = new Touch[ 0 ];
		input.gameObject.SendMessage( "Update" );
		Assert.Equal( 0, input.TouchCount );
		// LastTouch keeps the final touch of the last non-empty frame even after touches are
		// cleared.
		Assert.Equal( "(7, 8)", input.LastTouch.position.ToString() );
	}
}
