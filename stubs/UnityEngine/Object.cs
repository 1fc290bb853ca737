// Stand-in for the Unity engine's Object, MonoBehaviour, Transform and Time: only what the parts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		private static readonly List<Object> objects = new List<Object>();

		public string name;

		public Object() {
			objects.Add( this );
		}

		public static implicit operator bool( Object o ) {
			return !ReferenceEquals( o, null );
		}

		public static Object FindObjectOfType( Type type ) {
			return objects.Find( o => type.IsInstanceOfType( o ) );
		}

		public static Object[] FindObjectsOfType( Type type ) {
			// The array's element type is the type asked for, so callers may cast it to T[].
			List<Object> found = objects.FindAll( o => type.IsInstanceOfType( o ) );
			Object[] result = (Object[])Array.CreateInstance( type, found.Count );
			found.CopyTo( result );
			return result;
		}
	}

	public class MonoBehaviour : Object {
		/// <summary>
		/// The stand-in's frame loop: runs the routine to its end at once, one frame per yield.
		/// </summary>
		public void StartCoroutine( IEnumerator routine ) {
			while( routine.MoveNext() ) {
				Time.time += Time.frameTime;
			}
		}
	}

	public class Transform : Object {
		public Vector3 position;
		public Vector3 forward = new Vector3( 0, 0, 1 );
		public Vector3 right = new Vector3( 1, 0, 0 );
		public Vector3 up = new Vector3( 0, 1, 0 );
	}

	public static class Time {
		// A power-of-two fraction of a second, so that sums of frames stay exact.
		internal const float frameTime = 1f / 16;

		public static float time { get; internal set; }
	}
}
