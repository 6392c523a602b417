using System;
using System.IO;

namespace VelteNix
{
	/// <summary>
	/// FileParserFactory is used as a simple alternamtive to anything else. 
	/// The Factory object will determine what type of object to pass back 
	/// an Instance of, now all you need do is pass in a full name, including 
	/// path and extension.
	/// </summary>
	/// <example>
	/// IFileParser parser;
	/// parser = FileParserFactory.CreateFileParser("myfile.txt");
	/// 
	/// which would result in a class basically equivalent to:
	/// 
	/// parser = new FileParser("myfile.txt");
	/// 
	/// Whereas the following would result in a parser that is 
	/// capable of parsing doc files:
	/// 
	/// parser = FileParserFactory.CreateFileParser("myfile.doc");
	/// </example>
	public class FileParserFactory
	{
		/// <summary>
		/// Picks a parser by file extension only, compared lower-cased, so ".DOC" and ".doc" both
		/// get the Word parser. A file with no extension falls to the default.
		/// </summary>
		public static IFileParser CreateFileParser(ref FileInfo fi)
		{
			switch (fi.Extension.ToLower())
			{
				// A path ending in ".clipboard" never opens a file; the returned parser ignores
				// the name.
				case ".clipboard":
					return new ClipboardParser();
				case ".doc":
					return new DocParser(fi.FullName);
				// Spreadsheets get the plain line reader, same as the default case.
				case ".xls":
					return new FileParser(fi.FullName);
						//Just pass everything else onto the default
				default:
					return new FileParser(fi.FullName);
			}
		}
	}
}
