namespace LANDANEX.CA.UI
{
    partial class CAMainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 用户类别设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 功能权限设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 业务类型控制粒度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据权限ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 规则设置ToolStripMenuItem;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.用户类别设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.功能权限设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.业务类型控制粒度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据权限ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.规则设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用户类别设置ToolStripMenuItem,
            this.用户管理ToolStripMenuItem,
            this.功能权限设置ToolStripMenuItem,
            this.业务类型控制粒度ToolStripMenuItem,
            this.数据权限ToolStripMenuItem,
            this.规则设置ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(935, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 用户类别设置ToolStripMenuItem
            // 
            this.用户类别设置ToolStripMenuItem.Name = "用户类别设置ToolStripMenuItem";
            this.用户类别设置ToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.用户类别设置ToolStripMenuItem.Text = "用户类别设置";
            this.用户类别设置ToolStripMenuItem.Click += new System.EventHandler(this.用户类别设置ToolStripMenuItem_Click);
            // 
            // 用户管理ToolStripMenuItem
            // 
            this.用户管理ToolStripMenuItem.Name = "用户管理ToolStripMenuItem";
            this.用户管理ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.用户管理ToolStripMenuItem.Text = "用户管理";
            this.用户管理ToolStripMenuItem.Click += new System.EventHandler(this.用户管理ToolStripMenuItem_Click);
            // 
            // 功能权限设置ToolStripMenuItem
            // 
            this.功能权限设置ToolStripMenuItem.Name = "功能权限设置ToolStripMenuItem";
            this.功能权限设置ToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.功能权限设置ToolStripMenuItem.Text = "功能权限设置";
            this.功能权限设置ToolStripMenuItem.Click += new System.EventHandler(this.功能权限设置ToolStripMenuItem_Click);
            // 
            // 业务类型控制粒度ToolStripMenuItem
            // 
            this.业务类型控制粒度ToolStripMenuItem.Name = "业务类型控制粒度ToolStripMenuItem";
            this.业务类型控制粒度ToolStripMenuItem.Size = new System.Drawing.Size(115, 20);
            this.业务类型控制粒度ToolStripMenuItem.Text = "业务类型控制粒度";
            this.业务类型控制粒度ToolStripMenuItem.Click += new System.EventHandler(this.业务类型控制粒度ToolStripMenuItem_Click);
            // 
            // 数据权限ToolStripMenuItem
            // 
            this.数据权限ToolStripMenuItem.Name = "数据权限ToolStripMenuItem";
            this.数据权限ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.数据权限ToolStripMenuItem.Text = "数据权限";
            this.数据权限ToolStripMenuItem.Click += new System.EventHandler(this.数据权限ToolStripMenuItem_Click);
            // 
            // 规则设置ToolStripMenuItem
            // 
            this.规则设置ToolStripMenuItem.Name = "规则设置ToolStripMenuItem";
            this.规则设置ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.规则设置ToolStripMenuItem.Text = "规则设置";
            this.规则设置ToolStripMenuItem.Click += new System.EventHandler(this.规则设置ToolStripMenuItem_Click);
            // 
            // CAMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 562);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CAMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
