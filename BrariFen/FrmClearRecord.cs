/*
 * Asks whether to clear the consumption records on the machine after they are retrieved. The clear
 * button closes the dialog with OK; the other button, which Enter and Esc also trigger, closes it
 * with Cancel.
 */
using System;
using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
    /// 消费记录回收前的选择：确定(清除记录)表示回收成功后清除机器中的消费记录，取消则只回收不清除
    /// </summary>
    public partial class FrmClearRecord : Form
    {
        public FrmClearRecord()
        {
            InitializeComponent();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnNotClear_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
