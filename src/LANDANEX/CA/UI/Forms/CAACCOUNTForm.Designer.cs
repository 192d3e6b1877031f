using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 账户界面
    /// </summary>
    public partial class CAACCOUNTForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox chkSelectAll;
        private TreeView trvaccount;
        private Button btnCancel;
        private Button btnOk;
        private LANDANEX.CA.DAL.CaAccount.OraCaAccountDAO accDAO;
        /// <summary>
        /// 用户ID
        /// </summary>
        public int userID = 0;
        private LANDANEX.DC.IDCService dcService;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.trvaccount = new System.Windows.Forms.TreeView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(12, 401);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(96, 16);
            this.chkSelectAll.TabIndex = 10;
            this.chkSelectAll.Text = "选择全部账户";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            // 
            // trvaccount
            // 
            this.trvaccount.CheckBoxes = true;
            this.trvaccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.trvaccount.HideSelection = false;
            this.trvaccount.Location = new System.Drawing.Point(0, 0);
            this.trvaccount.Name = "trvaccount";
            this.trvaccount.Size = new System.Drawing.Size(477, 391);
            this.trvaccount.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(349, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(268, 397);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // CAACCOUNTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 423);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.trvaccount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "CAACCOUNTForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户列表";
            this.Load += new System.EventHandler(this.CAACCOUNTForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
