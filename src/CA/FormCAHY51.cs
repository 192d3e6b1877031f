/*
 * Keeps a one-grid list of cost codes in step with back-end services, driven by the form's
 * function-key events: F2 queries, F3 inserts, F4 updates and F5 deletes. Each action packs the
 * data-entry fields or the current grid row into an EIInfo, calls a service through EITuxedo and
 * stops with the returned message if sys_info.flag is nonzero. On success it re-runs Query to
 * refill efGrid1. Row 0 of the grid is the header, so every handler treats Rows.Count <= 1 as "no
 * data". Clicking a row checks only that row and copies it into the entry fields, which is what F4
 * and F5 then act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EI;
using EF;

namespace CA
{
	public class FormCAHY51 : EFForm
	{
		private System.ComponentModel.IContainer components = null;
		private EFGroupBox efGroupBox1;
		private EFGroupBox efGroupBox2;
		private EFGroupBox efGroupBox3;
		private EFGrid efGrid1;
		private EFLabelText efLT_CBHY_CODE_NAME;
		private EFLabelText efLT_CBHY_CODE;
		private EFLabelText efLT_IN_CBHY_CODE_NAME;
		private EFLabelText efLT_IN_CBHY_CODE;
		private EFLabelText efLT_IN_VERSION_NO;
		private EFLabelText efLT_IN_UNIT;
		private EFLabelText efLT_IN_UNIT_PRICE;
		protected EFFormAction _formAction;//联机作业功能模式
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCAHY51));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efLT_CBHY_CODE_NAME = new EF.EFLabelText();
			this.efLT_CBHY_CODE = new EF.EFLabelText();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efLT_IN_VERSION_NO = new EF.EFLabelText();
			this.efLT_IN_UNIT = new EF.EFLabelText();
			this.efLT_IN_UNIT_PRICE = new EF.EFLabelText();
			this.efLT_IN_CBHY_CODE_NAME = new EF.EFLabelText();
			this.efLT_IN_CBHY_CODE = new EF.EFLabelText();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efLT_CBHY_CODE_NAME);
			this.efGroupBox1.Controls.Add(this.efLT_CBHY_CODE);
			this.efGroupBox1.Location = new System.Drawing.Point(12, 48);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(1000, 58);
			this.efGroupBox1.TabIndex = 6;
			this.efGroupBox1.Text = "查询条件区";
			// 
			// efLT_CBHY_CODE_NAME
			// 
			this.efLT_CBHY_CODE_NAME.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CBHY_CODE_NAME.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_CBHY_CODE_NAME.EFCname = "代码名称";
			this.efLT_CBHY_CODE_NAME.EFEname = null;
			this.efLT_CBHY_CODE_NAME.EFEnterText = "";
			this.efLT_CBHY_CODE_NAME.EFLeaveExpression = ".*";
			this.efLT_CBHY_CODE_NAME.EFLen = 32767;
			this.efLT_CBHY_CODE_NAME.EFType = EF.ValueType.CHAR;
			this.efLT_CBHY_CODE_NAME.EFUpperCase = false;
			this.efLT_CBHY_CODE_NAME.Location = new System.Drawing.Point(314, 28);
			this.efLT_CBHY_CODE_NAME.Name = "efLT_CBHY_CODE_NAME";
			this.efLT_CBHY_CODE_NAME.Size = new System.Drawing.Size(236, 21);
			this.efLT_CBHY_CODE_NAME.TabIndex = 1;
			// 
			// efLT_CBHY_CODE
			// 
			this.efLT_CBHY_CODE.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CBHY_CODE.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_CBHY_CODE.EFCname = "代码";
			this.efLT_CBHY_CODE.EFEname = null;
			this.efLT_CBHY_CODE.EFEnterText = "";
			this.efLT_CBHY_CODE.EFLeaveExpression = ".*";
			this.efLT_CBHY_CODE.EFLen = 32767;
			this.efLT_CBHY_CODE.EFType = EF.ValueType.CHAR;
			this.efLT_CBHY_CODE.EFUpperCase = true;
			this.efLT_CBHY_CODE.Location = new System.Drawing.Point(53, 28);
			this.efLT_CBHY_CODE.Name = "efLT_CBHY_CODE";
			this.efLT_CBHY_CODE.Size = new System.Drawing.Size(135, 21);
			this.efLT_CBHY_CODE.TabIndex = 0;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(12, 112);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(998, 424);
			this.efGroupBox2.TabIndex = 7;
			this.efGroupBox2.Text = "产副品代码信息区";
			// 
			// efGrid1
			// 
			this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 9;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 8;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(5, 25);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(988, 394);
			this.efGrid1.TabIndex = 0;
			this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efLT_IN_VERSION_NO);
			this.efGroupBox3.Controls.Add(this.efLT_IN_UNIT);
			this.efGroupBox3.Controls.Add(this.efLT_IN_UNIT_PRICE);
			this.efGroupBox3.Controls.Add(this.efLT_IN_CBHY_CODE_NAME);
			this.efGroupBox3.Controls.Add(this.efLT_IN_CBHY_CODE);
			this.efGroupBox3.Location = new System.Drawing.Point(12, 542);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox3.Size = new System.Drawing.Size(998, 122);
			this.efGroupBox3.TabIndex = 8;
			this.efGroupBox3.Text = "数据输入区";
			// 
			// efLT_IN_VERSION_NO
			// 
			this.efLT_IN_VERSION_NO.BackColor = System.Drawing.Color.Transparent;
			this.efLT_IN_VERSION_NO.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_IN_VERSION_NO.EFCname = "版本号";
			this.efLT_IN_VERSION_NO.EFEname = null;
			this.efLT_IN_VERSION_NO.EFEnterText = "";
			this.efLT_IN_VERSION_NO.EFLeaveExpression = ".*";
			this.efLT_IN_VERSION_NO.EFLen = 32767;
			this.efLT_IN_VERSION_NO.EFType = EF.ValueType.CHAR;
			this.efLT_IN_VERSION_NO.EFUpperCase = false;
			this.efLT_IN_VERSION_NO.Enabled = false;
			this.efLT_IN_VERSION_NO.Location = new System.Drawing.Point(141, 86);
			this.efLT_IN_VERSION_NO.Name = "efLT_IN_VERSION_NO";
			this.efLT_IN_VERSION_NO.Size = new System.Drawing.Size(147, 21);
			this.efLT_IN_VERSION_NO.TabIndex = 5;
			// 
			// efLT_IN_UNIT
			// 
			this.efLT_IN_UNIT.BackColor = System.Drawing.Color.Transparent;
			this.efLT_IN_UNIT.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_IN_UNIT.EFCname = "计量单位";
			this.efLT_IN_UNIT.EFEname = null;
			this.efLT_IN_UNIT.EFEnterText = "";
			this.efLT_IN_UNIT.EFLeaveExpression = ".*";
			this.efLT_IN_UNIT.EFLen = 32767;
			this.efLT_IN_UNIT.EFType = EF.ValueType.CHAR;
			this.efLT_IN_UNIT.EFUpperCase = false;
			this.efLT_IN_UNIT.Location = new System.Drawing.Point(414, 59);
			this.efLT_IN_UNIT.Name = "efLT_IN_UNIT";
			this.efLT_IN_UNIT.Size = new System.Drawing.Size(159, 21);
			this.efLT_IN_UNIT.TabIndex = 4;
			// 
			// efLT_IN_UNIT_PRICE
			// 
			this.efLT_IN_UNIT_PRICE.BackColor = System.Drawing.Color.Transparent;
			this.efLT_IN_UNIT_PRICE.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_IN_UNIT_PRICE.EFCname = "单价";
			this.efLT_IN_UNIT_PRICE.EFEname = null;
			this.efLT_IN_UNIT_PRICE.EFEnterText = "";
			this.efLT_IN_UNIT_PRICE.EFLeaveExpression = ".*";
			this.efLT_IN_UNIT_PRICE.EFLen = 10;
			this.efLT_IN_UNIT_PRICE.EFType = EF.ValueType.DECIMAL;
			this.efLT_IN_UNIT_PRICE.EFUpperCase = false;
			this.efLT_IN_UNIT_PRICE.Location = new System.Drawing.Point(153, 59);
			this.efLT_IN_UNIT_PRICE.Name = "efLT_IN_UNIT_PRICE";
			this.efLT_IN_UNIT_PRICE.Size = new System.Drawing.Size(135, 21);
			this.efLT_IN_UNIT_PRICE.TabIndex = 3;
			// 
			// efLT_IN_CBHY_CODE_NAME
			// 
			this.efLT_IN_CBHY_CODE_NAME.BackColor = System.Drawing.Color.Transparent;
			this.efLT_IN_CBHY_CODE_NAME.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_IN_CBHY_CODE_NAME.EFCname = "代码名称";
			this.efLT_IN_CBHY_CODE_NAME.EFEname = null;
			this.efLT_IN_CBHY_CODE_NAME.EFEnterText = "";
			this.efLT_IN_CBHY_CODE_NAME.EFLeaveExpression = ".*";
			this.efLT_IN_CBHY_CODE_NAME.EFLen = 32767;
			this.efLT_IN_CBHY_CODE_NAME.EFType = EF.ValueType.CHAR;
			this.efLT_IN_CBHY_CODE_NAME.EFUpperCase = false;
			this.efLT_IN_CBHY_CODE_NAME.Location = new System.Drawing.Point(414, 32);
			this.efLT_IN_CBHY_CODE_NAME.Name = "efLT_IN_CBHY_CODE_NAME";
			this.efLT_IN_CBHY_CODE_NAME.Size = new System.Drawing.Size(159, 21);
			this.efLT_IN_CBHY_CODE_NAME.TabIndex = 2;
			// 
			// efLT_IN_CBHY_CODE
			// 
			this.efLT_IN_CBHY_CODE.BackColor = System.Drawing.Color.Transparent;
			this.efLT_IN_CBHY_CODE.EFArrange = EF.ArrangeMode.Vertical;
			this.efLT_IN_CBHY_CODE.EFCname = "代码";
			this.efLT_IN_CBHY_CODE.EFEname = null;
			this.efLT_IN_CBHY_CODE.EFEnterText = "";
			this.efLT_IN_CBHY_CODE.EFLeaveExpression = ".*";
			this.efLT_IN_CBHY_CODE.EFLen = 32767;
			this.efLT_IN_CBHY_CODE.EFType = EF.ValueType.CHAR;
			this.efLT_IN_CBHY_CODE.EFUpperCase = false;
			this.efLT_IN_CBHY_CODE.Location = new System.Drawing.Point(153, 32);
			this.efLT_IN_CBHY_CODE.Name = "efLT_IN_CBHY_CODE";
			this.efLT_IN_CBHY_CODE.Size = new System.Drawing.Size(135, 21);
			this.efLT_IN_CBHY_CODE.TabIndex = 1;
			// 
			// FormCAHY51
			// 
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox3);
			this.Name = "FormCAHY51";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_DO_F2);
			this.Load += new System.EventHandler(this.FormCAHY51_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY51_EF_CANCEL_DO_F4);
			this.Controls.SetChildIndex(this.efGroupBox3, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public FormCAHY51()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 给Grid赋予用户数据
		/// </summary>
		/// <param name="efGrid"></param>
		private void InitUserData_efGrid(EFGrid efGrid)
		{
			// Tags the check_option column with UserData 1, so that mode 4 of SetEdit_EFGrid
			// leaves only that column editable.
			efGrid.Cols["check_option"].UserData = 1;
		}

		/// <summary>
		/// 设置EFGrid的可编辑属性
		/// </summary>
		/// <param name="flag">1-不允许编辑 2-允许编辑 3-允许编辑-Grid11-2/Grid11-3 4-允许编辑userdata=1</param>
		/// <param name="efGrid"></param>
		private void SetEdit_EFGrid(int flag,EFGrid efGrid)
		{
			// Every mode loops from column 1 up to EFCols (9 here), so column 0 is never touched.
			switch(flag)
			{
				case 1://不允许编辑
					for(int i=1;i<efGrid.EFCols;i++)
					{
						efGrid.Cols[i].AllowEditing = false;
					}
					break;
				case 2://允许编辑
					for(int i=1;i<efGrid.EFCols;i++)
					{
						efGrid.Cols[i].AllowEditing = true;
					}
					break;
				case 3://允许编辑-Grid11-2/Grid11-3
					for(int i=1;i<efGrid.EFCols;i++)
					{
						// Convert.ToInt32 turns a null UserData into 0, so columns that were never
						// tagged count as 0 and fall into the else branches.
						if(Convert.ToInt32(efGrid.Cols[i].UserData)==2 || Convert.ToInt32(efGrid.Cols[i].UserData)==3)
						{
							efGrid.Cols[i].AllowEditing = false;
						}
						else
						{
							efGrid.Cols[i].AllowEditing = true;
						}
					}
					break;
				case 4://允许编辑userdata=1
					for(int i=1;i<efGrid1.EFCols;i++)
					{
						if(Convert.ToInt32(efGrid.Cols[i].UserData)==1)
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
		/// 检查数据输入区各栏位值是否全部都已输入，返回未输入的栏位名称
		/// </summary>
		/// <returns></returns>
		private string CheckInputData()
		{
			// The result starts as a single space and only grows. Callers compare it with " " to
			// mean nothing is missing. For example, a blank code and unit give " 代码、计量单位、".
			string t_col_name=" ";

			if(efLT_IN_CBHY_CODE.EFEnterText.Trim()=="")
			{
				t_col_name = t_col_name + "代码、";
			}
			if(efLT_IN_CBHY_CODE_NAME.EFEnterText.Trim()=="")
			{
				t_col_name = t_col_name + "代码名称、";
			}
			if(efLT_IN_UNIT.EFEnterText.Trim()=="")
			{
				t_col_name = t_col_name + "计量单位、";
			}
			// The price counts as missing when it is blank, not a number, or zero.
			Decimal price;
			if(efLT_IN_UNIT_PRICE.EFEnterText.Trim()==""
				|| !Decimal.TryParse(efLT_IN_UNIT_PRICE.EFEnterText.Trim(), out price) || price==0)
			{
				t_col_name = t_col_name + "单价";
			}

			return t_col_name;
		}
		/// <summary>
		/// 根据条件查询数据
		/// </summary>
		/// <param name="cbhy_code">代码</param>
		/// <param name="cbhy_code_name">代码名称</param>
		private void Query(string cbhy_code,string cbhy_code_name)
		{
			//发送及返回的变量！
			EIInfo outInfo = new EIInfo();

			//发送数据
			outInfo.SetColName(1,1,"CBHY_CODE");
			outInfo.SetColName(1,2,"CBHY_CODE_NAME");
			outInfo.SetColVal(1,1,1,cbhy_code);
			outInfo.SetColVal(1,1,2,cbhy_code_name);

			//调用服务
			EIInfo rtnInfo = EITuxedo.CallService("cahy51_inq",outInfo);
			
			//返回后，先检查应用程序是否有错误！
			if (rtnInfo.sys_info.flag != 0)
			{
				EFMsgInfo=rtnInfo.sys_info.msg;		
				// On a service error the grid is cut back to the header row, so rows from an
				// earlier query are not left showing beside the error.
				efGrid1.Rows.Count = 1;
				return ;
			}


			//处理返回的EIINFO!
			rtnInfo.GetBlockVal(efGrid1);

			// GetBlockVal refills the grid from the reply. A count of 1 means only the header came
			// back.
			if(efGrid1.Rows.Count <= 1)
			{
				EFMsgInfo="没有查询到数据！";
			}

		}
		/// <summary>
		/// 新增资料
		/// </summary>
		/// <returns></returns>
		private int Insert()
		{
			//发送及返回的变量！
			EIInfo outInfo = new EIInfo();
			EIInfo rtnInfo;

			string cbhy_code="";

			//发送数据
			cbhy_code = CheckInputData();
			// Anything other than the bare " " seed names the empty fields, and the request is
			// never sent.
			if(cbhy_code!=" ")
			{
				this.EFMsgInfo = cbhy_code + "不允许为空值！";
				return -1;
			}

			// No version number is sent on insert; only the update and delete requests carry one.
			outInfo.SetColName(1,1,"CBHY_CODE");
			outInfo.SetColName(1,2,"CBHY_CODE_NAME");
			outInfo.SetColName(1,3,"UNIT");
			outInfo.SetColName(1,4,"UNIT_PRICE");
			outInfo.SetColVal(1,1,1,efLT_IN_CBHY_CODE.EFEnterText);
			outInfo.SetColVal(1,1,2,efLT_IN_CBHY_CODE_NAME.EFEnterText);
			outInfo.SetColVal(1,1,3,efLT_IN_UNIT.EFEnterText);
			outInfo.SetColVal(1,1,4,efLT_IN_UNIT_PRICE.EFEnterText);

			//调用服务
			rtnInfo = EITuxedo.CallService("cahy51_ins",outInfo);
			
			//返回后，先检查应用程序是否有错误！
			if (rtnInfo.sys_info.flag != 0)
			{
				this.EFMsgInfo=rtnInfo.sys_info.msg;		
				return -1;
			}

			//处理返回的EIINFO!
			Query("","");

			// Reaching here means the insert succeeded and the grid has been reloaded with blank
			// criteria.
			return 0;
		}
		/// <summary>
		/// 更新资料
		/// </summary>
		/// <returns></returns>
		private int Update_Data()
		{
			//发送及返回的变量！
			EIInfo outInfo = new EIInfo();
			EIInfo rtnInfo;

			string cbhy_code="";
			
			//发送数据
			cbhy_code = CheckInputData();
			if(cbhy_code!=" ")
			{
				this.EFMsgInfo = cbhy_code + "不允许为空值！";
				return -1;
			}

			outInfo.SetColName(1,1,"CBHY_CODE");
			outInfo.SetColName(1,2,"CBHY_CODE_NAME");
			outInfo.SetColName(1,3,"UNIT");
			outInfo.SetColName(1,4,"UNIT_PRICE");
			// The version comes from the read-only field, which is filled only from a grid row by
			// a click or by the F4 pre-step. It goes along with the edited values.
			outInfo.SetColName(1,5,"VERSION_NO");
			outInfo.SetColVal(1,1,1,efLT_IN_CBHY_CODE.EFEnterText);
			outInfo.SetColVal(1,1,2,efLT_IN_CBHY_CODE_NAME.EFEnterText);
			outInfo.SetColVal(1,1,3,efLT_IN_UNIT.EFEnterText);
			outInfo.SetColVal(1,1,4,efLT_IN_UNIT_PRICE.EFEnterText);
			outInfo.SetColVal(1,1,5,efLT_IN_VERSION_NO.EFEnterText);

			//调用服务
			rtnInfo = EITuxedo.CallService("cahy51_upd",outInfo);
			
			//返回后，先检查应用程序是否有错误！
			if (rtnInfo.sys_info.flag != 0)
			{
				this.EFMsgInfo=rtnInfo.sys_info.msg;		
				return -1;
			}

			//处理返回的EIINFO!
			Query(efLT_IN_CBHY_CODE.EFEnterText,efLT_IN_CBHY_CODE_NAME.EFEnterText);

			return 0;
		}
		/// <summary>
		/// 删除当前行的资料
		/// </summary>
		/// <param name="efGrid"></param>
		/// <returns></returns>
		private int DeleteData(EFGrid efGrid)
		{
			//发送及返回的变量！
			EIInfo outInfo = new EIInfo();
			EIInfo rtnInfo;
			
			//发送数据
			outInfo.SetColName(1,1,"CBHY_CODE");
			outInfo.SetColName(1,2,"VERSION_NO");
			// The key is read from the grid's current row, not from the checked rows.
			// efGrid1_Click checks the row it makes current, so the two match after a click.
			outInfo.SetColVal(1,1,1,efGrid[efGrid.Row,"cbhy_code"].ToString());
			outInfo.SetColVal(1,1,2,efGrid[efGrid.Row,"version_no"].ToString());

			//调用服务
			rtnInfo = EITuxedo.CallService("cahy51_del",outInfo);
			
			//返回后，先检查应用程序是否有错误！
			if (rtnInfo.sys_info.flag != 0)
			{
				this.EFMsgInfo=rtnInfo.sys_info.msg;		
				return -1;
			}

			//处理返回的EIINFO!
			Query("","");

			return 0;
		}
		/// <summary>
		/// 初始窗体载入
		/// </summary>
		private void FormCAHY51_Load(object sender, System.EventArgs e)
		{
			//初始化Grid
			InitUserData_efGrid(efGrid1);

			// Leaves only the header row, so the grid starts empty and the handlers' Rows.Count <=
			// 1 guards apply at once.
			efGrid1.Rows.Count = 1;
		}
		/// <summary>
		/// 单击F2--查询
		/// </summary>
		private void FormCAHY51_EF_DO_F2(object sender, EF_Args e)
		{
			string varCBHY_CODE1=efLT_CBHY_CODE.EFEnterText;
			string varCBHY_CODE_NAME1=efLT_CBHY_CODE_NAME.EFEnterText;

			//查询功能
			Query(varCBHY_CODE1,varCBHY_CODE_NAME1);

			if(efGrid1.Rows.Count>1)
			{
				// Re-applies editability after the grid is refilled, keeping only the check_option
				// column editable.
				SetEdit_EFGrid(4,efGrid1);
			}
		}
		/// <summary> 
		/// 单击F3--新增
        /// </summary> 
		private void FormCAHY51_EF_DO_F3(object sender, EF_Args e)
		{
			if(this.Insert()<0)
			{
				return;
			}

			if(efGrid1.Rows.Count>1)
			{
				SetEdit_EFGrid(4,efGrid1);
			}
		}
		/// <summary> 
		/// 单击F4 PRE-函数 前界面显示
		/// </summary> 
		private void FormCAHY51_EF_PRE_DO_F4(object sender, EF_Args e)
		{
			if(efGrid1.Rows.Count<=1)
			{
				return;
			}

			// Locks the code field while editing so the key cannot be changed. The F4 handler and
			// the cancel handler unlock it again.
			efLT_IN_CBHY_CODE.Enabled=false;

			//前界面显示
			efLT_IN_CBHY_CODE.EFEnterText=efGrid1[efGrid1.Row,"cbhy_code"].ToString();
			efLT_IN_CBHY_CODE_NAME.EFEnterText=efGrid1[efGrid1.Row,"cbhy_code_name"].ToString();
			efLT_IN_UNIT.EFEnterText=efGrid1[efGrid1.Row,"unit"].ToString();
			efLT_IN_UNIT_PRICE.EFEnterText=efGrid1[efGrid1.Row,"unit_price"].ToString();
			efLT_IN_VERSION_NO.EFEnterText=efGrid1[efGrid1.Row,"version_no"].ToString();

			return;
		}
		/// <summary> 
		/// 单击F4 修改
		/// 注： ef_args.buttonStatusHold=true 时，进入前界面录入状态，不会进入后界面处理！
		/// 注：ef_args.buttonStatusHold=false（default） 时，进入后界面处理！
		/// </summary> 
		private void FormCAHY51_EF_DO_F4(object sender, EF_Args e)
		{
			// With no data there is nothing to edit, so the code field is unlocked again before
			// leaving.
			if(efGrid1.Rows.Count<=1)
			{
				efLT_IN_CBHY_CODE.Enabled=true;
				return;
			}

			if(efGrid1.EFChoiceCount<=0)
			{
				this.EFMsgInfo="请选择需要修改的记录!";
				// Per the summary, buttonStatusHold = true keeps the screen in entry mode instead
				// of going on to processing.
				ef_args.buttonStatusHold=true;//立即退回
				return;
			}

			//更新数据
			if(this.Update_Data()<0)
			{
				// If the update fails, this early return leaves the code field locked, so the user
				// can correct the entry and press F4 again.
				return;
			}

			if(efGrid1.Rows.Count>1)
			{
				SetEdit_EFGrid(4,efGrid1);
			}

			efLT_IN_CBHY_CODE.Enabled=true;
		}
		/// <summary>
		/// 效验-CANCEL-F4 
		/// </summary>
		private void FormCAHY51_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			// Cancelling an F4 edit must undo the lock set in the F4 pre-step.
			efLT_IN_CBHY_CODE.Enabled=true;
		}
		/// <summary>
		/// 单击F5 删除
		/// </summary>
		private void FormCAHY51_EF_DO_F5(object sender, EF_Args e)
		{
			if(efGrid1.Rows.Count<=1)
			{
				return;
			}

			// Without a checked row, delete silently does nothing.
			if(efGrid1.EFChoiceCount<=0)
			{	
				return;
			}

			//删除数据
			if(this.DeleteData(efGrid1)<0)
			{
				return;
			}

			if(efGrid1.Rows.Count>1)
			{
				SetEdit_EFGrid(4,efGrid1);
			}
		}
		/// <summary>
		/// 单击表格,数据输入区界面显示
		/// </summary>
		private void efGrid1_Click(object sender, System.EventArgs e)
		{
			if(efGrid1.Rows.Count<=1)
			{
				return;
			}

			// Clears the check on every data row (row 0 is the header), then checks the clicked
			// row, so at most one row is ever checked.
			for(int i=1;i<=efGrid1.Rows.Count-1;i++)
			{
				efGrid1[i,"check_option"]=false;
			}
			efGrid1[efGrid1.Row,"check_option"]=true;

			// Copies the clicked row into the entry fields, including the version, so that F4 acts
			// on this same record.
			efLT_IN_CBHY_CODE.EFEnterText=efGrid1[efGrid1.Row,"cbhy_code"].ToString();
			efLT_IN_CBHY_CODE_NAME.EFEnterText=efGrid1[efGrid1.Row,"cbhy_code_name"].ToString();
			efLT_IN_UNIT.EFEnterText=efGrid1[efGrid1.Row,"unit"].ToString();
			efLT_IN_UNIT_PRICE.EFEnterText=efGrid1[efGrid1.Row,"unit_price"].ToString();
			efLT_IN_VERSION_NO.EFEnterText=efGrid1[efGrid1.Row,"version_no"].ToString();
		}
	}
}
