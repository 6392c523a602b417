using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelteNix
{
    /// <summary>
    /// Main Program class, contains main.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Main program loop.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Echoes every argument in its own message box before anything else runs.
            for (int i = 0; i < args.Length; i++)
            {
                MessageBox.Show("Args[" + i.ToString() + "]: " + args[i]);
            }

            // No arguments, or the /we launch, means options come from the dialog instead of the
            // command line.
            if (args.Length <= 0 || args[0] == "/we")
            {
                //Code for when there are no arguments or it's launched with the /we option in Windows Explorer
                using (Input i = new Input())
                {
                    // Retry is set first so the loop below shows the dialog at least once.
                    i.DialogResult = DialogResult.Retry;

                    //Set the startpath to whatever it needs  to be,
                    // if it needs to be set.
                    if (args.Length > 1 && args[0] == "/we") 
                    {
                        i.StartPath = args[1];
                    }

                    // Keeps reshowing the dialog while it reports Retry; OK takes its arguments,
                    // any other result exits without searching.
                    while (i.DialogResult == DialogResult.Retry)
                    {
                        i.ShowDialog();

                        //Check if the user hit ok, if not retry untill 
                        // they do stop bothering them.
                        if (i.DialogResult == DialogResult.OK)
                        {
                            args = i.Args;
                        }
                        else if (i.DialogResult != DialogResult.Retry)
                        {
							return;
						}
					}
				}
            }

			string RegexString = "";						//Init to default
            string FilePattern = "*.*";                    //Init to default
            string Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);                                  //Initiate to local documents folder
            bool RegexAssigned = false, 
				PathAssigned = false, 
				DoRecurse = false, 
				IgnoreCase = false,
				CountOnly = false,
				Invert = false,
				FilePatternRegex = false;

			// Flags may appear anywhere. The first non-flag is the pattern, the second the path,
			// and every later one overwrites the file pattern, so "foo C:\src *.cs *.txt" searches
			// *.txt.
			for (int i = 0; i < args.Length; i++)
            {
				switch (args[i])
                {
                    // Empty arguments, such as blank dialog fields, are skipped without taking a
                    // slot.
                    case "":
                        continue;
                    case "-r":
                        DoRecurse = true;
                        continue;
                    case "-R":
                        DoRecurse = true;
                        continue;
                    case "-c":
                        CountOnly = true;
                        continue;
					case "-v":
						Invert = true;
						continue;
					case "-p":
						FilePatternRegex = true;
						continue;
                    case "-i":
                        IgnoreCase = true;
                        continue;
                    default:
                        if (!RegexAssigned)
                        {
                            RegexString = args[i];
                            RegexAssigned = true;
                            continue;                            
                        }
                        break;
                }
                if (!PathAssigned)
                {
                    Path = args[i];
                    PathAssigned = true;
                }
                else
                {
                    FilePattern = args[i];
                }
            }

            bool SpecialPath = false;

            try
            {
                // Only a path with no dot is tried as an alias; any dotted path is used as typed.
                if (!Path.Contains("."))
                {
					//This'll check for the special path through the CommandLineArgs 
					// Read back in.
					ESpecialPaths commandLinePaths = new ESpecialPathsReader().
							ReadPaths(System.IO.Path.GetDirectoryName(Application.ExecutablePath));

					//If we have any Paths
					foreach (ESpecialPath sPath in commandLinePaths)
					{
						//The UI has a string like \h for instance, and we want to convert
						// this to the proper path.
						//Basically all we do is check for a paths alias against the one given
						// and change it.
						if (Path.Trim().ToLower() == sPath.Alias.Trim().ToLower() && !SpecialPath)
						{
							//A special path gets changed to the path we have,
							// this doesn't do any Non Windows conversion, since 
							// it is a special path and hence we can control it.
							Path = sPath.Path;
							// The first matching alias wins; later entries with the same alias are
							// ignored.
							SpecialPath = true;
						}
					}
					//end foreach
                }
            }
            catch (Exception e)
            {
                // A failure reading the alias list is only reported; the search goes on with the
                // path unchanged.
                MessageBox.Show(e.Message);
            }
            
			if(!SpecialPath)
			{	
				// "clipboard" and "cb" are folded to "cb" unless an alias already claimed the
				// path.
				if (Path.Trim() == "clipboard" || Path.Trim() == "cb") {
					Path = "cb";
				}
			}

            // Case folding comes only from -i; -c is passed on separately and does not change the
            // regex options.
            RegexOptions options = RegexOptions.Compiled;

            if (IgnoreCase)
                options = options | RegexOptions.IgnoreCase;

            Regex re;
            try
            {
                re = new Regex(RegexString, options);
            }
            catch (ArgumentException e)
            {
                // An invalid expression from the command line is reported as the dialog does, and
                // nothing is searched.
                MessageBox.Show("Invalid Regular Expression: " + e.Message);
                return;
            }
            DirectoryList dl = new DirectoryList(
                re, Path, FilePattern, DoRecurse, CountOnly, 
                Invert, FilePatternRegex);

            Application.Run(new OutPutForm(dl));
        }
    }
}
