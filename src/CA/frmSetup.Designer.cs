namespace ca
{
    partial class frmSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lblPathwayPath = new System.Windows.Forms.Label();
            this.cmdBrowsePathway = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Path to \"biochemical pathways\" folder";
            // 
            // lblPathwayPath
            // 
            this.lblPathwayPath.Location = new System.Drawing.Point(33, 61);
            this.lblPathwayPath.Name = "lblPathwayPath";
            this.lblPathwayPath.Size = new System.Drawing.Size(665, 23);
            this.lblPathwayPath.TabIndex = 1;
            this.lblPathwayPath.Text = "c:\\temp\\biochemical pathways";
            // 
            // cmdBrowsePathway
            // 
            this.cmdBrowsePathway.Location = new System.Drawing.Point(739, 61);
            this.cmdBrowsePathway.Name = "cmdBrowsePathway";
            this.cmdBrowsePathway.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowsePathway.TabIndex = 2;
            this.cmdBrowsePathway.Text = "Browse";
            this.cmdBrowsePathway.UseVisualStyleBackColor = true;
            this.cmdBrowsePathway.Click += new System.EventHandler(this.cmdBrowsePathway_Click);
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 266);
            this.Controls.Add(this.cmdBrowsePathway);
            this.Controls.Add(this.lblPathwayPath);
            this.Controls.Add(this.label1);
            this.Name = "frmSetup";
            this.Text = "frmSetup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSetup_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPathwayPath;
        private System.Windows.Forms.Button cmdBrowsePathway;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
