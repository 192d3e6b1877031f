/*
 * Reads a pipe-separated file of molecule counts from a fixed path chosen by GraphType and plots
 * one ZedGraph curve of count against time for each molecule column. On Load, initializeGraph
 * calls parse_output, which builds a MoleculeData per column and raises max_time and max_molecules
 * as it reads. The Load handler then creates the pane, adds the curves and pins the axis maxima to
 * those values. Paint fills the control gray and draws the pane only after Load has created it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ZedGraph;

namespace ca
{

	/// <summary>
	/// graphs molecule quantity vs time
	/// </summary>
	public class ctlMoleculeGraph : System.Windows.Forms.UserControl
	{
		protected ZedGraph.GraphPane myPane;
		private string stream;
		private int numofmolecules;
		/// <summary>
		/// Must be set before Load fires, because initializeGraph reads it once to choose which
		/// file path to parse.
		/// </summary>
		public eGraphType GraphType = eGraphType.egtNormal;
		private string longest_name;
		/// <summary>
		/// Running maxima that start at zero and are only ever raised by parse_output, never reset.
		/// </summary>
		private int max_molecules = 0;
		private int max_time = 0;

		private List<MoleculeData> m_molecules;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
      
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ctlMoleculeGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ctlMoleculeGraph";
			this.Size = new System.Drawing.Size(617, 427);
			this.Load += new System.EventHandler(this.ctlMoleculeGraph_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlMoleculeGraph_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		public ctlMoleculeGraph()
		{
			InitializeComponent();

		}
		private void ctlMoleculeGraph_Load(object sender, System.EventArgs e)
		{
			initializeGraph();
			// The pane is created after initializeGraph has filled m_molecules; its small starting
			// rectangle is replaced by SetSize on the next line.
			myPane = new GraphPane(new Rectangle(10,10,10,10), "Molecules Vs Time", "Time(0.0010 Secs)", "Molecules");
			SetSize();
			myPane.Legend.Position = LegendPos.BottomFlushLeft;
			myPane.Legend.FontSpec.Size=5f;

			LineItem myCurve;
			using (List<MoleculeData>.Enumerator e_molecules = m_molecules.GetEnumerator())
			{
				while (e_molecules.MoveNext())
				{
					MoleculeData molecule = e_molecules.Current;
					myCurve = myPane.AddCurve(molecule.Name, molecule.TimeData.ToArray(), molecule.data.ToArray(), molecule.ColorValue, SymbolType.Default);
					myCurve.Line.Width=3;
				}
			}

			myPane.YAxis.Scale.MaxAuto = false;
			myPane.YAxis.Scale.Max = max_molecules;
			myPane.XAxis.Scale.Max = max_time;

			// AxisChange needs a Graphics object to recompute the scales from the curves and the
			// fixed maxima before the first Paint.
			using (Graphics g = this.CreateGraphics())
			{
				myPane.AxisChange(g);
			}
		}
		private void ctlMoleculeGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			using (SolidBrush paintBrush = new SolidBrush(Color.Gray))
			{
				e.Graphics.FillRectangle(paintBrush, this.ClientRectangle);
			}
			// Paint can run before Load, while myPane is still null, so only the gray background
			// is drawn then.
			if (myPane != null)
				myPane.Draw(e.Graphics);
		}

		private void SetSize()
		{
			if (myPane != null)
			{
				Rectangle myRectangle = this.ClientRectangle;
				// Inflating by -1 shrinks the client rectangle by one pixel on each side.
				myRectangle.Inflate(-1, -1);
				myPane.Rect = myRectangle;
			}

		}

		private void initializeGraph()
		{
			string szFile = "";
			if (GraphType == eGraphType.egtNormal)
			{
				szFile = "c:/temp/output/molvstimedata.txt";
			}
			else
			{
				szFile = "c:/temp/Graphdata/molvstimedata.txt";
			}
			// An IOException inside parse_output is only logged, so a missing file leaves this
			// list empty or partly filled.
			m_molecules = parse_output(szFile);
			longest_name = "";
			using (List<MoleculeData>.Enumerator e_molecules = m_molecules.GetEnumerator())
			{
				while (e_molecules.MoveNext())
				{
					MoleculeData myMole = e_molecules.Current;
					if (myMole.Name.Length > longest_name.Length)
					{
						longest_name = myMole.Name;
					}
				}
			}
		}

		private List<MoleculeData> parse_output(string filename)
		{
			List<MoleculeData> returnValue = new List<MoleculeData>();

			string str = "";
			System.IO.StreamReader buffer_reader = null;

			try
			{
				buffer_reader = new System.IO.StreamReader(new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read));

				// The first line is a header whose first token is skipped and whose other tokens
				// become molecule names. The second line holds one r-g-b color per molecule, again
				// after a skipped first token. Every later line starts with the time, followed by
				// one count per molecule; for example, header "t|A|B" and line "5|10|3" give A the
				// point (5,10) and B (5,3), which sets max_time to 5 and max_molecules to 10.
				bool isLast = true;
				bool first = true;
				while (!buffer_reader.EndOfStream)
				{
					string nextLine = buffer_reader.ReadLine();
					if (isLast)
					{
						SupportClass.Tokenizer st = new SupportClass.Tokenizer(nextLine, "|");
						int numoftokens = st.Count;
						isLast = false;
						st.NextToken();
						for (int i = 0; i < (numoftokens - 1); i++)
						{
							MoleculeData a = new MoleculeData();
							a.Name = st.NextToken().Trim();
							returnValue.Add(a);
						}
					}
					else
					{
						SupportClass.Tokenizer st = new SupportClass.Tokenizer(nextLine, "|");
						int numoftokens = st.Count;
						// Reassigned on every line after the header, so it ends with the token
						// count of the last line read.
						numofmolecules = numoftokens - 1;
						if (first)
						{
							first = false;
							st.NextToken();
							for (int i = 0; i < (numoftokens - 1); i++)
							{
								string tempString = returnValue[i].Name;

								// we have to set colors for each molecule that's about to be graphed
								System.Drawing.Color color_value = Get_Color_Value(st.NextToken().Trim());
								returnValue[i].ColorValue = color_value;
							}
						}
						else
						{
							int time = Convert.ToInt32(st.NextToken().Trim());
							for (int i = 0; i < (numoftokens - 1); i++)
							{
								int[] arr = new int[2];
								arr[0] = time;
								if (arr[0] > max_time)
								{
									max_time = arr[0];
								}
								int molecule_number = Convert.ToInt32(st.NextToken().Trim());
								arr[1] = molecule_number;
								if (arr[1] > max_molecules)
								{
									max_molecules = arr[1];
								}
								returnValue[i].data.Add(molecule_number);
								returnValue[i].TimeData.Add(time);
							}
						}
					}
				}

				buffer_reader.Close();
			}
			catch (System.IO.IOException e)
			{
				System.Console.Error.WriteLine(e);
			}
			finally
			{
				if (buffer_reader != null)
					buffer_reader.Close();
			}
			return returnValue;
		}
		private System.Drawing.Color Get_Color_Value(string szText)
		{
			System.Drawing.Color returnValue;
			SupportClass.Tokenizer tkizer = new SupportClass.Tokenizer(szText, "-");

			// Expects three dash-separated integers such as "255-0-0", read in the order red,
			// green, blue.
			returnValue = System.Drawing.Color.FromArgb((System.Int32) System.Int32.Parse(tkizer.NextToken()), (System.Int32) System.Int32.Parse(tkizer.NextToken()), (System.Int32) System.Int32.Parse(tkizer.NextToken()));
			return returnValue;
		}
		/// <summary>
		/// The data and TimeData lists are appended together, so index k in each describes the same
		/// sample.
		/// </summary>
		private class MoleculeData
		{
			public string Name;
			public System.Collections.Generic.List<double> data = new System.Collections.Generic.List<double>();
			public System.Collections.Generic.List<double> TimeData = new System.Collections.Generic.List<double>();
			public System.Drawing.Color ColorValue;
		}
	}
}
