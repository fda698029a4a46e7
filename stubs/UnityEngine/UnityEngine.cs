// A plain stand-in for the Unity engine's UnityEngine assembly, which is not rebuilt here. It holds
// only the members that src/ and the example call. Nothing is rendered: each Gizmos draw and each
// Debug.Log writes one line to standard output instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString()
		{
			return name;
		}

		// Every component of type T on the live objects, in their order of creation.
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.live.SelectMany( gameObject => gameObject.components.OfType<T>() ).ToArray();
		}

		// One scene, never unloaded: there is nothing to keep alive.
		public static void DontDestroyOnLoad( Object target )
		{
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject( string name )
		{
			this.name = name;
			live.Add( this );
			AddComponent<Transform>();
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		// Awake is not called here: the host sends it once the scene's fields are set.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add( component );
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the parameterless method of that name, public or private, on each component that has one.
		public void SendMessage( string methodName )
		{
			foreach( Component component in components.ToArray() )
			{
				MethodInfo method = component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null );
				method?.Invoke( component, null );
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2( float x, float y )
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "({0}, {1})", x, y );
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z );
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color( float r, float g, float b, float a )
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray { get { return new Color( 0.5f, 0.5f, 0.5f, 1f ); } }
		public static Color white { get { return new Color( 1f, 1f, 1f, 1f ); } }
		public static Color magenta { get { return new Color( 1f, 0f, 1f, 1f ); } }

		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a );
		}
	}

	// No renderer: each draw is written as one line, so a run shows what would be drawn.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine( Vector3 from, Vector3 to )
		{
			Console.WriteLine( "DrawLine " + from + " " + to + " " + color );
		}

		public static void DrawSphere( Vector3 center, float radius )
		{
			Console.WriteLine( "DrawSphere " + center + " " + radius.ToString( CultureInfo.InvariantCulture ) + " " + color );
		}
	}

	public static class Debug
	{
		public static void Log( object message )
		{
			Console.WriteLine( message );
		}
	}

	// Set by the host, as the engine does each frame.
	public static class Time
	{
		public static float timeSinceLevelLoad;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	// The touches of this frame, set by the host.
	public static class Input
	{
		public static Touch[] touches = new Touch[ 0 ];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch( int index )
		{
			return touches[ index ];
		}
	}

	public class HideInInspectorAttribute : Attribute
	{
	}

	public class ContextMenuAttribute : Attribute
	{
		public ContextMenuAttribute( string itemName )
		{
		}
	}
}
