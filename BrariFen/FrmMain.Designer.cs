namespace BrariFen
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCardPass = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSystem = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsQuick = new System.Windows.Forms.ToolStrip();
            this.tsbDesktop = new System.Windows.Forms.ToolStripButton();
            this.tsbReportSet = new System.Windows.Forms.ToolStripButton();
            this.tsbCardPass = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslDkq = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerDkq = new System.Windows.Forms.Timer(this.components);
            this.msMain.SuspendLayout();
            this.tsQuick.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSystem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1000, 25);
            this.msMain.TabIndex = 0;
            // 
            // tsmiSystem
            // 
            this.tsmiSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDesktop,
            this.tsmiReportSet,
            this.tsmiCardPass,
            this.tssSystem,
            this.tsmiExit});
            this.tsmiSystem.Name = "tsmiSystem";
            this.tsmiSystem.Text = "系统(&S)";
            // 
            // tsmiDesktop
            // 
            this.tsmiDesktop.Name = "tsmiDesktop";
            this.tsmiDesktop.Text = "桌面设置";
            this.tsmiDesktop.Click += new System.EventHandler(this.tsmiDesktop_Click);
            // 
            // tsmiReportSet
            // 
            this.tsmiReportSet.Name = "tsmiReportSet";
            this.tsmiReportSet.Text = "报表项设置";
            this.tsmiReportSet.Click += new System.EventHandler(this.tsmiReportSet_Click);
            // 
            // tsmiCardPass
            // 
            this.tsmiCardPass.Name = "tsmiCardPass";
            this.tsmiCardPass.Text = "制作授权卡";
            this.tsmiCardPass.Click += new System.EventHandler(this.tsmiCardPass_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "退出(&X)";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsQuick
            // 
            this.tsQuick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDesktop,
            this.tsbReportSet,
            this.tsbCardPass,
            this.tsbExit});
            this.tsQuick.Location = new System.Drawing.Point(0, 25);
            this.tsQuick.Name = "tsQuick";
            this.tsQuick.Size = new System.Drawing.Size(1000, 25);
            this.tsQuick.TabIndex = 1;
            // 
            // tsbDesktop
            // 
            this.tsbDesktop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDesktop.Name = "tsbDesktop";
            this.tsbDesktop.Text = "桌面设置";
            this.tsbDesktop.Click += new System.EventHandler(this.tsmiDesktop_Click);
            // 
            // tsbReportSet
            // 
            this.tsbReportSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReportSet.Name = "tsbReportSet";
            this.tsbReportSet.Text = "报表项设置";
            this.tsbReportSet.Click += new System.EventHandler(this.tsmiReportSet_Click);
            // 
            // tsbCardPass
            // 
            this.tsbCardPass.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCardPass.Name = "tsbCardPass";
            this.tsbCardPass.Text = "制作授权卡";
            this.tsbCardPass.Click += new System.EventHandler(this.tsmiCardPass_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslUser,
            this.tsslDkq});
            this.ssMain.Location = new System.Drawing.Point(0, 678);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1000, 22);
            this.ssMain.TabIndex = 2;
            // 
            // tsslUser
            // 
            this.tsslUser.Name = "tsslUser";
            this.tsslUser.Text = "操作员：";
            // 
            // tsslDkq
            // 
            this.tsslDkq.Name = "tsslDkq";
            this.tsslDkq.Text = "读卡器剩余次数：";
            // 
            // timerDkq
            // 
            this.timerDkq.Enabled = true;
            this.timerDkq.Interval = 1000;
            this.timerDkq.Tick += new System.EventHandler(this.timerDkq_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsQuick);
            this.Controls.Add(this.msMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消费管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsQuick.ResumeLayout(false);
            this.tsQuick.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDesktop;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiCardPass;
        private System.Windows.Forms.ToolStripSeparator tssSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStrip tsQuick;
        private System.Windows.Forms.ToolStripButton tsbDesktop;
        private System.Windows.Forms.ToolStripButton tsbReportSet;
        private System.Windows.Forms.ToolStripButton tsbCardPass;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslUser;
        private System.Windows.Forms.ToolStripStatusLabel tsslDkq;
        private System.Windows.Forms.Timer timerDkq;
    }
}
