/*
 * Lets staff search, add, change and remove cost-consumption records through back-end services
 * called with EITuxedo, and shows the results in efGrid1. Each record is keyed by consumption
 * code, unit (机组), furnace key, shift date and crew. Query builds a filter row from the search
 * box, loads the returned block into the grid, and then has CodeToStr map code columns to display
 * names. The F3, F4 and F5 handlers validate the input box, call Insert_Data, Update_Data or
 * DeleteData, and each of these re-runs Query on success so the grid shows the saved state.
 * Clicking a row copies it into the input box through GridToInput, which the F4 pre-handler also
 * calls before it locks the key fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;

namespace CA
{
/// <summary>
/// Search controls sit in efGroupBox1, the grid in efGroupBox2 and the input controls in
/// efGroupBox3; handlers move values between these three groups.
/// </summary>
public class FormCAHY03 : EFForm
{
    protected EFFormAction _formAction = null;				// EFForm默认操作
	/// <summary>
	/// Container that most EF controls are constructed with; Dispose releases it.
	/// </summary>
	System.ComponentModel.IContainer components;

    private EFGroupBox efGroupBox1;
    private EFGroupBox efGroupBox2;
    private EFGroupBox efGroupBox3;
    private EFGrid efGrid1;
    /// <summary>
    /// The search crew and shift combos begin with a blank item, so picking it means no filter;
    /// Query sends "0" for that case.
    /// </summary>
    private EFComboBox efCB_SHIFT_ID;
    private EFComboBox efCB_CREW_ID;
    private EFDateTimePicker efDTP_SHIFT_DATE;
    private EFLabelText efLT_CODE_NAME;
    /// <summary>
    /// Search code combo is not a DropDownList, so its drop-down handler writes the chosen code
    /// straight into Text.
    /// </summary>
    private EFComboBox efCB_CBHY_CODE;
    private EFLabel efLabel6;
    private EFLabel efLabel5;
    private EFLabel efLabel4;
    private EFLabel efLabel1;
    private EFLabelText efLT_IN_CODE_NAME;
    private EFLabel efLabel7;
    /// <summary>
    /// Input code combo is a DropDownList, so it only ever holds the one code picked or loaded from
    /// the grid.
    /// </summary>
    private EFComboBox efCB_IN_CBHY_CODE;
    private EFLabelText efLT_IN_UNIT_PRICE;
    private EFLabelText efLT_IN_UNIT;
    private EFLabel efLabel14;
    private EFLabelText efLT_IN_AMOUNT;
    private EFLabel efLabel13;
    private EFComboBox efCB_IN_SHIFT_ID;
    private EFLabel efLabel12;
    private EFComboBox efCB_IN_CREW_ID;
    private EFLabel efLabel11;
    private EFDateTimePicker efDTP_IN_SHIFT_DATE;
    /// <summary>
    /// Hidden and disabled; filled from the code lookup or the grid row, and sent by Insert_Data.
    /// </summary>
    private EFLabelText efLT_IN_VERSION_NO;
    private EFLabel efLabel2;
    private EFDateTimePicker efDTP_DATE_END;
    /// <summary>
    /// Items look like "B,转炉"; Query sends only the leading letter.
    /// </summary>
    private EFComboBox efCB_BACKLOG_CODE;
    private EFLabel efLabel3;
    /// <summary>
    /// Items look like "L2,2#LF炉"; the first two characters are the CUST_MAT_NO key sent to the
    /// services.
    /// </summary>
    private EFComboBox efCB_IN_MAT_NO;
    private EFLabel efLabel9;
    /// <summary>
    /// Changing this selection narrows efCB_IN_MAT_NO to the furnaces of the chosen unit.
    /// </summary>
    private EFComboBox efCB_IN_BACKLOG_CODE;
    private EFLabel efLabel8;

    /// <summary>
    /// 建构函式
    /// </summary>
	public FormCAHY03()
	{
		// Builds the controls and wires every handler; no handler works before this has run.
		InitializeComponent();
	}

    /// <summary>
    /// 初始化UserData,按键启用情况记住
    /// </summary>
    /// <param name="efGrid"></param>
    private void InitUserData_efGrid(EFGrid efGrid)
    {
        // Tag 1 marks the check column; SetEdit_EFGrid mode 4 later leaves only tagged-1 columns
        // editable. Untagged columns hold null, which Convert.ToInt32 turns into 0.
        efGrid.Cols["check_option"].UserData = 1;

    }

    /// <summary>
    /// 设定EFGrid內栏位是否可以编辑
    /// </summary>
    /// <param name="flag">1:全部栏位都不可修改</param>
    /// <param name="efGrid"></param>
    private void SetEdit_EFGrid(int flag, EFGrid efGrid)
    {
        // Modes: 1 locks every column, 2 unlocks every column, 3 locks columns tagged 2 or 3, and
        // 4 unlocks only columns tagged 1. Loops start at 1 and so skip column 0. Any other flag
        // changes nothing.
        switch (flag)
        {
            case 1:
                for (int i = 1; i < efGrid.EFCols; i++)
                { efGrid.Cols[i].AllowEditing = false; }
                break;
            case 2:
                for (int i = 1; i < efGrid.EFCols; i++)
                { efGrid.Cols[i].AllowEditing = true; }
                break;
            case 3:
                for (int i = 1; i < efGrid.EFCols; i++)
                {
                    if (Convert.ToInt32(efGrid.Cols[i].UserData) == 2 || Convert.ToInt32(efGrid.Cols[i].UserData) == 3)
                    {
                        efGrid.Cols[i].AllowEditing = false;
                    }
                    else
                    {
                        efGrid.Cols[i].AllowEditing = true;
                    }
                }
                break;
            case 4:
                //登入
                for (int i = 1; i < efGrid1.EFCols; i++)
                {
                    // Mode 4 runs after query, insert and delete, so the user can only tick the
                    // check box in the grid.
                    if (Convert.ToInt32(efGrid.Cols[i].UserData) == 1)
                    {
                        efGrid.Cols[i].AllowEditing = true;
                    }
                    else
                    {
                        efGrid.Cols[i].AllowEditing = false;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 成本耗用代码代努单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void efCB_CBHY_CODE_EFDropDownEvent(object sender, EventArgs e)
    {
        // Asks the cahy01_inqc service for codes, sending an empty code and name as the filter
        // row.
        EIInfo outInfo = new EIInfo();
        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "CBHY_CODE_NAME");
        outInfo.SetColVal(1, 1, 1, "");
        outInfo.SetColVal(1, 1, 2, "");
        EIInfo inInfo = EITuxedo.CallService("cahy01_inqc", outInfo);
        // Only a negative flag counts as failure here, whereas Query and the write methods reject
        // any non-zero flag.
        if (inInfo.sys_info.flag < 0)
        {
            MessageBox.Show(inInfo.sys_info.msg.ToString(), "成本耗用代码查询出错");
            return;
        }

        // A choice of -1 means nothing was picked, and the controls keep their old values.
        int choice = inInfo.GetDropDownChoice(EFFunction.EFGetRectangle(efCB_CBHY_CODE), 10);
        if (choice != -1)
        {
            efCB_CBHY_CODE.Text = inInfo.GetColVal(choice, "cbhy_code");
            efLT_CODE_NAME.EFEnterText = inInfo.GetColVal(choice, "cbhy_code_name");
        }
    }

    /// <summary>
    /// 成本耗用代码代努单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void efCB_IN_CBHY_CODE_EFDropDownEvent(object sender, EventArgs e)
    {
        EIInfo outInfo = new EIInfo();
        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "CBHY_CODE_NAME");
        outInfo.SetColVal(1, 1, 1, "");
        outInfo.SetColVal(1, 1, 2, "");
        EIInfo inInfo = EITuxedo.CallService("cahy01_inqc", outInfo);
        if (inInfo.sys_info.flag < 0)
        {
            MessageBox.Show(inInfo.sys_info.msg.ToString(), "成本耗用代码查询出错");
            return;
        }

        int choice = inInfo.GetDropDownChoice(EFFunction.EFGetRectangle(efCB_IN_CBHY_CODE), 10);
        if (choice != -1)
        {
            // A DropDownList can only show listed items, so the chosen code becomes the sole item
            // and is then selected.
            efCB_IN_CBHY_CODE.Items.Clear();
            efCB_IN_CBHY_CODE.Items.Add(inInfo.GetColVal(choice, "cbhy_code"));
            efCB_IN_CBHY_CODE.SelectedIndex = 0;         
            efLT_IN_CODE_NAME.EFEnterText = inInfo.GetColVal(choice, "cbhy_code_name");
       
            // Unit, price and version come from the same lookup row; Insert_Data later sends all
            // three.
            efLT_IN_UNIT.EFEnterText = inInfo.GetColVal(choice, "unit");
            efLT_IN_UNIT_PRICE.EFEnterText = inInfo.GetColVal(choice, "unit_price");
            efLT_IN_VERSION_NO.EFEnterText = inInfo.GetColVal(choice, "version_no");
        }
    }

    /// <summary>
    /// 检查输入栏位是否输入正确
    /// </summary>
    /// <returns>为空白则数据输入正确,反之则返回哪些栏位的数据不正确</returns>
    private string CheckInputData()
    {
        // The result starts as a single space, so callers compare it to " " to learn that every
        // field is filled. For example, an empty code and crew give " 代码、班次、", and the caller then
        // appends "不允许为空值！".
        string tmp = " ";

        if (efCB_IN_CBHY_CODE.Text.Trim() == "")
        { tmp += "代码、"; }
        if (efCB_IN_BACKLOG_CODE.Text.Trim() == "")
        { tmp += "机组、"; }
        if (efCB_IN_MAT_NO.Text.Trim() == "")
        { tmp += "主键(炉号)、"; }
        // An empty amount, text that is not a number and a parsed zero count as missing.
        decimal amount;
        if (efLT_IN_AMOUNT.EFEnterText.Trim() == "" || !decimal.TryParse(efLT_IN_AMOUNT.EFEnterText.Trim(), out amount) || amount == 0 )
        { tmp += "数量、"; }
        if (efCB_IN_CREW_ID.Text.Trim() == "")
        { tmp += "班次、"; }
        if (efCB_IN_SHIFT_ID.Text.Trim() == "")
        { tmp += "班别、"; }
        return tmp;
    }

    /// <summary>
    /// 查询功能
    /// </summary>
    private void Query()
    {
        // Builds block 1, row 1 with seven named filter columns, then loads the cahy03_inq result
        // into the grid.
        EIInfo outInfo = new EIInfo();
        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "CBHY_CODE_NAME");
        outInfo.SetColName(1, 3, "WHOLE_BACKLOG_CODE");
        outInfo.SetColName(1, 4, "SHIFT_DATE_START");
        outInfo.SetColName(1, 5, "SHIFT_DATE_END");
        outInfo.SetColName(1, 6, "CREW_ID");
        outInfo.SetColName(1, 7, "SHIFT_ID");
        outInfo.SetColVal(1, 1, 1, efCB_CBHY_CODE.Text.Trim());
        outInfo.SetColVal(1, 1, 2, efLT_CODE_NAME.EFEnterText.Trim());
        // An empty unit is sent as one space; otherwise only the first letter is sent, so "C,连铸"
        // becomes "C".
        if (efCB_BACKLOG_CODE.Text.Trim() == "")
        {
            outInfo.SetColVal(1, 1, 3, " ");
        }
        else
        {
            outInfo.SetColVal(1, 1, 3, efCB_BACKLOG_CODE.Text.Substring(0, 1));
        }
        // Both date pickers use the custom format yyyyMMdd, so Text is eight digits.
        outInfo.SetColVal(1, 1, 4, efDTP_SHIFT_DATE.Text.Trim());
        outInfo.SetColVal(1, 1, 5, efDTP_DATE_END.Text.Trim());
        // The blank item " " trims to length 0 and is sent as "0"; "2,中班" is sent as "2".
        if (efCB_CREW_ID.Text.Trim().Length == 0)
        {
            outInfo.SetColVal(1, 1, 6, "0");
        }
        else
        {
            outInfo.SetColVal(1, 1, 6, efCB_CREW_ID.Text.Substring(0, 1));
        }
        if (efCB_SHIFT_ID.Text.Trim().Length == 0)
        {
            outInfo.SetColVal(1, 1, 7, "0");
        }
        else
        {
            outInfo.SetColVal(1, 1, 7, efCB_SHIFT_ID.Text.Substring(0, 1));
        }
        EIInfo inInfo = EITuxedo.CallService("cahy03_inq", outInfo);


        // On any non-zero flag the grid is cut back to its header row, which clears rows from the
        // previous result.
        if (inInfo.sys_info.flag != 0)
        {
            EFMsgInfo = inInfo.sys_info.msg;
            efGrid1.Rows.Count = 1;
            return;
        }
        inInfo.GetBlockVal(efGrid1);

        // Row 0 is the header, so a count of 1 or less means the service returned no records.
        if (efGrid1.Rows.Count <= 1)
        {
            EFMsgInfo = "没有查询到数据！";
        }

        // Rebuilds the column display maps after each load; the cells still hold codes, which
        // GridToInput and DeleteData read.
        CodeToStr();

    }

    /// <summary>
    /// 新增栏位
    /// </summary>
    private int Insert_Data()
    {
        // Does not validate its input. The F3 handler must run CheckInputData first, because the
        // Substring calls below throw on empty combo text.
        EIInfo outInfo = new EIInfo();
        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "CBHY_CODE_NAME");
        outInfo.SetColName(1, 3, "WHOLE_BACKLOG_CODE");
        outInfo.SetColName(1, 4, "CUST_MAT_NO");
        outInfo.SetColName(1, 5, "SHIFT_DATE");
        outInfo.SetColName(1, 6, "CREW_ID");
        outInfo.SetColName(1, 7, "SHIFT_ID");
        outInfo.SetColName(1, 8, "AMOUNT");
        outInfo.SetColName(1, 9, "UNIT");
        outInfo.SetColName(1, 10, "UNIT_PRICE");
        outInfo.SetColName(1, 11, "VERSION_NO");

        outInfo.SetColVal(1, 1, 1, efCB_IN_CBHY_CODE.Text.Trim());
        outInfo.SetColVal(1, 1, 2, efLT_IN_CODE_NAME.EFEnterText.Trim());
        // Sends short keys: "L,LF炉" becomes "L" and "L2,2#LF炉" becomes "L2"; crew and shift send
        // their leading digit.
        outInfo.SetColVal(1, 1, 3, efCB_IN_BACKLOG_CODE.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 4, efCB_IN_MAT_NO.Text.Substring(0, 2));
        outInfo.SetColVal(1, 1, 5, efDTP_IN_SHIFT_DATE.Text);
        outInfo.SetColVal(1, 1, 6, efCB_IN_CREW_ID.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 7, efCB_IN_SHIFT_ID.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 8, efLT_IN_AMOUNT.EFEnterText.Trim());
        outInfo.SetColVal(1, 1, 9, efLT_IN_UNIT.EFEnterText.Trim());
        outInfo.SetColVal(1, 1, 10, efLT_IN_UNIT_PRICE.EFEnterText.Trim());
        outInfo.SetColVal(1, 1, 11, efLT_IN_VERSION_NO.EFEnterText.Trim());

        EIInfo inInfo = EITuxedo.CallService("cahy03_ins", outInfo);

        // On failure the grid is left as it was. On success Query runs again with the current
        // search filters, so the new row appears only if it matches them.
        if (inInfo.sys_info.flag != 0)
        {
            EFMsgInfo = inInfo.sys_info.msg;
            return -1;
        }
        Query();
        return 0;

    }

    /// <summary>
    /// 更新栏位
    /// </summary>
    private int Update_Data()
    {
        // Unlike Insert_Data, this method runs CheckInputData itself and stops with a message if
        // any field is empty.
        EIInfo outInfo = new EIInfo();
        EIInfo inInfo;

        string tmp = "";
        tmp = CheckInputData();
        if (tmp != " ")
        {
            EFMsgInfo = tmp + "不允许为空值！";
            return -1;
        }

        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "SHIFT_DATE");
        outInfo.SetColName(1, 3, "CUST_MAT_NO");
        outInfo.SetColName(1, 4, "WHOLE_BACKLOG_CODE");
        outInfo.SetColName(1, 5, "CREW_ID");
        outInfo.SetColName(1, 6, "AMOUNT");
        outInfo.SetColName(1, 7, "SHIFT_ID");
        outInfo.SetColName(1, 8, "UNIT_PRICE");



        // Code, date, furnace, unit and crew were loaded from the grid row and locked by the F4
        // pre-handler, so they still match that record.
        outInfo.SetColVal(1, 1, 1, efCB_IN_CBHY_CODE.Text.Trim());
        outInfo.SetColVal(1, 1, 2, efDTP_IN_SHIFT_DATE.Text.Trim());
        outInfo.SetColVal(1, 1, 3, efCB_IN_MAT_NO.Text.Substring(0, 2));
        outInfo.SetColVal(1, 1, 4, efCB_IN_BACKLOG_CODE.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 5, efCB_IN_CREW_ID.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 6, efLT_IN_AMOUNT.EFEnterText.Trim());
        outInfo.SetColVal(1, 1, 7, efCB_IN_SHIFT_ID.Text.Substring(0, 1));
        outInfo.SetColVal(1, 1, 8, efLT_IN_UNIT_PRICE.EFEnterText.Trim());
        inInfo = EITuxedo.CallService("cahy03_upd", outInfo);
        if (inInfo.sys_info.flag != 0)
        {
            EFMsgInfo = inInfo.sys_info.msg;
            return -1;
        }
        Query();
        return 0;
    }

    /// <summary>
    /// 删除栏位
    /// </summary>
    private int DeleteData(EFGrid efGrid)
    {
        // The key comes from the grid's cursor row, not from the check box, and is sent to
        // cahy03_del as five columns.
        EIInfo outInfo = new EIInfo();
        outInfo.SetColName(1, 1, "CBHY_CODE");
        outInfo.SetColName(1, 2, "CUST_MAT_NO");
        outInfo.SetColName(1, 3, "SHIFT_DATE");
        outInfo.SetColName(1, 4, "CREW_ID");
        outInfo.SetColName(1, 5, "WHOLE_BACKLOG_CODE");
        outInfo.SetColVal(1, 1, 1, efGrid[efGrid.Row, "cbhy_code"].ToString().Trim());
        outInfo.SetColVal(1, 1, 2, efGrid[efGrid.Row, "cust_mat_no"].ToString().Trim());
        // The grid date is parsed and reformatted to yyyyMMdd to match the form the other services
        // receive; a value that cannot be parsed makes DateTime.Parse throw.
        outInfo.SetColVal(1, 1, 3, DateTime.Parse(efGrid[efGrid.Row, "shift_date"].ToString()).ToString("yyyyMMdd"));
        outInfo.SetColVal(1, 1, 4, efGrid[efGrid.Row, "crew_id"].ToString().Trim());
        outInfo.SetColVal(1, 1, 5, efGrid[efGrid.Row, "whole_backlog_code"].ToString().Trim());
        EIInfo inInfo = EITuxedo.CallService("cahy03_del", outInfo);
        if (inInfo.sys_info.flag != 0)
        {
            EFMsgInfo = inInfo.sys_info.msg;
            return -1;
        }
        Query();
        return 0;
    }

    private void FormCAHY03_Load(object sender, EventArgs e)
    {
        // The designer sets two rows, so cutting back to 1 removes the placeholder row before any
        // query.
        InitUserData_efGrid(efGrid1);
        efGrid1.Rows.Count = 1;
    }

    /// <summary>
    /// 查询功能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormCAHY03_EF_DO_F2(object sender, EF_Args e)
    {
        // F2: query, then lock the grid except the check column when rows came back.
        Query();
        if (this.efGrid1.Rows.Count > 1)
        {
            SetEdit_EFGrid(4, efGrid1);
        }

    }

    /// <summary>
    /// F3: validate, insert (which re-queries), then lock the grid as after a query.
    /// </summary>
    private void FormCAHY03_EF_DO_F3(object sender, EF_Args e)
    {
        string tmp = "";
        tmp = CheckInputData();
        if (tmp != " ")
        {
            EFMsgInfo = tmp + "不允许为空值！";
            return;
        }
        if (Insert_Data() < 0)
        {
            return;
        }
        if (this.efGrid1.Rows.Count > 1)
        {
            SetEdit_EFGrid(4, efGrid1);
        }
    }

    /// <summary>
    /// F4 step one copies the selected row into the input box and disables the key fields, leaving
    /// amount and shift editable; unit price and unit are already disabled in the designer.
    /// </summary>
    private void FormCAHY03_EF_PRE_DO_F4(object sender, EF_Args e)
    {
        GridToInput(efGrid1);
        efCB_IN_CBHY_CODE.Enabled = false;
        efLT_IN_CODE_NAME.Enabled = false;
        efDTP_IN_SHIFT_DATE.Enabled = false;
        efCB_IN_MAT_NO.Enabled = false;
        efCB_IN_BACKLOG_CODE.Enabled = false;
        efCB_IN_CREW_ID.Enabled = false;
    }

    /// <summary>
    /// F4 step two: with an empty grid nothing is sent; with no checked row a message is shown and
    /// ef_args.buttonStatusHold is set.
    /// </summary>
    private void FormCAHY03_EF_DO_F4(object sender, EF_Args e)
    {
        if (efGrid1.Rows.Count <= 1)
        {
            efCB_IN_CBHY_CODE.Enabled = true;
            efLT_IN_CODE_NAME.Enabled = true;
            efDTP_IN_SHIFT_DATE.Enabled = true;
            efCB_IN_MAT_NO.Enabled = true;
            efCB_IN_BACKLOG_CODE.Enabled = true;
            efCB_IN_CREW_ID.Enabled = true;

            return;
        }
        if (efGrid1.EFChoiceCount <= 0)
        {
            EFMsgInfo = "请选择需要修改的记录!";
            ef_args.buttonStatusHold = true;
            return;
        }
        // On a failed update the key fields stay disabled, so the user can correct the entry and
        // try again.
        if (Update_Data() < 0)
        {
            return;
        }
        efCB_IN_CBHY_CODE.Enabled = true;
        efLT_IN_CODE_NAME.Enabled = true;
        efDTP_IN_SHIFT_DATE.Enabled = true;
        efCB_IN_MAT_NO.Enabled = true;
        efCB_IN_BACKLOG_CODE.Enabled = true;
        efCB_IN_CREW_ID.Enabled = true;
    }

    /// <summary>
    /// Cancelling F4 re-enables every key field that the pre-handler disabled.
    /// </summary>
    private void FormCAHY03_EF_CANCEL_DO_F4(object sender, EF_Args e)
    {
        efCB_IN_CBHY_CODE.Enabled = true;
        efLT_IN_CODE_NAME.Enabled = true;
        efDTP_IN_SHIFT_DATE.Enabled = true;
        efCB_IN_MAT_NO.Enabled = true;
        efCB_IN_BACKLOG_CODE.Enabled = true;
        efCB_IN_CREW_ID.Enabled = true;
    }

    /// <summary>
    /// F5 does nothing when the grid is empty or no row is checked; otherwise it deletes the cursor
    /// row and re-queries.
    /// </summary>
    private void FormCAHY03_EF_DO_F5(object sender, EF_Args e)
    {
        if (this.efGrid1.Rows.Count <= 1)
        {
            return;
        }
        if (efGrid1.EFChoiceCount <= 0)
        {
            return;
        }
        if (DeleteData(efGrid1) < 0)
        {
            return;
        }

        if (this.efGrid1.Rows.Count > 1)
        {
            SetEdit_EFGrid(4, efGrid1);

        }
    }

    private void efGrid1_Click(object sender, EventArgs e)
    {
        GridToInput(efGrid1);
    }

    private void GridToInput(EFGrid efGrid)
    {
        // With only the header row there is nothing to copy.
        if (efGrid.Rows.Count <= 1)
            return;

        // Clears every check box and then ticks the cursor row, so the clicked row is the only
        // checked one.
        for (int i = 1; i <= efGrid.Rows.Count - 1; i++)
            efGrid[i, "check_option"] = false;
        efGrid[efGrid.Row, "check_option"] = true;



        // Restores the full furnace list, because the unit handler may have narrowed it on an
        // earlier pick.
        efCB_IN_MAT_NO.Items.Clear();

        efCB_IN_MAT_NO.Items.Add("B1,1#转炉");
        efCB_IN_MAT_NO.Items.Add("B2,2#转炉");

        efCB_IN_MAT_NO.Items.Add("C1,1#连铸");
        efCB_IN_MAT_NO.Items.Add("C2,2#连铸");

        efCB_IN_MAT_NO.Items.Add("D1,脱S");

        efCB_IN_MAT_NO.Items.Add("L1,1#LF炉");
        efCB_IN_MAT_NO.Items.Add("L2,2#LF炉");
        efCB_IN_MAT_NO.Items.Add("R1,1#RH炉");
        efCB_IN_MAT_NO.Items.Add("R2,2#RH炉");

        efCB_IN_CBHY_CODE.Items.Clear();
        efCB_IN_CBHY_CODE.Items.Add(efGrid1[efGrid.Row, "cbhy_code"].ToString());
        efCB_IN_CBHY_CODE.SelectedIndex = 0;
        efLT_IN_CODE_NAME.EFEnterText = efGrid1[efGrid.Row, "cbhy_code_name"].ToString();

        efLT_IN_UNIT.EFEnterText = efGrid1[efGrid.Row, "unit"].ToString();
        efLT_IN_UNIT_PRICE.EFEnterText = efGrid1[efGrid.Row, "unit_price"].ToString();
        efLT_IN_VERSION_NO.EFEnterText = efGrid1[efGrid.Row, "version_no"].ToString();

        // Matches the unit item's first letter with the grid code, for example "B,转炉" with "B".
        // Changing SelectedIndex fires the unit handler, which narrows the furnace list before the
        // next loop searches it; if the index is unchanged, the full list stays. With no match,
        // the old selection remains.
        for (int i = 0; i < efCB_IN_BACKLOG_CODE.Items.Count; i++)
        {
            if (efCB_IN_BACKLOG_CODE.Items[i].ToString().Substring(0, 1) == efGrid1[efGrid.Row, "whole_backlog_code"].ToString())
            {
                efCB_IN_BACKLOG_CODE.SelectedIndex = i;
                break;
            }
        }
        // Compares the item's first two characters, such as "B2", with cust_mat_no.
        for (int i = 0; i < efCB_IN_MAT_NO.Items.Count; i++)
        {
            if (efCB_IN_MAT_NO.Items[i].ToString().Substring(0, 2) == efGrid1[efGrid.Row, "cust_mat_no"].ToString())
            {
                efCB_IN_MAT_NO.SelectedIndex = i;
                break;
            }
        }


        efDTP_IN_SHIFT_DATE.Text = efGrid1[efGrid.Row, "shift_date"].ToString();
        efLT_IN_AMOUNT.EFEnterText = efGrid1[efGrid.Row, "amount"].ToString();

        // Crew and shift items are matched on their first character, for example "3,晚班" with
        // crew_id "3".
        int count = efCB_IN_CREW_ID.Items.Count;
        for (int i = 0; i <= count - 1; i++)
        {
            if (efCB_IN_CREW_ID.Items[i].ToString().Substring(0, 1) == efGrid[efGrid.Row, "crew_id"].ToString())
            {
                efCB_IN_CREW_ID.SelectedIndex = i;
                break;
            }

        }
        count = efCB_IN_SHIFT_ID.Items.Count;
        for (int i = 0; i <= count - 1; i++)
        {
            if (efCB_IN_SHIFT_ID.Items[i].ToString().Substring(0, 1) == efGrid[efGrid.Row, "shift_id"].ToString())
            {
                efCB_IN_SHIFT_ID.SelectedIndex = i;
                break;
            }

        }

    }

    /// <summary>
    /// Builds code-to-name maps whose keys match the prefixes of the combo items, for example "2"
    /// to 中班 and "R1" to 1#RH炉. They are set as column DataMaps, so the grid shows names while the
    /// cells keep their codes.
    /// </summary>
    private void CodeToStr()
    {
        Hashtable CREW_ID_DICT = new Hashtable();
        Hashtable SHIFT_ID_DICT = new Hashtable();
        Hashtable WHOLE_BACKLOG_CODE_DICT = new Hashtable();
        Hashtable CUST_MAT_NO_DICT = new Hashtable();

        CREW_ID_DICT.Add("1", "早班");
        CREW_ID_DICT.Add("2", "中班");
        CREW_ID_DICT.Add("3", "晚班");

        SHIFT_ID_DICT.Add("1", "甲班");
        SHIFT_ID_DICT.Add("2", "乙班");
        SHIFT_ID_DICT.Add("3", "丙班");
        SHIFT_ID_DICT.Add("4", "丁班");

        WHOLE_BACKLOG_CODE_DICT.Add("B", "转炉");
        WHOLE_BACKLOG_CODE_DICT.Add("C", "连铸");
        WHOLE_BACKLOG_CODE_DICT.Add("D", "脱S");
        WHOLE_BACKLOG_CODE_DICT.Add("L", "LF炉");
        WHOLE_BACKLOG_CODE_DICT.Add("R", "RH炉");

        CUST_MAT_NO_DICT.Add("B1", "1#转炉");
        CUST_MAT_NO_DICT.Add("B2", "2#转炉");
        CUST_MAT_NO_DICT.Add("C1", "1#连铸");
        CUST_MAT_NO_DICT.Add("C2", "2#连铸");
        CUST_MAT_NO_DICT.Add("D1", "脱S");
        CUST_MAT_NO_DICT.Add("L1", "1#LF炉");
        CUST_MAT_NO_DICT.Add("L2", "2#LF炉");
        CUST_MAT_NO_DICT.Add("R1", "1#RH炉");
        CUST_MAT_NO_DICT.Add("R2", "2#RH炉");

        this.efGrid1.Cols["CREW_ID"].DataMap = CREW_ID_DICT;
        this.efGrid1.Cols["SHIFT_ID"].DataMap = SHIFT_ID_DICT;
        this.efGrid1.Cols["WHOLE_BACKLOG_CODE"].DataMap = WHOLE_BACKLOG_CODE_DICT;
        this.efGrid1.Cols["CUST_MAT_NO"].DataMap = CUST_MAT_NO_DICT;

    }

    /// <summary>
    /// Keeps only the furnaces of the selected unit: "C" leaves C1 and C2, and "D" leaves only D1.
    /// A leading letter outside B, C, D, L and R leaves the list unchanged.
    /// </summary>
    private void efCB_IN_BACKLOG_CODE_SelectedIndexChanged(object sender, EventArgs e)
    {
        switch (efCB_IN_BACKLOG_CODE.Text.Substring(0, 1))
        {
            case "B":
                efCB_IN_MAT_NO.Items.Clear();
                efCB_IN_MAT_NO.Items.Add("B1,1#转炉");
                efCB_IN_MAT_NO.Items.Add("B2,2#转炉");


                break;
            case "C":
                efCB_IN_MAT_NO.Items.Clear();
                efCB_IN_MAT_NO.Items.Add("C1,1#连铸");
                efCB_IN_MAT_NO.Items.Add("C2,2#连铸");
                break;
            case "D":
                efCB_IN_MAT_NO.Items.Clear();
                efCB_IN_MAT_NO.Items.Add("D1,脱S");
                break;
            case "L":
                efCB_IN_MAT_NO.Items.Clear();
                efCB_IN_MAT_NO.Items.Add("L1,1#LF炉");
                efCB_IN_MAT_NO.Items.Add("L2,2#LF炉");
                break;
            case "R":
                efCB_IN_MAT_NO.Items.Clear();
                efCB_IN_MAT_NO.Items.Add("R1,1#RH炉");
                efCB_IN_MAT_NO.Items.Add("R2,2#RH炉");
                break;
        }

    }

    #region Windows Form Designer generated code
    /// <summary>
    /// 清除任何使用中的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The container is released only on an explicit dispose, not during finalization.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base form disposes its own resources after the container.
        base.Dispose(disposing);
    }

    /// <summary>
    /// 此为 Designer 支援所需的方法 - 请勿使用程式码
    /// 编辑器修改这个方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCAHY03));
        this.efGroupBox1 = new EF.EFGroupBox(this.components);
        this.efLabel2 = new EF.EFLabel();
        this.efDTP_DATE_END = new EF.EFDateTimePicker();
        this.efLabel6 = new EF.EFLabel();
        this.efLabel5 = new EF.EFLabel();
        this.efLabel4 = new EF.EFLabel();
        this.efLabel1 = new EF.EFLabel();
        this.efCB_SHIFT_ID = new EF.EFComboBox(this.components);
        this.efCB_CREW_ID = new EF.EFComboBox(this.components);
        this.efDTP_SHIFT_DATE = new EF.EFDateTimePicker();
        this.efLT_CODE_NAME = new EF.EFLabelText();
        this.efCB_CBHY_CODE = new EF.EFComboBox(this.components);
        this.efGroupBox2 = new EF.EFGroupBox(this.components);
        this.efGrid1 = new EF.EFGrid(this.components);
        this.efGroupBox3 = new EF.EFGroupBox(this.components);
        this.efLT_IN_VERSION_NO = new EF.EFLabelText();
        this.efLT_IN_UNIT_PRICE = new EF.EFLabelText();
        this.efLT_IN_UNIT = new EF.EFLabelText();
        this.efLabel14 = new EF.EFLabel();
        this.efLT_IN_AMOUNT = new EF.EFLabelText();
        this.efLabel13 = new EF.EFLabel();
        this.efCB_IN_SHIFT_ID = new EF.EFComboBox(this.components);
        this.efLabel12 = new EF.EFLabel();
        this.efCB_IN_CREW_ID = new EF.EFComboBox(this.components);
        this.efLabel11 = new EF.EFLabel();
        this.efDTP_IN_SHIFT_DATE = new EF.EFDateTimePicker();
        this.efLT_IN_CODE_NAME = new EF.EFLabelText();
        this.efLabel7 = new EF.EFLabel();
        this.efCB_IN_CBHY_CODE = new EF.EFComboBox(this.components);
        this.efLabel3 = new EF.EFLabel();
        this.efCB_BACKLOG_CODE = new EF.EFComboBox(this.components);
        this.efCB_IN_BACKLOG_CODE = new EF.EFComboBox(this.components);
        this.efLabel8 = new EF.EFLabel();
        this.efLabel9 = new EF.EFLabel();
        this.efCB_IN_MAT_NO = new EF.EFComboBox(this.components);
        this.efGroupBox1.SuspendLayout();
        this.efGroupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
        this.efGroupBox3.SuspendLayout();
        this.SuspendLayout();
        // 
        // efGroupBox1
        // 
        this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
        this.efGroupBox1.Controls.Add(this.efCB_BACKLOG_CODE);
        this.efGroupBox1.Controls.Add(this.efLabel3);
        this.efGroupBox1.Controls.Add(this.efLabel2);
        this.efGroupBox1.Controls.Add(this.efDTP_DATE_END);
        this.efGroupBox1.Controls.Add(this.efLabel6);
        this.efGroupBox1.Controls.Add(this.efLabel5);
        this.efGroupBox1.Controls.Add(this.efLabel4);
        this.efGroupBox1.Controls.Add(this.efLabel1);
        this.efGroupBox1.Controls.Add(this.efCB_SHIFT_ID);
        this.efGroupBox1.Controls.Add(this.efCB_CREW_ID);
        this.efGroupBox1.Controls.Add(this.efDTP_SHIFT_DATE);
        this.efGroupBox1.Controls.Add(this.efLT_CODE_NAME);
        this.efGroupBox1.Controls.Add(this.efCB_CBHY_CODE);
        this.efGroupBox1.Location = new System.Drawing.Point(12, 48);
        this.efGroupBox1.Name = "efGroupBox1";
        this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
        this.efGroupBox1.Size = new System.Drawing.Size(1000, 85);
        this.efGroupBox1.TabIndex = 6;
        this.efGroupBox1.Text = "查询条件";
        // 
        // efLabel2
        // 
        this.efLabel2.AutoSize = true;
        this.efLabel2.BackColor = System.Drawing.Color.Transparent;
        this.efLabel2.Location = new System.Drawing.Point(208, 60);
        this.efLabel2.Name = "efLabel2";
        this.efLabel2.Size = new System.Drawing.Size(53, 12);
        this.efLabel2.TabIndex = 13;
        this.efLabel2.Text = "结束日期";
        // 
        // efDTP_DATE_END
        // 
        this.efDTP_DATE_END.CustomFormat = "yyyyMMdd";
        this.efDTP_DATE_END.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.efDTP_DATE_END.Location = new System.Drawing.Point(266, 56);
        this.efDTP_DATE_END.Name = "efDTP_DATE_END";
        this.efDTP_DATE_END.Size = new System.Drawing.Size(104, 21);
        this.efDTP_DATE_END.TabIndex = 12;
        // 
        // efLabel6
        // 
        this.efLabel6.AutoSize = true;
        this.efLabel6.BackColor = System.Drawing.Color.Transparent;
        this.efLabel6.Location = new System.Drawing.Point(556, 61);
        this.efLabel6.Name = "efLabel6";
        this.efLabel6.Size = new System.Drawing.Size(29, 12);
        this.efLabel6.TabIndex = 11;
        this.efLabel6.Text = "班别";
        // 
        // efLabel5
        // 
        this.efLabel5.AutoSize = true;
        this.efLabel5.BackColor = System.Drawing.Color.Transparent;
        this.efLabel5.Location = new System.Drawing.Point(556, 33);
        this.efLabel5.Name = "efLabel5";
        this.efLabel5.Size = new System.Drawing.Size(29, 12);
        this.efLabel5.TabIndex = 10;
        this.efLabel5.Text = "班次";
        // 
        // efLabel4
        // 
        this.efLabel4.AutoSize = true;
        this.efLabel4.BackColor = System.Drawing.Color.Transparent;
        this.efLabel4.Location = new System.Drawing.Point(25, 59);
        this.efLabel4.Name = "efLabel4";
        this.efLabel4.Size = new System.Drawing.Size(53, 12);
        this.efLabel4.TabIndex = 9;
        this.efLabel4.Text = "起始日期";
        // 
        // efLabel1
        // 
        this.efLabel1.AutoSize = true;
        this.efLabel1.BackColor = System.Drawing.Color.Transparent;
        this.efLabel1.Location = new System.Drawing.Point(49, 32);
        this.efLabel1.Name = "efLabel1";
        this.efLabel1.Size = new System.Drawing.Size(29, 12);
        this.efLabel1.TabIndex = 6;
        this.efLabel1.Text = "代码";
        // 
        // efCB_SHIFT_ID
        // 
        this.efCB_SHIFT_ID.ColumnName = null;
        this.efCB_SHIFT_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_SHIFT_ID.EFCname = "";
        this.efCB_SHIFT_ID.EFDropDown = false;
        this.efCB_SHIFT_ID.FormattingEnabled = true;
        this.efCB_SHIFT_ID.Items.AddRange(new object[] {
            " ",
            "1,甲班",
            "2,乙班",
            "3,丙班",
            "4,丁班"});
        this.efCB_SHIFT_ID.Location = new System.Drawing.Point(588, 57);
        this.efCB_SHIFT_ID.Name = "efCB_SHIFT_ID";
        this.efCB_SHIFT_ID.Size = new System.Drawing.Size(97, 20);
        this.efCB_SHIFT_ID.SQL = null;
        this.efCB_SHIFT_ID.TabIndex = 5;
        this.efCB_SHIFT_ID.UserValue = "";
        // 
        // efCB_CREW_ID
        // 
        this.efCB_CREW_ID.ColumnName = null;
        this.efCB_CREW_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_CREW_ID.EFCname = "";
        this.efCB_CREW_ID.EFDropDown = false;
        this.efCB_CREW_ID.FormattingEnabled = true;
        this.efCB_CREW_ID.Items.AddRange(new object[] {
            " ",
            "1,早班",
            "2,中班",
            "3,晚班"});
        this.efCB_CREW_ID.Location = new System.Drawing.Point(588, 29);
        this.efCB_CREW_ID.Name = "efCB_CREW_ID";
        this.efCB_CREW_ID.Size = new System.Drawing.Size(97, 20);
        this.efCB_CREW_ID.SQL = null;
        this.efCB_CREW_ID.TabIndex = 4;
        this.efCB_CREW_ID.UserValue = "";
        // 
        // efDTP_SHIFT_DATE
        // 
        this.efDTP_SHIFT_DATE.CustomFormat = "yyyyMMdd";
        this.efDTP_SHIFT_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.efDTP_SHIFT_DATE.Location = new System.Drawing.Point(81, 55);
        this.efDTP_SHIFT_DATE.Name = "efDTP_SHIFT_DATE";
        this.efDTP_SHIFT_DATE.Size = new System.Drawing.Size(104, 21);
        this.efDTP_SHIFT_DATE.TabIndex = 3;
        // 
        // efLT_CODE_NAME
        // 
        this.efLT_CODE_NAME.BackColor = System.Drawing.Color.Transparent;
        this.efLT_CODE_NAME.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_CODE_NAME.EFCname = "代码名称";
        this.efLT_CODE_NAME.EFEname = null;
        this.efLT_CODE_NAME.EFEnterText = "";
        this.efLT_CODE_NAME.EFLeaveExpression = ".*";
        this.efLT_CODE_NAME.EFLen = 32767;
        this.efLT_CODE_NAME.EFType = EF.ValueType.Character;
        this.efLT_CODE_NAME.EFUpperCase = false;
        this.efLT_CODE_NAME.Location = new System.Drawing.Point(207, 29);
        this.efLT_CODE_NAME.Name = "efLT_CODE_NAME";
        this.efLT_CODE_NAME.Size = new System.Drawing.Size(163, 21);
        this.efLT_CODE_NAME.TabIndex = 1;
        // 
        // efCB_CBHY_CODE
        // 
        this.efCB_CBHY_CODE.ColumnName = null;
        this.efCB_CBHY_CODE.EFCname = "";
        this.efCB_CBHY_CODE.EFDropDown = true;
        this.efCB_CBHY_CODE.FormattingEnabled = true;
        this.efCB_CBHY_CODE.Location = new System.Drawing.Point(81, 29);
        this.efCB_CBHY_CODE.Name = "efCB_CBHY_CODE";
        this.efCB_CBHY_CODE.Size = new System.Drawing.Size(104, 20);
        this.efCB_CBHY_CODE.SQL = null;
        this.efCB_CBHY_CODE.TabIndex = 0;
        this.efCB_CBHY_CODE.UserValue = "";
        this.efCB_CBHY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_CBHY_CODE_EFDropDownEvent);
        // 
        // efGroupBox2
        // 
        this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
        this.efGroupBox2.Controls.Add(this.efGrid1);
        this.efGroupBox2.Location = new System.Drawing.Point(12, 139);
        this.efGroupBox2.Name = "efGroupBox2";
        this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
        this.efGroupBox2.Size = new System.Drawing.Size(998, 333);
        this.efGroupBox2.TabIndex = 7;
        this.efGroupBox2.Text = "成本耗用信息区";
        // 
        // efGrid1
        // 
        this.efGrid1.ColumnInfo = ((string)(resources.GetObject("efGrid1.ColumnInfo")));
        this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
        this.efGrid1.EFAllowMenu = true;
        this.efGrid1.EFAllowMenuChoice = true;
        this.efGrid1.EFAllowMenuChoiceAll = true;
        this.efGrid1.EFAllowMenuNew = true;
        this.efGrid1.EFAllowMenuSaveAs = true;
        this.efGrid1.EFChoiceCount = 0;
        this.efGrid1.EFCols = 16;
        this.efGrid1.EFRows = 2;
        this.efGrid1.EFUserCols = 15;
        this.efGrid1.EFUserRows = 1;
        this.efGrid1.Location = new System.Drawing.Point(5, 25);
        this.efGrid1.Name = "efGrid1";
        this.efGrid1.Rows.Count = 2;
        this.efGrid1.Rows.DefaultSize = 18;
        this.efGrid1.ShowCursor = true;
        this.efGrid1.Size = new System.Drawing.Size(988, 303);
        this.efGrid1.TabIndex = 0;
        this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
        // 
        // efGroupBox3
        // 
        this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
        this.efGroupBox3.Controls.Add(this.efCB_IN_MAT_NO);
        this.efGroupBox3.Controls.Add(this.efLabel9);
        this.efGroupBox3.Controls.Add(this.efCB_IN_BACKLOG_CODE);
        this.efGroupBox3.Controls.Add(this.efLabel8);
        this.efGroupBox3.Controls.Add(this.efLT_IN_VERSION_NO);
        this.efGroupBox3.Controls.Add(this.efLT_IN_UNIT_PRICE);
        this.efGroupBox3.Controls.Add(this.efLT_IN_UNIT);
        this.efGroupBox3.Controls.Add(this.efLabel14);
        this.efGroupBox3.Controls.Add(this.efLT_IN_AMOUNT);
        this.efGroupBox3.Controls.Add(this.efLabel13);
        this.efGroupBox3.Controls.Add(this.efCB_IN_SHIFT_ID);
        this.efGroupBox3.Controls.Add(this.efLabel12);
        this.efGroupBox3.Controls.Add(this.efCB_IN_CREW_ID);
        this.efGroupBox3.Controls.Add(this.efLabel11);
        this.efGroupBox3.Controls.Add(this.efDTP_IN_SHIFT_DATE);
        this.efGroupBox3.Controls.Add(this.efLT_IN_CODE_NAME);
        this.efGroupBox3.Controls.Add(this.efLabel7);
        this.efGroupBox3.Controls.Add(this.efCB_IN_CBHY_CODE);
        this.efGroupBox3.Location = new System.Drawing.Point(12, 478);
        this.efGroupBox3.Name = "efGroupBox3";
        this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
        this.efGroupBox3.Size = new System.Drawing.Size(998, 183);
        this.efGroupBox3.TabIndex = 7;
        this.efGroupBox3.Text = "数据输入区";
        // 
        // efLT_IN_VERSION_NO
        // 
        this.efLT_IN_VERSION_NO.BackColor = System.Drawing.Color.Transparent;
        this.efLT_IN_VERSION_NO.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_IN_VERSION_NO.EFCname = "";
        this.efLT_IN_VERSION_NO.EFEname = null;
        this.efLT_IN_VERSION_NO.EFEnterText = "";
        this.efLT_IN_VERSION_NO.EFLeaveExpression = ".*";
        this.efLT_IN_VERSION_NO.EFLen = 32767;
        this.efLT_IN_VERSION_NO.EFType = EF.ValueType.Character;
        this.efLT_IN_VERSION_NO.EFUpperCase = false;
        this.efLT_IN_VERSION_NO.Enabled = false;
        this.efLT_IN_VERSION_NO.Location = new System.Drawing.Point(568, 150);
        this.efLT_IN_VERSION_NO.Name = "efLT_IN_VERSION_NO";
        this.efLT_IN_VERSION_NO.Size = new System.Drawing.Size(44, 21);
        this.efLT_IN_VERSION_NO.TabIndex = 26;
        this.efLT_IN_VERSION_NO.Visible = false;
        // 
        // efLT_IN_UNIT_PRICE
        // 
        this.efLT_IN_UNIT_PRICE.BackColor = System.Drawing.Color.Transparent;
        this.efLT_IN_UNIT_PRICE.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_IN_UNIT_PRICE.EFCname = "单价";
        this.efLT_IN_UNIT_PRICE.EFEname = null;
        this.efLT_IN_UNIT_PRICE.EFEnterText = "";
        this.efLT_IN_UNIT_PRICE.EFLeaveExpression = ".*";
        this.efLT_IN_UNIT_PRICE.EFLen = 10;
        this.efLT_IN_UNIT_PRICE.EFType = EF.ValueType.Numeric;
        this.efLT_IN_UNIT_PRICE.EFUpperCase = false;
        this.efLT_IN_UNIT_PRICE.Enabled = false;
        this.efLT_IN_UNIT_PRICE.Location = new System.Drawing.Point(345, 150);
        this.efLT_IN_UNIT_PRICE.Name = "efLT_IN_UNIT_PRICE";
        this.efLT_IN_UNIT_PRICE.Size = new System.Drawing.Size(139, 21);
        this.efLT_IN_UNIT_PRICE.TabIndex = 25;
        // 
        // efLT_IN_UNIT
        // 
        this.efLT_IN_UNIT.BackColor = System.Drawing.Color.Transparent;
        this.efLT_IN_UNIT.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_IN_UNIT.EFCname = "计量单位";
        this.efLT_IN_UNIT.EFEname = null;
        this.efLT_IN_UNIT.EFEnterText = "";
        this.efLT_IN_UNIT.EFLeaveExpression = ".*";
        this.efLT_IN_UNIT.EFLen = 32767;
        this.efLT_IN_UNIT.EFType = EF.ValueType.Character;
        this.efLT_IN_UNIT.EFUpperCase = false;
        this.efLT_IN_UNIT.Enabled = false;
        this.efLT_IN_UNIT.Location = new System.Drawing.Point(66, 150);
        this.efLT_IN_UNIT.Name = "efLT_IN_UNIT";
        this.efLT_IN_UNIT.Size = new System.Drawing.Size(162, 21);
        this.efLT_IN_UNIT.TabIndex = 23;
        // 
        // efLabel14
        // 
        this.efLabel14.AutoSize = true;
        this.efLabel14.BackColor = System.Drawing.Color.Transparent;
        this.efLabel14.Location = new System.Drawing.Point(790, 95);
        this.efLabel14.Name = "efLabel14";
        this.efLabel14.Size = new System.Drawing.Size(29, 12);
        this.efLabel14.TabIndex = 22;
        this.efLabel14.Text = "数量";
        // 
        // efLT_IN_AMOUNT
        // 
        this.efLT_IN_AMOUNT.BackColor = System.Drawing.Color.Transparent;
        this.efLT_IN_AMOUNT.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_IN_AMOUNT.EFCname = "";
        this.efLT_IN_AMOUNT.EFEname = null;
        this.efLT_IN_AMOUNT.EFEnterText = "";
        this.efLT_IN_AMOUNT.EFLeaveExpression = ".*";
        this.efLT_IN_AMOUNT.EFLen = 10;
        this.efLT_IN_AMOUNT.EFType = EF.ValueType.Numeric;
        this.efLT_IN_AMOUNT.EFUpperCase = false;
        this.efLT_IN_AMOUNT.Location = new System.Drawing.Point(817, 91);
        this.efLT_IN_AMOUNT.Name = "efLT_IN_AMOUNT";
        this.efLT_IN_AMOUNT.Size = new System.Drawing.Size(108, 21);
        this.efLT_IN_AMOUNT.TabIndex = 21;
        // 
        // efLabel13
        // 
        this.efLabel13.AutoSize = true;
        this.efLabel13.BackColor = System.Drawing.Color.Transparent;
        this.efLabel13.Location = new System.Drawing.Point(565, 95);
        this.efLabel13.Name = "efLabel13";
        this.efLabel13.Size = new System.Drawing.Size(29, 12);
        this.efLabel13.TabIndex = 20;
        this.efLabel13.Text = "班别";
        // 
        // efCB_IN_SHIFT_ID
        // 
        this.efCB_IN_SHIFT_ID.ColumnName = null;
        this.efCB_IN_SHIFT_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_IN_SHIFT_ID.EFCname = "";
        this.efCB_IN_SHIFT_ID.EFDropDown = false;
        this.efCB_IN_SHIFT_ID.FormattingEnabled = true;
        this.efCB_IN_SHIFT_ID.Items.AddRange(new object[] {
            "1,甲班",
            "2,乙班",
            "3,丙班",
            "4,丁班"});
        this.efCB_IN_SHIFT_ID.Location = new System.Drawing.Point(600, 91);
        this.efCB_IN_SHIFT_ID.Name = "efCB_IN_SHIFT_ID";
        this.efCB_IN_SHIFT_ID.Size = new System.Drawing.Size(104, 20);
        this.efCB_IN_SHIFT_ID.SQL = null;
        this.efCB_IN_SHIFT_ID.TabIndex = 19;
        this.efCB_IN_SHIFT_ID.UserValue = "";
        // 
        // efLabel12
        // 
        this.efLabel12.AutoSize = true;
        this.efLabel12.BackColor = System.Drawing.Color.Transparent;
        this.efLabel12.Location = new System.Drawing.Point(349, 95);
        this.efLabel12.Name = "efLabel12";
        this.efLabel12.Size = new System.Drawing.Size(29, 12);
        this.efLabel12.TabIndex = 18;
        this.efLabel12.Text = "班次";
        // 
        // efCB_IN_CREW_ID
        // 
        this.efCB_IN_CREW_ID.ColumnName = null;
        this.efCB_IN_CREW_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_IN_CREW_ID.EFCname = "";
        this.efCB_IN_CREW_ID.EFDropDown = false;
        this.efCB_IN_CREW_ID.FormattingEnabled = true;
        this.efCB_IN_CREW_ID.Items.AddRange(new object[] {
            "1,早班",
            "2,中班",
            "3,晚班"});
        this.efCB_IN_CREW_ID.Location = new System.Drawing.Point(380, 91);
        this.efCB_IN_CREW_ID.Name = "efCB_IN_CREW_ID";
        this.efCB_IN_CREW_ID.Size = new System.Drawing.Size(104, 20);
        this.efCB_IN_CREW_ID.SQL = null;
        this.efCB_IN_CREW_ID.TabIndex = 17;
        this.efCB_IN_CREW_ID.UserValue = "";
        // 
        // efLabel11
        // 
        this.efLabel11.AutoSize = true;
        this.efLabel11.BackColor = System.Drawing.Color.Transparent;
        this.efLabel11.Location = new System.Drawing.Point(90, 95);
        this.efLabel11.Name = "efLabel11";
        this.efLabel11.Size = new System.Drawing.Size(29, 12);
        this.efLabel11.TabIndex = 16;
        this.efLabel11.Text = "日期";
        // 
        // efDTP_IN_SHIFT_DATE
        // 
        this.efDTP_IN_SHIFT_DATE.CustomFormat = "yyyyMMdd";
        this.efDTP_IN_SHIFT_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.efDTP_IN_SHIFT_DATE.Location = new System.Drawing.Point(124, 91);
        this.efDTP_IN_SHIFT_DATE.Name = "efDTP_IN_SHIFT_DATE";
        this.efDTP_IN_SHIFT_DATE.Size = new System.Drawing.Size(104, 21);
        this.efDTP_IN_SHIFT_DATE.TabIndex = 15;
        // 
        // efLT_IN_CODE_NAME
        // 
        this.efLT_IN_CODE_NAME.BackColor = System.Drawing.Color.Transparent;
        this.efLT_IN_CODE_NAME.EFArrange = EF.ArrangeMode.Horizontal;
        this.efLT_IN_CODE_NAME.EFCname = "代码名称";
        this.efLT_IN_CODE_NAME.EFEname = null;
        this.efLT_IN_CODE_NAME.EFEnterText = "";
        this.efLT_IN_CODE_NAME.EFLeaveExpression = ".*";
        this.efLT_IN_CODE_NAME.EFLen = 32767;
        this.efLT_IN_CODE_NAME.EFType = EF.ValueType.Character;
        this.efLT_IN_CODE_NAME.EFUpperCase = false;
        this.efLT_IN_CODE_NAME.Enabled = false;
        this.efLT_IN_CODE_NAME.Location = new System.Drawing.Point(322, 37);
        this.efLT_IN_CODE_NAME.Name = "efLT_IN_CODE_NAME";
        this.efLT_IN_CODE_NAME.Size = new System.Drawing.Size(162, 21);
        this.efLT_IN_CODE_NAME.TabIndex = 9;
        // 
        // efLabel7
        // 
        this.efLabel7.AutoSize = true;
        this.efLabel7.BackColor = System.Drawing.Color.Transparent;
        this.efLabel7.Location = new System.Drawing.Point(90, 41);
        this.efLabel7.Name = "efLabel7";
        this.efLabel7.Size = new System.Drawing.Size(29, 12);
        this.efLabel7.TabIndex = 8;
        this.efLabel7.Text = "代码";
        // 
        // efCB_IN_CBHY_CODE
        // 
        this.efCB_IN_CBHY_CODE.ColumnName = null;
        this.efCB_IN_CBHY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_IN_CBHY_CODE.EFCname = "";
        this.efCB_IN_CBHY_CODE.EFDropDown = true;
        this.efCB_IN_CBHY_CODE.FormattingEnabled = true;
        this.efCB_IN_CBHY_CODE.Location = new System.Drawing.Point(124, 37);
        this.efCB_IN_CBHY_CODE.Name = "efCB_IN_CBHY_CODE";
        this.efCB_IN_CBHY_CODE.Size = new System.Drawing.Size(104, 20);
        this.efCB_IN_CBHY_CODE.SQL = null;
        this.efCB_IN_CBHY_CODE.TabIndex = 7;
        this.efCB_IN_CBHY_CODE.UserValue = "";
        this.efCB_IN_CBHY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_IN_CBHY_CODE_EFDropDownEvent);
        // 
        // efLabel3
        // 
        this.efLabel3.AutoSize = true;
        this.efLabel3.BackColor = System.Drawing.Color.Transparent;
        this.efLabel3.Location = new System.Drawing.Point(401, 33);
        this.efLabel3.Name = "efLabel3";
        this.efLabel3.Size = new System.Drawing.Size(29, 12);
        this.efLabel3.TabIndex = 14;
        this.efLabel3.Text = "机组";
        // 
        // efCB_BACKLOG_CODE
        // 
        this.efCB_BACKLOG_CODE.CodeClass = null;
        this.efCB_BACKLOG_CODE.ColumnName = null;
        this.efCB_BACKLOG_CODE.EFCname = "";
        this.efCB_BACKLOG_CODE.EFDropDown = false;
        this.efCB_BACKLOG_CODE.FormattingEnabled = true;
        this.efCB_BACKLOG_CODE.Items.AddRange(new object[] {
            "B,转炉",
            "C,连铸",
            "D,脱S",
            "L,LF炉",
            "R,RH炉"});
        this.efCB_BACKLOG_CODE.Location = new System.Drawing.Point(436, 29);
        this.efCB_BACKLOG_CODE.Name = "efCB_BACKLOG_CODE";
        this.efCB_BACKLOG_CODE.Size = new System.Drawing.Size(96, 20);
        this.efCB_BACKLOG_CODE.SQL = null;
        this.efCB_BACKLOG_CODE.TabIndex = 15;
        this.efCB_BACKLOG_CODE.UserValue = "";
        // 
        // efCB_IN_BACKLOG_CODE
        // 
        this.efCB_IN_BACKLOG_CODE.ColumnName = null;
        this.efCB_IN_BACKLOG_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_IN_BACKLOG_CODE.EFCname = "";
        this.efCB_IN_BACKLOG_CODE.EFDropDown = false;
        this.efCB_IN_BACKLOG_CODE.FormattingEnabled = true;
        this.efCB_IN_BACKLOG_CODE.Items.AddRange(new object[] {
            "B,转炉",
            "C,连铸",
            "D,脱S",
            "L,LF炉",
            "R,RH炉"});
        this.efCB_IN_BACKLOG_CODE.Location = new System.Drawing.Point(600, 37);
        this.efCB_IN_BACKLOG_CODE.Name = "efCB_IN_BACKLOG_CODE";
        this.efCB_IN_BACKLOG_CODE.Size = new System.Drawing.Size(104, 20);
        this.efCB_IN_BACKLOG_CODE.SQL = null;
        this.efCB_IN_BACKLOG_CODE.TabIndex = 28;
        this.efCB_IN_BACKLOG_CODE.UserValue = "";
        this.efCB_IN_BACKLOG_CODE.SelectedIndexChanged += new System.EventHandler(this.efCB_IN_BACKLOG_CODE_SelectedIndexChanged);
        // 
        // efLabel8
        // 
        this.efLabel8.AutoSize = true;
        this.efLabel8.BackColor = System.Drawing.Color.Transparent;
        this.efLabel8.Location = new System.Drawing.Point(565, 41);
        this.efLabel8.Name = "efLabel8";
        this.efLabel8.Size = new System.Drawing.Size(29, 12);
        this.efLabel8.TabIndex = 27;
        this.efLabel8.Text = "机组";
        // 
        // efLabel9
        // 
        this.efLabel9.AutoSize = true;
        this.efLabel9.BackColor = System.Drawing.Color.Transparent;
        this.efLabel9.Location = new System.Drawing.Point(749, 41);
        this.efLabel9.Name = "efLabel9";
        this.efLabel9.Size = new System.Drawing.Size(65, 12);
        this.efLabel9.TabIndex = 29;
        this.efLabel9.Text = "主键(炉号)";
        // 
        // efCB_IN_MAT_NO
        // 
        this.efCB_IN_MAT_NO.CodeClass = null;
        this.efCB_IN_MAT_NO.ColumnName = null;
        this.efCB_IN_MAT_NO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.efCB_IN_MAT_NO.EFCname = "";
        this.efCB_IN_MAT_NO.EFDropDown = false;
        this.efCB_IN_MAT_NO.FormattingEnabled = true;
        this.efCB_IN_MAT_NO.Items.AddRange(new object[] {
            "B1,1#转炉",
            "B2,2#转炉",
            "C1,1#连铸",
            "C2,2#连铸",
            "D1,脱S",
            "L1,1#LF炉",
            "L2,2#LF炉",
            "R1,1#RH炉",
            "R2,2#RH炉"});
        this.efCB_IN_MAT_NO.Location = new System.Drawing.Point(820, 37);
        this.efCB_IN_MAT_NO.Name = "efCB_IN_MAT_NO";
        this.efCB_IN_MAT_NO.Size = new System.Drawing.Size(105, 20);
        this.efCB_IN_MAT_NO.SQL = null;
        this.efCB_IN_MAT_NO.TabIndex = 30;
        this.efCB_IN_MAT_NO.UserValue = "";
        // 
        // FormCAHY03
        // 
        this.ClientSize = new System.Drawing.Size(1024, 768);
        this.Controls.Add(this.efGroupBox3);
        this.Controls.Add(this.efGroupBox1);
        this.Controls.Add(this.efGroupBox2);
        this.Name = "FormCAHY03";
        this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_DO_F5);
        this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_DO_F3);
        this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_DO_F4);
        this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_DO_F2);
        this.Load += new System.EventHandler(this.FormCAHY03_Load);
        this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_PRE_DO_F4);
        this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY03_EF_CANCEL_DO_F4);
        this.Controls.SetChildIndex(this.efGroupBox2, 0);
        this.Controls.SetChildIndex(this.efGroupBox1, 0);
        this.Controls.SetChildIndex(this.efGroupBox3, 0);
        this.efGroupBox1.ResumeLayout(false);
        this.efGroupBox1.PerformLayout();
        this.efGroupBox2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
        this.efGroupBox3.ResumeLayout(false);
        this.efGroupBox3.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion
}
}
