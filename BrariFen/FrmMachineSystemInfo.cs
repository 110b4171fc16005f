/*
 * Reads system information from the machines selected in a grid, running one BackgroundWorker per
 * selected row. The grid is loaded from MachineBLL and keeps the hidden password and id columns,
 * so each row's cells hold its connection settings. tsbRead_Click builds a ConsumeService from
 * each row on the UI thread, and Worker_DoWork calls getSystemInfo off that thread.
 * Worker_RunWorkerCompleted writes the result into the row found by the worker's stored Index. The
 * shared current/total counter and the isSyncing flag block a second read, a refresh and closing
 * until every worker of the batch has finished.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.Consume;
using BrariFen.Worker;

namespace BrariFen
{
    /// <summary>
    /// 设备信息：逐台回收机器的系统信息(机器时间、版本、记录数)，每台机器一个后台线程，结果写入该行
    /// </summary>
    public partial class FrmMachineSystemInfo : Form
    {
        /// <summary>
        /// Only Worker_RunWorkerCompleted changes this after a batch starts, and BackgroundWorker
        /// raises that event on the UI thread, so the counter needs no locking.
        /// </summary>
        private int current = 0; // 已完成数
        private int total = 0; // 总数
        /// <summary>
        /// Covers the whole batch and is checked by the read button, the refresh button and
        /// FormClosing.
        /// </summary>
        private bool isSyncing = false; // 通讯标志

        public FrmMachineSystemInfo()
        {
            InitializeComponent();
        }

        private void FrmMachineSystemInfo_Load(object sender, EventArgs e)
        {
            showDataHeader();
            showData();
        }

        //显示表头
        private void showDataHeader()
        {
            // The columns from 机器时间 to 未回收记录数 stay blank until a read fills them; password is
            // carried hidden so createService can use it.
            string[] header = new string[] { "状态", "机器序列号", "机器类型", "连接方式", "IP地址", "IP端口", "com端口", "波特率", "场所名称",
                "机器时间", "版本号", "记录总数", "已回收记录数", "未回收记录数", "password", "id" };
            // A DataColumn created from a name alone has type string, so every cell holds text and
            // is converted back when a service is built.
            DataTable dt = new DataTable();
            foreach (string item in header)
            {
                dt.Columns.Add(new DataColumn(item));
            }
            dgvMachine.DataSource = dt;
            foreach (DataGridViewColumn column in dgvMachine.Columns)
            {
                column.Width = 80;
            }
            dgvMachine.Columns["状态"].Width = 150;
            dgvMachine.Columns["IP地址"].Width = 100;
            dgvMachine.Columns["机器时间"].Width = 150;
            dgvMachine.Columns["password"].Visible = false;
            dgvMachine.Columns["id"].Visible = false;
        }

        //加载机器列表
        private void showData()
        {
            string msg;
            // On failure msg is non-empty, and the rows already in the grid are kept unchanged.
            DataTable dtResult = new MachineBLL().GetAllData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable dt = (DataTable)dgvMachine.DataSource;
            dt.Rows.Clear();
            foreach (DataRow row in dtResult.Rows)
            {
                // Values must follow the header order; the connection mode is stored as display
                // text and turned back into a number by createService.
                dt.Rows.Add(new object[] {
                    "",
                    row["serial_no"],
                    MachineInfo.typeIntToString(Convert.ToInt32(row["type"])),
                    MachineInfo.connectModeIntToString(Convert.ToInt32(row["connect_mode"])),
                    row["ip"],
                    row["port"],
                    row["com_name"],
                    row["baud_rate"],
                    row["use_place"],
                    "", "", "", "", "",
                    row["m_password"],
                    row["id"]});
            }
        }

        private void tsbRead_Click(object sender, EventArgs e)
        {
            if (isSyncing)
            {
                return;
            }
            if (dgvMachine.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择机器", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            isSyncing = true;
            current = 0;
            // Fixed before any worker starts: with three rows selected, the third completion
            // brings current to 3 and releases isSyncing.
            total = dgvMachine.SelectedRows.Count;
            foreach (DataGridViewRow row in dgvMachine.SelectedRows)
            {
                // Clears the results of an earlier read so a failed machine does not keep showing
                // stale values.
                foreach (string col in new string[] { "机器时间", "版本号", "记录总数", "已回收记录数", "未回收记录数" })
                {
                    row.Cells[col].Value = "";
                }
                // Undoes the red colour left by an earlier failure.
                row.Cells["状态"].Style.ForeColor = Color.Black;
                row.Cells["状态"].Style.SelectionForeColor = Color.White;

                DataGridViewBackgroundWorker worker = new DataGridViewBackgroundWorker();
                // The row position is captured now and used by the event handlers, so it stays
                // correct only while the list is not rebuilt.
                worker.Index = row.Index;
                worker.WorkerReportsProgress = true;
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
                // 通讯参数在界面线程中取出
                worker.RunWorkerAsync(createService(row, worker));
            }
        }

        //按列表中的机器信息创建通讯服务，参数有误时返回null
        private ConsumeService createService(DataGridViewRow row, DataGridViewBackgroundWorker worker)
        {
            try
            {
                // A serial number outside 0..65535, a non-numeric password, port or baud rate, or
                // a missing cell throws here and becomes null, which Worker_DoWork reports.
                ushort serialNo = Convert.ToUInt16(row.Cells["机器序列号"].Value);
                int password = Convert.ToInt32(row.Cells["password"].Value);
                // Mode 0 uses the COM port name and baud rate; any other mode uses the IP address
                // and port.
                if (MachineInfo.connectModeStringToInt(row.Cells["连接方式"].Value.ToString()) == 0)
                {
                    return new ConsumeService(Global.ConnType.COM, serialNo, row.Cells["com端口"].Value.ToString(),
                        Convert.ToInt32(row.Cells["波特率"].Value), password, worker);
                }
                return new ConsumeService(Global.ConnType.SOCKET, serialNo, row.Cells["IP地址"].Value.ToString(),
                    Convert.ToInt32(row.Cells["IP端口"].Value), password, worker);
            }
            catch
            {
                return null;
            }
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            ConsumeService ds = (ConsumeService)e.Argument;
            if (ds == null)
            {
                ((BackgroundWorker)sender).ReportProgress(0, "机器通讯参数有误");
                e.Result = null;
                return;
            }
            MachineSystemInfo info;
            // A failed read yields null, which the completion handler shows as a red status.
            e.Result = ds.getSystemInfo(out info) ? info : null;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int index = ((DataGridViewBackgroundWorker)sender).Index;
            // Only string payloads are written to the status cell; any other progress state is
            // ignored.
            if (e.UserState is string)
            {
                dgvMachine.Rows[index].Cells["状态"].Value = e.UserState.ToString();
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Counted before the result is checked, so failed machines also count toward releasing
            // isSyncing.
            current++;
            if (current == total)
            {
                isSyncing = false;
            }
            DataGridViewRow row = dgvMachine.Rows[((DataGridViewBackgroundWorker)sender).Index];
            // Error is checked first because reading Result after DoWork has thrown raises an
            // exception.
            MachineSystemInfo info = e.Error == null ? e.Result as MachineSystemInfo : null;
            if (info == null)
            {
                // Only the colour changes; the status text keeps the last progress message.
                row.Cells["状态"].Style.ForeColor = Color.Red;
                row.Cells["状态"].Style.SelectionForeColor = Color.Red;
                return;
            }
            row.Cells["机器时间"].Value = info.SystemTime;
            row.Cells["版本号"].Value = info.Version;
            row.Cells["记录总数"].Value = info.DataTotal;
            row.Cells["已回收记录数"].Value = info.DataNow;
            row.Cells["未回收记录数"].Value = info.DataLess;
        }

        private void tsbAllSelect_Click(object sender, EventArgs e)
        {
            dgvMachine.SelectAll();
        }

        private void tsbNoSelect_Click(object sender, EventArgs e)
        {
            dgvMachine.ClearSelection();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // 通讯中不能重建列表，否则后台线程的行号会指向其他行
            if (!isSyncing)
            {
                showData();
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMachineSystemInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 通讯中不允许关闭
            e.Cancel = isSyncing;
        }
    }
}
