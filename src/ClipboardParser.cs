using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelteNix
{
	class ClipboardParser : IFileParser
	{
		string text;
		string [] lines;

		/// <summary>
		/// Reads the clipboard's text on an STA thread, which Windows needs and Mono accepts, since
		/// the parser is made on the search's background worker.
		/// </summary>
		public ClipboardParser ()
		{
			Thread sta = new Thread(delegate() { text = Clipboard.GetText(); });
			sta.SetApartmentState(ApartmentState.STA);
			sta.Start();
			sta.Join();
			lines = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			// As in a file read line by line, a closing line break starts no further line.
			if (lines[lines.Length - 1] == "") Array.Resize(ref lines, lines.Length - 1);
		}

		#region IFileParser Members

		public void Grep(ref Regex RegularExpression, ref List<IResultInfo> lLines, GrepDelegate GrepD)
		{
			LinkedList<string> llines = new LinkedList<string>(lines);
			GrepD(ref RegularExpression, "Clipboard", ref lLines, ref llines);
		}
		#endregion
    }
}
