/*
 * Builds a borderless dashboard of picture and label tiles, grouped into panels, and gives most
 * tiles a click handler that opens one feature window. The constructor stores the main window in
 * the shared Global.frmMain, which every handler then uses as the new window's MDI parent or
 * owner. Each handler first asks checkFrmExitst whether a window with a given title is already
 * open, and if so brings it forward instead of creating another. New windows open in one of three
 * ways: as a maximized MDI child, as an owned modeless window, or as an owned modal dialog
 * disposed by a using block. Closing this dashboard is always refused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariFen.Protocol.Consume;

namespace BrariFen
{
    public partial class FrmFirstEx : Form
    {

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before ShowButton moves
        /// them, and Global.frmMain must be set before any tile click, because each handler and
        /// checkFrmExitst read it without a null check.
        /// </summary>
        public FrmFirstEx(FrmMain frmMain)
        {
            // Creates every tile, label and group box and wires the tiles' Click events to the
            // handlers below; several tiles and labels share one handler.
            InitializeComponent();

            // Global.frmMain is shared state, so building a second dashboard with a different main
            // window would redirect the handlers of every dashboard to that window.
            Global.frmMain = frmMain;

            ShowButton();
        }

        #region 画按钮

        /// <summary>
        /// 显示界面控件
        /// </summary> 
        private void ShowButton()
        {
            Rectangle rect = Screen.PrimaryScreen.Bounds;

            // 设备参数面板
            this.gpb_device.Parent = pictureBox1;
            // The group box is now a child of pictureBox1, so its transparent BackColor paints the
            // stretched background image rather than the form's black back colour. The tiles are
            // then parented to the group box so they move with it.
            this.ptb_devBrow.Parent = gpb_device;
            this.ptb_devUser.Parent = gpb_device;
            this.ptb_devRef.Parent = gpb_device;
            this.ptb_devInfo.Parent = gpb_device;
            this.ptb_devSpecial.Parent = gpb_device;
            this.ptb_devRst.Parent = gpb_device;

            // 人员
            this.gpb_user.Parent = pictureBox1;
            // The people panel gets the same treatment: it sits on the picture and holds its two
            // tiles.
            this.ptb_userProc.Parent = gpb_user;
            this.ptb_userAdd.Parent = gpb_user;

            // 读卡器
            this.gpb_card.Parent = pictureBox1;
            this.ptb_cardRead.Parent = gpb_card;
            this.ptb_cardWrite.Parent = gpb_card;

            // 消费
            this.gpb_sall.Parent = pictureBox1;
            this.ptb_sallRec.Parent = gpb_sall;
            this.ptb_sallCrorrect.Parent = gpb_sall;
            this.ptb_sallAbd.Parent = gpb_sall;

            // 基础设置
            this.gpb_start.Parent = pictureBox1;
            // The basic-settings panel is parented the same way; the department tile and the
            // labels are not listed here and stay where the designer placed them.
            this.ptb_cardRef.Parent = gpb_start;
            this.ptb_cardCom.Parent = gpb_start;
            this.ptb_sysUser.Parent = gpb_start;
            this.ptb_devFind.Parent = gpb_start;
            this.ptb_devReset.Parent = gpb_start;

            // The reader-check panel, with its tile and caption, is also placed on the background
            // picture so its transparent area shows the image.
            this.gpb_cardChk.Parent = pictureBox1;
            this.ptb_cardChk.Parent = gpb_cardChk;
            this.lbl_cardChk.Parent = gpb_cardChk;

            this.gpb_rptBill.Parent = pictureBox1;
            this.ptb_billAdd.Parent = gpb_rptBill;
            this.ptb_billDec.Parent = gpb_rptBill;
            this.ptb_billSall.Parent = gpb_rptBill;
            this.ptb_billAll.Parent = gpb_rptBill;
            this.ptb_billCard.Parent = gpb_rptBill;

            // Only the statistics group box is reparented; its tiles and labels remain its
            // children as set up by the designer.
            this.gpb_rptStat.Parent = pictureBox1;
        }
                            
        #endregion        

        #region 检查菜单是否已经存在

        /// <summary>
        /// 检查菜单是否已经存在
        /// </summary>
        /// <returns>已经存在返回真,否则返回假</returns>
        private bool checkFrmExitst(string frmName)
        {
            // Looks for an open window whose Text is exactly frmName; the match is case- and
            // space-sensitive. The main window's MDI children are searched first, then the windows
            // it owns. The first match is brought forward, and the method returns true so the
            // caller opens no second copy.
            foreach (Form mdiForm in Global.frmMain.MdiChildren)
            {
                // Compares the window caption exactly, so a caption that differs from the title a
                // handler passes in will not be detected, and a second copy would open.
                if (mdiForm.Text.ToString() == frmName)
                {
                    // A minimized MDI child is restored to Maximized, matching the way the
                    // handlers first open MDI children.
                    if (mdiForm.WindowState == FormWindowState.Minimized)
                    {
                        mdiForm.WindowState = FormWindowState.Maximized;
                    }

                    // Activate brings the existing window to the front, so the click still shows
                    // the user the feature they asked for.
                    mdiForm.Activate();
                    return true;
                }
            }

            // Owned windows are not MDI children, so modeless owned windows and open modal dialogs
            // are only found in this second loop.
            foreach (Form frm in Global.frmMain.OwnedForms)
            {
                if (frm.Text.ToString() == frmName)
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                    {
                        // An owned window is restored to Normal rather than Maximized, because the
                        // handlers open owned windows at their designed size.
                        frm.WindowState = FormWindowState.Normal;
                    }

                    frm.Activate();
                    return true;
                }
            }

            // No match: the caller goes on to create and show a new instance.
            return false;
        }

        #endregion

        #region FrmFirst_FormClosing 放弃退出按钮

        private void FrmFirst_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling every close request keeps the dashboard open for the whole session; with
            // ControlBox off and no border, the user has no close button either.
            e.Cancel = true;
        }

        #endregion 

        #region 按钮处理

        #region 设备操作

        private void ptb_devBrow_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("设备操作"))
            {
                return;
            }

            // The MDI child is not disposed here; it stays alive until the user closes it. While
            // it is open, a repeat click finds it in MdiChildren.
            FrmMachine frmWork = new FrmMachine();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 操作员管理

        private void ptb_devUser_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("操作员管理"))
            {
                return;
            }

            // ShowDialog blocks until the dialog closes, and a form shown modally is not disposed
            // on close, so the using block releases it afterwards.
            using (FrmOperator frmOper = new FrmOperator())
            {
                frmOper.Owner = Global.frmMain;
                frmOper.ShowDialog();
            } 
        }

        #endregion

        #region 设备参数

        private void ptb_devRef_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("设备参数"))
            {
                return;
            }

            // Shown modelessly with an owner, so it stays above the main window without blocking
            // it, and checkFrmExitst finds it through OwnedForms.
            FrmMachineConfig frmSet = new FrmMachineConfig();
            frmSet.Owner = Global.frmMain;
            frmSet.Show();
        }

        #endregion

        #region 设备信息

        private void ptb_devInfo_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("设备信息"))
            {
                return;
            }

            FrmMachineSystemInfo frmWork = new FrmMachineSystemInfo();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 人员操作

        private void ptb_userProc_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("人员操作"))
            {
                return;
            }

            FrmPerson frmWork = new FrmPerson();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 补贴管理

        private void ptb_userAdd_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("补贴管理"))
            {
                return;
            }

            FrmSubsidy frmWork = new FrmSubsidy();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 读卡

        private void ptb_cardRead_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("读卡"))
            {
                return;
            }

            // The reader window is owned rather than an MDI child, so the user can keep using the
            // dashboard while it is open.
            FrmReadCard frmWork = new FrmReadCard(0);
            frmWork.Owner = Global.frmMain;
            frmWork.Show();
        }

        #endregion

        #region 写卡充值

        private void ptb_cardWrite_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("写卡充值"))
            {
                return;
            }

            FrmAmountRecharge frmSet = new FrmAmountRecharge();
            frmSet.Owner = Global.frmMain;
            frmSet.Show();

        }

        #endregion

        #region 挂失管理

        /// <summary>
        /// Wired to the blacklist-sending tile and its label, and opens the blacklist window as an
        /// owned modeless window.
        /// </summary>
        private void ptb_cardUser_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("黑名单列表"))
            {
                return;
            }

            FrmBackList frmSet = new FrmBackList();
            frmSet.Owner = Global.frmMain;
            frmSet.Show();
        }

        #endregion

        #region 卡参数

        private void ptb_cardRef_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("卡参数设置"))
            {
                return;
            }

            using (FrmCardSetting frmSet = new FrmCardSetting())
            {
                frmSet.Owner = Global.frmMain;
                frmSet.ShowDialog();
            }
        }

        #endregion

        #region 消费记录回收

        private void ptb_sallRec_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("消费记录回收"))
            {
                return;
            }

            // The machine chooser is shared. Here it receives Cmd.SELL_OUT, while the
            // initialization handler passes Cmd.MACHINE_CLEAR; the command value is the only
            // difference between the two uses.
            using (FrmMachineChoose frmChoose = new FrmMachineChoose(Cmd.SELL_OUT))
            {
                frmChoose.Owner = Global.frmMain;
                frmChoose.ShowDialog();
            }
        }

        #endregion

        #region 消费退款

        private void ptb_sallCrorrect_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("纠错退款"))
            {
                return;
            }

            using (FrmSellRefund frm = new FrmSellRefund())
            {
                frm.Owner = Global.frmMain;
                frm.ShowDialog();
            }
        }

        #endregion

        #region 消费异常处理

        private void ptb_cardAbd_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("异常消费记录处理"))
            {
                return;
            }

            // The error-record window opens maximized inside the main window, like the other list
            // and report screens.
            FrmSellErrorRecord frmWork = new FrmSellErrorRecord();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 重置系统

        /// <summary>
        /// Shared by both initialization tiles and both of their labels, in the device panel and in
        /// the basic-settings panel, so a change here affects all four.
        /// </summary>
        private void ptb_devRst_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("消费记录回收"))
            {
                return;
            }

            // Only OK continues; pressing Cancel or dismissing the box returns without opening the
            // chooser. Passing this form as owner keeps the question above the dashboard.
            if (DialogResult.OK == MessageBox.Show(this, "确认需要初始化机器吗？", "",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question))
            {
                // Opened modally so the user finishes choosing machines before control returns;
                // the using block disposes the chooser afterwards.
                using (var frm = new FrmMachineChoose(Cmd.MACHINE_CLEAR))
                {
                    frm.Owner = Global.frmMain;
                    frm.ShowDialog();
                }
            }
        }

        #endregion

        #region 读卡器通讯设置

        private void ptb_cardCom_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("读卡器通讯设置"))
            {
                return;
            }

            using (FrmRechargeSet frmSet = new FrmRechargeSet())
            {
                frmSet.Owner = Global.frmMain;
                frmSet.ShowDialog();
            }
        }

        #endregion

        #region 修改系统密码

        private void ptb_sysUser_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("修改密码"))
            {
                return;
            }

            using (FrmUserEditPwd frmUser = new FrmUserEditPwd(1))
            {
                frmUser.Owner = Global.frmMain;
                frmUser.ShowDialog();
            }
        }

        #endregion

        #region 设备查找

        private void ptb_devFind_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("机器自动搜索"))
            {
                return;
            }


            using (FrmMachineSearch frmSet = new FrmMachineSearch())
            {
                frmSet.Owner = Global.frmMain;
                frmSet.ShowDialog();
            }
        }

        #endregion

        #region 读卡器

        private void ptb_cardChk_Click(object sender, EventArgs e)
        {
            string errMsg;
            // Global.Dkq_chkEn reports failure through its return value. The error text it
            // supplies is not shown to the user.
            if (!Global.Dkq_chkEn(out errMsg))
            {
                // On failure the communication-settings handler is called directly, so the user
                // lands in reader settings. That handler still runs its own duplicate check, so an
                // open settings window is only brought forward.
                ptb_cardCom_Click(sender, e);
                return;
            }
            else
            {
                // Success is reported with a plain message box that has no owner argument.
                MessageBox.Show("成功检测到读卡器!");
            }
        }

        #endregion

        #region 收款记录明细
        private void ptb_billAdd_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("充值记录明细"))
            {
                return;
            }

            // The top-up and withdrawal detail tiles build the same form class. They differ only
            // in the constructor argument (0 here, 1 for withdrawals) and in the title checked
            // beforehand.
            FrmChangeAmtRecord frmWork = new FrmChangeAmtRecord(0);
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_billDec_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("取款记录明细"))
            {
                return;
            }

            FrmChangeAmtRecord frmWork = new FrmChangeAmtRecord(1);
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_billSall_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("消费记录明细"))
            {
                return;
            }

            // The detail screens in this panel all open as maximized MDI children and are found
            // again through MdiChildren.
            FrmSellRecord frmWork = new FrmSellRecord();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_billAll_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("所有记录明细"))
            {
                return;
            }

            FrmOperateAllRecord frmWork = new FrmOperateAllRecord();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_billCard_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("卡操作明细"))
            {
                return;
            }

            FrmOperateCardRecord frmWork = new FrmOperateCardRecord();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion 收款

        #region 收款统计
        private void ptb_statAdd_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("充值记录统计"))
            {
                return;
            }

            // As with the detail reports, one statistics class serves both top-ups and
            // withdrawals: 0 is passed here and 1 in the withdrawal handler.
            FrmChangeAmtStatistics frmWork = new FrmChangeAmtStatistics(0);
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_statDec_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("取款记录统计"))
            {
                return;
            }

            FrmChangeAmtStatistics frmWork = new FrmChangeAmtStatistics(1);
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptb_statSall_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("消费记录统计"))
            {
                return;
            }

            FrmSellStatistics frmWork = new FrmSellStatistics();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        private void ptbStatAll_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("所有记录统计"))
            {
                return;
            }

            // The all-records statistics window follows the same MDI pattern, and a repeat click
            // reactivates it instead of opening a duplicate.
            FrmOperateAllStatistics frmWork = new FrmOperateAllStatistics();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion

        #region 部门管理

        private void ptb_part_Click(object sender, EventArgs e)
        {
            if (checkFrmExitst("部门管理"))
            {
                return;
            }

            // Department management is opened from the basic-settings panel, but it opens as a
            // maximized MDI child rather than as a modal dialog like the other settings in that
            // panel.
            FrmPart frmWork = new FrmPart();
            frmWork.MdiParent = Global.frmMain;
            frmWork.WindowState = FormWindowState.Maximized;
            frmWork.Show();
        }

        #endregion
	
        #endregion

    }
}
