/// <summary>
/// String helpers
/// </summary>
public static class StringExtensions {
	/// <summary>
	/// Fills the format's placeholders with the arguments, as string.Format does.
	/// </summary>
	public static string format( string format, params object[] args ) {
		return string.Format( format, args );
	}
}
