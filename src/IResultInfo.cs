namespace VelteNix
{
	/// <summary>
	/// Basically a common abstraction for strings. Most things were converted 
	/// to ResultInfo's for various reasons, hence we had to create our own 
	/// interface to do this. We can create a base class to inherit from all 
	/// classes, and then override text if we want different things.
	/// </summary>
	public interface IResultInfo
	{
		/// <summary>
		/// The string shown in the results window; it may differ from the raw matched line, e.g.
		/// trimmed or prefixed with the path.
		/// </summary>
		string Text { get; }
		string Path { get; }
	}
}
