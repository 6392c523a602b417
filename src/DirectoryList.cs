/*
 * Runs one search over a directory tree, a single file or the clipboard on a background worker,
 * and gathers the results in a list that a UI polls. The constructor settles the start directory,
 * the file filter and which of four grep functions to use; StartGrep then runs Grep or ClipGrep on
 * the worker. Each file that passes the filter goes to a parser from FileParserFactory, which
 * applies the chosen function and appends to the shared result list. The searching flag is shared
 * between threads: it marks the search as running, and clearing it through StopGrep ends the walk
 * before the next file or directory.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VelteNix
{
    public class DirectoryList
    {
        
        /// <summary>
        /// re is matched against file lines; rfp is matched against file names, and its result only
        /// decides when ignorepattern is false.
        /// </summary>
        Regex re, rfp;
        DirectoryInfo di;
        string pattern;
        bool sub;
        bool searching;
        /// <summary>
        /// Counts the files handed to a parser; ClipGrep sets it to 1 instead.
        /// </summary>
        uint filesSearched;
        bool ignorepattern;
        bool bclipboard;
        List<IResultInfo> lines;
        System.ComponentModel.BackgroundWorker bw;
        string currfile;
        GrepDelegate GrepDel;

        public uint FilesSearched
        {
            get
            {
                return this.filesSearched;
            }
        }
        public string RegexText
        {
            get
            {
                return re.ToString();
            }
        }

        public DirectoryList(Regex RegularExpression, string path, string FilePattern, bool UseSubDirectories, bool CountOnly, bool Invert, bool FilePatternRegex)
        {
            this.sub = UseSubDirectories;
            this.re = RegularExpression;
            // The path "cb" selects the clipboard: di stays null and StartGrep runs ClipGrep
            // instead of the directory walk.
            if (path == "cb")
            {
                path = "Clipboard";
                bclipboard = true;
            }
            else
            {
                this.di = new DirectoryInfo(path);
                // A path naming an existing file becomes a search of its parent directory, with
                // the file's own name as the GetFiles pattern; ignorepattern is set so the name
                // regex does not decide, and subdirectories are turned off so only that directory
                // is listed.
                if (File.Exists(path))
                {
                    rfp = new Regex(Regex.Escape(di.Name), RegexOptions.Compiled);
                    pattern = di.Name;
                    di = di.Parent;
                    ignorepattern = true;
                    sub = false;
                }
                else
                {
                    // The leading dot lets a glob-like entry work as a regex: "*\..*" becomes
                    // ".*\..*", which matches any name containing a dot. In regex mode GetFiles
                    // lists every file with "*.*" and rfp filters the names; in plain mode
                    // GetFiles does the filtering.
                    rfp = new Regex("." + FilePattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    if (!FilePatternRegex)
                        pattern = FilePattern;
                    else pattern = "*.*";
                    this.ignorepattern = !FilePatternRegex;
                }
            }
            // Count and Invert combine: a 10-line file with 3 matching lines yields a count of 3,
            // or 7 when inverted.
            if (CountOnly && Invert)
            {
                this.GrepDel = new VelteNix.GrepDelegate(GrepFunctions.InverseCountInfoGrep);
            }
            else if (CountOnly)
            {
                this.GrepDel = new VelteNix.GrepDelegate(GrepFunctions.CountInfoGrep);
            }
            else if (Invert)
            {
                this.GrepDel = new VelteNix.GrepDelegate(GrepFunctions.InverseLineInfoGrep);
            }
            else
            {
                this.GrepDel = new VelteNix.GrepDelegate(GrepFunctions.LineInfoGrep);
            }
            lines = new List<IResultInfo>();
        }

        public bool UseFilePatternAsRegex
        {
            get
            {
                return !ignorepattern;
            }
            set
            {
                ignorepattern = !value;
            }
        }

        public List<IResultInfo> Results
        {
            get
            {
                return this.lines;
            }
        }

        /// <summary>
        /// Each call makes a new worker, with the handler chosen by the clipboard flag from the
        /// constructor.
        /// </summary>
        public void StartGrep()
        {
            this.bw = new System.ComponentModel.BackgroundWorker();
            if (this.bclipboard) this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWorkClip);
            else this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.WorkerSupportsCancellation = true;
            // Set before the worker runs so a poll right after this call does not see the search
            // as finished.
            this.searching = true;
            this.bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Grep();
        }

        private void bw_DoWorkClip(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.ClipGrep();
        }

        public string TopPath
        {
            get
            {
                if (!this.bclipboard)
                    return this.di.FullName;
                else return "Clipboard";
            }
        }
        public string CurrentFile
        {
            get
            {
                return this.currfile;
            }
        }

        public bool FinishedSearching
        {
           get
           {
               return !this.searching;
           }
        }

        /// <summary>
        /// Clearing the flag is what stops the walk: pGrep checks it before each file and each
        /// directory, so a file already being parsed is finished first.
        /// </summary>
        public void StopGrep()
        {
            this.searching = false;
            this.bw.CancelAsync();
        }

        /// <summary>
        /// Runs synchronously on the calling thread, which is the worker thread when started from
        /// StartGrep. The message box also appears after a stopped walk, since pGrep just returns
        /// early.
        /// </summary>
        public void Grep()
        {
            this.searching = true;
            pGrep(di);
            this.searching = false;
            MessageBox.Show("Finished Searching!");
        }

        public void ClipGrep()
        {
            this.searching = true;
            // The clipboard search uses the fixed relative name clipboard.clipboard, passed to the
            // factory like any file found on disk.
            FileInfo fi = new FileInfo("clipboard.clipboard");
            IFileParser ifp = FileParserFactory.CreateFileParser(ref fi);
            this.currfile = "Clipboard";
            ifp.Grep(ref this.re, ref this.lines, this.GrepDel);
            this.filesSearched = 1;
            this.searching = false;
            MessageBox.Show("Finished Searching!");
        }

        /// <summary>
        /// Visits one directory: lists files with pattern, parses each that passes the name filter,
        /// then recurses into subdirectories when sub is set. A failure to list files is recorded
        /// as an ErrorInfo, and the empty file array still lets the subdirectories be visited.
        /// </summary>
        private void pGrep(object tempDI)
        {
            if (this.searching)
            {
                FileInfo[] tfi = new FileInfo[0];
                try
                {
                    tfi = ((DirectoryInfo)tempDI).GetFiles(this.pattern);
                }
                catch (Exception err)
                {
                    lines.Add(new ErrorInfo(((DirectoryInfo)tempDI).FullName, err.Message));
                }
                for (int x = 0; x < tfi.Length; x++)
                {
                    if (this.searching)
                    {
                        // rfp is evaluated first in every case, but a true ignorepattern lets the
                        // file through whatever it returns.
                        if (rfp.IsMatch(tfi[x].Name) || this.ignorepattern)
                        {
                            IFileParser ifp = FileParserFactory.CreateFileParser(ref tfi[x]);
                            this.currfile = tfi[x].FullName;
                            ifp.Grep(ref this.re, ref this.lines, this.GrepDel);
                            filesSearched++;
                        }
                    }
                }
                // Pauses 50 ms per directory visited, so a tree of 200 directories adds about 10
                // seconds.
                Thread.Sleep(50);
                if (this.sub)
                {
                    System.Security.Permissions.FileIOPermission fiop = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.None);
                    fiop.AllLocalFiles = System.Security.Permissions.FileIOPermissionAccess.AllAccess;
                    fiop.AllFiles = System.Security.Permissions.FileIOPermissionAccess.AllAccess;
                    try
                    {
                        foreach (DirectoryInfo tDI in ((DirectoryInfo)tempDI).GetDirectories())
                        {
                            try
                            {
                                // Exceptions from a whole subtree are caught per child, so a
                                // failing subdirectory is recorded under its own path and its
                                // siblings are still searched.
                                pGrep(tDI);
                            }
                            catch (Exception err)
                            {
                                this.lines.Add(new ErrorInfo(tDI.FullName, err.Message));
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Reached when listing subdirectories fails; the error is filed under the
                        // parent directory.
                        this.lines.Add(new ErrorInfo(((DirectoryInfo)tempDI).FullName, err.Message));
                    }
                }
            }
        }
    }
}
