/*
 * Holds one file's path and a count of lines for the count-only search modes, and renders them as
 * one result line through Text.
 */
namespace VelteNix
{
    class CountInfo : IResultInfo
    {
        private string filename;
        private uint count;

        public string Path
        {
            get
            {
                return this.filename;
            }
        }

        public uint Count
        {
            get
            {
                return this.count;
            }
        }


        public string Text
        {
            get
            {
                // For example, path C:\a.txt with count 4 renders as "C:\a.txt : Line Count : 4".
                return Path + " : Line Count : " + Count.ToString();
            }
        }


        public CountInfo(string Path, uint Count)
        {
            this.filename = Path;
            this.count = Count;
        }
    }
}
