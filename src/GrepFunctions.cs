/*
 * Provides four grep functions with one signature, from which DirectoryList picks one: each scans
 * a file's lines with a regex and appends to a shared result list. The line variants add one
 * result per selected line, and the count variants add at most one CountInfo per file. The Inverse
 * variants select lines that do not match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace VelteNix
{
    class GrepFunctions
    {
        public static void LineInfoGrep(ref Regex RegularExpression, string filename, ref List<IResultInfo> lLines, ref LinkedList<string> lines)
        {
            // Line numbers start at 1 and count every line, matched or not, so a match on the
            // third line is numbered 3.
            uint linecount = 0;
            foreach (string line in lines)
            {
                linecount++;
                if (RegularExpression.IsMatch(line))
                {
                    // The extension test ignores case, so .DOC files count too; their lines are
                    // recorded without a line number.
                    if (Path.GetExtension(filename).ToLower() == ".doc")
                    {
                        lLines.Add(new DocLineInfo(filename, line));
                    }
                    else
                    {
                        lLines.Add(new LineInfo(filename, linecount, line));
                    }
                }
            }
        }

        public static void InverseLineInfoGrep(ref Regex RegularExpression, string filename, ref List<IResultInfo> lLines, ref LinkedList<string> lines)
        {
            uint linecount = 0;
            foreach (string line in lines)
            {
                linecount++;
                if (! RegularExpression.IsMatch(line))
                {
                    if (Path.GetExtension(filename).ToLower() == ".doc")
                    {
                        lLines.Add(new DocLineInfo(filename, line));
                    }
                    else
                    {
                        lLines.Add(new LineInfo(filename, linecount, line));
                    }
                }
            }
        }

        public static void CountInfoGrep(ref Regex RegularExpression, string filename, ref List<IResultInfo> lLines, ref LinkedList<string> lines)
        {
            // A file with no counted line adds nothing, so every CountInfo added here has a count
            // of at least 1.
            uint matches = 0;
            foreach (string line in lines)
            {
                if (RegularExpression.IsMatch(line))
                {
                    matches++;
                }
            }
            if (matches > 0)
            {
                lLines.Add(new CountInfo(filename, matches));
            }
        }

        public static void InverseCountInfoGrep(ref Regex RegularExpression, string filename, ref List<IResultInfo> lLines, ref LinkedList<string> lines)
        {
            uint matches = 0;
            foreach (string line in lines)
            {
                // Counts the lines that fail to match: a 10-line file with 3 matches gives 7, and
                // a file where every line matches adds nothing.
                if (! RegularExpression.IsMatch(line))
                {
                    matches++;
                }
            }
            if (matches > 0)
            {
                lLines.Add(new CountInfo(filename, matches));
            }
        }

    }
}
