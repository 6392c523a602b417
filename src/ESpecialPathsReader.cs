/*
 * Loads alias and path pairs from SpecialPaths.xml inside the given directory into an
 * ESpecialPaths list, one entry per Path element found within the Paths element.
 */
using System;
using System.Xml;
using System.IO;

namespace VelteNix
{
    public class ESpecialPathsReader
    {
        public ESpecialPaths ReadPaths(string xmlpath)
        {
            XmlTextReader xtr = new XmlTextReader(
          new FileStream(xmlpath+"\\SpecialPaths.xml", FileMode.Open, FileAccess.Read));
            xtr.XmlResolver = null;
            ESpecialPaths slp = new ESpecialPaths();
            // Advances to the first node named Paths; if there is none, the loop ends at EOF and
            // an empty list is returned. Reading then stops at the next node named Paths, normally
            // its end tag.
            while (!xtr.EOF && xtr.Name.Trim().CompareTo("Paths") != 0)
                xtr.Read();
            xtr.Read();
            while (!xtr.EOF && xtr.Name.Trim().CompareTo("Paths") != 0)
            {
                if (xtr.NodeType == XmlNodeType.EndElement)
                {
                    xtr.Read();
                    continue;
                }
                switch (xtr.Name.Trim())
                {
                    case "Path":
                        slp.Add(ReadPath(xtr));
                        break;
                    // Nodes with no name, such as text or whitespace, are stepped over one at a
                    // time; other unknown elements are skipped together with their content.
                    case "":
                        xtr.Read();
                        break;
                    default:
                        xtr.Skip();
                        break;
                }
            }
            xtr.Close();
            return slp;
        }

        private ESpecialPath ReadPath(XmlTextReader r)
        {
            // GetAttribute returns null for a missing attribute, so an entry can carry a null
            // alias or path.
            string alias = r.GetAttribute("Alias");
            string path = r.GetAttribute("Path");
            r.Skip();
            return new ESpecialPath(alias, path);
        }
    }
}
