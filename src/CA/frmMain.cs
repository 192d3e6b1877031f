/*
 * Main window that loads a pathway model file chosen by button and steps a simulator over it on
 * the UI thread. Each model button calls RunSimulation with a file under the base path, which the
 * constructor reads from the registry, and a fixed step count. Between steps the loop pumps window
 * messages, so the Stop button can set a flag that ends the run. A running flag keeps another
 * click from starting a nested run. Other buttons open the graph and setup dialogs modally.
 */
namespace ca
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdLoadGlycolysis;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblStepCount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button cmdDisplayGraph;
		private System.Windows.Forms.Button cmdDisplayReferenceGraph;
		private System.Windows.Forms.Label lblElapsedTime;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button cmdStop;
		private System.Windows.Forms.Button cmdAspartateAndAlanineMetabolism;
		private System.Windows.Forms.Button cmdCellcycle2;
		private System.Windows.Forms.Button cmdCircadianClock;
		private System.Windows.Forms.Button cmdCoAsynthesis;
		private System.Windows.Forms.Button cmdFructoseMetabolismMuscle;
		private System.Windows.Forms.Button cmdGluconeogenesis;
		private System.Windows.Forms.Button cmdGlutamateMetabolism;
		private System.Windows.Forms.Button CmdHistidineDegradation;
		private System.Windows.Forms.Button cmdKetoneBodySynthesis;
		private System.Windows.Forms.Button cmdKetoneBodySynthesisWithMembrane;
		private System.Windows.Forms.Button cmdSetup;
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container when disposing explicitly.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.cmdLoadGlycolysis = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblStepCount = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmdDisplayGraph = new System.Windows.Forms.Button();
			this.cmdDisplayReferenceGraph = new System.Windows.Forms.Button();
			this.lblElapsedTime = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmdStop = new System.Windows.Forms.Button();
			this.cmdAspartateAndAlanineMetabolism = new System.Windows.Forms.Button();
			this.cmdCellcycle2 = new System.Windows.Forms.Button();
			this.cmdCircadianClock = new System.Windows.Forms.Button();
			this.cmdCoAsynthesis = new System.Windows.Forms.Button();
			this.cmdFructoseMetabolismMuscle = new System.Windows.Forms.Button();
			this.cmdGluconeogenesis = new System.Windows.Forms.Button();
			this.cmdGlutamateMetabolism = new System.Windows.Forms.Button();
			this.CmdHistidineDegradation = new System.Windows.Forms.Button();
			this.cmdKetoneBodySynthesis = new System.Windows.Forms.Button();
			this.cmdKetoneBodySynthesisWithMembrane = new System.Windows.Forms.Button();
			this.cmdSetup = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//cmdLoadGlycolysis
			//
			this.cmdLoadGlycolysis.Location = new System.Drawing.Point(497, 233);
			this.cmdLoadGlycolysis.Name = "cmdLoadGlycolysis";
			this.cmdLoadGlycolysis.Size = new System.Drawing.Size(143, 23);
			this.cmdLoadGlycolysis.TabIndex = 0;
			this.cmdLoadGlycolysis.Text = "Load Glycolysis";
			this.cmdLoadGlycolysis.UseVisualStyleBackColor = true;
			this.cmdLoadGlycolysis.Click += new System.EventHandler(this.cmdLoadGlycolysis_Click);
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Step Count";
			//
			//lblStepCount
			//
			this.lblStepCount.Location = new System.Drawing.Point(122, 93);
			this.lblStepCount.Name = "lblStepCount";
			this.lblStepCount.Size = new System.Drawing.Size(69, 13);
			this.lblStepCount.TabIndex = 2;
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 121);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Status";
			//
			//lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(78, 121);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(113, 13);
			this.lblStatus.TabIndex = 4;
			//
			//cmdDisplayGraph
			//
			this.cmdDisplayGraph.Location = new System.Drawing.Point(27, 183);
			this.cmdDisplayGraph.Name = "cmdDisplayGraph";
			this.cmdDisplayGraph.Size = new System.Drawing.Size(118, 19);
			this.cmdDisplayGraph.TabIndex = 5;
			this.cmdDisplayGraph.Text = "Display Graph";
			this.cmdDisplayGraph.UseVisualStyleBackColor = true;
			this.cmdDisplayGraph.Click += new System.EventHandler(this.cmdDisplayGraph_Click);
			//
			//cmdDisplayReferenceGraph
			//
			this.cmdDisplayReferenceGraph.Location = new System.Drawing.Point(27, 208);
			this.cmdDisplayReferenceGraph.Name = "cmdDisplayReferenceGraph";
			this.cmdDisplayReferenceGraph.Size = new System.Drawing.Size(179, 19);
			this.cmdDisplayReferenceGraph.TabIndex = 6;
			this.cmdDisplayReferenceGraph.Text = "Display Reference Graph";
			this.cmdDisplayReferenceGraph.UseVisualStyleBackColor = true;
			this.cmdDisplayReferenceGraph.Click += new System.EventHandler(this.cmdDisplayReferenceGraph_Click);
			//
			//lblElapsedTime
			//
			this.lblElapsedTime.Location = new System.Drawing.Point(78, 146);
			this.lblElapsedTime.Name = "lblElapsedTime";
			this.lblElapsedTime.Size = new System.Drawing.Size(113, 13);
			this.lblElapsedTime.TabIndex = 8;
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 146);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Time";
			//
			//cmdStop
			//
			this.cmdStop.Location = new System.Drawing.Point(27, 58);
			this.cmdStop.Name = "cmdStop";
			this.cmdStop.Size = new System.Drawing.Size(143, 23);
			this.cmdStop.TabIndex = 9;
			this.cmdStop.Text = "Stop";
			this.cmdStop.UseVisualStyleBackColor = true;
			this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
			//
			//cmdAspartateAndAlanineMetabolism
			//
			this.cmdAspartateAndAlanineMetabolism.Location = new System.Drawing.Point(497, 29);
			this.cmdAspartateAndAlanineMetabolism.Name = "cmdAspartateAndAlanineMetabolism";
			this.cmdAspartateAndAlanineMetabolism.Size = new System.Drawing.Size(254, 23);
			this.cmdAspartateAndAlanineMetabolism.TabIndex = 10;
			this.cmdAspartateAndAlanineMetabolism.Text = "Aspartate and alanine metabolism";
			this.cmdAspartateAndAlanineMetabolism.UseVisualStyleBackColor = true;
			this.cmdAspartateAndAlanineMetabolism.Click += new System.EventHandler(this.cmdAspartateAndAlanineMetabolism_Click);
			//
			//cmdCellcycle2
			//
			this.cmdCellcycle2.Location = new System.Drawing.Point(497, 58);
			this.cmdCellcycle2.Name = "cmdCellcycle2";
			this.cmdCellcycle2.Size = new System.Drawing.Size(143, 23);
			this.cmdCellcycle2.TabIndex = 11;
			this.cmdCellcycle2.Text = "Cell cycle 2";
			this.cmdCellcycle2.UseVisualStyleBackColor = true;
			this.cmdCellcycle2.Click += new System.EventHandler(this.cmdCellcycle2_Click);
			//
			//cmdCircadianClock
			//
			this.cmdCircadianClock.Location = new System.Drawing.Point(497, 87);
			this.cmdCircadianClock.Name = "cmdCircadianClock";
			this.cmdCircadianClock.Size = new System.Drawing.Size(143, 23);
			this.cmdCircadianClock.TabIndex = 12;
			this.cmdCircadianClock.Text = "Circadian clock";
			this.cmdCircadianClock.UseVisualStyleBackColor = true;
			this.cmdCircadianClock.Click += new System.EventHandler(this.cmdCircadianClock_Click);
			//
			//cmdCoAsynthesis
			//
			this.cmdCoAsynthesis.Location = new System.Drawing.Point(497, 116);
			this.cmdCoAsynthesis.Name = "cmdCoAsynthesis";
			this.cmdCoAsynthesis.Size = new System.Drawing.Size(143, 23);
			this.cmdCoAsynthesis.TabIndex = 13;
			this.cmdCoAsynthesis.Text = "CoA synthesis";
			this.cmdCoAsynthesis.UseVisualStyleBackColor = true;
			this.cmdCoAsynthesis.Click += new System.EventHandler(this.cmdCoAsynthesis_Click);
			//
			//cmdFructoseMetabolismMuscle
			//
			this.cmdFructoseMetabolismMuscle.Location = new System.Drawing.Point(497, 146);
			this.cmdFructoseMetabolismMuscle.Name = "cmdFructoseMetabolismMuscle";
			this.cmdFructoseMetabolismMuscle.Size = new System.Drawing.Size(172, 23);
			this.cmdFructoseMetabolismMuscle.TabIndex = 14;
			this.cmdFructoseMetabolismMuscle.Text = "Fructose metabolism muscle";
			this.cmdFructoseMetabolismMuscle.UseVisualStyleBackColor = true;
			this.cmdFructoseMetabolismMuscle.Click += new System.EventHandler(this.cmdFructoseMetabolismMuscle_Click);
			//
			//cmdGluconeogenesis
			//
			this.cmdGluconeogenesis.Location = new System.Drawing.Point(497, 175);
			this.cmdGluconeogenesis.Name = "cmdGluconeogenesis";
			this.cmdGluconeogenesis.Size = new System.Drawing.Size(143, 23);
			this.cmdGluconeogenesis.TabIndex = 15;
			this.cmdGluconeogenesis.Text = "Gluconeogenesis";
			this.cmdGluconeogenesis.UseVisualStyleBackColor = true;
			this.cmdGluconeogenesis.Click += new System.EventHandler(this.cmdGluconeogenesis_Click);
			//
			//cmdGlutamateMetabolism
			//
			this.cmdGlutamateMetabolism.Location = new System.Drawing.Point(497, 204);
			this.cmdGlutamateMetabolism.Name = "cmdGlutamateMetabolism";
			this.cmdGlutamateMetabolism.Size = new System.Drawing.Size(143, 23);
			this.cmdGlutamateMetabolism.TabIndex = 16;
			this.cmdGlutamateMetabolism.Text = "Glutamate metabolism";
			this.cmdGlutamateMetabolism.UseVisualStyleBackColor = true;
			this.cmdGlutamateMetabolism.Click += new System.EventHandler(this.cmdGlutamateMetabolism_Click);
			//
			//CmdHistidineDegradation
			//
			this.CmdHistidineDegradation.Location = new System.Drawing.Point(497, 262);
			this.CmdHistidineDegradation.Name = "CmdHistidineDegradation";
			this.CmdHistidineDegradation.Size = new System.Drawing.Size(143, 23);
			this.CmdHistidineDegradation.TabIndex = 17;
			this.CmdHistidineDegradation.Text = "Histidine degradation";
			this.CmdHistidineDegradation.UseVisualStyleBackColor = true;
			this.CmdHistidineDegradation.Click += new System.EventHandler(this.CmdHistidineDegradation_Click);
			//
			//cmdKetoneBodySynthesis
			//
			this.cmdKetoneBodySynthesis.Location = new System.Drawing.Point(497, 291);
			this.cmdKetoneBodySynthesis.Name = "cmdKetoneBodySynthesis";
			this.cmdKetoneBodySynthesis.Size = new System.Drawing.Size(143, 23);
			this.cmdKetoneBodySynthesis.TabIndex = 18;
			this.cmdKetoneBodySynthesis.Text = "Ketone body synthesis";
			this.cmdKetoneBodySynthesis.UseVisualStyleBackColor = true;
			this.cmdKetoneBodySynthesis.Click += new System.EventHandler(this.cmdKetoneBodySynthesis_Click);
			//
			//cmdKetoneBodySynthesisWithMembrane
			//
			this.cmdKetoneBodySynthesisWithMembrane.Location = new System.Drawing.Point(497, 320);
			this.cmdKetoneBodySynthesisWithMembrane.Name = "cmdKetoneBodySynthesisWithMembrane";
			this.cmdKetoneBodySynthesisWithMembrane.Size = new System.Drawing.Size(217, 23);
			this.cmdKetoneBodySynthesisWithMembrane.TabIndex = 19;
			this.cmdKetoneBodySynthesisWithMembrane.Text = "Ketone body synthesis with membrane";
			this.cmdKetoneBodySynthesisWithMembrane.UseVisualStyleBackColor = true;
			this.cmdKetoneBodySynthesisWithMembrane.Click += new System.EventHandler(this.cmdKetoneBodySynthesisWithMembrane_Click);
			//
			//cmdSetup
			//
			this.cmdSetup.Location = new System.Drawing.Point(27, 529);
			this.cmdSetup.Name = "cmdSetup";
			this.cmdSetup.Size = new System.Drawing.Size(118, 19);
			this.cmdSetup.TabIndex = 20;
			this.cmdSetup.Text = "Setup";
			this.cmdSetup.UseVisualStyleBackColor = true;
			this.cmdSetup.Click += new System.EventHandler(this.cmdSetup_Click);
			//
			//frmMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(839, 640);
			this.Controls.Add(this.cmdSetup);
			this.Controls.Add(this.cmdKetoneBodySynthesisWithMembrane);
			this.Controls.Add(this.cmdKetoneBodySynthesis);
			this.Controls.Add(this.CmdHistidineDegradation);
			this.Controls.Add(this.cmdGlutamateMetabolism);
			this.Controls.Add(this.cmdGluconeogenesis);
			this.Controls.Add(this.cmdFructoseMetabolismMuscle);
			this.Controls.Add(this.cmdCoAsynthesis);
			this.Controls.Add(this.cmdCircadianClock);
			this.Controls.Add(this.cmdCellcycle2);
			this.Controls.Add(this.cmdAspartateAndAlanineMetabolism);
			this.Controls.Add(this.cmdStop);
			this.Controls.Add(this.lblElapsedTime);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmdDisplayReferenceGraph);
			this.Controls.Add(this.cmdDisplayGraph);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblStepCount);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmdLoadGlycolysis);
			this.Name = "frmMain";
			this.Text = "frmMain";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Set by Stop and checked after each step; cleared at the start of every run.
		/// </summary>
		private bool m_bStopRunning = false;
		/// <summary>
		/// Guards against re-entry: the loop calls DoEvents, so a model button clicked during a run
		/// would otherwise start a nested run inside it.
		/// </summary>
		private bool m_bRunning = false;
		
		public frmMain()
		{
			InitializeComponent();
			
			Microsoft.Win32.RegistryKey obj__RegistryKey1 = Microsoft.Win32.Registry.CurrentUser;
			// Opened writable; if the key is missing it is created and then opened again.
			Microsoft.Win32.RegistryKey obj__RegistryKey2 = obj__RegistryKey1.OpenSubKey("Software\\SimCell.net\\uiOptions", true);
			
			if (obj__RegistryKey2 == null)
			{
				obj__RegistryKey1.CreateSubKey("Software\\SimCell.net\\uiOptions\\").Close();
				obj__RegistryKey2 = obj__RegistryKey1.OpenSubKey("Software\\SimCell.net\\uiOptions", true);
			}
			
			// Falls back to the default folder when the value is absent; the click handlers build
			// their model file paths from it.
			Global.g_PathwayBasePath = obj__RegistryKey2.GetValue("PathwayBasePath", "c:/temp/biochemical pathways").ToString();
			obj__RegistryKey2.Close();
			obj__RegistryKey1.Close();
			
			// Makes sure c:/temp and c:/temp/output exist before any run.
			if (!System.IO.Directory.Exists("c:/temp"))
			{
				System.IO.Directory.CreateDirectory("c:/temp");
			}
			
			if (!System.IO.Directory.Exists("c:/temp/output"))
			{
				System.IO.Directory.CreateDirectory("c:/temp/output");
			}
		}
		
		private void  cmdLoadGlycolysis_Click(System.Object sender, System.EventArgs e)
		{
			// Glycolysis runs 9500 steps; the other model handlers differ only in file name and
			// step count.
			RunSimulation(Global.g_PathwayBasePath + "/Glycolysis.scf", 9500);
		}
		
		private void  RunSimulation(string szModelFileName, int nDuration)
		{
			// Returns silently while a run is in progress, which can happen when a button is
			// clicked during DoEvents.
			if (m_bRunning)
			{
				return;
			}
			// Cleared so a Stop pressed after an earlier run does not end this one at once.
			m_bStopRunning = false;
			
			lblStatus.Text = "loading";
			
			// Returns before m_bRunning is set, so nothing needs resetting.
			if (!System.IO.File.Exists(szModelFileName))
			{
				System.Windows.Forms.MessageBox.Show("File Does Not Exist -- " + szModelFileName, "", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}
			
			ParseFile parser = new ParseFile();
			parser.Parse_File(szModelFileName);
			
			SimCellSimulator simulator = null;
			SimCellSetup setup2 = null;
			lblStatus.Text = "Init";
			
			System.Collections.Generic.Dictionary<string, Pad_Objects> vecObjects = parser.Get_Vector();
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> mapTypes = parser.Get_Types();
			System.Collections.Generic.Dictionary<string, System.Drawing.Color> mapColours = parser.Get_Colours();
			
			Global.RandomNumberGeneratorSeed = parser.seed;

            int gridWidth = parser.grid_width;
            int gridHeight = parser.grid_height;

            // Sizes below 1, e.g. 0, fall back to 50 in each dimension.
            if (gridHeight < 1)
            {
                gridHeight = 50;
            }

            if (gridWidth < 1)
            {
                gridWidth = 50;
            }
			
			simulator = new SimCellSimulator(gridWidth, gridHeight, 10);
			
            setup2 = new SimCellSetup(simulator, vecObjects, mapTypes, gridWidth, gridHeight, true, 1000, "test");
			
			// The output streams are initialized after setup has filled the simulator and before
			// the first step.
			simulator.stream_MolvsTime_initialize();
            simulator.stream_MolvsSpace_initialize();
			simulator.setNameVector();
			
            lblStatus.Text = "running";
			System.DateTime dtStart = System.DateTime.Now;
			int nStep;
			m_bRunning = true;
			// The finally clears m_bRunning even if a step throws, so later runs are not blocked;
			// Close and the status update are then skipped.
			try
			{
			for (nStep = 0;nStep < nDuration;nStep++)
			{
				lblStepCount.Text = nStep.ToString();
				// Pumps pending messages so the labels repaint and a Stop click is handled between
				// steps.
				System.Windows.Forms.Application.DoEvents();
				simulator.step();
				
				// A Stop clicked during DoEvents still lets the current step finish before the
				// loop breaks.
				if (m_bStopRunning)
				{
					break;
				}
			}
			}
			finally
			{
				m_bRunning = false;
			}

           // Also reached after Stop, so the simulator is closed on both normal and stopped runs.
           simulator.Close();
			
			lblStatus.Text = "Done";
			System.DateTime dtEnd = System.DateTime.Now;
			System.TimeSpan ts = dtEnd - dtStart;
			// Milliseconds spent stepping only; loading and setup are excluded.
			lblElapsedTime.Text = ts.TotalMilliseconds.ToString();
		}
		
		private void  cmdDisplayGraph_Click(System.Object sender, System.EventArgs e)
		{
			frmDisplayGraph graphDlg = new frmDisplayGraph();
			graphDlg.ShowDialog();
			// Disposed explicitly because closing a form shown with ShowDialog does not dispose
			// it.
			graphDlg.Dispose();
		}
		
		private void  cmdDisplayReferenceGraph_Click(System.Object sender, System.EventArgs e)
		{
			frmDisplayGraph graphDlg = new frmDisplayGraph();
			// The reference graph type must be set before the dialog is shown.
			graphDlg.GraphType = eGraphType.egtReference;
			graphDlg.ShowDialog();
			graphDlg.Dispose();
		}
		
		private void  cmdStop_Click(System.Object sender, System.EventArgs e)
		{
			// Takes effect at the loop's next flag check, which runs after the current step.
			m_bStopRunning = true;
		}
		
		private void  cmdAspartateAndAlanineMetabolism_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Aspartate and alanine metabolism.scf", 500);
		}
		
		private void  cmdCellcycle2_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Cell cycle 2.scf", 500);
		}
		
		private void  cmdCircadianClock_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Circadian Clock.scf", 30000);
		}
		
		private void  cmdCoAsynthesis_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/CoA synthesis.scf", 1700);
		}
		
		private void  cmdFructoseMetabolismMuscle_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Fructose metabolism muscle.scf", 1500);
		}
		
		private void  cmdGluconeogenesis_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Gluconeogenesis.scf", 1300);
		}
		
		private void  cmdGlutamateMetabolism_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Glutamate metabolism.scf", 3500);
		}
		
		private void  CmdHistidineDegradation_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Histidine degradation.scf", 1000);
		}
		
		private void  cmdKetoneBodySynthesis_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Ketone body synthesis.scf", 2300);
		}
		
		private void  cmdKetoneBodySynthesisWithMembrane_Click(System.Object sender, System.EventArgs e)
		{
			RunSimulation(Global.g_PathwayBasePath + "/Ketone body synthesis with membrane.scf", 5000);
		}
		
		private void  cmdSetup_Click(System.Object sender, System.EventArgs e)
		{
			frmSetup setupDlg = new frmSetup();
			setupDlg.ShowDialog();
			setupDlg.Dispose();
		}
	}
}
