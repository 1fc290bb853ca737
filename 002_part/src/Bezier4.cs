using UnityEngine;

/// <summary>
/// Cubic Bezier curve on four control points
/// </summary>
public struct Bezier4 {
	public Vector2 p0, p1, p2, p3;

	public Bezier4( Vector2 _p0, Vector2 _p1, Vector2 _p2, Vector2 _p3 ) {
		p0 = _p0;
		p1 = _p1;
		p2 = _p2;
		p3 = _p3;
	}

	/// <summary>
	/// The point of the curve at t in [0, 1]: p0 at 0, p3 at 1.
	/// </summary>
	public Vector2 getPos( float t ) {
		float u = 1 - t;
		return p0 * (u * u * u) + p1 * (3 * u * u * t) + p2 * (3 * u * t * t) + p3 * (t * t * t);
	}

	/// <summary>
	/// The curve's derivative at t: 3·(p1 − p0) at 0, 3·(p3 − p2) at 1.
	/// </summary>
	public Vector2 getTangent( float t ) {
		float u = 1 - t;
		return (p1 - p0) * (3 * u * u) + (p2 - p1) * (6 * u * t) + (p3 - p2) * (3 * t * t);
	}
}
