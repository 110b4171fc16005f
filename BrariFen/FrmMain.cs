/*
 * Main MDI window that adds the menu groups supplied by the home form FrmFirstEx to its menu bar
 * and to its quick toolbar, so both use that form's handlers. The Global desktop flags decide
 * whether the menu, the toolbar and the card-reader count are shown, and they are applied again
 * after the desktop dialog closes. A one-second timer refreshes the count label.
 */
using System;
using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
    /// 主窗体：MDI容器，以首页(FrmFirstEx)为桌面；菜单、快捷菜单与读卡器次数按桌面设置显示
    /// </summary>
    public partial class FrmMain : Form
    {
        private FrmFirstEx frmFirst;

        public FrmMain()
        {
            InitializeComponent();
            // Set before FrmFirstEx is constructed, so code that runs in its constructor can
            // already reach this window through Global.
            Global.frmMain = this;
            frmFirst = new FrmFirstEx(this);
            // 菜单与快捷菜单沿用首页各按钮的处理方法
            msMain.Items.AddRange(frmFirst.MenuGroups());
            foreach (ToolStripMenuItem group in frmFirst.MenuGroups())
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton(group.Text);
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                ToolStripItem[] items = new ToolStripItem[group.DropDownItems.Count];
                // The items are copied to an array first because adding an item to another strip
                // removes it from its current owner, which would change group.DropDownItems while
                // it is still being read.
                group.DropDownItems.CopyTo(items, 0);
                button.DropDownItems.AddRange(items);
                // Count - 1 inserts each button before the last item, which is the exit button, so
                // exit stays at the end.
                tsQuick.Items.Insert(tsQuick.Items.Count - 1, button);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            tsslUser.Text = "操作员：" + Global.userName;
            // 桌面主题：设置后重启有效
            if (Global.bMainImage)
            {
                // The home form becomes a maximised MDI child only when bMainImage is set;
                // otherwise it is created but never shown.
                frmFirst.MdiParent = this;
                frmFirst.WindowState = FormWindowState.Maximized;
                frmFirst.Show();
            }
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
            // Before a reader has been checked (bDkqStat false) the label shows 未检测 instead of
            // DKQ_CNT.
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
            // Applied again after the dialog closes so that changed flags take effect at once.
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

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 首页拒绝自身的关闭，退出主窗体时解除
            frmFirst.AllowClose();
            // Forced to false so this handler never leaves the exit blocked, whatever value
            // arrives in e.
            e.Cancel = false;
        }
    }
}
