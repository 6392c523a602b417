namespace VelteNix
{
    /// <summary>
    /// path container
    /// </summary>
    public class ESpecialPath
    {
        #region Attributes
        /// <summary>
        /// Short name the user sees for the path.
        /// </summary>
        private string alias;
        /// <summary>
        /// Full path that the alias stands for.
        /// </summary>
        private string path;
        #endregion

        #region Constructors
        /// <summary>
        /// constructor used by reader
        /// </summary>
        public ESpecialPath(string Alias, string Path)
        {
            this.alias = Alias;
            this.path = Path;
        }
        #endregion

        #region Properties
        /// <summary>
        /// path alias
        /// </summary>
        public string Alias
        {
            get
            {
                return this.alias;
            }
        }
        /// <summary>
        /// path direct to path
        /// </summary>
        public string Path
        {
            get
            {
                return this.path;
            }
        }
        #endregion


    }
}
