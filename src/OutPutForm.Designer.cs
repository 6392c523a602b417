using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelteNix
{
    partial class OutPutForm
    {
        private System.ComponentModel.IContainer components;
        private Button btnStop;
        private Timer tmrUpdate;
        private ListBox lbResults;
        private ProgressBar pbGrep;
        private Label lblFS;
        private StatusStrip sbGrep;
		private ToolStripStatusLabel lblPath;
		private ToolStripStatusLabel lblCurrent;



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnStop = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.lbResults = new System.Windows.Forms.ListBox();
            this.pbGrep = new System.Windows.Forms.ProgressBar();
            this.lblFS = new System.Windows.Forms.Label();
            this.sbGrep = new System.Windows.Forms.StatusStrip();
            this.lblPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrent = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbGrep.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnStop.BackColor = System.Drawing.Color.Red;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(333, 320);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(74, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "&STOP";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 200;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // lbResults
            // 
            this.lbResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbResults.FormattingEnabled = true;
            this.lbResults.HorizontalScrollbar = true;
            this.lbResults.Location = new System.Drawing.Point(12, 12);
            this.lbResults.Name = "lbResults";
            this.lbResults.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbResults.Size = new System.Drawing.Size(700, 303);
            this.lbResults.TabIndex = 2;
            this.lbResults.DoubleClick += new System.EventHandler(this.lbResults_DoubleClick);
            this.lbResults.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbResults_KeyUp);
            // 
            // pbGrep
            // 
            this.pbGrep.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbGrep.Location = new System.Drawing.Point(11, 321);
            this.pbGrep.Name = "pbGrep";
            this.pbGrep.Size = new System.Drawing.Size(313, 23);
            this.pbGrep.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbGrep.TabIndex = 3;
            // 
            // lblFS
            // 
            this.lblFS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblFS.AutoSize = true;
            this.lblFS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFS.Location = new System.Drawing.Point(411, 321);
            this.lblFS.Name = "lblFS";
            this.lblFS.Size = new System.Drawing.Size(118, 17);
            this.lblFS.TabIndex = 4;
            this.lblFS.Text = "Files Searched: 0";
            // 
            // sbGrep
            // 
            this.sbGrep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPath,
            this.lblCurrent});
            this.sbGrep.Location = new System.Drawing.Point(0, 347);
            this.sbGrep.Name = "sbGrep";
            this.sbGrep.Size = new System.Drawing.Size(724, 22);
            this.sbGrep.TabIndex = 5;
            this.sbGrep.Text = "statusStrip1";
            // 
            // lblPath
            // 
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(0, 17);
            // 
            // lblCurrent
            // 
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(0, 17);
            // 
            // OutPutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 369);
            this.Controls.Add(this.sbGrep);
            this.Controls.Add(this.lblFS);
            this.Controls.Add(this.pbGrep);
            this.Controls.Add(this.lbResults);
            this.Controls.Add(this.btnStop);
            this.Name = "OutPutForm";
            this.Text = "VelteNix Results: ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutPutForm_FormClosing);
            this.sbGrep.ResumeLayout(false);
            this.sbGrep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

	}
}
