/*
 * Adds one settable integer Index property to BackgroundWorker, nothing more.
 */
using System.ComponentModel;

namespace BrariFen.Worker
{
    /// <summary>
    /// 带表格行号的后台任务，进度与结果据此写回对应的行
    /// </summary>
    class DataGridViewBackgroundWorker : BackgroundWorker
    {
        public int Index { get; set; }
    }
}
