using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
    /// 读卡/提交时的等待提示框，由调用者在后台任务完成后关闭(Dispose)
    /// </summary>
    public partial class FrmReadCardHint : Form
    {
        private bool disposePending;

        /// <param name="isRead">true：读卡中；false：提交中</param>
        public FrmReadCardHint(bool isRead)
        {
            InitializeComponent();
            lblHint.Text = isRead ? "正在读卡，请将卡片放在读卡器上..." : "正在提交数据，请稍候...";
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && disposePending)
            {
                disposePending = false;
                BeginInvoke(new MethodInvoker(Dispose));
            }
        }
    }
}
