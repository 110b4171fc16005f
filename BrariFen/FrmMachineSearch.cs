/*
 * Validates serial or network settings, runs one machine search on a BackgroundWorker, shows each
 * found machine as a grid row marked new or already registered, and batch-adds the new rows as
 * machine records. The grid's DataTable is built in the Load handler, and its Chinese column names
 * are the keys that showFound and btnAdd_Click read and write. The isSearching flag blocks
 * searching, adding and closing while the worker runs, and it is cleared only in
 * RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.Consume;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 机器自动搜索：在输入的串口或网络地址上搜索机器，把找到的、尚未登记的机器添加到机器列表
    /// </summary>
    public partial class FrmMachineSearch : Form
    {
        /// <summary>
        /// Values of the 状态 column: btnAdd_Click only collects STATE_NEW rows, and after a
        /// successful batch add it moves them to STATE_ADDED, so clicking again adds nothing twice.
        /// </summary>
        private const string STATE_NEW = "新机器";
        private const string STATE_EXIST = "已存在";
        private const string STATE_ADDED = "已添加";

        // 搜索中
        private bool isSearching = false;

        public FrmMachineSearch()
        {
            InitializeComponent();
        }

        private void FrmMachineSearch_Load(object sender, EventArgs e)
        {
            // The port list is read once on load; cbComName keeps the editable default style, so a
            // port that appears later can still be typed in.
            cbComName.Items.AddRange(SerialPort.GetPortNames());
            cbBaudrate.Text = "9600";
            cbType.SelectedIndex = 0;
            // Setting index 1 raises SelectedIndexChanged, which disables the serial fields and
            // enables the IP fields, so the form opens in network mode.
            cbConnectMode.SelectedIndex = 1;

            // This column order matches the slots of the found array in btnSearch_Click; the
            // hidden password column carries the password through to the saved record.
            string[] header = new string[] { "状态", "机器序列号", "机器类型", "连接方式", "IP地址", "IP端口", "com端口", "波特率", "password" };
            DataTable dt = new DataTable();
            foreach (string item in header)
            {
                dt.Columns.Add(new DataColumn(item));
            }
            dgvMachine.DataSource = dt;
            dgvMachine.Columns["password"].Visible = false;
        }

        private void cbConnectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is serial and item 1 is network, following the order of the designer's item
            // list.
            bool isCom = cbConnectMode.SelectedIndex == 0;
            cbComName.Enabled = isCom;
            cbBaudrate.Enabled = isCom;
            txtIp.Enabled = !isCom;
            txtPort.Enabled = !isCom;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A second search is refused while the worker runs, even though the button is also
            // disabled.
            if (isSearching)
            {
                return;
            }
            bool isCom = cbConnectMode.SelectedIndex == 0;
            string portName;
            // In serial mode port holds the baud rate, and in network mode it holds the IP port;
            // ConsumeService receives either one in the same argument.
            int port;
            if (isCom)
            {
                portName = cbComName.Text.Trim();
                if (portName == "")
                {
                    MessageBox.Show(this, "请选择串口", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cbBaudrate.Text.Trim() == "" || !RegexUtils.IsInt(cbBaudrate.Text.Trim(), 1, int.MaxValue))
                {
                    MessageBox.Show(this, "请选择波特率", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                port = Convert.ToInt32(cbBaudrate.Text.Trim());
            }
            else
            {
                portName = txtIp.Text.Trim();
                if (!RegexUtils.IsIpv4(portName))
                {
                    MessageBox.Show(this, "请输入正确的IP地址", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtIp.Focus();
                    return;
                }
                if (txtPort.Text.Trim() == "" || !RegexUtils.IsInt(txtPort.Text.Trim(), 1, 65535))
                {
                    MessageBox.Show(this, "IP端口请输入1到65535的整数", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPort.Focus();
                    return;
                }
                port = Convert.ToInt32(txtPort.Text.Trim());
            }
            int pwd;
            string password = txtPassword.Text.Trim();
            // int.TryParse both supplies pwd and rejects any text that cannot be parsed as an int.
            if (!RegexUtils.IsInt(password, 0, int.MaxValue) || !int.TryParse(password, out pwd))
            {
                MessageBox.Show(this, "通讯密码请输入数字", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }

            // found captures the settings now, so edits made during the search don't change what
            // is recorded; slots 0 and 1 are filled by showFound, and unused fields stay empty,
            // e.g. in network mode with port 5000 the IP-port slot gets "5000" and both the com
            // and baud-rate slots get "".
            Global.ConnType connType = isCom ? Global.ConnType.COM : Global.ConnType.SOCKET;
            // 找到机器时记录的通讯参数
            object[] found = new object[] { "", "", MachineInfo.typeIntToString(cbType.SelectedIndex),
                MachineInfo.connectModeIntToString(isCom ? 0 : 1), isCom ? "" : portName, isCom ? "" : port + "",
                isCom ? portName : "", isCom ? port + "" : "", password };

            // The UI is locked before the worker starts and unlocked in RunWorkerCompleted, which
            // runs back on the UI thread.
            isSearching = true;
            btnSearch.Enabled = false;
            btnAdd.Enabled = false;
            Cursor = Cursors.WaitCursor;
            lblResult.Text = "正在搜索机器...";
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate (object s, DoWorkEventArgs args)
            {
                ushort serialNo;
                // This runs off the UI thread and uses only captured locals; the boxed serial
                // number means success, and null means no machine answered.
                bool ok = new ConsumeService(connType, portName, port, pwd).SearchMachine(out serialNo);
                args.Result = ok ? (object)serialNo : null;
            };
            worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs args)
            {
                isSearching = false;
                btnSearch.Enabled = true;
                btnAdd.Enabled = true;
                Cursor = Cursors.Default;
                // An exception thrown in DoWork arrives as args.Error and is reported the same way
                // as a search that found nothing.
                if (args.Error != null || args.Result == null)
                {
                    lblResult.Text = "未搜索到机器";
                    MessageBox.Show(this, "未搜索到机器，请检查通讯参数和通讯密码", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                showFound((ushort)args.Result, found);
            };
            worker.RunWorkerAsync();
        }

        //显示找到的机器，已登记的机器标为已存在
        private void showFound(ushort serialNo, object[] found)
        {
            // The label is updated even when the machine is already listed.
            lblResult.Text = "搜索到机器，序列号：" + serialNo;
            DataTable dt = (DataTable)dgvMachine.DataSource;
            // A serial number already in the grid returns here, so repeated searches never add
            // duplicate rows.
            foreach (DataRow row in dt.Rows)
            {
                if (row["机器序列号"].ToString() == serialNo.ToString())
                {
                    return;
                }
            }
            string msg;
            MachineInfo exist = new MachineBLL().getMachineInfoByQuery(out msg, serialNo);
            // A non-empty msg means the database query failed, and no row is added.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            found[0] = exist == null ? STATE_NEW : STATE_EXIST;
            found[1] = serialNo;
            dt.Rows.Add(found);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (isSearching)
            {
                return;
            }
            List<MachineInfo> machineInfos = new List<MachineInfo>();
            List<DataRow> rows = new List<DataRow>();
            string msg;
            foreach (DataRow row in ((DataTable)dgvMachine.DataSource).Rows)
            {
                // Rows marked existing or added are skipped.
                if (row["状态"].ToString() != STATE_NEW)
                {
                    continue;
                }
                int serialNo = Convert.ToInt32(row["机器序列号"]);
                // 已登记的机器不再添加
                MachineInfo exist = new MachineBLL().getMachineInfoByQuery(out msg, serialNo);
                // The registration is checked again because time may have passed since the search;
                // a query error aborts the whole add before anything is saved.
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (exist != null)
                {
                    // The row is relabelled so later clicks skip it.
                    row["状态"] = STATE_EXIST;
                    continue;
                }
                MachineInfo machine = new MachineInfo();
                machine.SerialNo = serialNo;
                machine.Type = MachineInfo.typeStringToInt(row["机器类型"].ToString());
                machine.ConnectMode = MachineInfo.connectModeStringToInt(row["连接方式"].ToString());
                machine.Ip = row["IP地址"].ToString();
                machine.Port = row["IP端口"].ToString();
                machine.ComName = row["com端口"].ToString();
                machine.Baudrate = row["波特率"].ToString();
                machine.Password = row["password"].ToString();
                machine.UsePlace = "";
                machineInfos.Add(machine);
                rows.Add(row);
            }
            if (machineInfos.Count == 0)
            {
                MessageBox.Show(this, "没有需要添加的新机器", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All new machines are saved in one call; on error no row state changes, so the add
            // can be retried.
            new MachineBLL().BatchAdd(out msg, machineInfos);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (DataRow row in rows)
            {
                row["状态"] = STATE_ADDED;
            }
            MessageBox.Show(this, "成功添加" + machineInfos.Count + "台机器", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes a modally shown form and reports OK to its caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This catches every close path, including btnClose_Click and the title bar.
        /// </summary>
        private void FrmMachineSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 搜索中不允许关闭
            e.Cancel = isSearching;
        }
    }
}
