using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
    /// 读卡/提交时的等待提示框，由调用者在后台任务完成后关闭(Dispose)
    /// </summary>
    public partial class FrmReadCardHint : Form
    {
        /// <param name="isRead">true：读卡中；false：提交中</param>
        public FrmReadCardHint(bool isRead)
        {
            InitializeComponent();
            lblHint.Text = isRead ? "正在读卡，请将卡片放在读卡器上..." : "正在提交数据，请稍候...";
        }

        private Timer disposeTimer;

        /// <summary>
        /// 调用者在后台任务完成时直接Dispose显示中的提示框。Mono下在ShowDialog的消息循环中释放模态窗体，
        /// 循环不会正常结束(父窗体一直禁用，其后弹出的消息框立即返回)，所以先关闭，ShowDialog返回后再释放
        /// </summary>
        private bool closeBeforeDispose()
        {
            if (!this.Modal || this.IsDisposed)
            {
                return false;
            }
            if (disposeTimer == null)
            {
                this.Close();
                disposeTimer = new Timer();
                disposeTimer.Interval = 100;
                disposeTimer.Tick += delegate
                {
                    if (!this.Modal)
                    {
                        disposeTimer.Dispose();
                        this.Dispose();
                    }
                };
                disposeTimer.Start();
            }
            return true;
        }
    }
}
