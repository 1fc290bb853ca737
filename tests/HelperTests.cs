/*
 * Tests the helpers by capturing the lines the engine classes print and reading coordinates back
 * out of that text. Each test runs a helper inside capture. It then compares exact lines, counts
 * distinct lines, or measures distances between parsed points to check lengths, corners and joins.
 * Because capture swaps the process-wide Console.Out, parallel runs are turned off below.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using UnityEngine;
using Xunit;

// The tests read the engine stand-in's standard output, so they must not run side by side.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class HelperTests {
	/// <summary>
	/// Sends Console.Out to a buffer while the action runs and puts it back in finally, so a
	/// throwing action cannot leave the output redirected. Empty entries are dropped, so the
	/// trailing newline adds no empty line.
	/// </summary>
	private static string[] capture( Action _action ) {
		TextWriter original = Console.Out;
		StringWriter writer = new StringWriter();
		Console.SetOut( writer );
		try {
			_action();
		} finally {
			Console.SetOut( original );
		}
		return writer.ToString().Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );
	}

	/// <summary>
	/// The two points of a "DrawLine (a) (b) RGBA(…)" line.
	/// </summary>
	private static Vector3[] points( string _line ) {
		// The space before the parenthesis skips "RGBA(", whose parenthesis follows a letter, so
		// only the vectors match. For " (1, 2, 3)" the values come out as 1, 2 and 3, with
		// invariant parsing.
		return Regex.Matches( _line, @" \(([^)]*)\)" ).Select( m => {
			float[] v = m.Groups[1].Value.Split( ',' ).Select( s => float.Parse( s, CultureInfo.InvariantCulture ) ).ToArray();
			return new Vector3( v[0], v[1], v[2] );
		} ).ToArray();
	}

	private static float distance( Vector3 _a, Vector3 _b ) {
		return (float)Math.Sqrt( (_a.x - _b.x) * (_a.x - _b.x) + (_a.y - _b.y) * (_a.y - _b.y) + (_a.z - _b.z) * (_a.z - _b.z) );
	}

	[Fact]
	public void LogWarningFillsItsFormat() {
		// Checks that the arguments fill the format in order.
		Assert.Equal( new[] { "LogWarning 2 of 3" }, capture( () => DebugExt.LogWarning( "{0} of {1}", 2, 3 ) ) );
	}

	[Fact]
	public void LabelShowsNullAndFillsItsFormat() {
		Assert.Equal( new[] { "Label NULL", "Label 7 of 9" }, capture( () => {
			DebugExt.Label( (object)null );
			DebugExt.Label( "{0} of {1}", 7, 9 );
		} ) );
	}

	[Fact]
	public void DrawingForATimeRepeatsEachFrameUntilTheLengthHasPassed() {
		MonoBehaviour holder = new MonoBehaviour();
		// The stand-in's frames last 1/16 s: half a second is 8 frames.
		string[] ray = capture( () => DebugExt.DrawRay( holder, Vector3.zero, new Vector3( 1, 0, 0 ), 0.5f ) );
		// 0.5 s at 1/16 s per frame gives 8 identical lines.
		Assert.Equal( Enumerable.Repeat( "DrawRay (0, 0, 0) (1, 0, 0) RGBA(1, 1, 1, 1)", 8 ), ray );
		// A length of zero draws no line at all.
		Assert.Empty( capture( () => DebugExt.DrawLine( holder, Vector3.zero, new Vector3( 1, 0, 0 ), 0f ) ) );

		Transform transform = new Transform { position = new Vector3( 1, 2, 3 ) };
		string[] axes = capture( () => DebugExt.Draw3Ray( holder, transform ) );
		// Each axis repeats once per frame, so Distinct reduces the output to one line per axis:
		// forward, right and up, each scaled to 5.
		Assert.Equal( new[] {
			"DrawRay (1, 2, 3) (0, 0, 5) RGBA(0, 0, 1, 1)",
			"DrawRay (1, 2, 3) (5, 0, 0) RGBA(1, 0, 0, 1)",
			"DrawRay (1, 2, 3) (0, 5, 0) RGBA(0, 1, 0, 1)" }, axes.Distinct() );
	}

	[Fact]
	public void WireShapesDrawTheirEdgesAndClosedRings() {
		// A size of (2, 4, 6) puts every corner at (±1, ±2, ±3), and the box has 12 edges.
		string[] cube = capture( () => DebugExt.DrawWireCube( Vector3.zero, new Vector3( 2, 4, 6 ) ) );
		Assert.Equal( 12, cube.Distinct().Count() );
		foreach( string line in cube ) {
			Vector3[] ends = points( line );
			Assert.All( ends, p => Assert.Equal( (1f, 2f, 3f), (Math.Abs( p.x ), Math.Abs( p.y ), Math.Abs( p.z )) ) );
			// An edge runs along one axis only.
			Assert.Equal( 1, new[] { ends[0].x != ends[1].x, ends[0].y != ends[1].y, ends[0].z != ends[1].z }.Count( d => d ) );
		}

		Vector3 center = new Vector3( 1, 1, 1 );
		string[] sphere = capture( () => DebugExt.DrawWireSphere( center, 2 ) );
		// Each of the 3 rings has 32 segments, and their lines alternate, so line i belongs to
		// ring i % 3.
		Assert.Equal( 3 * 32, sphere.Length );
		// Every segment ends on the radius of 2, checked to 4 decimal places.
		Assert.All( sphere, line => Assert.Equal( 2, distance( points( line )[1], center ), 4 ) );
		for( int ring = 0; ring < 3; ring++ ) {
			for( int i = ring; i + 3 < sphere.Length; i += 3 ) {
				// Within a ring, each segment starts where the one 3 lines earlier ended.
				Assert.Equal( 0, distance( points( sphere[i] )[1], points( sphere[i + 3] )[0] ), 6 );
			}
			// The last segment of each ring closes back onto its first, with a looser tolerance
			// for the accumulated rounding.
			Assert.Equal( 0, distance( points( sphere[sphere.Length - 3 + ring] )[1], points( sphere[ring] )[0] ), 5 );
		}

		// Only the XZ ring has a radius; the other two collapse on the center.
		string[] circle = capture( () => DebugExt.DrawWireCircle( center, 3, Color.blue ) );
		Assert.Equal( 3 * 32, circle.Length );
		for( int i = 0; i < circle.Length; i++ ) {
			Vector3 end = points( circle[i] )[1];
			// Only the middle line of each triple, the XZ ring, keeps the radius of 3, and every
			// ring stays at the center's y of 1.
			Assert.Equal( i % 3 == 1 ? 3 : 0, distance( end, center ), 4 );
			Assert.Equal( 1, end.y );
		}
	}

	[Fact]
	public void BezierFollowsItsControlPoints() {
		Bezier4 curve = new Bezier4( new Vector2( 0, 0 ), new Vector2( 1, 2 ), new Vector2( 3, 2 ), new Vector2( 4, 0 ) );
		Assert.Equal( (0f, 0f), (curve.getPos( 0 ).x, curve.getPos( 0 ).y) );
		// At t = 0.5 the weights are 0.125, 0.375, 0.375 and 0.125, so x = 0.375 + 1.125 + 0.5 = 2
		// and y = 0.75 + 0.75 = 1.5.
		Assert.Equal( (2f, 1.5f), (curve.getPos( 0.5f ).x, curve.getPos( 0.5f ).y) );
		Assert.Equal( (4f, 0f), (curve.getPos( 1 ).x, curve.getPos( 1 ).y) );
		// 3·(p1 − p0) = 3·(1, 2) = (3, 6).
		Assert.Equal( (3f, 6f), (curve.getTangent( 0 ).x, curve.getTangent( 0 ).y) );

		// Each sample draws a segment and its normal tick, then four spheres mark the control points.
		string[] lines = capture( () => DebugExt.DrawBezier( curve, 10 ) );
		// 10 samples at 2 lines each, plus 4 spheres of 3 × 32 lines, makes 404 lines.
		Assert.Equal( 2 * 10 + 4 * 3 * 32, lines.Length );
		Vector3 last = Vector3.zero;
		for( int i = 0; i < 10; i++ ) {
			Vector3[] segment = points( lines[2 * i] );
			// Segments chain from the origin, and each one starts where the previous one ended.
			Assert.Equal( 0, distance( segment[0], last ), 5 );
			Vector3[] tick = points( lines[2 * i + 1] );
			Assert.Equal( 0, distance( tick[0], last ), 5 );
			// Each tick starts at its segment's start and is 0.1 long.
			Assert.Equal( 0.1f, distance( tick[0], tick[1] ), 5 );
			last = segment[1];
		}
		// The chain ends on p3, at (4, 0, 0).
		Assert.Equal( 0, distance( last, new Vector3( 4, 0, 0 ) ), 5 );
	}

	[Fact]
	public void MiscUtilityHandlesObjectListsNamesSizesAndBits() {
		UnityEngine.Object[] objects = { new UnityEngine.Object { name = "b" }, null, new UnityEngine.Object { name = "C" }, new UnityEngine.Object { name = "a" }, null };
		MiscUtility.RemoveMissing( ref objects );
		// Removing nulls keeps the order of the objects that remain.
		Assert.Equal( new[] { "b", "C", "a" }, objects.Select( o => o.name ) );
		// An ordinal sort would put "C" first, so this checks that the comparison ignores case.
		Assert.Equal( new[] { "a", "b", "C" }, objects.SortByName().Select( o => o.name ) );
		List<UnityEngine.Object> list = new List<UnityEngine.Object> { objects[2], objects[0], objects[1] };
		Assert.Equal( new[] { "a", "b", "C" }, list.SortByName().Select( o => o.name ) );

		Assert.Equal( "0 B", MiscUtility.FormatBytes( 0 ) );
		Assert.Equal( "1.5 KB", MiscUtility.FormatBytes( 1536 ) );
		// 5 TB comes out as 5120 GB, so GB is the largest unit used.
		Assert.Equal( "5120 GB", MiscUtility.FormatBytes( 5f * 1024 * 1024 * 1024 * 1024 ) );

		Assert.Equal( "Copy10", MiscUtility.IncrementNameSuffix( "Copy9" ) );
		// Leading zeros are dropped: 007 + 1 gives 8.
		Assert.Equal( "Box8", MiscUtility.IncrementNameSuffix( "Box007" ) );
		Assert.Equal( "Level20", MiscUtility.IncrementNameSuffix( "Level19" ) );
		// A name without a trailing number comes back unchanged.
		Assert.Equal( "Box", MiscUtility.IncrementNameSuffix( "Box" ) );

		// 1.0 has a sign of 0, a biased exponent of 127 and a zero mantissa, which gives
		// 0x3F800000 under IEEE 754.
		Assert.Equal( 0x3F800000u, 1f.reinterpretToUint() );
		Assert.Equal( 1f, 0x3F800000u.reinterpretToFloat() );

		Transform found = new Transform();
		Transform[] all = MiscUtility.FindObjectsOfType<Transform>();
		Assert.Contains( found, all );
		// The array holds only Transform instances and none of the other classes.
		Assert.DoesNotContain( all, t => t.GetType() != typeof( Transform ) );
	}
}
