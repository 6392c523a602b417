using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelteNix
{
	class ClipboardParser : IFileParser
	{
		string text;
		string [] lines;

		public ClipboardParser (){}

		#region IFileParser Members

		public void Grep(ref Regex RegularExpression, ref List<IResultInfo> lLines, GrepDelegate GrepD)
		{
			lLines.Add(new ErrorInfo("Clipboard","Clipboard functionality not available yet!"));
		}
		#endregion
    }
}
