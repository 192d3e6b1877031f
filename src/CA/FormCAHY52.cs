/*
 * Records one accumulated consumption entry. Opening the code lookup puts the chosen name in the
 * code combo, keeps its code in ValueMember and keeps its version in a hidden field. Picking a
 * unit rebuilds the furnace list to match that unit. F3 checks the fields, cuts the leading codes
 * out of the "code,name" combo texts and sends one row to the "cahy52_ins" service, then shows the
 * service's message or a success note.
 */
namespace CA
{
    #region

    using System;
    using System.Windows.Forms;
    using EF;
    using EI;

    #endregion
    
    /// <summary>
    /// 概	    要：	
    ///			列举累计耗用主类详细数据输入画面类
    /// </summary>
    public partial class FormCAHY52 : EFForm
    {
        /// <summary>
        /// 概	    要：	
        ///			列举累计耗用主类详细数据输入画面初期化
        /// </summary>
        public FormCAHY52()
        {
            this.InitializeComponent();
        }

        #region 方法

        /// <summary>
        /// 概	    要： 检验数据 是否为空
        /// </summary>
        /// <returns>error string</returns>
        private string CheckInputData()
        {
            // The result starts as a single space, and each empty field adds its label to it. The
            // caller treats a result of exactly " " as meaning every field is filled.
            string tmpstr = " ";
            if (efCB_CODE_NAME.Text.Trim() == "")
            {
                tmpstr = tmpstr + "代码、";
            }

            if (efCB_BACKLOG.Text.Trim() == "")
            {
                tmpstr = tmpstr + "机组、";
            }

            if (efCB_MAT_NO.Text.Trim() == "")
            {
                tmpstr = tmpstr + "主键(炉号)、";
            }

            // An amount that is blank, not a number, or that parses to zero counts as missing.
            decimal tmpAmount;
            if (efLT_AMOUNT.EFEnterText.Trim() == "" ||
                !decimal.TryParse(efLT_AMOUNT.EFEnterText.Trim(), out tmpAmount) ||
                tmpAmount == 0)
            {
                tmpstr = tmpstr + "数量、";
            }

            if (efCB_CREW_ID.Text.Trim() == "")
            {
                tmpstr = tmpstr + "班次、";
            }

            if (efCB_SHIFT_ID.Text.Trim() == "")
            {
                tmpstr = tmpstr + "班别、";
            }

            // For example, with the code and crew left empty this returns " 代码、班次、".
            return tmpstr;
        }

        #endregion
        #region 事件

        /// <summary>
        /// 概	    要：	
        ///			列举累计耗用主类详细数据输入画面 F3事件
        /// </summary>
        /// <param name="sender">触发这个事件的对象</param>
        /// <param name="e">触发这个事件封装state</param>
        private void FormCAHY02_EF_DO_F3(object sender, EF_Args e)
        {
            EIInfo inDataSet = new EIInfo(); // 构造一个EIInfo
            EIInfo outDataSet;
            string tmpstr = "";
            tmpstr = this.CheckInputData();
            // Anything beyond the initial space names the empty fields, and the save stops before
            // any service call.
            if (tmpstr != " ")
            {
                this.EFMsgInfo = tmpstr + "不允许为空值！";
                return;
            }
            
            // One row with nine named columns. Each SetColVal below fills row 1 under the column
            // name given here.
            inDataSet.SetColName(1, 1, "CBHY_CODE");
            inDataSet.SetColName(1, 2, "CBHY_CODE_NAME");
            inDataSet.SetColName(1, 3, "WHOLE_BACKLOG_CODE");
            inDataSet.SetColName(1, 4, "CUST_MAT_NO");
            inDataSet.SetColName(1, 5, "SHIFT_DATE");
            inDataSet.SetColName(1, 6, "CREW_ID");
            inDataSet.SetColName(1, 7, "SHIFT_ID");
            inDataSet.SetColName(1, 8, "VERSION_NO");
            inDataSet.SetColName(1, 9, "AMOUNT");
            // ValueMember is set only by the lookup handler, so the code goes through only after
            // the lookup has been used.
            inDataSet.SetColVal(1, 1, "CBHY_CODE", efCB_CODE_NAME.ValueMember);
            inDataSet.SetColVal(1, 1, "CBHY_CODE_NAME", efCB_CODE_NAME.Text);
            // Each option reads "code,name", so its leading characters are the code. For example,
            // "L,LF炉" sends "L", and the crew and shift combos send their single leading digit.
            inDataSet.SetColVal(1, 1, "WHOLE_BACKLOG_CODE", efCB_BACKLOG.Text.Substring(0, 1));
            // Furnace codes are two characters: "L2,2#LF炉" sends "L2".
            inDataSet.SetColVal(1, 1, "CUST_MAT_NO", efCB_MAT_NO.Text.Substring(0, 2));
            inDataSet.SetColVal(1, 1, "SHIFT_DATE", efDTP_DATE.Text);
            inDataSet.SetColVal(1, 1, "CREW_ID", efCB_CREW_ID.Text.Substring(0, 1));
            inDataSet.SetColVal(1, 1, "SHIFT_ID", efCB_SHIFT_ID.Text.Substring(0, 1));
            // This hidden field is filled from the lookup's version_no.
            inDataSet.SetColVal(1, 1, "VERSION_NO", efLT_VERSION_NO.EFEnterText);
            inDataSet.SetColVal(1, 1, "AMOUNT", efLT_AMOUNT.EFEnterText);
            outDataSet = EITuxedo.CallService("cahy52_ins", inDataSet);
            // Any nonzero flag is treated as a failure, and the service's own message is shown in
            // place of the success note.
            if (outDataSet.sys_info.flag != 0)
            {
                this.EFMsgInfo = outDataSet.sys_info.msg;
                return;
            }

            this.EFMsgInfo = "新增成功！";
        }

