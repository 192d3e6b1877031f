/*
 * Edits one scope item, a field plus a match rule plus base values, inside a bordered WinForms
 * panel. On Load, cboRuFields is filled from RuFields. Choosing a field refills cboMatchRule with
 * the match types allowed for that field. For an enumerated field, match type 3 loads a checkbox
 * tree; a non-enumerated field uses a number text box instead. GetRUScopeItem reads the current
 * choices into a new RUScopeItem, and SetRUScopeItem pushes one back with DataRightChanged held
 * off. Each field or match-type change first raises RuFieldOrMatchTypeChanged, whose handler may
 * cancel it, which clears the selection.
 */
using LANDANEX.DC;
using LANDANEX.DC.Model;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.CA.Model.Rule;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace LANDANEX.CA.UI.Control
{
	public class DataRightDomainCtrl : UserControl
	{
		private List<RUField> ruFields;
		private List<RUMatchType> ruMatchTypes;
		/// <summary>
		/// Copied into RUScopeItem.SequenceNo by GetRUScopeItem; -1 when built with the
		/// parameterless constructor.
		/// </summary>
		private int index;
		/// <summary>
		/// These values match the literal match type IDs 3, 4 and 5 tested throughout the class.
		/// </summary>
		private const int MultiMatchType = 3;
		private const int EndLevelMatchType = 4;
		private const int AllMatchType = 5;
		private IContainer components;
		private Label lblLeft;
		private Label lblBottom;
		private Label lblRight;
		private Label lblTop;
		private Panel pnlDataRightContainer;
		internal Infragistics.Win.UltraWinEditors.UltraComboEditor cboMatchRule;
		internal ElementTreeControl treElementCode;
		private Panel pnlTop;
		private NumberTextBox txtBaseValue;
		internal Infragistics.Win.UltraWinEditors.UltraComboEditor cboRuFields;
		private Color fourBorderColor;
		/// <summary>
		/// Set true while SetRUScopeItem fills the controls, so the radio and tree handlers do not
		/// raise DataRightChanged for programmatic changes.
		/// </summary>
		private bool doNotRaiseDataRightChangedEvent;
		/// <summary>
		/// Holds the one Enter handler attached through EnterEventDelegate so it can be detached
		/// later.
		/// </summary>
		private EventHandler enterEventDelegate;
		private RuFieldOrMatchTypeChangedEventHandler ruFieldOrMatchTypeChanged;
		private DataRightValueOfTreeViewNodesChangedEventHandler dataRightValueOfTreeViewNodesChanged;
		private DataRightChangedEventHandler dataRightChanged;
		internal RadioButton optInclude;
		private RadioButton optExclude;
		public List<RUField> RuFields
		{
			get
			{
				return this.ruFields;
			}
			set
			{
				this.ruFields = value;
			}
		}
		public List<RUMatchType> RuMatchTypes
		{
			get
			{
				return this.ruMatchTypes;
			}
			set
			{
				this.ruMatchTypes = value;
			}
		}
		/// <summary>
		/// Each accessor swaps the delegate with Interlocked.CompareExchange and retries if another
		/// thread changed the field between the read and the swap; the other two events use the
		/// same loop.
		/// </summary>
		public event RuFieldOrMatchTypeChangedEventHandler RuFieldOrMatchTypeChanged
		{
			add
			{
				RuFieldOrMatchTypeChangedEventHandler ruFieldOrMatchTypeChangedEventHandler = this.ruFieldOrMatchTypeChanged;
				RuFieldOrMatchTypeChangedEventHandler ruFieldOrMatchTypeChangedEventHandler2;
				do
				{
					ruFieldOrMatchTypeChangedEventHandler2 = ruFieldOrMatchTypeChangedEventHandler;
					RuFieldOrMatchTypeChangedEventHandler value2 = (RuFieldOrMatchTypeChangedEventHandler)Delegate.Combine(ruFieldOrMatchTypeChangedEventHandler2, value);
					ruFieldOrMatchTypeChangedEventHandler = System.Threading.Interlocked.CompareExchange<RuFieldOrMatchTypeChangedEventHandler>(ref this.ruFieldOrMatchTypeChanged, value2, ruFieldOrMatchTypeChangedEventHandler2);
				}
				while (ruFieldOrMatchTypeChangedEventHandler != ruFieldOrMatchTypeChangedEventHandler2);
			}
			remove
			{
				RuFieldOrMatchTypeChangedEventHandler ruFieldOrMatchTypeChangedEventHandler = this.ruFieldOrMatchTypeChanged;
				RuFieldOrMatchTypeChangedEventHandler ruFieldOrMatchTypeChangedEventHandler2;
				do
				{
					ruFieldOrMatchTypeChangedEventHandler2 = ruFieldOrMatchTypeChangedEventHandler;
					RuFieldOrMatchTypeChangedEventHandler value2 = (RuFieldOrMatchTypeChangedEventHandler)Delegate.Remove(ruFieldOrMatchTypeChangedEventHandler2, value);
					ruFieldOrMatchTypeChangedEventHandler = System.Threading.Interlocked.CompareExchange<RuFieldOrMatchTypeChangedEventHandler>(ref this.ruFieldOrMatchTypeChanged, value2, ruFieldOrMatchTypeChangedEventHandler2);
				}
				while (ruFieldOrMatchTypeChangedEventHandler != ruFieldOrMatchTypeChangedEventHandler2);
			}
		}
		internal event DataRightValueOfTreeViewNodesChangedEventHandler DataRightValueOfTreeViewNodesChanged
		{
			add
			{
				DataRightValueOfTreeViewNodesChangedEventHandler dataRightValueOfTreeViewNodesChangedEventHandler = this.dataRightValueOfTreeViewNodesChanged;
				DataRightValueOfTreeViewNodesChangedEventHandler dataRightValueOfTreeViewNodesChangedEventHandler2;
				do
				{
					dataRightValueOfTreeViewNodesChangedEventHandler2 = dataRightValueOfTreeViewNodesChangedEventHandler;
					DataRightValueOfTreeViewNodesChangedEventHandler value2 = (DataRightValueOfTreeViewNodesChangedEventHandler)Delegate.Combine(dataRightValueOfTreeViewNodesChangedEventHandler2, value);
					dataRightValueOfTreeViewNodesChangedEventHandler = System.Threading.Interlocked.CompareExchange<DataRightValueOfTreeViewNodesChangedEventHandler>(ref this.dataRightValueOfTreeViewNodesChanged, value2, dataRightValueOfTreeViewNodesChangedEventHandler2);
				}
				while (dataRightValueOfTreeViewNodesChangedEventHandler != dataRightValueOfTreeViewNodesChangedEventHandler2);
			}
			remove
			{
				DataRightValueOfTreeViewNodesChangedEventHandler dataRightValueOfTreeViewNodesChangedEventHandler = this.dataRightValueOfTreeViewNodesChanged;
				DataRightValueOfTreeViewNodesChangedEventHandler dataRightValueOfTreeViewNodesChangedEventHandler2;
				do
				{
					dataRightValueOfTreeViewNodesChangedEventHandler2 = dataRightValueOfTreeViewNodesChangedEventHandler;
					DataRightValueOfTreeViewNodesChangedEventHandler value2 = (DataRightValueOfTreeViewNodesChangedEventHandler)Delegate.Remove(dataRightValueOfTreeViewNodesChangedEventHandler2, value);
					dataRightValueOfTreeViewNodesChangedEventHandler = System.Threading.Interlocked.CompareExchange<DataRightValueOfTreeViewNodesChangedEventHandler>(ref this.dataRightValueOfTreeViewNodesChanged, value2, dataRightValueOfTreeViewNodesChangedEventHandler2);
				}
				while (dataRightValueOfTreeViewNodesChangedEventHandler != dataRightValueOfTreeViewNodesChangedEventHandler2);
			}
		}
		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}
		/// <summary>
		/// The four 4-pixel labels docked to the edges form the control's frame, so this recolours
		/// the whole border at once.
		/// </summary>
		public Color FourBorderColor
		{
			get
			{
				return this.fourBorderColor;
			}
			set
			{
				this.fourBorderColor = value;
				this.lblBottom.BackColor = value;
				this.lblLeft.BackColor = value;
				this.lblRight.BackColor = value;
				this.lblTop.BackColor = value;
			}
		}
		public event DataRightChangedEventHandler DataRightChanged
		{
			add
			{
				DataRightChangedEventHandler dataRightChangedEventHandler = this.dataRightChanged;
				DataRightChangedEventHandler dataRightChangedEventHandler2;
				do
				{
					dataRightChangedEventHandler2 = dataRightChangedEventHandler;
					DataRightChangedEventHandler value2 = (DataRightChangedEventHandler)Delegate.Combine(dataRightChangedEventHandler2, value);
					dataRightChangedEventHandler = System.Threading.Interlocked.CompareExchange<DataRightChangedEventHandler>(ref this.dataRightChanged, value2, dataRightChangedEventHandler2);
				}
				while (dataRightChangedEventHandler != dataRightChangedEventHandler2);
			}
			remove
			{
				DataRightChangedEventHandler dataRightChangedEventHandler = this.dataRightChanged;
				DataRightChangedEventHandler dataRightChangedEventHandler2;
				do
				{
					dataRightChangedEventHandler2 = dataRightChangedEventHandler;
					DataRightChangedEventHandler value2 = (DataRightChangedEventHandler)Delegate.Remove(dataRightChangedEventHandler2, value);
					dataRightChangedEventHandler = System.Threading.Interlocked.CompareExchange<DataRightChangedEventHandler>(ref this.dataRightChanged, value2, dataRightChangedEventHandler2);
				}
				while (dataRightChangedEventHandler != dataRightChangedEventHandler2);
			}
		}
		/// <summary>
		/// Attaches at most one Enter handler. A non-null value is ignored while one is already
		/// attached, and null detaches the stored one; to replace a handler, set null first.
		/// </summary>
		public EventHandler EnterEventDelegate
		{
			set
			{
				if (value == null)
				{
					if (this.enterEventDelegate != null)
					{
						this.Enter -= this.enterEventDelegate;
						this.enterEventDelegate = null;
						return;
					}
				}
				else
				{
					if (this.enterEventDelegate == null)
					{
						Console.WriteLine("%%%***" + this.Name);
						this.enterEventDelegate = value;
						this.Enter += value;
						return;
					}
				}
			}
		}
		/// <summary>
		/// LoadRuFields applies this at Load time, so set it before the control loads. The default
		/// -1 passes the bounds check and leaves nothing selected, and a value at or beyond the
		/// item count is not applied.
		/// </summary>
		public int DefaultSelectedIndex
		{
			get
			{
				return this.defaultSelectedIndex;
			}
			set
			{
				this.defaultSelectedIndex = value;
			}
		}
		private int defaultSelectedIndex = -1;
		/// <summary>
		/// With this constructor ruFields stays null until RuFields is set; if it is still null at
		/// Load, LoadRuFields throws inside its empty catch and the field combo stays empty.
		/// </summary>
		public DataRightDomainCtrl()
		{
			this.InitializeComponent();
			this.ruFields = null;
			this.ruMatchTypes = null;
			this.index = -1;
		}
		public DataRightDomainCtrl(List<RUField> ruFields, List<RUMatchType> ruMatchTypes, int index)
		{
			this.InitializeComponent();
			this.ruFields = ruFields;
			this.ruMatchTypes = ruMatchTypes;
			this.index = index;
			this.doNotRaiseDataRightChangedEvent = false;
		}
		/// <summary>
		/// Each out value is null when its combo has no selection; any exception during the casts
		/// is swallowed, leaving whatever was assigned by then.
		/// </summary>
		public void GetSelectedRuFieldAndMatchType(out RUField rufield, out RUMatchType ruMatchType)
		{
			rufield = null;
			ruMatchType = null;
			try
			{
				if (this.cboRuFields.SelectedItem != null)
				{
					rufield = (RUField)this.cboRuFields.SelectedItem.DataValue;
				}
				else
				{
					rufield = null;
				}
				if (this.cboMatchRule.SelectedItem != null)
				{
					ruMatchType = (RUMatchType)this.cboMatchRule.SelectedItem.DataValue;
				}
				else
				{
					ruMatchType = null;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns null unless both a field and a match rule are chosen. ScopeRuleID is always -1
		/// here, and BaseValue is copied from the text box even for enumerated fields. Example: an
		/// enumerated field with match type 3, whose tree has CodeType 1 and two checked root
		/// nodes, yields IsEnum 1, IsInclude from the radios and two BaseValues entries.
		/// </summary>
		public RUScopeItem GetRUScopeItem()
		{
			try
			{
				if (this.cboRuFields.SelectedItem == null || this.cboMatchRule.SelectedItem == null)
				{
					return null;
				}
				RUScopeItem rUScopeItem = new RUScopeItem();
				rUScopeItem.MatchTypeID = ((RUMatchType)this.cboMatchRule.SelectedItem.DataValue).MatchTypeID;
				rUScopeItem.FieldID = ((RUField)this.cboRuFields.SelectedItem.DataValue).FieldID;
				rUScopeItem.ScopeRuleID = -1;
				rUScopeItem.BaseValue = this.txtBaseValue.Text;
				rUScopeItem.ElementCode = ((RUField)this.cboRuFields.SelectedItem.DataValue).ElementCode;
				rUScopeItem.DataType = ((RUField)this.cboRuFields.SelectedItem.DataValue).DataType;
				rUScopeItem.IsEnum = ((RUField)this.cboRuFields.SelectedItem.DataValue).IsEnum;
				// The include/exclude radios only matter for enumerated fields; the IsEnum == 0
				// branch below forces IsInclude to 0 and fills Condition with the match type's
				// name instead.
				if (rUScopeItem.IsEnum == 1)
				{
					rUScopeItem.IsInclude = (this.optInclude.Checked ? 1 : 0);
				}
				rUScopeItem.SequenceNo = this.index;
				// Only match type 3 reads base values from the checked tree nodes; types 4 and 5
				// carry none.
				if (rUScopeItem.MatchTypeID == 3)
				{
					this.GetBaseValuesByCheckState(rUScopeItem);
				}
				if (rUScopeItem.IsEnum == 0)
				{
					rUScopeItem.IsInclude = 0;
					rUScopeItem.Condition = ((RUMatchType)this.cboMatchRule.SelectedItem.DataValue).MatchTypeName;
				}
				return rUScopeItem;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Order matters. Selecting the field fires cboRuFields_ValueChanged, which reloads the
		/// match types and clears the tree. Selecting match type 3 then fires
		/// cboMatchRule_ValueChanged, which loads the tree so SetBaseValueTree can find nodes. The
		/// suppression flag only gates DataRightChanged, so RuFieldOrMatchTypeChanged handlers
		/// still run and may cancel either selection.
		/// </summary>
		public bool SetRUScopeItem(RUScopeItem ruScopeItem)
		{
			bool result;
			try
			{
				this.doNotRaiseDataRightChangedEvent = true;
				if (ruScopeItem.IsInclude == 1)
				{
					this.optInclude.Checked = true;
					this.optInclude.Focus();
					this.optExclude.Checked = false;
				}
				else
				{
					this.optInclude.Checked = false;
					this.optExclude.Checked = true;
					this.optExclude.Focus();
				}
				// If several items share the FieldID the last one wins; if none match, the
				// previous selection stays.
				for (int i = 0; i < this.cboRuFields.Items.Count; i++)
				{
					if (((RUField)this.cboRuFields.Items[i].DataValue).FieldID == ruScopeItem.FieldID)
					{
						this.cboRuFields.SelectedIndex = i;
					}
				}
				for (int j = 0; j < this.cboMatchRule.Items.Count; j++)
				{
					if (((RUMatchType)this.cboMatchRule.Items[j].DataValue).MatchTypeID == ruScopeItem.MatchTypeID)
					{
						this.cboMatchRule.SelectedIndex = j;
					}
				}
				// Types 4 and 5 carry no base values, so only the tree is cleared; other match
				// type IDs for enumerated fields change nothing here.
				if (ruScopeItem.IsEnum == 1)
				{
					switch (ruScopeItem.MatchTypeID)
					{
					case 3:
						this.SetBaseValueTree(ruScopeItem);
						break;
					case 4:
						this.treElementCode.Nodes.Clear();
						break;
					case 5:
						this.treElementCode.Nodes.Clear();
						break;
					}
				}
				else
				{
					this.SetTxtBaseValue(ruScopeItem);
				}
				this.doNotRaiseDataRightChangedEvent = false;
				result = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return result;
		}
		/// <summary>
		/// Switches the body to the text-box view used by non-enumerated fields and shows the
		/// stored base value.
		/// </summary>
		private void SetTxtBaseValue(RUScopeItem ruScopeItem)
		{
			try
			{
				this.optExclude.Visible = false;
				this.optInclude.Visible = false;
				this.treElementCode.Visible = false;
				this.txtBaseValue.Visible = true;
				this.txtBaseValue.Value = ruScopeItem.BaseValue;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Declared with new, so only calls made through a DataRightDomainCtrl reference reach this
		/// version; it then asks the left border label for focus.
		/// </summary>
		public new void Focus()
		{
			base.Focus();
			this.lblLeft.Focus();
		}
		private void DataRightDomainCtrl_Load(object sender, EventArgs e)
		{
			try
			{
				this.LoadRuFields();
			}
			catch
			{
			}
		}
		/// <summary>
		/// When a handler cancels, the selection is reset to -1, which re-enters this handler with
		/// no selection. The tree and text are cleared and the text made read-only before
		/// LoadMatchTypes, which makes it editable again only for non-enumerated fields. Clearing
		/// cboMatchRule last fires its handler with index -1, which does nothing.
		/// </summary>
		public void cboRuFields_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.cboRuFields.SelectedItem != null && this.RaiseRuFieldOrMatchTypeChangedEvent())
				{
					this.cboRuFields.SelectedIndex = -1;
				}
				this.treElementCode.Nodes.Clear();
				this.txtBaseValue.Text = "";
				this.txtBaseValue.ReadOnly = true;
				if (this.cboRuFields.SelectedItem != null)
				{
					this.LoadMatchTypes((RUField)this.cboRuFields.SelectedItem.DataValue);
				}
				this.cboMatchRule.SelectedIndex = -1;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Cancellation resets the rule to -1 as for the field combo. Types 3, 4 and 5 empty the
		/// text box and make it read-only. Only 3 loads the element tree, while 4 and 5 clear it.
		/// Other IDs, offered for non-enumerated fields, leave the editable text box as it is.
		/// </summary>
		private void cboMatchRule_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.cboMatchRule.SelectedIndex != -1 && this.RaiseRuFieldOrMatchTypeChangedEvent())
				{
					this.cboMatchRule.SelectedIndex = -1;
				}
				if (this.cboMatchRule.SelectedItem != null && this.cboRuFields.SelectedItem != null)
				{
					RUMatchType rUMatchType = (RUMatchType)this.cboMatchRule.SelectedItem.DataValue;
					switch (rUMatchType.MatchTypeID)
					{
					case 5:
						this.txtBaseValue.Text = "";
						this.txtBaseValue.ReadOnly = true;
						this.treElementCode.Nodes.Clear();
						break;
					case 3:
						this.txtBaseValue.Text = "";
						this.txtBaseValue.ReadOnly = true;
						{
							string elementCode = ((RUField)this.cboRuFields.SelectedItem.DataValue).ElementCode;
							this.LoadElementCodeTree(elementCode);
						}
						break;
					case 4:
						this.txtBaseValue.Text = "";
						this.txtBaseValue.ReadOnly = true;
						this.treElementCode.Nodes.Clear();
						break;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Wired to CheckedChanged of both radios; clicking one radio unchecks the other, so one
		/// click can raise DataRightChanged twice.
		/// </summary>
		private void dataRight_Changed(object sender, EventArgs e)
		{
			try
			{
				if (!this.doNotRaiseDataRightChangedEvent && this.dataRightChanged != null)
				{
					this.dataRightChanged();
				}
			}
			catch
			{
			}
		}
		private void treElementCode_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
				if (!this.doNotRaiseDataRightChangedEvent && this.dataRightChanged != null)
				{
					this.dataRightChanged();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Clicking the empty header area routes to the Focus override above.
		/// </summary>
		private void pnlTop_Click(object sender, EventArgs e)
		{
			try
			{
				this.Focus();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Each item shows "ElementCode-ElementName" and carries the RUField as its value; for
		/// example, code A01 and name Region display as A01-Region. Items are appended without
		/// clearing, so the list relies on Load running once.
		/// </summary>
		private void LoadRuFields()
		{
			try
			{
				for (int i = 0; i < this.RuFields.Count; i++)
				{
					Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
					valueListItem.DisplayText = string.Format("{0}-{1}", this.ruFields[i].ElementCode, this.ruFields[i].ElementName);
					valueListItem.DataValue = this.ruFields[i];
					this.cboRuFields.Items.Add(valueListItem);
				}
				if (this.cboRuFields.Items.Count > 0 && this.defaultSelectedIndex < this.cboRuFields.Items.Count)
				{
					this.cboRuFields.SelectedIndex = this.defaultSelectedIndex;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Enumerated fields query the element from the DC service. CodeType 1 offers match types 3
		/// and 5; any other CodeType offers 3, 4 and 5, in RuMatchTypes order, and shows the tree
		/// instead of the text box. Non-enumerated fields offer every match type whose IsEnum is 0
		/// and show an editable text box without the radios. Errors are written to the console and
		/// leave the list as far as it got.
		/// </summary>
		private void LoadMatchTypes(RUField selRuField)
		{
			try
			{
				this.cboMatchRule.Items.Clear();
				this.optExclude.Visible = true;
				this.optInclude.Visible = true;
				if (selRuField.IsEnum == 1)
				{
					if (DCServiceFactory.GetDCService().GetSingleElement(selRuField.ElementCode).CodeType == 1)
					{
						for (int i = 0; i < this.RuMatchTypes.Count; i++)
						{
							if (this.RuMatchTypes[i].MatchTypeID == 3 || this.RuMatchTypes[i].MatchTypeID == 5)
							{
								Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
								valueListItem.DisplayText = this.RuMatchTypes[i].MatchTypeName;
								valueListItem.DataValue = this.RuMatchTypes[i];
								this.cboMatchRule.Items.Add(valueListItem);
							}
						}
					}
					else
					{
						for (int j = 0; j < this.RuMatchTypes.Count; j++)
						{
							if (this.RuMatchTypes[j].MatchTypeID == 3 || this.RuMatchTypes[j].MatchTypeID == 5 || this.RuMatchTypes[j].MatchTypeID == 4)
							{
								Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
								valueListItem2.DisplayText = this.RuMatchTypes[j].MatchTypeName;
								valueListItem2.DataValue = this.RuMatchTypes[j];
								this.cboMatchRule.Items.Add(valueListItem2);
							}
						}
					}
					this.treElementCode.Visible = true;
					this.txtBaseValue.Visible = false;
				}
				else
				{
					for (int k = 0; k < this.RuMatchTypes.Count; k++)
					{
						if (this.RuMatchTypes[k].IsEnum == 0)
						{
							Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
							valueListItem3.DisplayText = this.RuMatchTypes[k].MatchTypeName;
							valueListItem3.DataValue = this.RuMatchTypes[k];
							this.cboMatchRule.Items.Add(valueListItem3);
						}
					}
					this.treElementCode.Visible = false;
					this.txtBaseValue.Visible = true;
					this.txtBaseValue.ReadOnly = false;
					this.optExclude.Visible = false;
					this.optInclude.Visible = false;
				}
				// Leaves the freshly loaded list with no selection so that the user must pick a
				// rule.
				if (this.cboMatchRule.Items.Count > 0)
				{
					this.cboMatchRule.SelectedIndex = -1;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		/// <summary>
		/// Returns the Cancel flag the handlers set on the shared args, or false when nobody
		/// subscribes. Handlers see the combos' current selections, either of which may be null.
		/// </summary>
		private bool RaiseRuFieldOrMatchTypeChangedEvent()
		{
			bool result;
			try
			{
				if (this.ruFieldOrMatchTypeChanged != null)
				{
					RUField ruField = null;
					if (this.cboRuFields.SelectedItem != null)
					{
						ruField = (RUField)this.cboRuFields.SelectedItem.DataValue;
					}
					else
					{
						ruField = null;
					}
					RUMatchType matchType = null;
					if (this.cboMatchRule.SelectedItem != null)
					{
						matchType = (RUMatchType)this.cboMatchRule.SelectedItem.DataValue;
					}
					else
					{
						matchType = null;
					}
					RuFieldOrMatchTypeChangedEventArgs ruFieldOrMatchTypeChangedEventArgs = new RuFieldOrMatchTypeChangedEventArgs(this, ruField, matchType);
					this.ruFieldOrMatchTypeChanged(ruFieldOrMatchTypeChangedEventArgs);
					result = ruFieldOrMatchTypeChangedEventArgs.Cancel;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return result;
		}
		/// <summary>
		/// Displays the tree for the currently selected field's element code, then passes the tree
		/// to DataRightValueOfTreeViewNodesChanged subscribers so they can adjust its nodes.
		/// </summary>
		private void LoadElementCodeTree(string elementCode)
		{
			try
			{
				this.treElementCode.DisplayElementCode(((RUField)this.cboRuFields.SelectedItem.DataValue).ElementCode);
				if (this.dataRightValueOfTreeViewNodesChanged != null)
				{
					this.dataRightValueOfTreeViewNodesChanged(this.treElementCode);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// For each stored base value, searches each root subtree in turn; the first matching node
		/// is checked and expanded, and values with no match are skipped. An exception anywhere
		/// ends the whole loop silently.
		/// </summary>
		private void SetBaseValueTree(RUScopeItem ruScopeItem)
		{
			try
			{
				foreach (RUBaseValue current in ruScopeItem.BaseValues)
				{
					UltraTreeNode ultraTreeNode = null;
					for (int i = 0; i < this.treElementCode.Nodes.Count; i++)
					{
						ultraTreeNode = this.FindTreeNodeBySNO(current.BaseValue, this.treElementCode.Nodes[i]);
						if (ultraTreeNode != null)
						{
							ultraTreeNode.CheckedState = CheckState.Checked;
							ultraTreeNode.ExpandAll();
							break;
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Depth-first, pre-order search. A node matches when its Tag's ElementItem has a non-empty
		/// ElementItemCode and an ElementItemID equal to sno. Every visited node's Tag must be an
		/// ElementItem; otherwise the cast throws and the exception is rethrown.
		/// </summary>
		private UltraTreeNode FindTreeNodeBySNO(int sno, UltraTreeNode node)
		{
			UltraTreeNode result;
			try
			{
				UltraTreeNode ultraTreeNode = null;
				ElementItem elementItem = (ElementItem)node.Tag;
				if (!string.IsNullOrEmpty(elementItem.ElementItemCode) && elementItem.ElementItemID == sno)
				{
					result = node;
				}
				else
				{
					if (node.Nodes.Count > 0)
					{
						for (int i = 0; i < node.Nodes.Count; i++)
						{
							ultraTreeNode = this.FindTreeNodeBySNO(sno, node.Nodes[i]);
							if (ultraTreeNode != null)
							{
								result = ultraTreeNode;
								return result;
							}
						}
					}
					result = null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return result;
		}
		/// <summary>
		/// Expects the tree's Tag to hold the DicElement it displays. CodeType 1 records only fully
		/// checked root nodes. CodeType 2 walks the whole tree through GetLevelBaseValues. Any
		/// other CodeType adds nothing.
		/// </summary>
		private void GetBaseValuesByCheckState(RUScopeItem ruScopeItem)
		{
			try
			{
				DicElement dicElement = (DicElement)this.treElementCode.Tag;
				switch (dicElement.CodeType)
				{
				case 1:
					for (int i = 0; i < this.treElementCode.Nodes.Count; i++)
					{
						if (this.treElementCode.Nodes[i].CheckedState == CheckState.Checked)
						{
							RUBaseValue rUBaseValue = new RUBaseValue();
							rUBaseValue.ScopeItemID = ruScopeItem.ScopeItemID;
							rUBaseValue.BaseValue = ((ElementItem)this.treElementCode.Nodes[i].Tag).ElementItemID;
							ruScopeItem.BaseValues.Add(rUBaseValue);
						}
					}
					break;
				case 2:
					this.GetLevelBaseValues(ruScopeItem, null);
					break;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// A null curNode starts at the roots; otherwise the node itself is visited. Any state
		/// other than Unchecked counts, so an Indeterminate parent is recorded along with its
		/// checked descendants, parent first.
		/// </summary>
		private void GetLevelBaseValues(RUScopeItem ruScopeItem, UltraTreeNode curNode)
		{
			try
			{
				if (curNode == null)
				{
					for (int i = 0; i < this.treElementCode.Nodes.Count; i++)
					{
						if (this.treElementCode.Nodes[i].CheckedState != CheckState.Unchecked)
						{
							RUBaseValue rUBaseValue = new RUBaseValue();
							rUBaseValue.ScopeItemID = ruScopeItem.ScopeItemID;
							rUBaseValue.BaseValue = ((ElementItem)this.treElementCode.Nodes[i].Tag).ElementItemID;
							ruScopeItem.BaseValues.Add(rUBaseValue);
						}
						if (this.treElementCode.Nodes[i].Nodes.Count > 0)
						{
							for (int j = 0; j < this.treElementCode.Nodes[i].Nodes.Count; j++)
							{
								this.GetLevelBaseValues(ruScopeItem, this.treElementCode.Nodes[i].Nodes[j]);
							}
						}
					}
				}
				else
				{
					if (curNode.CheckedState != CheckState.Unchecked)
					{
						RUBaseValue rUBaseValue2 = new RUBaseValue();
						rUBaseValue2.ScopeItemID = ruScopeItem.ScopeItemID;
						rUBaseValue2.BaseValue = ((ElementItem)curNode.Tag).ElementItemID;
						ruScopeItem.BaseValues.Add(rUBaseValue2);
					}
					if (curNode.Nodes.Count > 0)
					{
						for (int k = 0; k < curNode.Nodes.Count; k++)
						{
							this.GetLevelBaseValues(ruScopeItem, curNode.Nodes[k]);
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Disposes the container that owns the text box and tree created with this.components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out the control: four 4-pixel labels form the border, and pnlTop holds the radios
		/// and both combos. The checkbox-style tree fills the rest, and the hidden number box sits
		/// at the tree's top edge. It also wires every event handler, so both constructors call it
		/// before touching any field.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.Override @override = new Infragistics.Win.UltraWinTree.Override();
			this.lblLeft = new Label();
			this.lblBottom = new Label();
			this.lblRight = new Label();
			this.lblTop = new Label();
			this.pnlDataRightContainer = new Panel();
			this.txtBaseValue = new NumberTextBox(this.components);
			this.treElementCode = new ElementTreeControl(this.components);
			this.pnlTop = new Panel();
			this.cboMatchRule = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cboRuFields = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.optInclude = new RadioButton();
			this.optExclude = new RadioButton();
			this.pnlDataRightContainer.SuspendLayout();
			((ISupportInitialize)this.txtBaseValue).BeginInit();
			((ISupportInitialize)this.treElementCode).BeginInit();
			this.pnlTop.SuspendLayout();
			((ISupportInitialize)this.cboMatchRule).BeginInit();
			((ISupportInitialize)this.cboRuFields).BeginInit();
			base.SuspendLayout();
			this.lblLeft.BackColor = Color.LightCyan;
			this.lblLeft.Dock = DockStyle.Left;
			this.lblLeft.Location = new Point(0, 0);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new Size(4, 718);
			this.lblLeft.TabIndex = 0;
			this.lblBottom.BackColor = Color.LightCyan;
			this.lblBottom.Dock = DockStyle.Bottom;
			this.lblBottom.Location = new Point(4, 714);
			this.lblBottom.Name = "lblBottom";
			this.lblBottom.Size = new Size(269, 4);
			this.lblBottom.TabIndex = 1;
			this.lblRight.BackColor = Color.LightCyan;
			this.lblRight.Dock = DockStyle.Right;
			this.lblRight.Location = new Point(269, 0);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new Size(4, 714);
			this.lblRight.TabIndex = 2;
			this.lblTop.BackColor = Color.LightCyan;
			this.lblTop.Dock = DockStyle.Top;
			this.lblTop.Location = new Point(4, 0);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new Size(265, 4);
			this.lblTop.TabIndex = 3;
			this.pnlDataRightContainer.Controls.Add(this.txtBaseValue);
			this.pnlDataRightContainer.Controls.Add(this.treElementCode);
			this.pnlDataRightContainer.Controls.Add(this.pnlTop);
			this.pnlDataRightContainer.Dock = DockStyle.Fill;
			this.pnlDataRightContainer.Location = new Point(4, 4);
			this.pnlDataRightContainer.Name = "pnlDataRightContainer";
			this.pnlDataRightContainer.Size = new Size(265, 710);
			this.pnlDataRightContainer.TabIndex = 4;
			this.txtBaseValue.Digital = 0;
			this.txtBaseValue.IsLetterOrDigit = false;
			this.txtBaseValue.Location = new Point(6, 96);
			this.txtBaseValue.Name = "txtBaseValue";
			this.txtBaseValue.Size = new Size(256, 21);
			this.txtBaseValue.TabIndex = 6;
			this.txtBaseValue.Visible = false;
			this.treElementCode.ColumnSettings.RootColumnSet = ultraTreeColumnSet;
			this.treElementCode.Dock = DockStyle.Fill;
			this.treElementCode.Location = new Point(0, 96);
			this.treElementCode.Name = "treElementCode";
			@override.NodeStyle = NodeStyle.CheckBox;
			this.treElementCode.Override = @override;
			this.treElementCode.Size = new Size(265, 614);
			this.treElementCode.TabIndex = 5;
			this.treElementCode.AfterSelect += new AfterNodeSelectEventHandler(this.treElementCode_AfterSelect);
			this.pnlTop.Controls.Add(this.cboMatchRule);
			this.pnlTop.Controls.Add(this.cboRuFields);
			this.pnlTop.Controls.Add(this.optInclude);
			this.pnlTop.Controls.Add(this.optExclude);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new Size(265, 96);
			this.pnlTop.TabIndex = 4;
			this.pnlTop.Click += new EventHandler(this.pnlTop_Click);
			this.cboMatchRule.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.cboMatchRule.BorderStyle = UIElementBorderStyle.Solid;
			this.cboMatchRule.DropDownStyle = DropDownStyle.DropDown;
			this.cboMatchRule.Location = new Point(6, 70);
			this.cboMatchRule.Name = "cboMatchRule";
			this.cboMatchRule.Size = new Size(253, 19);
			this.cboMatchRule.TabIndex = 3;
			this.cboMatchRule.ValueChanged += new EventHandler(this.cboMatchRule_ValueChanged);
			this.cboRuFields.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.cboRuFields.BorderStyle = UIElementBorderStyle.Rounded1;
			this.cboRuFields.DropDownStyle = DropDownStyle.DropDown;
			this.cboRuFields.Location = new Point(6, 44);
			this.cboRuFields.Name = "cboRuFields";
			this.cboRuFields.Size = new Size(253, 21);
			this.cboRuFields.TabIndex = 3;
			this.cboRuFields.ValueChanged += new EventHandler(this.cboRuFields_ValueChanged);
			this.optInclude.AutoSize = true;
			this.optInclude.Location = new Point(22, 17);
			this.optInclude.Name = "optInclude";
			this.optInclude.Size = new Size(47, 16);
			this.optInclude.TabIndex = 0;
			this.optInclude.TabStop = true;
			this.optInclude.Text = "包含";
			this.optInclude.UseVisualStyleBackColor = true;
			this.optInclude.CheckedChanged += new EventHandler(this.dataRight_Changed);
			this.optExclude.AutoSize = true;
			this.optExclude.Location = new Point(80, 17);
			this.optExclude.Name = "optExclude";
			this.optExclude.Size = new Size(47, 16);
			this.optExclude.TabIndex = 0;
			this.optExclude.TabStop = true;
			this.optExclude.Text = "排除";
			this.optExclude.UseVisualStyleBackColor = true;
			this.optExclude.CheckedChanged += new EventHandler(this.dataRight_Changed);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BorderStyle = BorderStyle.Fixed3D;
			base.Controls.Add(this.pnlDataRightContainer);
			base.Controls.Add(this.lblTop);
			base.Controls.Add(this.lblRight);
			base.Controls.Add(this.lblBottom);
			base.Controls.Add(this.lblLeft);
			base.Name = "DataRightDomainCtrl";
			base.Size = new Size(273, 718);
			base.Load += new EventHandler(this.DataRightDomainCtrl_Load);
			this.pnlDataRightContainer.ResumeLayout(false);
			this.pnlDataRightContainer.PerformLayout();
			((ISupportInitialize)this.txtBaseValue).EndInit();
			((ISupportInitialize)this.treElementCode).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((ISupportInitialize)this.cboMatchRule).EndInit();
			((ISupportInitialize)this.cboRuFields).EndInit();
			base.ResumeLayout(false);
		}
	}
}
