// Stand-in for the Unity engine's Vector3, Vector2, Color and Mathf: only what the parts call, with real arithmetic.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3( float x, float y, float z ) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3( 0, 0, 0 ); } }

		public static Vector3 operator +( Vector3 a, Vector3 b ) {
			return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z );
		}

		public static Vector3 operator *( Vector3 a, float d ) {
			return new Vector3( a.x * d, a.y * d, a.z * d );
		}

		public static Vector3 operator /( Vector3 a, float d ) {
			return new Vector3( a.x / d, a.y / d, a.z / d );
		}

		/// <summary>
		/// Prints every component at full precision, unlike Unity, which rounds each one to a fixed
		/// number of decimals.
		/// </summary>
		public override string ToString() {
			return string.Format( CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z );
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2( float x, float y ) {
			this.x = x;
			this.y = y;
		}

		public Vector2 normalized {
			get {
				float length = (float)Math.Sqrt( x * x + y * y );
				return length > 1e-5f ? new Vector2( x / length, y / length ) : new Vector2( 0, 0 );
			}
		}

		public static Vector2 operator +( Vector2 a, Vector2 b ) {
			return new Vector2( a.x + b.x, a.y + b.y );
		}

		public static Vector2 operator -( Vector2 a, Vector2 b ) {
			return new Vector2( a.x - b.x, a.y - b.y );
		}

		public static Vector2 operator *( Vector2 a, float d ) {
			return new Vector2( a.x * d, a.y * d );
		}

		public static implicit operator Vector3( Vector2 v ) {
			return new Vector3( v.x, v.y, 0 );
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color( float r, float g, float b, float a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color( 1, 1, 1, 1 ); } }
		public static Color red { get { return new Color( 1, 0, 0, 1 ); } }
		public static Color green { get { return new Color( 0, 1, 0, 1 ); } }
		public static Color blue { get { return new Color( 0, 0, 1, 1 ); } }

		/// <summary>
		/// Unlike Unity, which rounds each channel to a fixed number of decimals, this prints every
		/// channel at full precision.
		/// </summary>
		public override string ToString() {
			return string.Format( CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a );
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;

		public static float Cos( float f ) {
			return (float)Math.Cos( f );
		}

		public static float Sin( float f ) {
			return (float)Math.Sin( f );
		}
	}
}
