/*
 * Runs each helper of DebugExt, MiscUtility and Bezier4 once and prints what it returns, while the
 * engine classes write one console line per log, label or drawing. Main runs top to bottom in one
 * pass: logs and labels, then one-frame and timed drawings, wire shapes and a Bezier curve, then
 * the object-list, name, size and bit helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

/// <summary>
/// Calls each helper of the library once; the engine's stand-in prints what was logged or drawn.
/// </summary>
public static class Program {
	public static void Main() {
		// InputListenerType names no value, so 2 can only be passed by a cast, which C# allows for
		// any int.
		Console.WriteLine( "BtmInputListener with type 2: " + new BtmInputListener( (InputListenerType)2 ).Type );
		Console.WriteLine( "BtmInputListener without type: " + new BtmInputListener().Type );

		DebugExt.Log( "{0} + {1} = {2}", 1, 2, 3 );
		DebugExt.LogWarning( "{0} of {1} left", 2, 3 );
		DebugExt.LogError( "{0} failed to load", "Level1" );

		DebugExt.Label( 42 );
		// The cast to object picks the single-value overload over the format one; the tests expect
		// it to print "Label NULL".
		DebugExt.Label( (object)null );
		DebugExt.Label( "Score: {0}", 100 );

		DebugExt.DrawRay( Vector3.zero, new Vector3( 0, 1, 0 ) );
		DebugExt.DrawLine( Vector3.zero, new Vector3( 1, 2, 3 ), Color.red );
		DebugExt.Break();

		// Each frame of the stand-in lasts 1/16 s, so a quarter of a second draws 4 times.
		MonoBehaviour holder = new MonoBehaviour { name = "Holder" };
		DebugExt.DrawRay( holder, Vector3.zero, new Vector3( 1, 0, 0 ), 0.25f );
		DebugExt.DrawLine( holder, Vector3.zero, new Vector3( 0, 0, 1 ), 0.25f );
		Transform axes = new Transform { name = "Axes", position = new Vector3( 1, 1, 1 ) };
		// The tests expect the transform's forward, right and up axes as blue, red and green rays
		// five units long, starting at its position.
		DebugExt.Draw3Ray( holder, axes );

		DebugExt.DrawWireCube( Vector3.zero, new Vector3( 2, 4, 6 ) );
		DebugExt.DrawWireSphere( Vector3.zero, 1 );
		DebugExt.DrawWireSphere( Vector3.zero, new Vector3( 1, 2, 3 ), Color.green );
		DebugExt.DrawWireCircle( Vector3.zero, 2, Color.blue );

		// The tests expect each of the 4 samples to draw a segment and a short normal tick, and
		// then a wire sphere on each control point.
		DebugExt.DrawBezier( new Bezier4( new Vector2( 0, 0 ), new Vector2( 1, 2 ), new Vector2( 3, 2 ), new Vector2( 4, 0 ) ), 4 );

		UnityEngine.Object[] objects = { new UnityEngine.Object { name = "box" }, null, new UnityEngine.Object { name = "Apple" }, null };
		MiscUtility.RemoveMissing( ref objects );
		Console.WriteLine( "RemoveMissing: " + names( objects ) );
		// The tests expect names to sort without regard to case, so Apple comes before box.
		Console.WriteLine( "SortByName array: " + names( objects.SortByName() ) );
		List<Transform> transforms = new List<Transform> { axes, new Transform { name = "arm" } };
		Console.WriteLine( "SortByName list: " + names( transforms.SortByName() ) );
		Console.WriteLine( "CompareObjectNames Apple, box: " + MiscUtility.CompareObjectNames( objects[0], objects[1] ) );
		Console.WriteLine( "FormatBytes 1536: " + MiscUtility.FormatBytes( 1536 ) );
		int a = 1, b = 2;
		MiscUtility.Swap( ref a, ref b );
		Console.WriteLine( "Swap 1, 2: " + a + ", " + b );
		// The engine classes here search every constructed object in creation order and return the
		// first one that matches.
		Console.WriteLine( "FindObjectOfType<MonoBehaviour>: " + MiscUtility.FindObjectOfType<MonoBehaviour>().name );
		Console.WriteLine( "FindObjectsOfType<Transform>: " + names( MiscUtility.FindObjectsOfType<Transform>() ) );
		Console.WriteLine( "IncrementNameSuffix Copy9: " + MiscUtility.IncrementNameSuffix( "Copy9" ) );
		Console.WriteLine( "reinterpretToUint 1: 0x" + 1f.reinterpretToUint().ToString( "X8" ) );
		Console.WriteLine( "reinterpretToInt -2: 0x" + (-2f).reinterpretToInt().ToString( "X8" ) );
		Console.WriteLine( "reinterpretToFloat 0x40490FDB: " + 0x40490FDBu.reinterpretToFloat() );
		// 0x3F000000 fits in an int, so this literal picks the int overload, while the u suffix on
		// the line above picks the uint one.
		Console.WriteLine( "reinterpretToFloat int 0x3F000000: " + 0x3F000000.reinterpretToFloat() );
	}

	/// <summary>
	/// Joins the objects' names with commas, keeping the sequence's order.
	/// </summary>
	private static string names( IEnumerable<UnityEngine.Object> _objects ) {
		return string.Join( ", ", _objects.Select( o => o.name ) );
	}
}