        /// <summary>
        /// 概	    要：	
        ///			列举累计耗用主类详细数据输入 成本耗用代码 下拉框事件
        /// </summary>
        /// <param name="sender">触发这个事件对象</param>
        /// <param name="e">触发这个事件封装state</param>
        private void efCB_CODE_NAME_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inParam = new EIInfo();
            EIInfo outParam;
            int ChoosedIndex;

            inParam.SetColName(1, 1, "CBHY_CODE");
            inParam.SetColName(1, 2, "CBHY_CODE_NAME");
            // Both lookup columns are sent blank.
            inParam.SetColVal(1, 1, 1, "");             // cbhy_code
            inParam.SetColVal(1, 1, 2, "");            // cbhy_code_name

            outParam = EITuxedo.CallService("cahy51_inqc", inParam);   // 调用服务
            // Only a negative flag stops here; other flags go on to the choice list.
            if (outParam.sys_info.flag < 0)
            {
                MessageBox.Show(outParam.sys_info.msg.ToString(), "成本耗用代码查询出错");
                return;
            }

            // Shows the result rows as a list placed at the combo's rectangle. A return of -1
            // means no row was chosen, and the combo keeps its earlier value.
            ChoosedIndex = outParam.GetDropDownChoice(EFFunction.EFGetRectangle(this.efCB_CODE_NAME), 10);
            if (ChoosedIndex != -1)
            {
                // The combo is reloaded with only the chosen name, so its Text and ValueMember
                // stay paired for the save.
                efCB_CODE_NAME.Items.Clear();
                efCB_CODE_NAME.Items.Add(outParam.GetColVal(ChoosedIndex, "cbhy_code_name"));
                efCB_CODE_NAME.SelectedIndex = 0;
                efCB_CODE_NAME.ValueMember = outParam.GetColVal(ChoosedIndex, "cbhy_code");

                efLT_VERSION_NO.EFEnterText = outParam.GetColVal(ChoosedIndex, "version_no");
            }
        }

        /// <summary>
        /// 改变机组时，连带改变主键的内容
        /// </summary>
        /// <param name="sender">触发这个事件对象</param>
        /// <param name="e">触发这个事件封装state</param>
        private void efCB_BACKLOG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first letter of the unit text picks the furnace list, whose entries share that
            // letter as a prefix. A letter with no case leaves the list unchanged. Before any unit
            // is chosen, the designer list holds all nine furnaces.
            switch (efCB_BACKLOG.Text.Substring(0, 1))
            { 
                case "B":
                    // Clearing first stops furnaces of an earlier unit from staying selectable.
                    efCB_MAT_NO.Items.Clear();
                    efCB_MAT_NO.Items.Add("B1,1#转炉");
                    efCB_MAT_NO.Items.Add("B2,2#转炉");
                    break;
                case "C":
                    efCB_MAT_NO.Items.Clear();
                    efCB_MAT_NO.Items.Add("C1,1#连铸");
                    efCB_MAT_NO.Items.Add("C2,2#连铸");
                    break;
                case "D":
                    efCB_MAT_NO.Items.Clear();
                    efCB_MAT_NO.Items.Add("D1,脱S");                    
                    break;
                case "L":
                    efCB_MAT_NO.Items.Clear();
                    efCB_MAT_NO.Items.Add("L1,1#LF炉");
                    efCB_MAT_NO.Items.Add("L2,2#LF炉");
                    break;
                case "R":
                    efCB_MAT_NO.Items.Clear();
                    efCB_MAT_NO.Items.Add("R1,1#RH炉");
                    efCB_MAT_NO.Items.Add("R2,2#RH炉");
                    break;
            }            
        }
        #endregion
    }
}
