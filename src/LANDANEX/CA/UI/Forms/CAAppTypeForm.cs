/*
 * Lets the user set, for each application type, the level at which rights are controlled. On load
 * the form fetches the APPTYPE element items from the DC service into lvAppType, with an ID column
 * and a name column. Clicking a row asks the app-type service for that type's stored level and
 * checks the matching radio button. The toolbar Save builds a CACtrlLevel from the selected row
 * and the checked button, and saves it only if FindAppTypeLevelIsUsed reports the level as not yet
 * in use. Each handler shows its errors in a message box instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LANDANEX.CA.BLL.AppType;
using LANDANEX.DC;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.UI.Forms
{
    public partial class CAAppTypeForm : LANDANEX.CA.UI.Forms.CARootForm
    {
        /// <summary>
        /// Obtained in the constructor from CABOFactory, so it is available before Load runs.
        /// </summary>
        private IAppTypeService appTypeService;
        /// <summary>
        /// Assigned only in the Load handler, so this field and the DCService property stay null
        /// until the form has loaded.
        /// </summary>
        private IDCService dcService;

        public IDCService DCService
        {
            get { return dcService; }
        }

        private IAppTypeService AppTypeService
        {
            get { return appTypeService; }
        }

        public CAAppTypeForm()
        {
            InitializeComponent();
            appTypeService = CA.BLL.CABOFactory.GetAppTypeService();
        }

        /// <summary>
        /// 窗体加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CAAppTypeForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be assigned before GetAppType, which reads this field.
                this.dcService = DC.DCServiceFactory.GetDCService();
                GetAppType(this.lvAppType);
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvAppType_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvAppType.SelectedItems.Count != 0)
                {
                    // Subitem 1 holds the type name and subitem 0 the element item ID, as filled
                    // in by GetAppType; the group caption becomes the name followed by 控制粒度.
                    this.grpAppType.Text = this.lvAppType.SelectedItems[0].SubItems[1].Text + "控制粒度";

                    LANDANEX.CA.Model.CA.CACtrlLevel ctrlLevel = this.appTypeService.FindAppTypeLevel(Convert.ToInt32(this.lvAppType.SelectedItems[0].SubItems[0].Text));

                    // Levels 1, 2 and 3 check rd1, rd2 and rd3; any other value leaves the buttons
                    // as they were, still showing the previously clicked type's choice.
                    switch ((int)ctrlLevel.CtrlLevel)
                    {
                        case 1:
                            this.rd1.Checked = true;
                            this.rd2.Checked = false;
                            this.rd3.Checked = false;
                            break;
                        case 2:
                            this.rd2.Checked = true;
                            this.rd1.Checked = false;
                            this.rd3.Checked = false;
                            break;
                        case 3:
                            this.rd3.Checked = true;
                            this.rd1.Checked = false;
                            this.rd2.Checked = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show(this, ex, Resource.ERROR_15001, Resource.AppTitle);
            }
        }

        /// <summary>
        /// 获取应用类型
        /// </summary>
        /// <param name="lv"></param>
        private void GetAppType(ListView lv)
        {
            try
            {
                List<DC.ElementItem> eis = this.dcService.GetElementItemsByCode("APPTYPE");
                // Clearing first removes the two designer placeholder items and any earlier rows,
                // so reloading does not duplicate entries.
                lv.Items.Clear();
                ListViewItem lvi = null;

                for (int i = 0; i < eis.Count; i++)
                {
                    // The ID text becomes column 0, which lvAppType_Click and Save parse back with
                    // Convert.ToInt32.
                    lvi = lv.Items.Add(eis[i].ElementItemID.ToString());
                    lvi.SubItems.Add(eis[i].ElemnetItemName);
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// Performs the same steps as Save, which is the method the toolbar's 保存 button calls.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CACtrlLevel ctrlLevel = new CACtrlLevel();

                ctrlLevel.AppTypeID = Convert.ToInt32(this.lvAppType.SelectedItems[0].SubItems[0].Text);

                if (!this.appTypeService.FindAppTypeLevelIsUsed(ctrlLevel.AppTypeID))
                {
                    if (this.rd1.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.AppType;
                    }
                    if (this.rd2.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.Menu;
                    }
                    if (this.rd3.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.Button;
                    }

                    string returnCode = "";
                    this.appTypeService.SaveAppTypeLevel(ctrlLevel, ref returnCode);
                    if (returnCode == "")
                    {
                        Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show(Resource.INFO_15001);
                    }
                }
                else
                {
                    Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("控制粒度已经应用，不能再修改！", Resource.AppTitle);
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_15002);
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // The wait cursor stays on for the tool action and is reset in finally, even when
                // Save or Close throws.
                UseWaitCursor = true;
                // The keys match the ButtonTool keys 保存 and 关闭 created in InitializeComponent; any
                // other key does nothing.
                switch (e.Tool.Key)
                {
                    case "保存"://保存
                        Save();
                        break;
                    case "关闭"://关闭
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Save catches its own errors, so this branch mostly shows failures raised by
                // Close.
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
            finally
            {
                UseWaitCursor = false;
            }
        }
        //保存
        private void Save()
        {
            try
            {
                CACtrlLevel ctrlLevel = new CACtrlLevel();

                // With no row selected, SelectedItems[0] throws ArgumentOutOfRangeException, and
                // the catch shows ERROR_15002 without saving.
                ctrlLevel.AppTypeID = Convert.ToInt32(this.lvAppType.SelectedItems[0].SubItems[0].Text);

                // Once a type's level is reported as used, it can no longer be changed; the else
                // branch tells the user so.
                if (!this.appTypeService.FindAppTypeLevelIsUsed(ctrlLevel.AppTypeID))
                {
                    // The three buttons share grpAppType, so at most one is checked; if none is,
                    // CtrlLevel keeps the value CACtrlLevel was created with.
                    if (this.rd1.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.AppType;
                    }
                    if (this.rd2.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.Menu;
                    }
                    if (this.rd3.Checked)
                    {
                        ctrlLevel.CtrlLevel = RightCtrlLevel.Button;
                    }

                    string returnCode = "";
                    this.appTypeService.SaveAppTypeLevel(ctrlLevel, ref returnCode);
                    // The success message appears only when the data layer left returnCode empty;
                    // a non-empty code shows nothing.
                    if (returnCode == "")
                    {
                        Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show(Resource.INFO_15001);
                    }
                }
                else
                {
                    Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("控制粒度已经应用，不能再修改！", Resource.AppTitle);
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_15002);
            }
        }
    }
}
