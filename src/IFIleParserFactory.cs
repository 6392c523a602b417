namespace VelteNix {
	/// <summary>
	/// IFIleParserFactory can create an IFileParser instance. We created a factory
	/// class because the FileParserFactory class that comes with the SVN 
	/// version is all static and we were unable to make, because it is 
	/// all static. And because we need some code to share.
	/// </summary>
	public interface IFIleParserFactory {
		/// <summary>
		/// Instance counterpart to the static factory so different inputs can supply their own
		/// parser choice.
		/// </summary>
		IFileParser NewFileParser(string path);
	}
}
