/*
 * Collects the search settings from the user and turns them into an argument array, read through
 * Args. OK checks the expression first and builds the array only when it compiles; otherwise the
 * dialog result is Retry and Args keeps its previous value, which is null on first use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelteNix
{
    public partial class Input : Form
    {
        string[] args;
        public Input()
        {
            InitializeComponent();
            // Falls back to C:\ when the documents folder cannot be read.
            try
            {
                this.txtPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            catch
            {
                this.txtPath.Text = "C:\\";
            }
        }
        public string StartPath
        {
            get
            {
                return this.txtPath.Text;
            }
            set
            {
                this.txtPath.Text = value;
            }
        }
        public string[] Args
        {
            get
            {
                return this.args;
            }
        }

        /// <summary>
        /// Flags come first, then the three text values in the fixed order expression, path,
        /// pattern. For example, subdirectories and ignore case checked with expression foo, path
        /// C:\src and pattern *.cs gives -r, -i, foo, C:\src, *.cs.
        /// </summary>
        private void GenerateArgsList()
        {
            List<string> lArgs = new List<string>();
            if (cbr.Checked) //sub dir?
                lArgs.Add("-r");
            if (cbi.Checked) //case insensitive?
                lArgs.Add("-i");
            if (cbc.Checked) //counts only?
                lArgs.Add("-c");
            if (cbv.Checked) //invert matching?
                lArgs.Add("-v");
            if (cbp.Checked) //file pattern regex
                lArgs.Add("-p");
            lArgs.Add(this.txtRegex.Text.Trim());
            lArgs.Add(this.txtPath.Text.Trim());
            lArgs.Add(this.txtSearchPattern.Text.Trim());
            this.args = new string[lArgs.Count];
            for (int x = 0; x < lArgs.Count; x++)
                this.args[x] = lArgs[x];
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // The expression is compiled once here only to catch syntax errors before any search
            // starts; Retry closes the dialog and Program.Main shows it again.
            if (ValidateRegex())
            {
                GenerateArgsList();
                this.DialogResult = DialogResult.OK;
            }
            else this.DialogResult = DialogResult.Retry;
        }

        private bool ValidateRegex()
        {
            bool ret;
            // Blank means empty after trimming, but the untrimmed text is what gets compiled, so
            // surrounding spaces are part of the check.
            if (this.txtRegex.Text.Trim() != string.Empty)
            {
                try
                {
                    new Regex(this.txtRegex.Text);
                    ret = true;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Invalid Regular Expression: " + err.Message);
                    ret = false;
                }
            }
            else
            {
                MessageBox.Show("Expression cannot be blank.");
                return false;
            }
            return ret;
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // Only a folder confirmed with OK replaces the path box; Cancel keeps it.
                if (fbd.ShowDialog() == DialogResult.OK)
                    this.txtPath.Text = fbd.SelectedPath;
            }
        }

        private void Input_Load(object sender, EventArgs e)
        {

        }

        private void cbp_CheckedChanged(object sender, EventArgs e)
        {
            if (cbp.Checked)
            {
                // Swaps only the untouched defaults, the glob *.* for the regex *\..* and back, so
                // a pattern the user typed is left as it is.
                if (this.txtSearchPattern.Text == "*.*") this.txtSearchPattern.Text = "*\\..*";
            }
            else
            {
                if (this.txtSearchPattern.Text == "*\\..*") this.txtSearchPattern.Text = "*.*";
            }
        }


    }
}
