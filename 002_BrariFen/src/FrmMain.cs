using System;
using System.Windows.Forms;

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

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
