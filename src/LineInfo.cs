/*
 * Holds one result line with its file path and line number, and renders them as "path : number :
 * text".
 */
namespace VelteNix
{
    public class LineInfo : IResultInfo
    {
        private string filename;
        private uint lineNum;
        private string line;

        public string Path
        {
            get
            {
                return this.filename;
            }
        }

        public uint LineNumber
        {
            get
            {
                return this.lineNum;
            }
        }

        public string Line
        {
            get
            {
                return this.line;
            }
        }

        public string Text
        {
            get
            {
                // Lines over 1000 characters show only their first 1000 in Text, so a
                // 1500-character line loses its last 500 there; Line keeps the full text.
                if (this.Line.Length > 1000)
                    return Path + " : " + LineNumber + " : " + Line.Substring(0, 1000);
                return Path + " : " + LineNumber.ToString() + " : " + Line;
            }
        }


        public LineInfo(string path, uint linenumber, string linetext)
        {
            this.filename = path;
            this.lineNum = linenumber;
            this.line = linetext;
        }
    }
}
