/*
 * Form holding a single ctlMoleculeGraph that is docked to fill its client area. GraphType passes
 * reads and writes straight through to that control, so the form keeps no graph state of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ca
{
	public class frmDisplayGraph : Form
	{

		private ctlMoleculeGraph ctlMoleculeGraph1;
		public frmDisplayGraph()
		{
			InitializeComponent();
		}

		public eGraphType GraphType
		{
			get
			{
				return ctlMoleculeGraph1.GraphType;
			}
			set
			{
				// The value goes straight to the control, so a change made while the form is open
				// reaches the graph directly.
				ctlMoleculeGraph1.GraphType = value;
			}
		}

		private void InitializeComponent()
		{
			this.ctlMoleculeGraph1 = new ca.ctlMoleculeGraph();
			this.SuspendLayout();
			// 
			// ctlMoleculeGraph1
			// 
			this.ctlMoleculeGraph1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlMoleculeGraph1.Location = new System.Drawing.Point(0, 0);
			this.ctlMoleculeGraph1.Name = "ctlMoleculeGraph1";
			this.ctlMoleculeGraph1.Size = new System.Drawing.Size(1574, 1090);
			this.ctlMoleculeGraph1.TabIndex = 0;
			// 
			// frmDisplayGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1574, 1090);
			this.Controls.Add(this.ctlMoleculeGraph1);
			this.Name = "frmDisplayGraph";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmDisplayGraph";
			this.ResumeLayout(false);

		}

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
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
	}

}
