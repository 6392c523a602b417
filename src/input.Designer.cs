using System;
using System.Windows.Forms;
using System.IO;

namespace VelteNix
{
    partial class Input
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private GroupBox gbOptions;
        private CheckBox cbr;
        private Label label1;
        private Label label2;
        private TextBox txtRegex;
        private TextBox txtSearchPattern;
        private TextBox txtPath;
        private Label label3;
        private Button btnDir;
        private CheckBox cbi;
        private CheckBox cbc;
        private CheckBox cbv;
        private CheckBox cbp;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.cbc = new System.Windows.Forms.CheckBox();
            this.cbv = new System.Windows.Forms.CheckBox();
            this.cbi = new System.Windows.Forms.CheckBox();
            this.cbr = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRegex = new System.Windows.Forms.TextBox();
            this.txtSearchPattern = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDir = new System.Windows.Forms.Button();
            this.cbp = new System.Windows.Forms.CheckBox();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Grep";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbOptions
            // 
            this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptions.Controls.Add(this.cbc);
            this.gbOptions.Controls.Add(this.cbv);
            this.gbOptions.Controls.Add(this.cbi);
            this.gbOptions.Controls.Add(this.cbr);
            this.gbOptions.Location = new System.Drawing.Point(13, 173);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(368, 115);
            this.gbOptions.TabIndex = 7;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = " ";
            // 
            // cbc
            // 
            this.cbc.AutoSize = true;
            this.cbc.Location = new System.Drawing.Point(7, 92);
            this.cbc.Name = "cbc";
            this.cbc.Size = new System.Drawing.Size(141, 17);
            this.cbc.TabIndex = 4;
            this.cbc.Text = "Output Line Counts Only";
            this.cbc.UseVisualStyleBackColor = true;
            // 
            // cbv
            // 
            this.cbv.AutoSize = true;
            this.cbv.Location = new System.Drawing.Point(7, 66);
            this.cbv.Name = "cbv";
            this.cbv.Size = new System.Drawing.Size(100, 17);
            this.cbv.TabIndex = 3;
            this.cbv.Text = "Invert Matching";
            this.cbv.UseVisualStyleBackColor = true;
            // 
            // cbi
            // 
            this.cbi.AutoSize = true;
            this.cbi.Location = new System.Drawing.Point(7, 43);
            this.cbi.Name = "cbi";
            this.cbi.Size = new System.Drawing.Size(83, 17);
            this.cbi.TabIndex = 2;
            this.cbi.Text = "Ignore Case";
            this.cbi.UseVisualStyleBackColor = true;
            // 
            // cbr
            // 
            this.cbr.AutoSize = true;
            this.cbr.Location = new System.Drawing.Point(7, 20);
            this.cbr.Name = "cbr";
            this.cbr.Size = new System.Drawing.Size(131, 17);
            this.cbr.TabIndex = 0;
            this.cbr.Text = "Include Subdirectories";
            this.cbr.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Expression";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "File Search Pattern";
            // 
            // txtRegex
            // 
            this.txtRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegex.Location = new System.Drawing.Point(20, 30);
            this.txtRegex.Name = "txtRegex";
            this.txtRegex.Size = new System.Drawing.Size(361, 20);
            this.txtRegex.TabIndex = 1;
            // 
            // txtSearchPattern
            // 
            this.txtSearchPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchPattern.Location = new System.Drawing.Point(19, 111);
            this.txtSearchPattern.Name = "txtSearchPattern";
            this.txtSearchPattern.Size = new System.Drawing.Size(361, 20);
            this.txtSearchPattern.TabIndex = 6;
            this.txtSearchPattern.Text = "*.*";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(20, 71);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(328, 20);
            this.txtPath.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Path";
            // 
            // btnDir
            // 
            this.btnDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDir.Location = new System.Drawing.Point(354, 71);
            this.btnDir.Name = "btnDir";
            this.btnDir.Size = new System.Drawing.Size(27, 20);
            this.btnDir.TabIndex = 4;
            this.btnDir.Text = "...";
            this.btnDir.UseVisualStyleBackColor = true;
            this.btnDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // cbp
            // 
            this.cbp.AutoSize = true;
            this.cbp.Location = new System.Drawing.Point(19, 137);
            this.cbp.Name = "cbp";
            this.cbp.Size = new System.Drawing.Size(183, 17);
            this.cbp.TabIndex = 9;
            this.cbp.Text = "File Pattern is Regular Expression";
            this.cbp.UseVisualStyleBackColor = true;
            this.cbp.CheckedChanged += new System.EventHandler(this.cbp_CheckedChanged);
            // 
            // Input
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 320);
            this.Controls.Add(this.cbp);
            this.Controls.Add(this.btnDir);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSearchPattern);
            this.Controls.Add(this.txtRegex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.btnOK);
            this.Name = "Input";
            this.Text = "VelteNix Input Parameters";
            this.Load += new System.EventHandler(this.Input_Load);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
