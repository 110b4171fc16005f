using System;
using System.Windows.Forms;
using BrariFen.Protocol.Consume;

namespace BrariFen
{
    /// <summary>
    /// 主窗体：MDI容器，菜单、快捷菜单与读卡器次数按桌面设置显示
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            Global.frmMain = this;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            tsslUser.Text = "操作员：" + Global.userName;
            ApplySetting();
        }

        /// <summary>
        /// 按桌面设置显示菜单、快捷菜单和读卡器次数
        /// </summary>
        public void ApplySetting()
        {
            msMain.Visible = Global.bMenu;
            tsQuick.Visible = Global.bMenuIcon;
            tsslDkq.Visible = Global.bDKQshow;
            ShowDkqCount();
        }

        /// <summary>
        /// 显示读卡器剩余次数(读卡器读取过之后)
        /// </summary>
        private void ShowDkqCount()
        {
            tsslDkq.Text = "读卡器剩余次数：" + (Global.bDkqStat ? Global.DKQ_CNT.ToString() : "未检测");
        }

        private void timerDkq_Tick(object sender, EventArgs e)
        {
            if (tsslDkq.Visible)
            {
                ShowDkqCount();
            }
        }

        private void tsmiDesktop_Click(object sender, EventArgs e)
        {
            using (FrmDesktop frm = new FrmDesktop())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
            ApplySetting();
        }

        private void tsmiReportSet_Click(object sender, EventArgs e)
        {
            using (FrmReportSet frm = new FrmReportSet())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiCardPass_Click(object sender, EventArgs e)
        {
            using (FrmCardPass frm = new FrmCardPass())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiUserPwd_Click(object sender, EventArgs e)
        {
            using (FrmUserEditPwd frm = new FrmUserEditPwd(1))
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiPart_Click(object sender, EventArgs e)
        {
            FrmPart frm = new FrmPart();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiRechargeSet_Click(object sender, EventArgs e)
        {
            using (FrmRechargeSet frm = new FrmRechargeSet())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiMachineConfig_Click(object sender, EventArgs e)
        {
            FrmMachineConfig frm = new FrmMachineConfig();
            frm.Owner = this;
            frm.Show();
        }

        //记录明细、统计窗体（首页加入前暂由系统菜单打开）
        private void showReport(Form frm)
        {
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiRechargeRecord_Click(object sender, EventArgs e)
        {
            showReport(new FrmChangeAmtRecord(0));
        }

        private void tsmiWithdrawRecord_Click(object sender, EventArgs e)
        {
            showReport(new FrmChangeAmtRecord(1));
        }

        private void tsmiSellRecord_Click(object sender, EventArgs e)
        {
            showReport(new FrmSellRecord());
        }

        private void tsmiAllRecord_Click(object sender, EventArgs e)
        {
            showReport(new FrmOperateAllRecord());
        }

        private void tsmiCardRecord_Click(object sender, EventArgs e)
        {
            showReport(new FrmOperateCardRecord());
        }

        private void tsmiRechargeStat_Click(object sender, EventArgs e)
        {
            showReport(new FrmChangeAmtStatistics(0));
        }

        private void tsmiWithdrawStat_Click(object sender, EventArgs e)
        {
            showReport(new FrmChangeAmtStatistics(1));
        }

        private void tsmiSellStat_Click(object sender, EventArgs e)
        {
            showReport(new FrmSellStatistics());
        }

        private void tsmiAllStat_Click(object sender, EventArgs e)
        {
            showReport(new FrmOperateAllStatistics());
        }

        private void tsmiMachine_Click(object sender, EventArgs e)
        {
            FrmMachine frm = new FrmMachine();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiMachineSearch_Click(object sender, EventArgs e)
        {
            using (FrmMachineSearch frm = new FrmMachineSearch())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiMachineSystemInfo_Click(object sender, EventArgs e)
        {
            FrmMachineSystemInfo frm = new FrmMachineSystemInfo();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiOperator_Click(object sender, EventArgs e)
        {
            using (FrmOperator frm = new FrmOperator())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiSellOut_Click(object sender, EventArgs e)
        {
            using (FrmMachineChoose frm = new FrmMachineChoose(Cmd.SELL_OUT))
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiMachineClear_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != MessageBox.Show(this, "确认需要初始化机器吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            using (FrmMachineChoose frm = new FrmMachineChoose(Cmd.MACHINE_CLEAR))
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiSellRefund_Click(object sender, EventArgs e)
        {
            using (FrmSellRefund frm = new FrmSellRefund())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiSellErrorRecord_Click(object sender, EventArgs e)
        {
            FrmSellErrorRecord frm = new FrmSellErrorRecord();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiReadCard_Click(object sender, EventArgs e)
        {
            using (FrmReadCard frm = new FrmReadCard(0))
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiAmountRecharge_Click(object sender, EventArgs e)
        {
            using (FrmAmountRecharge frm = new FrmAmountRecharge())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiAmountWithdrawal_Click(object sender, EventArgs e)
        {
            using (FrmAmountWithdrawal frm = new FrmAmountWithdrawal())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiBackList_Click(object sender, EventArgs e)
        {
            using (FrmBackList frm = new FrmBackList())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsmiSubsidy_Click(object sender, EventArgs e)
        {
            FrmSubsidy frm = new FrmSubsidy();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiPerson_Click(object sender, EventArgs e)
        {
            FrmPerson frm = new FrmPerson();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
