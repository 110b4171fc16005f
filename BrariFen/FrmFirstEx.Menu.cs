/*
 * Groups the home page's functions into seven drop-down menus whose items call the same click
 * handlers as the home page buttons, so the main form's menu bar and its context menu run the home
 * page's own code. MenuGroups builds the whole tree through the Group helper. AllowClose detaches
 * the home page's closing handler so that the main form can shut the program down.
 */
using System;
using System.Windows.Forms;

namespace BrariFen
{
    public partial class FrmFirstEx
    {
        /// <summary>
        /// 首页各功能按分组列出，主窗体的菜单和快捷菜单沿用首页按钮的处理方法
        /// </summary>
        internal ToolStripMenuItem[] MenuGroups()
        {
            // Every call builds new item objects. A ToolStripItem can belong to only one owner at
            // a time, so the menu bar and the context menu each need their own call instead of
            // sharing one array.
            return new ToolStripMenuItem[] {
                Group("收费机",
                    new ToolStripMenuItem("设备操作", null, ptb_devBrow_Click),
                    new ToolStripMenuItem("操作员管理", null, ptb_devUser_Click),
                    new ToolStripMenuItem("设备参数", null, ptb_devRef_Click),
                    new ToolStripMenuItem("信息回收", null, ptb_devInfo_Click),
                    new ToolStripMenuItem("黑名单发送", null, ptb_cardUser_Click),
                    new ToolStripMenuItem("设备初始化", null, ptb_devRst_Click)),
                Group("人员",
                    new ToolStripMenuItem("人员操作", null, ptb_userProc_Click),
                    new ToolStripMenuItem("补贴管理", null, ptb_userAdd_Click)),
                Group("读卡器",
                    new ToolStripMenuItem("读卡信息", null, ptb_cardRead_Click),
                    new ToolStripMenuItem("写卡充值", null, ptb_cardWrite_Click),
                    new ToolStripMenuItem("检测读卡器", null, ptb_cardChk_Click)),
                Group("消费",
                    new ToolStripMenuItem("消费回收", null, ptb_sallRec_Click),
                    new ToolStripMenuItem("纠错退款", null, ptb_sallCrorrect_Click),
                    new ToolStripMenuItem("异常处理", null, ptb_cardAbd_Click)),
                Group("明细报表",
                    new ToolStripMenuItem("充值", null, ptb_billAdd_Click),
                    new ToolStripMenuItem("取款", null, ptb_billDec_Click),
                    new ToolStripMenuItem("消费", null, ptb_billSall_Click),
                    new ToolStripMenuItem("所有", null, ptb_billAll_Click),
                    new ToolStripMenuItem("卡操作", null, ptb_billCard_Click)),
                Group("统计报表",
                    new ToolStripMenuItem("充值", null, ptb_statAdd_Click),
                    new ToolStripMenuItem("取款", null, ptb_statDec_Click),
                    new ToolStripMenuItem("消费", null, ptb_statSall_Click),
                    new ToolStripMenuItem("所有", null, ptbStatAll_Click)),
                Group("基础设置",
                    new ToolStripMenuItem("卡片参数", null, ptb_cardRef_Click),
                    new ToolStripMenuItem("通讯设置", null, ptb_cardCom_Click),
                    new ToolStripMenuItem("修改超级用户密码", null, ptb_sysUser_Click),
                    new ToolStripMenuItem("搜索设备", null, ptb_devFind_Click),
                    new ToolStripMenuItem("部门管理", null, ptb_part_Click))
            };
        }

        /// <summary>
        /// Puts the given items under one top-level item with the given text. With no items, the
        /// group still appears, with an empty drop-down.
        /// </summary>
        private static ToolStripMenuItem Group(string text, params ToolStripMenuItem[] items)
        {
            ToolStripMenuItem group = new ToolStripMenuItem(text);
            group.DropDownItems.AddRange(items);
            return group;
        }

        /// <summary>
        /// 首页拒绝自身的关闭；主窗体退出时先解除
        /// </summary>
        internal void AllowClose()
        {
            // Removing a handler that is not attached does nothing, so calling this twice is
            // harmless. Until it runs, any close of the home page goes through
            // FrmFirst_FormClosing.
            this.FormClosing -= FrmFirst_FormClosing;
        }
    }
}
