/*
 * Shows a modal wait box while a BackgroundWorker reads a card or submits data, and calls the
 * caller's completion handler only after the box has left its modal loop and been disposed. When
 * Dispose reaches a still-visible modal box, it only sets disposePending and cancels the dialog.
 * OnVisibleChanged then posts the real Dispose once the box is hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
    /// 读卡/提交时的等待提示框，由调用者在后台任务完成后关闭(Dispose)
    /// </summary>
    public partial class FrmReadCardHint : Form
    {
        /// <summary>
        /// Set by Dispose when it is called on a visible modal box; cleared here before the
        /// deferred Dispose is posted.
        /// </summary>
        private bool disposePending;

        /// <param name="isRead">true：读卡中；false：提交中</param>
        public FrmReadCardHint(bool isRead)
        {
            InitializeComponent();
            lblHint.Text = isRead ? "正在读卡，请将卡片放在读卡器上..." : "正在提交数据，请稍候...";
        }

        /// <summary>
        /// 后台执行读卡/提交，期间显示等待提示框；提示框关闭后再处理结果
        /// (在提示框的模态循环中再弹出消息框，Mono 下提示框的 ShowDialog 不再返回)
        /// </summary>
        public static void Run(Form owner, bool isRead, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler completed)
        {
            RunWorkerCompletedEventArgs result = null;
            using (FrmReadCardHint frm = new FrmReadCardHint(isRead))
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += doWork;
                worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    result = e;
                    // The worker was started from the Shown handler on the UI thread, so this runs
                    // on that thread and can close the form directly.
                    frm.Close();
                };
                frm.Owner = owner;
                // 提示框显示后才开始，结束时提示框一定已在模态循环中
                frm.Shown += delegate(object sender, EventArgs e)
                {
                    worker.RunWorkerAsync();
                };
                frm.ShowDialog();
            }
            // Runs outside the using block, so any message box this handler shows opens with no
            // wait box still in a modal loop.
            completed(owner, result);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && disposePending)
            {
                disposePending = false;
                // BeginInvoke queues Dispose to run after the current visibility change has
                // finished.
                BeginInvoke(new MethodInvoker(Dispose));
            }
        }
    }
}
