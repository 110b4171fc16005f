/*
 * Lists machines in a grid and runs one device command against each selected machine, each on its
 * own background worker, showing progress text and a pass or fail mark per row. The Cmd given at
 * construction chooses which machines are listed (only subsidy machines for the subsidy commands)
 * and which switch case each worker runs, while sendData carries any payload that case needs. A
 * click sets isSyncing, current and total, and each finished worker counts up until the flag
 * clears. Until then the other buttons and closing are blocked. The hidden last column keeps each
 * row's bool result, which the retry button reads to rerun only failed rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrariFen.Worker;
using BrariFen.Protocol.Consume;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen
{
    public partial class FrmMachineChoose : Form
    {
        /// <summary>
        /// Fixed for the form's lifetime; its int value is what the start and retry buttons pass to
        /// each worker to pick a case in Worker_DoWork.
        /// </summary>
        Cmd cmd; // 指令标志
        /// <summary>
        /// Counts finished workers in Worker_RunWorkerCompleted; when it reaches total, the run is
        /// over.
        /// </summary>
        int current = 0; // 当前进度
        int total; // 总数

        /// <summary>
        /// True from the moment workers are started until the last one completes; while set, the
        /// toolbar handlers do nothing and FormClosing cancels every close.
        /// </summary>
        bool isSyncing = false; // 通讯标志

        /// <summary>
        /// Only read by Worker_DoWork, which casts it to uint for cases 8 and 16 and to byte[] for
        /// case 48, so the caller must pass the matching type for its Cmd.
        /// </summary>
        object sendData; // 需要发送的数据

        /// <summary>
        /// Set once per start click from the FrmClearRecord dialog, and read by workers in case 5
        /// after a successful fetch.
        /// </summary>
        bool isClearRecord = false;

        public FrmMachineChoose(Cmd cmd)
        {
            this.cmd = cmd;
            this.InitializeComponent();
        }

        /// <summary>
        /// Use this overload when the command needs a payload; the other constructor leaves
        /// sendData null.
        /// </summary>
        public FrmMachineChoose(Cmd cmd, object data)
        {
            this.cmd = cmd;
            this.sendData = data;
            this.InitializeComponent();
        }

        /// <summary>
        /// 显示表头信息
        /// </summary>
        private void ShowDataHeader()
        {
            // Twelve columns; Worker_DoWork finds cells by these header texts, so renaming one
            // breaks the lookups. The last, blank-named column holds each row's result.
            string[] header = new string[] { "状态", "机器序列号", "机器类型", "连接方式", "IP地址", 
                "IP端口", "com端口", "波特率", "场所名称", "password", "id"  , ""};

            DataTable dt = new DataTable();

            foreach (var item in header)
            {
                DataColumn dc = new DataColumn(item);
                dt.Columns.Add(dc);
            }

            this.dgvMachine.DataSource = dt;

            this.dgvMachine.Columns[0].Width = 150;
            this.dgvMachine.Columns[1].Width = 100;
            this.dgvMachine.Columns[2].Width = 80;
            this.dgvMachine.Columns[3].Width = 80;
            this.dgvMachine.Columns[4].Width = 120;
            this.dgvMachine.Columns[5].Width = 60;
            this.dgvMachine.Columns[6].Width = 80;
            this.dgvMachine.Columns[7].Width = 80;
            this.dgvMachine.Columns[8].Width = 100;
            // Password, id and the result column stay hidden but are still read by the workers and
            // the retry button.
            this.dgvMachine.Columns[9].Visible = false;
            this.dgvMachine.Columns[10].Visible = false;
            this.dgvMachine.Columns[11].Visible = false; 
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            // Reuses the DataTable built by ShowDataHeader, so the header must be set up first, as
            // the Load handler does.
            DataTable dt = (DataTable)this.dgvMachine.DataSource;
            dt.Rows.Clear();

            string strErr;
            DataTable dtResult;

            // 判断指令部分，如果是补贴相关则是显示补贴机
            if (cmd == Cmd.SUBSIDY_IN || cmd == Cmd.SUBSIDY_CLEAR)
            {
                dtResult = (new MachineBLL()).GetDataByQuery(out strErr, null, Global.MachineType.SUBSIDY);
            }
            else
            {
                dtResult = (new MachineBLL()).GetAllData(out strErr);
            }
            
            // On a query error the message is shown and the grid is left empty.
            if (strErr != "")
            {
                MessageBox.Show(this, strErr, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // 显示数据
                foreach (DataRow row in dtResult.Rows)
                {
                    // Type and connect mode are shown as text; Worker_DoWork turns the connect
                    // mode back into a number with connectModeStringToInt, so the two conversions
                    // must stay matched. Status and result start as "", which the retry button
                    // reads as not yet run.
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
                        row["m_password"],
                        row["id"],
                        ""});
                }
            }
        }

        /// <summary>
        /// Header first, then rows, since ShowData casts the grid's DataSource to the table the
        /// header step creates.
        /// </summary>
        private void FrmMachineSelect_Load(object sender, EventArgs e)
        {
            ShowDataHeader();
            ShowData();
        }

        /// <summary>
        /// The click is ignored while workers are running, as FormClosing would cancel the close
        /// anyway.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            // 同步中不允许退出          
            if (this.isSyncing)
            {

            }
            else
                this.Close();
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        private void tsbTestConnect_Click(object sender, EventArgs e)
        {
            // 同步中不允许处理
            if (this.isSyncing)
            {
                
            }
            else if (this.dgvMachine.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择机器测试", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                int rowCount = this.dgvMachine.SelectedRows.Count;
                if (rowCount == 0)
                {
                    return;
                }

                // The flag and counters are set before any worker starts, so no second click can
                // start an overlapping run.
                this.isSyncing = true;
                this.current = 0;
                this.total = rowCount;

                for (int i = 0; i < rowCount; i++)
                {
                    // The row index is stored on the worker so that progress and results from its
                    // thread land on the same row, even if the selection changes meanwhile.
                    int index = this.dgvMachine.SelectedRows[i].Index;
                    // The status text is drawn in white when a run starts, and
                    // Worker_RunWorkerCompleted turns it red on failure.
                    this.dgvMachine.SelectedRows[i].Cells["状态"].Style.ForeColor = Color.White;
                    this.dgvMachine.SelectedRows[i].Cells["状态"].Style.SelectionForeColor = Color.White;

                    DataGridViewBackgroundWorker worker = new DataGridViewBackgroundWorker();
                    worker.Index = index;
                    worker.WorkerReportsProgress = true;
                    worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                    worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                    // The argument 0 always selects the test-connect case, whatever Cmd the form
                    // was opened with.
                    worker.RunWorkerAsync(0);
                }
            }
        }

        private void tsbStart_Click(object sender, EventArgs e)
        {
            // 同步中不允许处理
            if (this.isSyncing)
            {

            }
            else if (this.dgvMachine.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择机器通讯", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                int rowCount = this.dgvMachine.SelectedRows.Count;
                if (rowCount == 0)
                {
                    return;
                }

                this.isSyncing = true;
                this.current = 0;
                this.total = rowCount;

                if (cmd == Cmd.SELL_OUT)
                {
                    // Asked once per run before any worker starts, so every machine in the run
                    // uses the same clear-record choice.
                    FrmClearRecord clr = new FrmClearRecord();
                    clr.Owner = this;

                    if (clr.ShowDialog() == DialogResult.OK)
                    {
                        this.isClearRecord = true;
                    }
                    else
                        this.isClearRecord = false;
                }

                for (int i = 0; i < rowCount; i++)
                {
                    int index = this.dgvMachine.SelectedRows[i].Index;
                    this.dgvMachine.SelectedRows[i].Cells["状态"].Style.ForeColor = Color.White;
                    this.dgvMachine.SelectedRows[i].Cells["状态"].Style.SelectionForeColor = Color.White;

                    DataGridViewBackgroundWorker worker = new DataGridViewBackgroundWorker();
                    worker.Index = index;
                    worker.WorkerReportsProgress = true;
                    worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                    worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                    // All selected rows run at once, one worker each, and the Cmd value chooses
                    // the operation in Worker_DoWork.
                    worker.RunWorkerAsync((int)cmd);
                }
            }
        }

        private void tsbAllSelect_Click(object sender, EventArgs e)
        {
            // 同步中不允许处理
            if (this.isSyncing)
            {

            }
            else
            {
                foreach (DataGridViewRow row in this.dgvMachine.Rows)
                {
                    row.Selected = true;
                }
            }
        }

        private void tsbNoSelect_Click(object sender, EventArgs e)
        {
            // 同步中不允许处理
            if (this.isSyncing)
            {

            }
            else
            {
                foreach (DataGridViewRow row in this.dgvMachine.Rows)
                {
                    row.Selected = false;
                }
            }
        }

        /// <summary>
        /// 失败重发
        /// </summary>
        private void tsbFaultRetry_Click(object sender, EventArgs e)
        {
            // 同步中不允许处理
            if (this.isSyncing)
            {

            }
            else
            {
                // Only rows whose result cell holds false are rerun. Rows still "" (never run) and
                // rows that succeeded are skipped.
                int failCount = 0;
                // 最后一列是结果列
                for (int i = 0; i < this.dgvMachine.Rows.Count; i++)
                {
                    if (this.dgvMachine.Rows[i].Cells[this.dgvMachine.Columns.Count - 1].Value.ToString() != "")
                    {
                        bool result = Convert.ToBoolean(this.dgvMachine.Rows[i].Cells[this.dgvMachine.Columns.Count - 1].Value);
                        if (!result)
                        {
                            this.dgvMachine.Rows[i].Cells["状态"].Style.ForeColor = Color.White;
                            this.dgvMachine.Rows[i].Cells["状态"].Style.SelectionForeColor = Color.White;

                            DataGridViewBackgroundWorker worker = new DataGridViewBackgroundWorker();
                            worker.Index = i;
                            worker.WorkerReportsProgress = true;
                            worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                            worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
                            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                            worker.RunWorkerAsync((int)cmd);
                            failCount++;
                        }
                    }
                }

                if (failCount == 0)
                {
                    MessageBox.Show(this, "没有需要重发的机器", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Workers are started before total is set, but their completions come back
                    // through the UI thread's message loop, so none can run before this handler
                    // returns. With two failed rows, total becomes 2 and the second completion
                    // clears isSyncing.
                    this.isSyncing = true;
                    this.current = 0;
                    this.total = failCount;
                }
            }
        }

        private void FrmMachineSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isSyncing)
            {
                // Cancelling here covers every way of closing, including the title bar and the
                // Close calls in the other handlers.
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// 发送线程
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            int index = ((DataGridViewBackgroundWorker)sender).Index;
            // 0 from the test button, otherwise the int value of cmd.
            int process = (int)e.Argument;

            DataGridViewRow row = this.dgvMachine.Rows[index];
            // Values above 65535 make this conversion throw; the exception reaches
            // RunWorkerCompleted as e.Error and the row is marked failed.
            ushort serial_no = Convert.ToUInt16(row.Cells["机器序列号"].Value);
            int connect_mode = MachineInfo.connectModeStringToInt(row.Cells["连接方式"].Value.ToString());
            int m_passwrod = Convert.ToInt32(row.Cells["password"].Value);
            int m_id = Convert.ToInt32(row.Cells["id"].Value);
            ConsumeService ds = null;

            // 创建com连接方式
            if (connect_mode == 0)
            {
                string com_name = row.Cells["com端口"].Value.ToString();
                int baud_rate = Convert.ToInt32(row.Cells["波特率"].Value);
                ds = new ConsumeService(Global.ConnType.COM, serial_no, com_name, baud_rate, m_passwrod,
                    (DataGridViewBackgroundWorker)sender);
            }

            // 创建socket连接方式
            if (connect_mode == 1)
            {
                string ip = row.Cells["IP地址"].Value.ToString();
                int port = Convert.ToInt32(row.Cells["IP端口"].Value);
                ds = new ConsumeService(Global.ConnType.SOCKET, serial_no, ip, port, m_passwrod,
                    (DataGridViewBackgroundWorker)sender);
            }

            // Stays true when process matches no case, so an unhandled command is reported as
            // success.
            bool result = true;

            switch (process)
            {
                case 0: // test connect

                    result = ds.TestConnect();

                    if (result)
                    {
                        // 重置机器批次列表
                        ds.SetBatchBackList(false);
                    }

                    break;
                case 18: // clear

                    result = ds.Clear();

                    break;
                case 6: // set machine info

                    result = ds.SetConfigInfo(m_id);

                    if (result)
                    {
                        // 重置机器批次列表
                        ds.SetBatchBackList(false);
                    }

                    break;
                case 5: // get sale backup

                    result = ds.GetBatchOperateMachine();

                    if (result)
                    {
                        // 重置机器批次列表
                        ds.SetBatchBackList(false);

                        // 自动清除消费记录
                        if (this.isClearRecord)
                        {
                            ds.ClearRecord(false);
                        }
                    }

                    break;
                case 19: // set subsidy info

                    result = ds.SetSubsidyInfo();

                    if (result)
                    {
                        // 重置机器批次列表
                        ds.SetBatchBackList(false);
                    }

                    break;
                case 20: // subsidy clear

                    result = ds.ClearSubsidy();
                    if (result)
                    {
                        // 重置机器批次列表
                        ds.SetBatchBackList(false);
                    }

                    break;
                case 8: // set operate backup number

                    result = ds.SetBackList((uint)this.sendData);

                    break;
                case 9: // set batch backup list

                    result = ds.SetBatchBackList();

                    break;
                case 16: // set relieve list

                    result = ds.SetRelieveBackList((uint)this.sendData);

                    break;
                case 48: // send upgrade
                    
                    result = ds.SendUpgradePatch((byte[])this.sendData);

                    break;
            }

            // Read in Worker_RunWorkerCompleted, which also treats a thrown exception as false.
            e.Result = result;
        }

        /// <summary>
        /// 进度条
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int index = ((DataGridViewBackgroundWorker)sender).Index;

            // A string is shown as it is in the status cell. Any other value is treated as a
            // total, with ProgressPercentage as the part done.
            if (e.UserState.GetType() == typeof(string))
            {
                this.dgvMachine.Rows[index].Cells[0].Value = e.UserState.ToString();
            }
            else
            {
                // For example, ProgressPercentage 3 with UserState 8 gives 3 / 8 * 100 = 37.5,
                // which the N format shows as 37.50%.
                double pr = Math.Round(e.ProgressPercentage / Convert.ToDouble(e.UserState) * 100, 2);
                this.dgvMachine.Rows[index].Cells[0].Value = string.Format("{0:N}%", pr);
            }
        }

        /// <summary>
        /// 显示结果
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once per worker, so the counter is only changed from one
            // thread.
            this.current++;
            if (this.current == this.total)
            {
                this.isSyncing = false;
            }

            // If DoWork threw, reading e.Result rethrows that exception instead of returning
            // false, so an error is checked first and counts as a result of false.
            bool result = e.Error == null && Convert.ToBoolean(e.Result);
            int index = ((DataGridViewBackgroundWorker)sender).Index;
            if (!result)
            {
                this.dgvMachine.Rows[index].Cells["状态"].Style.ForeColor = Color.Red;
                this.dgvMachine.Rows[index].Cells["状态"].Style.SelectionForeColor = Color.Red;
            }
            
            // Writes the bool into the hidden last column, where the retry button looks for false
            // values.
            this.dgvMachine.Rows[index].Cells[this.dgvMachine.Columns.Count - 1].Value = result;
        }

        private void tsbCroect_Click(object sender, EventArgs e)
        {
            // Closes this form, then opens the refund form modally with the main form as owner,
            // and disposes it once that dialog returns.
            this.Close();
            FrmSellRefund frm = new FrmSellRefund();
            frm.Owner = Global.frmMain;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsbSpecial_Click(object sender, EventArgs e)
        {
            // Same sequence as the refund button, but opening FrmSellErrorRecord instead.
            this.Close();
            FrmSellErrorRecord frm = new FrmSellErrorRecord();
            frm.Owner = Global.frmMain;
            frm.ShowDialog();
            frm.Dispose();
        }

    }
}
