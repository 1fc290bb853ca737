// Stand-in for the Unity engine's Debug and GUILayout: each call writes one line saying what it was asked to do.
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log( object message ) {
			Console.WriteLine( "Log " + message );
		}

		public static void Log( object message, Object context ) {
			// A null context throws in this stub, whereas Unity's Debug.Log accepts a null
			// context.
			Console.WriteLine( "Log " + message + " (context: " + context.name + ")" );
		}

		public static void LogWarning( object message ) {
			Console.WriteLine( "LogWarning " + message );
		}

		public static void LogError( object message ) {
			Console.WriteLine( "LogError " + message );
		}

		public static void DrawRay( Vector3 start, Vector3 dir ) {
			DrawRay( start, dir, Color.white );
		}

		public static void DrawRay( Vector3 start, Vector3 dir, Color color ) {
			Console.WriteLine( "DrawRay " + start + " " + dir + " " + color );
		}

		public static void DrawLine( Vector3 start, Vector3 end ) {
			DrawLine( start, end, Color.white );
		}

		public static void DrawLine( Vector3 start, Vector3 end, Color color ) {
			Console.WriteLine( "DrawLine " + start + " " + end + " " + color );
		}

		public static void Break() {
			Console.WriteLine( "Break" );
		}
	}

	public static class GUILayout {
		public static void Label( string text ) {
			Console.WriteLine( "Label " + text );
		}
	}
}
