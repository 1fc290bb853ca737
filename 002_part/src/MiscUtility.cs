using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Misc Utility
/// </summary>
public static class MiscUtility {
	/// <summary>
	/// One shared instance serves both SortByName overloads.
	/// </summary>
	public static readonly ObjectComparer objectComparer = new ObjectComparer();
	private static readonly string[] sizes = { "B", "KB", "MB", "GB" };

	#region public members
	/// <summary>
	/// Removes null references (unity objects) from the provided object array
	/// </summary>
	public static void RemoveMissing<T>( ref T[] _objects ) where T : UnityEngine.Object {
		// The bool test on a UnityEngine.Object is also false for destroyed objects, so those are
		// dropped as well. The caller's reference gets a new, possibly shorter array.
		List<T> list = new List<T>( _objects );
		list.RemoveAll( (T o) => !o );
		_objects = list.ToArray();
	}

	/// <summary>
	/// Reorganize the order in which the objects are sorted by their name alphanumeric 
	/// </summary>
	public static T[] SortByName<T>( this T[] _objects ) where T : UnityEngine.Object {
		// Sorts in place and returns the same array for chaining. Array.Sort is not stable, so
		// names equal ignoring case may swap order.
		Array.Sort( _objects, objectComparer );
		return _objects;
	}


	/// <summary>
	/// Reorganize the order in which the objects are sorted by their name alphanumeric 
	/// </summary>
	public static List<T> SortByName<T>( this List<T> _objects ) where T : UnityEngine.Object {
		_objects.Sort( objectComparer );
		return _objects;
	}

	/// <summary>
	/// Compares the lower case name of the first provided object to the second provided object's lower case name.
	/// </summary>
	public static int CompareObjectNames( UnityEngine.Object _a, UnityEngine.Object _b ) {
		// Ordinal comparison goes character by character, so "Item10" sorts before "Item2".
		return string.Compare( _a.name, _b.name, System.StringComparison.OrdinalIgnoreCase );
	}

	public static string FormatBytes( float _size ) {
		int i = 0;
		// Stops at GB. 1536 gives "1.5 KB", and 5 TB prints as "5120 GB", with at most two
		// decimals.
		while( _size >= 1024.0f && i + 1 < sizes.Length ) {
			_size /= 1024.0f;
			++i;
		}

		return StringExtensions.format( "{0:0.##} {1}", _size, sizes[i] );
	}

	public static void Swap<T>( ref T _a, ref T _b ) {
		T temp = _a;
		_a = _b;
		_b = temp;
	}

	/// <summary>
	/// Find the something of the provided type by using Object.FindObjectOfType and returns it.
	/// </summary>
	public static T FindObjectOfType<T>() where T : UnityEngine.Object {
		// Null when no loaded object of type T is found.
		return (T)UnityEngine.Object.FindObjectOfType( typeof( T ) );
	}

	/// <summary>
	/// Finds all objects of a given type, returns the result as an array
	/// </summary>
	public static T[] FindObjectsOfType<T>() where T : UnityEngine.Object {
		return (T[])UnityEngine.Object.FindObjectsOfType( typeof( T ) );
	}

	public static string IncrementNameSuffix( string _name ) {
		int numeric = 0;
		int multiplier = 1;
		int digits = 0;
		// Reads trailing digits from the end. "Copy9" becomes "Copy10", "Box007" becomes "Box8",
		// and a name with no trailing digits is returned unchanged.
		for( int n = _name.Length - 1; n >= 0; n-- ) {
			char c = _name[n];
			if( char.IsNumber( c ) ) {
				int number = c - '0';
				numeric += number * multiplier;
				multiplier *= 10;
				++digits;
			} else {
				break;
			}
		}

		if( digits > 0 ) {
			++numeric;
			_name = _name.Substring( 0, _name.Length - digits ) + numeric;
		}

		return _name;
	}

	public static uint reinterpretToUint( this float _this ) {
		// Both conversions use the same machine byte order, so the IEEE 754 bits pass through
		// unchanged. 1.0f gives 0x3F800000.
		byte[] bytes = System.BitConverter.GetBytes( _this );
		return System.BitConverter.ToUInt32( bytes, 0 );
	}

	public static int reinterpretToInt( this float _this ) {
		byte[] bytes = System.BitConverter.GetBytes( _this );
		return System.BitConverter.ToInt32( bytes, 0 );
	}

	public static float reinterpretToFloat( this uint _this ) {
		byte[] bytes = System.BitConverter.GetBytes( _this );
		return System.BitConverter.ToSingle( bytes, 0 );
	}

	public static float reinterpretToFloat( this int _this ) {
		byte[] bytes = System.BitConverter.GetBytes( _this );
		return System.BitConverter.ToSingle( bytes, 0 );
	}
	#endregion

	#region Compare functor
	public class ObjectComparer : IComparer<UnityEngine.Object> {

		public int Compare( UnityEngine.Object _a, UnityEngine.Object _b ) {
			return string.Compare( _a.name, _b.name, System.StringComparison.OrdinalIgnoreCase );
		}
	}
	#endregion
}
