/*
 * Declares methods that create a parser factory, a directory list and an output.
 */
namespace VelteNix {
	public interface IUIInput {
		IFIleParserFactory CreateFileParserFactory();
		DirectoryList CreateDirectoryList();
		IUIOutput CreateUIOutput();
	}
}
