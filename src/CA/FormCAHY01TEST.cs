/*
 * Maintains finished-product consumption codes through one form. Each function key has a PRE
 * handler that locks input fields, a DO handler that sends field values to a back-end service, and
 * a CANCEL handler that unlocks the fields again. query() is the shared refresh: update() and
 * delete() call it after a successful service call, so the grid reloads using the current query
 * fields. Clicking a grid row copies that row into the input group and marks it in the
 * check_option column. Every service reply is checked on sys_info.flag, and a nonzero value puts
 * the reply's message on the status line.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;

namespace CA
{
    public partial class FormCAHY01TEST : EFForm
    {
        public FormCAHY01TEST()
        {
            InitializeComponent();
        }

        private void efLabelText2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads only the two query-group fields. SetColName and SetColVal pair by column position,
        /// so column 1 carries the code and column 2 the name.
        /// </summary>
        private void query()
        {
            EIInfo reqInfo = new EIInfo();
            reqInfo.SetColName(1, 1, "CBHY_CODE");
            reqInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            reqInfo.SetColVal(1, 1, 1, efchaxun_code.EFEnterText);
            reqInfo.SetColVal(1, 1, 2, efchaxun_code_name.EFEnterText);
            EIInfo rspInfo = EITuxedo.CallService("cahy01_inq", reqInfo);
            if (rspInfo.sys_info.flag != 0)
            {
                EFMsgInfo = rspInfo.sys_info.msg;
                // Cutting the grid to one row drops all data rows and keeps header row 0, so stale
                // results are not left on screen after a failed call.
                efGrid1.Rows.Count = 1;
                return;
            }
            rspInfo.GetBlockVal(efGrid1);
            // A count of 1 or less means only the header is left. For example, a reply with zero
            // records leaves Rows.Count at 1 and shows the no-data message.
            if (efGrid1.Rows.Count <= 1)
            {
                EFMsgInfo = "没有查询到数据！";
            }
        }

        private void FormtestCAHY01_EF_DO_F2(object sender, EF_Args e)
        {
            query();
        }

        /// <summary>
        /// Sends four columns with no VERSION_NO, unlike update(). The reply is loaded into the
        /// grid the same way query() loads it.
        /// </summary>
        private void insert()
        {
            EIInfo reqInfo = new EIInfo();
            reqInfo.SetColName(1, 1, "CBHY_CODE");
            reqInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            reqInfo.SetColName(1, 3, "UNIT");
            reqInfo.SetColName(1, 4, "UNIT_PRICE");
            //其他信息串用表头输入输入域
            reqInfo.SetColVal(1, 1, 1, efshuru_code.EFEnterText);
            reqInfo.SetColVal(1, 1, 2, efshuru_code_name.EFEnterText);
            reqInfo.SetColVal(1, 1, 3, efshuru_unit.EFEnterText);
            reqInfo.SetColVal(1, 1, 4, efshuru_unit_price.EFEnterText);

            EIInfo rspInfo = EITuxedo.CallService("cahy01_ins", reqInfo);
            if (rspInfo.sys_info.flag != 0)
            {
                EFMsgInfo = rspInfo.sys_info.msg;
                efGrid1.Rows.Count = 1;
                return;
            }
            rspInfo.GetBlockVal(efGrid1);
            if (efGrid1.Rows.Count <= 1)
            {
                EFMsgInfo = "没有查询到数据！";
            }
        }

        private void FormtestCAHY01_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            // Locks the query fields and the three display-only fields while F3 is pending.
            // CANCEL_DO_F3 unlocks only the two query fields, so version, revisor and revise time
            // stay disabled as the designer sets them.
            efchaxun_code.Enabled = false;
            efchaxun_code_name.Enabled = false;
            efshuru_version.Enabled = false;
            efshuru_revisor.Enabled = false;
            efshuru_revise_time.Enabled = false;
        }

        private void FormtestCAHY01_EF_DO_F3(object sender, EF_Args e)
        {
            insert();
        }

        private void FormtestCAHY01_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            efchaxun_code.Enabled = true;
            efchaxun_code_name.Enabled = true;
        }

        private void FormtestCAHY01_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            // Disables every control in the query and input groups. CANCEL_DO_F5 is the handler
            // that re-enables them, except version, revisor and revise time, which stay disabled.
            foreach (Control controlObj in this.efGroupBox1.Controls)
            {
                controlObj.Enabled = false;
            }
            foreach (Control controlObj in this.efGroupBox3.Controls)
            {
                controlObj.Enabled = false;
            }
        }

        private void FormtestCAHY01_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            // With only the header row there is nothing to edit, so the key is refused before any
            // field is locked. Locking the code field keeps the key that update() sends equal to
            // the one loaded from the grid.
            if (efGrid1.Rows.Count<=1)
            {
                MessageBox.Show("没有可修改的数据");
                return;
            }
            //修订功能键
            efshuru_code.Enabled = false;
            efshuru_revisor.Enabled = false;
            efshuru_revise_time.Enabled = false;

            efshuru_revisor.Enabled = false;
            efshuru_revise_time.Enabled = false;
        }

        private void FormtestCAHY01_EF_DO_F4(object sender, EF_Args e)
        {
            update();
        }

        private void FormtestCAHY01_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            efshuru_code.Enabled = true;
            efshuru_revisor.Enabled = true;
            efshuru_revise_time.Enabled = true;
            //清空输入域中的值

            foreach (Control controlObj in this.efGroupBox3.Controls)
            {
                // Compares the exact runtime type name, so only EFLabelText instances are cleared,
                // not subclasses or other controls in the group.
                if (controlObj.GetType().ToString() == "EF.EFLabelText")
                {
                    EFLabelText labelObj = (EFLabelText)controlObj;
                    labelObj.EFEnterText = "";
                }
            }
        }

        private void update()
        {
            // Sends the five input fields, including the version that efGrid1_Click copied from
            // the grid. On failure the grid keeps its current rows; on success query() reloads
            // them.
            EIInfo reqInfo = new EIInfo();

            reqInfo.SetColName(1, 1, "CBHY_CODE");
            reqInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            reqInfo.SetColName(1, 3, "UNIT");
            reqInfo.SetColName(1, 4, "UNIT_PRICE");
            reqInfo.SetColName(1, 5, "VERSION_NO");
            reqInfo.SetColVal(1, 1, 1, efshuru_code.EFEnterText);
            reqInfo.SetColVal(1, 1, 2, efshuru_code_name.EFEnterText);
            reqInfo.SetColVal(1, 1, 3, efshuru_unit.EFEnterText);
            reqInfo.SetColVal(1, 1, 4, efshuru_unit_price.EFEnterText);
            reqInfo.SetColVal(1, 1, 5, efshuru_version.EFEnterText);

            EIInfo rspInfo = EITuxedo.CallService("cahy01_upd", reqInfo);
            if (rspInfo.sys_info.flag != 0)
            {
                EFMsgInfo = rspInfo.sys_info.msg;
                return;
            }

            query();
        }

        private void efGrid1_Click(object sender, EventArgs e)
        {
            // Nothing happens when only the header row exists.
            if (efGrid1.Rows.Count <= 1) return;

            // Clears check_option on every data row first, so exactly one row stays marked.
            for (int row = 1; row < efGrid1.Rows.Count; row++)
            {
                efGrid1[row, "check_option"] = false;
            }

            efGrid1[efGrid1.Row, "check_option"] = true;

            // Copies the current row into the input group. The version_no copied here is the value
            // update() later sends.
            efshuru_code.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code"].ToString();
            efshuru_code_name.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code_name"].ToString();
            efshuru_unit.EFEnterText = efGrid1[efGrid1.Row, "unit"].ToString();
            efshuru_unit_price.EFEnterText = efGrid1[efGrid1.Row, "unit_price"].ToString();
            efshuru_revisor.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISOR"].ToString();
            efshuru_revise_time.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISE_TIME"].ToString();
            efshuru_version.EFEnterText = efGrid1[efGrid1.Row, "version_no"].ToString();
        }

        private int delete()
        {
            // Uses the grid's current row rather than the input fields, so the code and version
            // sent are that row's values even if the inputs were edited. Returns -1 when no data
            // row is selected or on service failure, and 0 after a successful delete and refresh.
            if (efGrid1.Rows.Count <= 1 || efGrid1.Row < 1)
            {
                return -1;
            }
            EIInfo reqInfo = new EIInfo();
            reqInfo.SetColName(1, 1, "CBHY_CODE");
            reqInfo.SetColName(1, 2, "VERSION_NO");
            reqInfo.SetColVal(1, 1, 1, efGrid1[efGrid1.Row, "cbhy_code"].ToString());
            reqInfo.SetColVal(1, 1, 2, efGrid1[efGrid1.Row, "version_no"].ToString());

            EIInfo rspInfo = EITuxedo.CallService("cahy01_del", reqInfo);
            if (rspInfo.sys_info.flag != 0)
            {
                EFMsgInfo = rspInfo.sys_info.msg;
                return -1;
            }

            query();
            return 0;
        }

        private void FormtestCAHY01_EF_DO_F5(object sender, EF_Args e)
        {
           delete();
        }

        private void FormtestCAHY01_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            foreach (Control controlObj in this.efGroupBox1.Controls)
            {
                controlObj.Enabled = true;
            }
            foreach (Control controlObj in this.efGroupBox3.Controls)
            {
                controlObj.Enabled = true;
            }
            efshuru_version.Enabled = false;
            efshuru_revisor.Enabled = false;
            efshuru_revise_time.Enabled = false;
        }


    }
}
