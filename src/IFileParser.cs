using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace VelteNix
{
	/// <summary>
	/// Receives the parser's lines and appends its hits to lLines; one delegate serves every parser
	/// type.
	/// </summary>
	public delegate void GrepDelegate(ref Regex RegularExpression, string filename,
		ref List<IResultInfo> lLines, ref LinkedList<string> lines);

	/// <summary>
	/// Interface declaration for all types of FileParsers, basically this 
	/// is an abstraction to FIleParsers.
	/// </summary>
	public interface IFileParser
	{
		void Grep(ref Regex RegularExpression, ref List<IResultInfo> lLines,
			GrepDelegate GrepD);
	}
}
