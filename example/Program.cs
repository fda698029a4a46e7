// Plays the engine's part over the scripts: builds one scene in code, as a scene file would hold it,
// then sends the engine's messages for a few frames. Debug.Log and Gizmos print on their own.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	static readonly List<GameObject> scene = new List<GameObject>();

	static T Add<T>( string name, float x = 0f ) where T : Component, new()
	{
		GameObject gameObject = new GameObject( name );
		gameObject.transform.position = new Vector3( x, 0f, 0f );
		scene.Add( gameObject );
		return gameObject.AddComponent<T>();
	}

	static void Send( string message )
	{
		scene.ForEach( gameObject => gameObject.SendMessage( message ) );
	}

	static void Main()
	{
		// The script order puts the StartupManager first, so it wakes first.
		Add<StartupManager>( "StartupManager" ).debug = true;
		foreach( float priority in new[] { 1f, 5f, 3f } )
		{
			Add<BaseBehaviour>( "behaviour " + priority ).startupPriority = priority;
		}
		StateEmpty state = Add<StateEmpty>( "State" );
		Renderer sky = Add<Renderer>( "Sky" );
		sky.gameObject.AddComponent<SkyRotate>();
		InputCommonInfo input = Add<InputCommonInfo>( "Input" );
		int[] indices = { 2, 0, 1 };
		CS_AutoWayPoint[] waypoints = new CS_AutoWayPoint[ 3 ];
		for( int i = 0; i < 3; i++ )
		{
			waypoints[ i ] = Add<CS_AutoWayPoint>( "waypoint " + indices[ i ], 10f * indices[ i ] );
			waypoints[ i ].wp_index = indices[ i ];
		}
		Add<CameraGizmo>( "Camera", -5f );
		Add<PointGizmo>( "Point", -6f );
		Add<GizmoDefault>( "Marker", -7f );

		Send( "Awake" );
		// The editor's "Auto-connect waypoints" menu, chosen before the gizmos are drawn.
		waypoints[ 0 ].AutoWaypoints();
		Action[] betweenFrames = { state.Initialize, state.Pause, state.Unpause, state.Unpause };
		for( int frame = 0; frame < 5; frame++ )
		{
			Console.WriteLine( "-- frame " + frame );
			Time.timeSinceLevelLoad = 0.5f * frame;
			Input.touches = frame % 2 == 0 ? new Touch[ 0 ] : new[] { new Touch { position = new Vector2( frame, 0f ) }, new Touch { position = new Vector2( frame, 2f * frame ) } };
			if( frame == 0 )
			{
				Send( "Start" );
			}
			Send( "Update" );
			Send( "LateUpdate" );
			Send( "OnDrawGizmos" );
			waypoints[ 2 ].gameObject.SendMessage( "OnDrawGizmosSelected" );
			Console.WriteLine( "sky offset " + sky.material.mainTextureOffset + ", TouchCount " + input.TouchCount + ", LastTouch " + input.LastTouch.position );
			if( frame < betweenFrames.Length )
			{
				betweenFrames[ frame ]();
			}
		}
	}
}
