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
            this.tsmiUserPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRechargeSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMachineConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRechargeRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWithdrawRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCardRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRechargeStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWithdrawStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMachine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMachineSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMachineSystemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMachineClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellRefund = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellErrorRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReadCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAmountRecharge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAmountWithdrawal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubsidy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPerson = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tsmiUserPwd,
            this.tsmiPart,
            this.tsmiRechargeSet,
            this.tsmiMachineConfig,
            this.tsmiRechargeRecord,
            this.tsmiWithdrawRecord,
            this.tsmiSellRecord,
            this.tsmiAllRecord,
            this.tsmiCardRecord,
            this.tsmiRechargeStat,
            this.tsmiWithdrawStat,
            this.tsmiSellStat,
            this.tsmiAllStat,
            this.tsmiMachine,
            this.tsmiMachineSearch,
            this.tsmiMachineSystemInfo,
            this.tsmiOperator,
            this.tsmiSellOut,
            this.tsmiMachineClear,
            this.tsmiSellRefund,
            this.tsmiSellErrorRecord,
            this.tsmiReadCard,
            this.tsmiAmountRecharge,
            this.tsmiAmountWithdrawal,
            this.tsmiBackList,
            this.tsmiSubsidy,
            this.tsmiPerson,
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
            // tsmiUserPwd
            // 
            this.tsmiUserPwd.Name = "tsmiUserPwd";
            this.tsmiUserPwd.Text = "修改密码";
            this.tsmiUserPwd.Click += new System.EventHandler(this.tsmiUserPwd_Click);
            // 
            // tsmiPart
            // 
            this.tsmiPart.Name = "tsmiPart";
            this.tsmiPart.Text = "部门管理";
            this.tsmiPart.Click += new System.EventHandler(this.tsmiPart_Click);
            // 
            // tsmiRechargeSet
            // 
            this.tsmiRechargeSet.Name = "tsmiRechargeSet";
            this.tsmiRechargeSet.Text = "读卡器通讯设置";
            this.tsmiRechargeSet.Click += new System.EventHandler(this.tsmiRechargeSet_Click);
            // 
            // tsmiMachineConfig
            // 
            this.tsmiMachineConfig.Name = "tsmiMachineConfig";
            this.tsmiMachineConfig.Text = "设备参数";
            this.tsmiMachineConfig.Click += new System.EventHandler(this.tsmiMachineConfig_Click);
            // tsmiRechargeRecord
            // 
            this.tsmiRechargeRecord.Name = "tsmiRechargeRecord";
            this.tsmiRechargeRecord.Text = "充值记录明细";
            this.tsmiRechargeRecord.Click += new System.EventHandler(this.tsmiRechargeRecord_Click);
            // 
            // tsmiWithdrawRecord
            // 
            this.tsmiWithdrawRecord.Name = "tsmiWithdrawRecord";
            this.tsmiWithdrawRecord.Text = "取款记录明细";
            this.tsmiWithdrawRecord.Click += new System.EventHandler(this.tsmiWithdrawRecord_Click);
            // 
            // tsmiSellRecord
            // 
            this.tsmiSellRecord.Name = "tsmiSellRecord";
            this.tsmiSellRecord.Text = "消费记录明细";
            this.tsmiSellRecord.Click += new System.EventHandler(this.tsmiSellRecord_Click);
            // 
            // tsmiAllRecord
            // 
            this.tsmiAllRecord.Name = "tsmiAllRecord";
            this.tsmiAllRecord.Text = "所有记录明细";
            this.tsmiAllRecord.Click += new System.EventHandler(this.tsmiAllRecord_Click);
            // 
            // tsmiCardRecord
            // 
            this.tsmiCardRecord.Name = "tsmiCardRecord";
            this.tsmiCardRecord.Text = "卡操作明细";
            this.tsmiCardRecord.Click += new System.EventHandler(this.tsmiCardRecord_Click);
            // 
            // tsmiRechargeStat
            // 
            this.tsmiRechargeStat.Name = "tsmiRechargeStat";
            this.tsmiRechargeStat.Text = "充值记录统计";
            this.tsmiRechargeStat.Click += new System.EventHandler(this.tsmiRechargeStat_Click);
            // 
            // tsmiWithdrawStat
            // 
            this.tsmiWithdrawStat.Name = "tsmiWithdrawStat";
            this.tsmiWithdrawStat.Text = "取款记录统计";
            this.tsmiWithdrawStat.Click += new System.EventHandler(this.tsmiWithdrawStat_Click);
            // 
            // tsmiSellStat
            // 
            this.tsmiSellStat.Name = "tsmiSellStat";
            this.tsmiSellStat.Text = "消费记录统计";
            this.tsmiSellStat.Click += new System.EventHandler(this.tsmiSellStat_Click);
            // 
            // tsmiAllStat
            // 
            this.tsmiAllStat.Name = "tsmiAllStat";
            this.tsmiAllStat.Text = "所有记录统计";
            this.tsmiAllStat.Click += new System.EventHandler(this.tsmiAllStat_Click);
            // 
            // tsmiMachine
            // 
            this.tsmiMachine.Name = "tsmiMachine";
            this.tsmiMachine.Text = "设备操作";
            this.tsmiMachine.Click += new System.EventHandler(this.tsmiMachine_Click);
            // 
            // tsmiMachineSearch
            // 
            this.tsmiMachineSearch.Name = "tsmiMachineSearch";
            this.tsmiMachineSearch.Text = "机器自动搜索";
            this.tsmiMachineSearch.Click += new System.EventHandler(this.tsmiMachineSearch_Click);
            // 
            // tsmiMachineSystemInfo
            // 
            this.tsmiMachineSystemInfo.Name = "tsmiMachineSystemInfo";
            this.tsmiMachineSystemInfo.Text = "设备信息";
            this.tsmiMachineSystemInfo.Click += new System.EventHandler(this.tsmiMachineSystemInfo_Click);
            // 
            // tsmiOperator
            // 
            this.tsmiOperator.Name = "tsmiOperator";
            this.tsmiOperator.Text = "操作员管理";
            this.tsmiOperator.Click += new System.EventHandler(this.tsmiOperator_Click);
            // 
            // tsmiSellOut
            // 
            this.tsmiSellOut.Name = "tsmiSellOut";
            this.tsmiSellOut.Text = "消费记录回收";
            this.tsmiSellOut.Click += new System.EventHandler(this.tsmiSellOut_Click);
            // 
            // tsmiMachineClear
            // 
            this.tsmiMachineClear.Name = "tsmiMachineClear";
            this.tsmiMachineClear.Text = "设备初始化";
            this.tsmiMachineClear.Click += new System.EventHandler(this.tsmiMachineClear_Click);
            // 
            // tsmiSellRefund
            // 
            this.tsmiSellRefund.Name = "tsmiSellRefund";
            this.tsmiSellRefund.Text = "纠错退款";
            this.tsmiSellRefund.Click += new System.EventHandler(this.tsmiSellRefund_Click);
            // 
            // tsmiSellErrorRecord
            // 
            this.tsmiSellErrorRecord.Name = "tsmiSellErrorRecord";
            this.tsmiSellErrorRecord.Text = "异常消费记录处理";
            this.tsmiSellErrorRecord.Click += new System.EventHandler(this.tsmiSellErrorRecord_Click);
            // 
            // tsmiReadCard
            // 
            this.tsmiReadCard.Name = "tsmiReadCard";
            this.tsmiReadCard.Text = "读卡";
            this.tsmiReadCard.Click += new System.EventHandler(this.tsmiReadCard_Click);
            // 
            // tsmiAmountRecharge
            // 
            this.tsmiAmountRecharge.Name = "tsmiAmountRecharge";
            this.tsmiAmountRecharge.Text = "写卡充值";
            this.tsmiAmountRecharge.Click += new System.EventHandler(this.tsmiAmountRecharge_Click);
            // 
            // tsmiAmountWithdrawal
            // 
            this.tsmiAmountWithdrawal.Name = "tsmiAmountWithdrawal";
            this.tsmiAmountWithdrawal.Text = "写卡取款";
            this.tsmiAmountWithdrawal.Click += new System.EventHandler(this.tsmiAmountWithdrawal_Click);
            // 
            // tsmiBackList
            // 
            this.tsmiBackList.Name = "tsmiBackList";
            this.tsmiBackList.Text = "黑名单列表";
            this.tsmiBackList.Click += new System.EventHandler(this.tsmiBackList_Click);
            // 
            // tsmiSubsidy
            // 
            this.tsmiSubsidy.Name = "tsmiSubsidy";
            this.tsmiSubsidy.Text = "补贴管理";
            this.tsmiSubsidy.Click += new System.EventHandler(this.tsmiSubsidy_Click);
            // 
            // tsmiPerson
            // 
            this.tsmiPerson.Name = "tsmiPerson";
            this.tsmiPerson.Text = "人员操作";
            this.tsmiPerson.Click += new System.EventHandler(this.tsmiPerson_Click);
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
        private System.Windows.Forms.ToolStripMenuItem tsmiUserPwd;
        private System.Windows.Forms.ToolStripMenuItem tsmiPart;
        private System.Windows.Forms.ToolStripMenuItem tsmiRechargeSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiMachineConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiRechargeRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiWithdrawRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiCardRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiRechargeStat;
        private System.Windows.Forms.ToolStripMenuItem tsmiWithdrawStat;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellStat;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllStat;
        private System.Windows.Forms.ToolStripMenuItem tsmiMachine;
        private System.Windows.Forms.ToolStripMenuItem tsmiMachineSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmiMachineSystemInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperator;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellOut;
        private System.Windows.Forms.ToolStripMenuItem tsmiMachineClear;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellRefund;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellErrorRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiReadCard;
        private System.Windows.Forms.ToolStripMenuItem tsmiAmountRecharge;
        private System.Windows.Forms.ToolStripMenuItem tsmiAmountWithdrawal;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackList;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubsidy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPerson;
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
