using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelteNix
{
    /// <summary>
    /// Class for iteration through lines in file.
    /// </summary>
    public class FileParser : IFileParser
    {
        /// <summary>
        /// Filled once in the constructor; stays empty when the file cannot be read.
        /// </summary>
        protected LinkedList<string> lines;            //Declare full list to use as main loop
        protected string filename;              //Holds filename for current file

        public FileParser(string path)
        {
            filename = path;
            PopulateList();
        }

        /// <summary>
        /// The matching itself lives in the delegate, so one parser can be searched with different
        /// match rules.
        /// </summary>
        public void Grep(ref Regex RegularExpression, ref List<IResultInfo> lLines, 
			GrepDelegate GrepD)
        {
            GrepD(ref RegularExpression, filename, ref lLines, ref lines);
        }

        protected void PopulateList()
        {
            lines = new LinkedList<string>();            //Create the list to add each line to
            // Any read failure (missing file, no access) is swallowed, leaving an empty list so
            // that file simply yields no matches.
            FileStream theFile = null;
            try
            {
                // FileShare.ReadWrite lets files that another program holds open for writing still
                // be read.
                theFile = new FileStream(filename, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite);                  //Declare the filestream using filepath
                StreamReader sReader = new StreamReader(theFile);
                while (sReader.EndOfStream == false)
                {                       //While the reader has not reached the end of the file
                    // Null characters are stripped so binary-ish or UTF-16 content read as single
                    // bytes still gives matchable text.
                    lines.AddLast(sReader.ReadLine().Replace("\0", ""));                          //Read line and add it to the list
                }
                sReader.Close();                                    //Close the reader; the finally block closes the file
            }
            catch
            {
            }
            finally
            {
                // Closes the file, also after a failure part way through it.
                if (theFile != null) theFile.Close();
            }
        }
    }
}
