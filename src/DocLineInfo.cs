/*
 * Pairs a line of text with its file path as one result entry.
 */
using System.IO;

namespace VelteNix
{
	internal class DocLineInfo : IResultInfo
	{
		//Local to the class vars.
		private string filename;
		private string line;

		//Getters
		public string Path
		{
			get
			{
				return filename;
			}
		}
		public string Line
		{
			get
			{
				return line;
			}
		}
		public string Text
		{
			get
			{
				// Lines over 1000 characters are cut to their first 1000, so a 1500-character line
				// shows only 1000 after the path.
				if (line.Length>1000)
				{
					return Path + " : " + line.Substring(0, 1000);
				}
				return Path + " : " + line;
			}
		}

		public DocLineInfo(string Path, string Line)
		{
			filename = Path;
			line = Line;
		}
	}
}
