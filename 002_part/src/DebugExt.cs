/*
 * Static debugging helpers for Unity: console logging, immediate-mode GUI labels and Scene-view
 * debug shapes built from Debug.DrawLine and Debug.DrawRay. Most logging methods carry
 * Conditional("FALSE"), so the compiler drops their calls unless a FALSE symbol is defined.
 * Drawing comes in two kinds. Plain overloads draw once, and that one call shows for one frame.
 * Overloads taking a MonoBehaviour start a coroutine on it that redraws every frame for a set
 * time. Wire cubes, spheres, circles and sampled Bezier4 curves are all built from straight line
 * segments.
 */
using System.Collections;
using System;

using UnityEngine;

/// <summary>
/// Contains all log functions
/// </summary>
public static class DebugExt {
    #region Log functions
	/// <summary>
	/// Because of Conditional("FALSE"), calls are removed at compile time, arguments included,
	/// unless FALSE is defined where the call is compiled; DebuggerStepThrough makes the debugger
	/// step over the body.
	/// </summary>
	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void Log( object message ) {
		Debug.Log( message );
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void Log( object message, UnityEngine.Object context ) {
		Debug.Log( message, context );
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void Log( string format, params object[] args ) {
		Debug.Log( StringExtensions.format( format, args ) );
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogTime( object value ) {
	}

	/// <summary>
	/// Unlike its sibling overloads, this one has no Conditional attribute, so its calls stay in
	/// compiled code and run an empty body.
	/// </summary>
	public static void LogTime( string format, params object[] args ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogTime( string message ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogFrame( object value ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogFrame( string format, params object[] args ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogFrame( string message ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogWarning( string format, params object[] args ) {
		Debug.LogWarning( StringExtensions.format( format, args ) );
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogError( string format, params object[] args ) {
		Debug.LogError( StringExtensions.format( format, args ) );
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void Assert( bool assertion, string format, params object[] args ) {
		if( !assertion ) {
		}
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void AssertWarning( bool assertion, string format, params object[] args ) {
		if( !assertion ) {
		}
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void AssertError( bool assertion, string format, params object[] args ) {
		if( !assertion ) {
		}
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogArray( IList array ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogArray( string header, IList array ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogArray( IList array, string separator ) {
	}

	[System.Diagnostics.Conditional("FALSE")]
	[System.Diagnostics.DebuggerStepThrough]
	public static void LogArray( string format, IList array, string separator ) {
		string[] texts = new string[array.Count];
		for( int i = 0; i < array.Count; i++ ) {
			texts[i] = array[i].ToString();
		}
	}
    #endregion

    #region OnGUI label function
	/// <summary>
	/// GUI label
	/// </summary>
	public static void Label( object value ) {
		// A null value prints "NULL" instead of throwing on ToString.
		GUILayout.Label( value == null ? "NULL" : value.ToString() );
	}

	/// <summary>
	/// GUI label
	/// </summary>
	public static void Label( string message ) {
		GUILayout.Label( message );
	}

	/// <summary>
	/// GUI label
	/// </summary>
	public static void Label( string format, params object[] args ) {
		GUILayout.Label( StringExtensions.format( format, args ) );
	}
	#endregion

	#region Draw ray
	/// <summary>
	/// Draws a temp ray
	/// </summary>
	public static void DrawRay( Vector3 position, Vector3 direction ) {
		Debug.DrawRay( position, direction );
	}

	/// <summary>
	/// Draws a temp ray
	/// </summary>
	public static void DrawRay( Vector3 position, Vector3 direction, Color color ) {
		Debug.DrawRay( position, direction, color );
	}

	/// <summary>
	/// Draws a ray for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="position">Start position</param>
	/// <param name="direction">Direction</param>
	public static void DrawRay( MonoBehaviour coroutineHolder, Vector3 position, Vector3 direction ) {
		// Defaults to white, and through the color overload to a 0.5 second duration.
		DrawRay( coroutineHolder, position, direction, Color.white );
	}

	/// <summary>
	/// Draws a ray for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="position">Start position</param>
	/// <param name="direction">Direction</param>
	/// <param name="length">Ray length in seconds</param>
	public static void DrawRay( MonoBehaviour coroutineHolder, Vector3 position, Vector3 direction, float length ) {
		DrawRay( coroutineHolder, position, direction, Color.white, length );
	}

	/// <summary>
	/// Draws a ray for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="position">Start position</param>
	/// <param name="direction">Direction</param>
	/// <param name="color">Ray color</param>
	public static void DrawRay( MonoBehaviour coroutineHolder, Vector3 position, Vector3 direction, Color color ) {
		DrawRay( coroutineHolder, position, direction, color, 0.5f );
	}

	/// <summary>
	/// Draws a ray for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="position">Start position</param>
	/// <param name="direction">Direction</param>
	/// <param name="color">Ray color</param>
	/// <param name="length">Ray length in seconds</param>
	public static void DrawRay( MonoBehaviour coroutineHolder, Vector3 position, Vector3 direction, Color color, float length ) {
		// The coroutine belongs to coroutineHolder, so the ray stops redrawing early if that
		// component is destroyed or its GameObject is deactivated.
		coroutineHolder.StartCoroutine( drawRay( position, direction, color, length ) );
	}

	/// <summary>
	/// Debug.DrawRay with no duration shows for a single frame, so this loop redraws every frame
	/// until the end time. Example: called at Time.time 10 with length 0.5, it draws while time is
	/// below 10.5. A length of zero or less draws nothing. Time.time is scaled time, so with
	/// timeScale 0 the end time is never reached.
	/// </summary>
	private static IEnumerator drawRay( Vector3 position, Vector3 direction, Color color, float length ) {
		float endTime = Time.time + length;
		while ( Time.time < endTime ) {
			Debug.DrawRay( position, direction, color );
			// Yielding 0 resumes the loop on the next frame.
			yield return 0;
		}
	}

	/// <summary>
	/// 3-Rays for each axes
	/// </summary>
	/// <param name="transform"></param>
	public static void Draw3Ray( MonoBehaviour coroutineHolder, Transform transform ) {
		// Each axis is drawn 5 units long (blue forward, red right, green up) for the default 0.5
		// seconds.
		DrawRay( coroutineHolder, transform.position, transform.forward * 5, Color.blue );
		DrawRay( coroutineHolder, transform.position, transform.right * 5, Color.red );
		DrawRay( coroutineHolder, transform.position, transform.up * 5, Color.green );
	}
	#endregion

	#region Draw line
	/// <summary>
	/// Draws for one frame only; use the MonoBehaviour overloads for a timed line.
	/// </summary>
	public static void DrawLine( Vector3 start, Vector3 end ) {
		Debug.DrawLine( start, end );
	}

	public static void DrawLine( Vector3 start, Vector3 end, Color color ) {
		Debug.DrawLine( start, end, color );
	}

	/// <summary>
	/// Draws a line for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="start">Start position</param>
	/// <param name="end">End position</param>
	public static void DrawLine( MonoBehaviour coroutineHolder, Vector3 start, Vector3 end ) {
		DrawLine( coroutineHolder, start, end, Color.white );
	}

	/// <summary>
	/// Draws a line for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="start">Start position</param>
	/// <param name="end">End position</param>
	/// <param name="length">Duration in seconds</param>
	public static void DrawLine( MonoBehaviour coroutineHolder, Vector3 start, Vector3 end, float length ) {
		DrawLine( coroutineHolder, start, end, Color.white, length );
	}

	/// <summary>
	/// Draws a line for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="start">Start position</param>
	/// <param name="end">End position</param>
	/// <param name="color">Color of the line</param>
	public static void DrawLine( MonoBehaviour coroutineHolder, Vector3 start, Vector3 end, Color color ) {
		DrawLine( coroutineHolder, start, end, color, 0.5f );
	}

	/// <summary>
	/// Draws a line for the specified TimeSpan
	/// </summary>
	/// <param name="coroutineHolder">Any game object</param>
	/// <param name="start">Start position</param>
	/// <param name="end">End position</param>
	/// <param name="color">Color of the line</param>
	/// <param name="length">Duration in seconds</param>
	public static void DrawLine( MonoBehaviour coroutineHolder, Vector3 start, Vector3 end, Color color, float length ) {
		coroutineHolder.StartCoroutine( drawLine( start, end, color, length ) );
	}

	/// <summary>
	/// Works like drawRay: the line is redrawn each frame until length seconds of Time.time have
	/// passed.
	/// </summary>
	private static IEnumerator drawLine( Vector3 start, Vector3 end, Color color, float length ) {
		float endTime = Time.time + length;
		while ( Time.time < endTime ) {
			Debug.DrawLine( start, end, color );
			yield return 0;
		}
	}

	public static void DrawWireCube( Vector3 center, Vector3 size ) {
		DrawWireCube( center, size, Color.white );
	}

	public static void DrawWireCube( Vector3 center, Vector3 size, Color color ) {
		// Corners named f are on the +y face and b on the -y face. Suffixes 1 and 2 are at +z and
		// 3 and 4 at -z; odd suffixes are at -x and even at +x. Example: a size of (2,2,2) at the
		// origin gives f1 = (-1,1,1) and b4 = (1,-1,-1).
		Vector3 halfSize = size / 2;
		Vector3 f1 = center + new Vector3( -halfSize.x, halfSize.y, halfSize.z );
		Vector3 f2 = center + new Vector3( halfSize.x, halfSize.y, halfSize.z );
		Vector3 f3 = center + new Vector3( -halfSize.x, halfSize.y, -halfSize.z );
		Vector3 f4 = center + new Vector3( halfSize.x, halfSize.y, -halfSize.z );
		Vector3 b1 = center + new Vector3( -halfSize.x, -halfSize.y, halfSize.z );
		Vector3 b2 = center + new Vector3( halfSize.x, -halfSize.y, halfSize.z );
		Vector3 b3 = center + new Vector3( -halfSize.x, -halfSize.y, -halfSize.z );
		Vector3 b4 = center + new Vector3( halfSize.x, -halfSize.y, -halfSize.z );
		// The first four lines outline the +y face, the next four the -y face, and the last four
		// join matching corners vertically, for 12 edges.
		Debug.DrawLine( f1, f2, color );
		Debug.DrawLine( f3, f4, color );
		Debug.DrawLine( f1, f3, color );
		Debug.DrawLine( f2, f4, color );
		Debug.DrawLine( b1, b2, color );
		Debug.DrawLine( b3, b4, color );
		Debug.DrawLine( b1, b3, color );
		Debug.DrawLine( b2, b4, color );
		Debug.DrawLine( f1, b1, color );
		Debug.DrawLine( f2, b2, color );
		Debug.DrawLine( f3, b3, color );
		Debug.DrawLine( f4, b4, color );
	}

	public static void DrawWireSphere( Vector3 center, float radius ) {
		DrawWireSphere( center, radius, Color.white );
	}

	public static void DrawWireSphere( Vector3 center, float radius, Color color ) {
		// The sphere is three great circles of 32 segments each. The loop runs i from 0 to 32
		// inclusive, so the last vertex lands back on the first and closes each circle. At i = 0
		// it only seeds the previous vertices.
		int numSeparations = 32;
		float stepSize = (2.0f * Mathf.PI) / numSeparations;
		Vector3 lastVertX = Vector3.zero, lastVertY = Vector3.zero, lastVertZ = Vector3.zero;
		for( int i = 0; i <= numSeparations; i++ ) {
			float angle = i * stepSize;

			// Example: at i = 8 the angle is pi/2, so newX is 0 and newY is the radius.
			float newX = Mathf.Cos( angle ) * radius;
			float newY = Mathf.Sin( angle ) * radius;

			// vertX traces the circle in the YZ plane, vertY the XZ plane and vertZ the XY plane.
			Vector3 vertX = new Vector3( 0, newY, newX ) + center;
			Vector3 vertY = new Vector3( newX, 0, newY ) + center;
			Vector3 vertZ = new Vector3( newX, newY, 0 ) + center;

			if( i > 0 ) {
				Debug.DrawLine( lastVertX, vertX, color );

				Debug.DrawLine( lastVertY, vertY, color );

				Debug.DrawLine( lastVertZ, vertZ, color );
			}
			lastVertX = vertX;
			lastVertY = vertY;
			lastVertZ = vertZ;
		}
	}

	/// <summary>
	/// Each circle is scaled by one component: size.x sets the YZ circle's radius, size.y the XZ
	/// circle's and size.z the XY circle's. The circles are never stretched into ellipses.
	/// </summary>
	public static void DrawWireSphere( Vector3 center, Vector3 size, Color color ) {
		int numSeparations = 32;
		float stepSize = ( 2.0f * Mathf.PI ) / numSeparations;

		Vector3 lastVertX = Vector3.zero, lastVertY = Vector3.zero, lastVertZ = Vector3.zero;

		for( int i = 0; i <= numSeparations; i++ ) {
			float angle = i * stepSize;

			float newX = Mathf.Cos( angle );
			float newY = Mathf.Sin( angle );

			Vector3 vertX = center + new Vector3( 0, newY, newX ) * size.x;
			Vector3 vertY = center + new Vector3( newX, 0, newY ) * size.y;
			Vector3 vertZ = center + new Vector3( newX, newY, 0 ) * size.z;

			if( i > 0 ) {
				Debug.DrawLine( lastVertX, vertX, color );

				Debug.DrawLine( lastVertY, vertY, color );

				Debug.DrawLine( lastVertZ, vertZ, color );
			}
			lastVertX = vertX;
			lastVertY = vertY;
			lastVertZ = vertZ;
		}
	}

	public static void DrawWireCircle( Vector3 center, float radius, Color color ) {
		// With size (0, radius, 0), the YZ and XY circles collapse into zero-length lines at the
		// center. Only the horizontal XZ circle of the given radius is visible.
		DrawWireSphere( center, new Vector3( 0, radius, 0 ), color );
	}
	#endregion

	public static void Break() {
		// Debug.Break pauses the editor's play mode.
		Debug.Break();
	}

	/// <summary>
	/// Samples getPos at t = i / sampleCount for i from 1 to sampleCount, starting from p0.
	/// Example: a sampleCount of 10 gives t = 0.1, 0.2 up to 1.0. With a sampleCount of 0 the step
	/// is infinite and the loop never runs.
	/// </summary>
	public static void DrawBezier( Bezier4 bezier, int sampleCount = 10 ) {
		var step = 1f / sampleCount;

		var lastPos = bezier.p0;
		for( int i = 1; i <= sampleCount; i++ ) {
			var time = i * step;
			var pos = bezier.getPos( time );
			DrawLine( lastPos, pos );

			// The normal is the normalized tangent turned a quarter turn counter-clockwise in the
			// XY plane. A 0.1-long tick is drawn at the previous sample using the current sample's
			// tangent, so the ticks start at p0 and none is drawn at the final point.
			var tangent = bezier.getTangent( time ).normalized;
			var normal = new Vector2( -tangent.y, tangent.x );
			DrawLine( lastPos, lastPos + normal * 0.1f );

			lastPos = pos;

		}

		// The four control points are marked with tiny spheres of radius 0.01, each visible for
		// one frame like the curve itself.
		var r = 0.01f;
		DrawWireSphere( bezier.p0, r );
		DrawWireSphere( bezier.p1, r );
		DrawWireSphere( bezier.p2, r );
		DrawWireSphere( bezier.p3, r );
	}
}
