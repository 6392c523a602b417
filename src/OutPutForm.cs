/*
 * Shows the live results of one DirectoryList search. The constructor starts the search, and a 200
 * ms timer copies new results into the list box, updates the counters and turns itself off once
 * the search reports finished. A double-click or Enter opens the selected result's path, and both
 * Stop and closing the form stop the search.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace VelteNix
{
    public partial class OutPutForm : Form, IUIOutput
    {
        DirectoryList dl;
        public OutPutForm(DirectoryList DirectoryList)
        {
            InitializeComponent();
            this.Text += DirectoryList.RegexText;
            dl = DirectoryList;
            lbResults.DisplayMember = "Text";
            lbResults.ValueMember = "Path";
            tmrUpdate.Enabled = true;
            dl.StartGrep();
            pbGrep.Step = 5;
            pbGrep.Enabled = true;
            lblPath.Text = dl.TopPath;
        }

        private void StopSearch()
        {
            dl.StopGrep();
            // Blocks the UI thread for 200 ms before the button is disabled.
            System.Threading.Thread.Sleep(200);
            btnStop.Enabled = false;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopSearch();
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // With the ProgressBar default Maximum of 100 and Step 5, the bar fills after 20
            // ticks, about 4 seconds, then restarts from 0.
            this.pbGrep.PerformStep();
            if (pbGrep.Value >= pbGrep.Maximum)
                pbGrep.Value = 0;
            if(!dl.FinishedSearching)
            {
                // The list box count equals the number of results already shown, so only results
                // appended since the last tick are copied; this relies on Results only growing at
                // the end.
                while (lbResults.Items.Count < dl.Results.Count)
                {
                    lbResults.Items.Add(dl.Results[lbResults.Items.Count]);
                }
                lbResults.SelectedIndex = lbResults.Items.Count - 1;
            }
            else
            {
                // A last copy after the finish picks up results added since the previous tick,
                // before the timer is turned off.
                while (lbResults.Items.Count < dl.Results.Count)
                {
                    lbResults.Items.Add(dl.Results[lbResults.Items.Count]);
                }
                btnStop.Enabled = !dl.FinishedSearching;
                btnStop.BackColor = Color.Gray;
                tmrUpdate.Enabled = !dl.FinishedSearching;
                pbGrep.Value = pbGrep.Maximum;
            }
            lblFS.Text = "Files Searched: " + dl.FilesSearched.ToString();
            lblCurrent.Text = "Current File: " + dl.CurrentFile;
        }

        private void lbResults_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lbResults.Items.Count > 0)
                {
                    // With items but no selection, SelectedIndex is -1 and the lookup throws; the
                    // catch shows that message.
                    IResultInfo rif = (IResultInfo)lbResults.Items[lbResults.SelectedIndex];
                    Process.Start(rif.Path);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void OutPutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            dl.StopGrep();
        }

        private void lbResults_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                lbResults_DoubleClick(sender, e);
        }
    }
}
