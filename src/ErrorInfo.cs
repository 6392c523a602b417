/*
 * Holds a failure message and the path it concerns for the results list; Text shows only the
 * message, and Path is what a double-click opens.
 */
namespace VelteNix
{
    class ErrorInfo : IResultInfo
    {
        private string path;
        private string message;

        public ErrorInfo(string Path, string Message)
        {
            this.path = Path;
            this.message = Message;
        }

        public string Text
        {
            get
            {
                return this.message;
            }
        }

        public string Path
        {
            get
            {
                return this.path;
            }
        }

    }
}
