/*
 * Reads a whole file into a list of lines when constructed, then passes those lines and the file
 * name to whichever grep function Grep is given. Reading carries on through binary content by
 * dropping NUL characters inside lines and stray characters outside the range 1 to 255.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace VelteNix
{
    public class DocParser : IFileParser
    {
        LinkedList<string> lines;
        string filename;
        public DocParser(string path)
        {
            filename = path;
            PopulateList();
        }


        public void Grep(ref Regex RegularExpression, ref List<IResultInfo> lLines, GrepDelegate GrepD)
        {
            GrepD(ref RegularExpression, filename, ref lLines, ref lines);
        }

        private void PopulateList()
        {
            lines = new LinkedList<string>();
            FileStream fs = null;
            // Any read error ends reading with the lines collected so far; a missing file leaves
            // the list empty, so the grep function sees no lines.
            try
            {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader sr = new StreamReader(fs);
                while (!sr.EndOfStream)
                {
                    // A next character of code 0, or 256 and above, is consumed on its own;
                    // otherwise the rest of the line is taken, with NULs inside it removed.
                    if (sr.Peek() > 0 && sr.Peek() < 256)
                    {
                        lines.AddLast(sr.ReadLine().Replace("\0", ""));
                    }
                    else
                        sr.Read();
                }
                sr.Close();
            }
            catch { }
            finally
            {
                // Closes the file, also after a failure part way through it.
                if (fs != null) fs.Close();
            }
        }

    }
}
