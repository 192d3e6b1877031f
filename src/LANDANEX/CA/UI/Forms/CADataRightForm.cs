/*
 * Lets the user pick a person in the left tree, then one of that person's usable menus in the
 * middle tree, and edits the data-range rule items for that pair in the right-hand editor. Each
 * operation first turns the selected user and menu into a function-right ID. The menu's enclosing
 * subsystem node supplies the account ID, and the function-right service maps user, account and
 * menu to that ID. The data-right service then loads, saves or deletes the rule set by that ID.
 * The two tree controllers exist only after Load, so the tree events depend on Load having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.CA.UI.UIController;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.DataRight;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.CA.BLL.FunctionRight;

namespace LANDANEX.CA.UI.Forms
{
	/// <summary>
	/// 数据权限分配窗体
	/// </summary>
	public class CADataRightForm : CARootForm
	{
		private IDataRightService dataRightService;
		private IFunctionRightService functionRightService;
		private IAppTypeService appTypeService;
		private UserClassTreeUIC userClassTreeUIC;
		private MenuTreeUIC menuTreeUIC;
		/// <summary>
		/// Cache handed to the menu tree controller on every user change. The one instance is
		/// created in the constructor and never cleared here, so its contents live as long as the
		/// form.
		/// </summary>
		private Dictionary<int,RightCtrlLevel> ctrlCatch;

		private UltraToolbarsManager ultraToolbarsManager1;
		private Panel CABaseForm_Fill_Panel;
		private SplitContainer splitContainer1;
		private UltraTree treUser;
		private SplitContainer splitContainer2;
		private Panel Panel2_Fill_Panel;
		private UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager ultraToolbarsManager2;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Bottom;
		private LANDANEX.CA.UI.Control.DataRightCtrl dataRightControl;
		private UltraLabel ultraLabel1;
		private ImageList imgList;
		private GroupBox groupBox1;
		private UltraTree treMenu;
		/// <summary>
		/// Fill-docked panel raised over the rule editor while a menu's rules load. It starts
		/// hidden, and treMenu_AfterSelect hides it again on every path.
		/// </summary>
		private Panel pnlMask;
		private System.ComponentModel.IContainer components;

		private IDataRightService DataRightService
		{
			get { return dataRightService; }
		}

		private IFunctionRightService FunctionRightService
		{
			get { return functionRightService; }
		}

		private IAppTypeService AppTypeService
		{
			get { return appTypeService; }
		}

		private MenuTreeUIC MenuTreeUIC
		{
			get { return menuTreeUIC; }
		}

		private UserClassTreeUIC UserClassTreeUIC
		{
			get { return userClassTreeUIC; }
		}

		public CADataRightForm()
		{
			InitializeComponent();

            // Services come from the factory once, after the designer controls exist, and are
            // reused for every lookup and save.
            dataRightService = CABOFactory.GetDataRightService();
			functionRightService = CABOFactory.GetFunctionRightService();
			appTypeService = CABOFactory.GetAppTypeService();

			ctrlCatch = new Dictionary<int,RightCtrlLevel>();
		}

		private void CADataRightForm_Load(object sender, EventArgs e)
		{
			// 初始化数据范围控制条件控件
			dataRightControl.Initialize();
			// Leaving and re-entering the maximized state repeats what SetFocusControl does; its
			// summary names the missing-data display problem this works around.
			WindowState = FormWindowState.Normal;
			WindowState = FormWindowState.Maximized;
			// The controllers wrap the designer trees, so they must be built after
			// InitializeComponent and before the user tree is filled, because selection events on
			// the trees call into them.
			userClassTreeUIC = new UserClassTreeUIC(treUser);
			menuTreeUIC = new MenuTreeUIC(treMenu);
			userClassTreeUIC.LoadUserTree();

		}

		/// <summary>
		/// 删除当前条件
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			dataRightControl.RemoveCurrentDataRightDomain();
		}

		#region >>- Events -<<
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				// Keys must match the tool keys set in InitializeComponent, and an unknown key
				// does nothing. Any exception from the actions is shown with ERROR_13001 instead
				// of leaving the event.
				switch (e.Tool.Key)
				{
					case "保存": SaveUserDataRight(); break;
                    case "删除": DeleteUserDataRight(); break;
					case "复制": ShowCopyForm(); break;
					case "帮助": ShowHelp(); break;
					case "关闭": Close(); break;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
			}
		}

		private void ultraToolbarsManager2_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{
					case "增加规则项":
						// A result of -1 means the editor could not add an item; the message asks
						// the user to check that a rule is defined for the selected menu.
						if (dataRightControl.AddDataRightDomain() == -1)
						{
							MessageBoxEx.Show(this, "不能增加规则项。\r\n\r\n请确定是否为该菜单设置了数据权限规则。", Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						break;
					case "删除规则项":
						dataRightControl.RemoveCurrentDataRightDomain();
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region >>- Actions -<<

		private void treUser_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
				// Only Tag 2 nodes are users. Selecting any other node leaves the menu tree and
				// the editor as they are.
				if (Convert.ToInt32(treUser.SelectedNodes[0].Tag) != 2) return;
				
				// The old menus are cleared, then the new user's menus are loaded, then all rule
				// items are removed, so the editor never shows the previous user's rules under the
				// new user.
				treMenu.Nodes.Clear();
				UserTreeNode selectNode = (UserTreeNode)treUser.SelectedNodes[0];
				
				// 查询用户可操作的所有菜单
				menuTreeUIC.LoadMenuUseableTreeByUserID(selectNode.User.UserID, ctrlCatch);

				// 初始化数据权限范围控制条件信息
				dataRightControl.RemoveAllDataRightDomain();
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
			}
		}

		private void treMenu_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
			    // Acts only when a user node (Tag 2) and a menu node with Tag 0 are both selected.
			    // Subsystem nodes (Tag 1) and an empty menu selection return at once.
			    if (Convert.ToInt32(treUser.SelectedNodes[0].Tag) != 2) return;
                if (treMenu.SelectedNodes.Count == 0) return;
				if (Convert.ToInt32(treMenu.SelectedNodes[0].Tag) != 0) return;
          
					MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];
					UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];
					// The data source type is set from the menu ID before the right lookup, so it
					// stays changed even when the lookup then fails.
					dataRightControl.SetRUDataSourceType(menuNode.Menu.MenuID);

					// 将菜单ID和用户ID转换为授权ID
					CADataRight rightDomain = GetDataRight(userNode.User, menuNode);
					if (rightDomain == null)
					{
						MessageBoxEx.Show(this, "无法查询到用户的菜单权限！用户" + userNode.User.Name + "的菜单权限可能被删除！", "错误", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// 获取数据范围控制主体的全部条件
					RUScopeMain mainRU = dataRightService.FindDataRightRule(rightDomain.AcFuncID);
					// The mask is shown only around SetRUScopeMain, and the finally block hides it
					// on every path, including the early returns above.
					pnlMask.Visible = true;
					dataRightControl.SetRUScopeMain(mainRU);
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex, "显示用户数据权限时出现错误！", Resource.AppTitle, MessageBoxIcon.Error);
			}
			finally
			{
				pnlMask.Visible = false;
			}
    
		}

		/// <summary>
		/// 修复用户数据权限窗体放大再打开无数据显示得问题
		/// </summary>
		private void SetFocusControl()
		{
			WindowState = FormWindowState.Normal;
			WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// 保存用户数据权限
		/// </summary>
		private void SaveUserDataRight()
		{
			// A Tag 1 node, or no selection, in either tree is rejected with a message. Any other
			// selected node is then cast to UserTreeNode or MenuTreeNode.
			try
			{
				//检查用户和菜单是否选择
				if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == 1)
				{
				    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
				    return;
				}

				// 取子系统
				if (treMenu.SelectedNodes.Count == 0 || Convert.ToInt32(treMenu.SelectedNodes[0].Tag) == 1)
				{
				    MessageBoxEx.Show(Resource.INFO_14002, Resource.AppTitle);
					return;
				}
				// 选择了菜单
				MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];
				UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];
				// 查询到指定生效的功能权限
				CADataRight rightDomain = GetDataRight(userNode.User, menuNode);
				if (rightDomain == null)
				{
					MessageBoxEx.Show(this, "无法查询到用户的菜单权限！用户" + userNode.User.Name + "的菜单权限可能被删除！", "错误",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// 获取数据范围控制的所有条件
				RUScopeMain ruScopeMain = dataRightControl.GetRUScopeMain();
				// The service reports failure by filling errMessage. An empty string afterwards
				// means the save succeeded.
				string errMessage = "";

				// 保存数据权限
				dataRightService.UpdateUserDataRight(rightDomain, ruScopeMain, ref errMessage);
				if (errMessage == "")
				{
					MessageBoxEx.Show(Resource.INFO_14001, Resource.AppTitle);

				}
				else
				{
					MessageBoxEx.Show(errMessage, Resource.AppTitle);
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowEx(this, ex, Resource.ERROR_14001, Resource.AppTitle);
			}

		}

		/// <summary>
		/// 删除用户数据权限
		/// </summary>
		private void DeleteUserDataRight()
		{
			// Runs the same selection checks and right lookup as SaveUserDataRight before asking
			// for confirmation.
			try
			{
				//检查用户和菜单是否选择
				if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == 1)
				{
					MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
					return;
				}

				// 取子系统
				if (treMenu.SelectedNodes.Count == 0 || Convert.ToInt32(treMenu.SelectedNodes[0].Tag) == 1)
				{
					MessageBoxEx.Show(Resource.INFO_14002, Resource.AppTitle);
					return;
				}

				// 选择了菜单
				MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];
				UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];

				// 查询到指定有效的功能权限
				CADataRight rightDomain = GetDataRight(userNode.User, menuNode);
				if (rightDomain == null)
				{
					MessageBoxEx.Show(this, "无法查询到用户的菜单权限！用户" + userNode.User.Name + "的菜单权限可能被删除！", "错误",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				string errMessage = "";
				// Deletion happens only on Yes. Choosing No leaves the stored rules untouched and
				// shows nothing.
				DialogResult dr = MessageBox.Show(this, "是否要将用户" + userNode.User.Name + "的数据权限删除？", Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// DeleteUserDataRight returns false and fills errMessage on failure, and that
				// message is shown as a warning.
				if (dr == DialogResult.Yes)
				{
					// 删除数据权限
					if (!dataRightService.DeleteUserDataRight(rightDomain, ref errMessage))
					{
						MessageBoxEx.Show(this, errMessage, Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						MessageBoxEx.Show(Resource.INFO_14003, Resource.AppTitle);
					}
				}

			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowEx(this, ex, Resource.ERROR_14001, Resource.AppTitle);
			}
		}

		/// <summary>
		/// 通过选中的节点的信息，获得授权ID
		/// </summary>
		/// <param name="user">用户</param>
		/// <param name="menuNode">菜单节点</param>
		/// <returns>数据权限，查询不到功能权限时为null</returns>
		private CADataRight GetDataRight(CAUser user, MenuTreeNode menuNode)
		{
			try
			{
				CADataRight rightDomain = new CADataRight();
				// The search starts at the selected menu and stops at the root of that menu's
				// tree.
				MenuTreeNode acctNode = GetAcctNode((MenuTreeNode)menuNode.RootNode, menuNode);

				// If GetAcctNode reached a Tag 1 subsystem node, its menu ID is the account ID;
				// otherwise the service's VirtualACCTID is used. For example, a menu under
				// subsystem node 12 gives acctId 12, and a menu with no Tag 1 ancestor gives
				// VirtualACCTID.
				int acctId = appTypeService.VirtualACCTID;
				if (Convert.ToInt32(acctNode.Tag) == 1)
				{
					acctId = acctNode.Menu.MenuID;
				}

				int acFuncId = functionRightService.FindacFuncId(user.UserID, acctId, menuNode.Menu.MenuID);
				// A lookup result of -1 means the user has no function right for this account and
				// menu. The method then returns null, and every caller shows an error and stops.
				if (acFuncId == -1) return null;
				rightDomain.AcFuncID = functionRightService.FindacFuncId(user.UserID, acctId, menuNode.Menu.MenuID);

				return rightDomain;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 通过菜单节点，查找所属的用户子系统节点
		/// </summary>
		/// <param name="bootNode">根节点</param>
		/// <param name="currNode">菜单节点</param>
		/// <returns>子系统节点</returns>
		private MenuTreeNode GetAcctNode(MenuTreeNode bootNode, MenuTreeNode currNode)
		{
			try
			{
				MenuTreeNode acctNode = null;
				// Recurses up through the Parent links and returns the first Tag 1 node it meets.
				// When it reaches the root first, it returns the root even if the root's Tag is
				// not 1, and GetDataRight then uses the virtual account. Example: a leaf under a
				// Tag 0 parent under a Tag 1 grandparent returns the grandparent.
				if (Convert.ToInt32(currNode.Tag) == 1)
				{
					acctNode = currNode;
				}
				else if (currNode != bootNode)
				{
					currNode = (MenuTreeNode)currNode.Parent;
					acctNode = GetAcctNode(bootNode, currNode);
				}
				else
				{
					acctNode = currNode;
				}
				return acctNode;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// 显示复制功能权限窗体
		/// </summary>
		private void ShowCopyForm()
		{
			try
			{
				// Copying always starts from the selected user node. The copy form is modal, so
				// this method returns only after that form closes.
				if (Convert.ToInt32(treUser.SelectedNodes[0].Tag) == 2)
				{
					UserTreeNode selectNode = (UserTreeNode)treUser.SelectedNodes[0];
					CAUser user = selectNode.User;
                    using (CACopyForm copyForm = new CACopyForm(user, true))
					{
						copyForm.ShowDialog();
					}
				}
				else
				{
					MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowEx(this, ex, Resource.ERROR_11001, Resource.AppTitle);
			}
		}
		#endregion

		#region >>- Windows Form Designer generated code -<<

		protected override void Dispose(bool disposing)
		{
			// Disposing the designer container also disposes the toolbar managers and the image
			// list created with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

#region Designer generated code
		/// <summary>
		/// Each button key appears twice: once as the instance placed on a toolbar, and once in the
		/// manager's Tools collection, where its caption and image are set. The ToolClick handlers
		/// switch on these keys, so renaming a key here requires changing the matching case.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool buttonTool1 = new ButtonTool("保存");
            ButtonTool buttonTool2 = new ButtonTool("删除");
            ButtonTool buttonTool3 = new ButtonTool("复制");
            ButtonTool buttonTool4 = new ButtonTool("帮助");
            ButtonTool buttonTool5 = new ButtonTool("关闭");
            ButtonTool buttonTool1AsPrevVer = new ButtonTool("保存");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool2AsPrevVer = new ButtonTool("删除");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool5AsPrevVer = new ButtonTool("关闭");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool3AsPrevVer = new ButtonTool("复制");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool4AsPrevVer = new ButtonTool("帮助");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CADataRightForm));
            Infragistics.Win.Appearance ultraLabelAppearace1 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
            UltraToolbar ultraToolbar1AsPrevVer = new UltraToolbar("UltraToolbar1");
            ButtonTool buttonTool1AsPrevVer2 = new ButtonTool("增加规则项");
            ButtonTool buttonTool2AsPrevVer2 = new ButtonTool("删除规则项");
            ButtonTool buttonTool1AsPrevVer3 = new ButtonTool("增加规则项");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool2AsPrevVer3 = new ButtonTool("删除规则项");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treMenu = new Infragistics.Win.UltraWinTree.UltraTree();
            this.Panel2_Fill_Panel = new System.Windows.Forms.Panel();
            this.pnlMask = new System.Windows.Forms.Panel();
            this.dataRightControl = new LANDANEX.CA.UI.Control.DataRightCtrl();
            this._Panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).BeginInit();
            this.Panel2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool1AsPrevVer.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool1AsPrevVer.SharedProps.Caption = "保存";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool2AsPrevVer.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool2AsPrevVer.SharedProps.Caption = "删除";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool5AsPrevVer.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool5AsPrevVer.SharedProps.Caption = "关闭";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            buttonTool3AsPrevVer.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool3AsPrevVer.SharedProps.Caption = "复制";
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            buttonTool4AsPrevVer.SharedProps.AppearancesSmall.Appearance = appearance8;
            buttonTool4AsPrevVer.SharedProps.Caption = "帮助";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1AsPrevVer,
            buttonTool2AsPrevVer,
            buttonTool5AsPrevVer,
            buttonTool3AsPrevVer,
            buttonTool4AsPrevVer});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 66);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(1028, 609);
            this.CABaseForm_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treUser);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 609);
            this.splitContainer1.SplitterDistance = 188;
            this.splitContainer1.TabIndex = 0;
            // 
            // treUser
            // 
            this.treUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treUser.HideSelection = false;
            this.treUser.ImageList = this.imgList;
            this.treUser.Location = new System.Drawing.Point(0, 27);
            this.treUser.Name = "treUser";
            this.treUser.Size = new System.Drawing.Size(188, 582);
            this.treUser.TabIndex = 0;
            this.treUser.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treUser_AfterSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "person.jpg");
            // 
            // ultraLabel1
            // 
            ultraLabelAppearace1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            ultraLabelAppearace1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            ultraLabelAppearace1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraLabelAppearace1.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraLabelAppearace1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = ultraLabelAppearace1;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(188, 27);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "用户信息";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.Panel2_Fill_Panel);
            this.splitContainer2.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Left);
            this.splitContainer2.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Right);
            this.splitContainer2.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Top);
            this.splitContainer2.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Bottom);
            this.splitContainer2.Size = new System.Drawing.Size(836, 609);
            this.splitContainer2.SplitterDistance = 212;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treMenu);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 609);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户所有功能权限";
            // 
            // treMenu
            // 
            this.treMenu.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.treMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treMenu.FlatMode = true;
            this.treMenu.HideSelection = false;
            this.treMenu.Location = new System.Drawing.Point(3, 17);
            this.treMenu.Name = "treMenu";
            this.treMenu.Size = new System.Drawing.Size(206, 589);
            this.treMenu.TabIndex = 1;
            this.treMenu.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treMenu_AfterSelect);
            // 
            // Panel2_Fill_Panel
            // 
            this.Panel2_Fill_Panel.Controls.Add(this.pnlMask);
            this.Panel2_Fill_Panel.Controls.Add(this.dataRightControl);
            this.Panel2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Panel2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel2_Fill_Panel.Location = new System.Drawing.Point(0, 41);
            this.Panel2_Fill_Panel.Name = "Panel2_Fill_Panel";
            this.Panel2_Fill_Panel.Size = new System.Drawing.Size(620, 568);
            this.Panel2_Fill_Panel.TabIndex = 0;
            // 
            // pnlMask
            // 
            this.pnlMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMask.Location = new System.Drawing.Point(0, 0);
            this.pnlMask.Name = "pnlMask";
            this.pnlMask.Size = new System.Drawing.Size(620, 568);
            this.pnlMask.TabIndex = 1;
            this.pnlMask.Visible = false;
            // 
            // dataRightControl
            // 
            this.dataRightControl.AutoScroll = true;
            this.dataRightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataRightControl.DataRightChanged = false;
            this.dataRightControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataRightControl.FocusdFourColor = System.Drawing.Color.LightCyan;
            this.dataRightControl.Location = new System.Drawing.Point(0, 0);
            this.dataRightControl.Name = "dataRightControl";
            this.dataRightControl.Size = new System.Drawing.Size(620, 568);
            this.dataRightControl.TabIndex = 0;
            this.dataRightControl.UnFocusFourColor = System.Drawing.SystemColors.Control;
            // 
            // _Panel2_Toolbars_Dock_Area_Left
            // 
            this._Panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 41);
            this._Panel2_Toolbars_Dock_Area_Left.Name = "_Panel2_Toolbars_Dock_Area_Left";
            this._Panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 568);
            this._Panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // ultraToolbarsManager2
            // 
            this.ultraToolbarsManager2.DesignerFlags = 1;
            this.ultraToolbarsManager2.DockWithinContainer = this.splitContainer2.Panel2;
            this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
            ultraToolbar1AsPrevVer.DockedColumn = 0;
            ultraToolbar1AsPrevVer.DockedRow = 0;
            ultraToolbar1AsPrevVer.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            ultraToolbar1AsPrevVer.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1AsPrevVer.Text = "UltraToolbar1";
            ultraToolbar1AsPrevVer.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1AsPrevVer2,
            buttonTool2AsPrevVer2});
            this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1AsPrevVer});
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool1AsPrevVer3.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool1AsPrevVer3.SharedProps.Caption = "增加规则项";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool2AsPrevVer3.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool2AsPrevVer3.SharedProps.Caption = "删除规则项";
            this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1AsPrevVer3,
            buttonTool2AsPrevVer3});
            this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
            // 
            // _Panel2_Toolbars_Dock_Area_Right
            // 
            this._Panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(620, 41);
            this._Panel2_Toolbars_Dock_Area_Right.Name = "_Panel2_Toolbars_Dock_Area_Right";
            this._Panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 568);
            this._Panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _Panel2_Toolbars_Dock_Area_Top
            // 
            this._Panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Panel2_Toolbars_Dock_Area_Top.Name = "_Panel2_Toolbars_Dock_Area_Top";
            this._Panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(620, 41);
            this._Panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _Panel2_Toolbars_Dock_Area_Bottom
            // 
            this._Panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 609);
            this._Panel2_Toolbars_Dock_Area_Bottom.Name = "_Panel2_Toolbars_Dock_Area_Bottom";
            this._Panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(620, 0);
            this._Panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Left
            // 
            this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 66);
            this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
            this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 609);
            this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Right
            // 
            this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1028, 66);
            this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
            this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 609);
            this._CABaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Top
            // 
            this._CABaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CABaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CABaseForm_Toolbars_Dock_Area_Top.Name = "_CABaseForm_Toolbars_Dock_Area_Top";
            this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1028, 66);
            this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 675);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1028, 0);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CADataRightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 675);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CADataRightForm";
            this.Text = "数据权限分配";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CADataRightForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).EndInit();
            this.Panel2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
            this.ResumeLayout(false);

		}
#endregion //Designer generated code
    #endregion

	}
}
