/*
 * Manages the machine list and lets the user add, edit and delete machines and talk to the
 * selected one. The grid is a DataTable whose columns showDataHeader builds once and query refills
 * from MachineBLL; hidden password and id columns carry what edits, deletes and createService
 * need. The edit group box and editId hold the edit state: setEditing toggles it, tsbEdit loads a
 * record into it, and btnSave validates and saves it. Test connect and clock sync run
 * ConsumeService on a BackgroundWorker. While the worker runs, isSyncing blocks another run, an
 * upgrade and closing the form; upgrade passes the file bytes to FrmMachineChoose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.Consume;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 设备操作：机器列表，新增、修改、删除机器，对选中机器测试连接、校时、升级
    /// </summary>
    public partial class FrmMachine : Form
    {
        // 编辑中的机器ID，0为新增
        private int editId = 0;
        // 通讯中(测试连接/校时)
        private bool isSyncing = false;
        // 通讯过程中最后一条提示
        private string lastHint = "";

        public FrmMachine()
        {
            InitializeComponent();
        }

        private void FrmMachine_Load(object sender, EventArgs e)
        {
            // Serial port names are offered for choice, but cbComName is an editable combo, so a
            // port that is not present can still be typed.
            cbComName.Items.AddRange(SerialPort.GetPortNames());
            cbType.SelectedIndex = 0;
            // Setting index 1 raises SelectedIndexChanged, which enables the IP and port boxes and
            // disables the serial ones, so network is the default mode.
            cbConnectMode.SelectedIndex = 1;
            cbBaudrate.Text = "9600";
            // The header must exist before query runs, because query casts the grid's DataSource
            // to DataTable and fills it by column position.
            showDataHeader();
            query();
            setEditing(false);
        }

        //显示表头
        private void showDataHeader()
        {
            // query adds row values in this exact order, and createService looks cells up by these
            // names, so renaming or reordering a column must be done in all three places.
            string[] header = new string[] { "机器序列号", "机器类型", "连接方式", "IP地址", "IP端口", "com端口", "波特率", "场所名称", "password", "id" };
            DataTable dt = new DataTable();
            foreach (string item in header)
            {
                dt.Columns.Add(new DataColumn(item));
            }
            dgvMachine.DataSource = dt;
            dgvMachine.Columns["场所名称"].Width = 200;
            // The password and id columns stay in the table but are hidden; edit, delete and
            // createService read them from the selected rows.
            dgvMachine.Columns["password"].Visible = false;
            dgvMachine.Columns["id"].Visible = false;
        }

        //加载机器列表
        private void query()
        {
            string msg;
            DataTable dtResult = new MachineBLL().GetAllData(out msg);
            // On a load error the method returns before clearing, so the grid keeps its previous
            // rows.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable dt = (DataTable)dgvMachine.DataSource;
            dt.Rows.Clear();
            foreach (DataRow row in dtResult.Rows)
            {
                // Type and connection mode are stored as integers and shown as text; createService
                // turns the connection mode text back into an integer.
                dt.Rows.Add(new object[] {
                    row["serial_no"],
                    MachineInfo.typeIntToString(Convert.ToInt32(row["type"])),
                    MachineInfo.connectModeIntToString(Convert.ToInt32(row["connect_mode"])),
                    row["ip"],
                    row["port"],
                    row["com_name"],
                    row["baud_rate"],
                    row["use_place"],
                    row["m_password"],
                    row["id"]});
            }
        }

        //编辑区是否可用
        private void setEditing(bool editing)
        {
            gbEdit.Enabled = editing;
            tsbAdd.Enabled = !editing;
            tsbEdit.Enabled = !editing;
            tsbDelete.Enabled = !editing;
            // Leaving edit mode resets editId to 0, so a later save that does not go through
            // tsbEdit counts as a new machine.
            if (!editing)
            {
                editId = 0;
            }
        }

        private void cbConnectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 串口连接填写串口和波特率，网口连接填写IP和端口
            bool isCom = cbConnectMode.SelectedIndex == 0;
            // Index 0 is serial and 1 is network, matching the designer's item order and the
            // ConnectMode == 1 test in btnSave.
            cbComName.Enabled = isCom;
            cbBaudrate.Enabled = isCom;
            txtIp.Enabled = !isCom;
            txtPort.Enabled = !isCom;
        }

        private bool checkSelected()
        {
            // Edit and the communication actions use only the first selected row, while delete
            // uses every selected row.
            if (dgvMachine.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择机器进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // Serial port and baud rate are not cleared, so the previous values carry over into a
            // new machine.
            txtSerialNo.Text = "";
            txtPassword.Text = "";
            txtUsePlace.Text = "";
            txtIp.Text = "";
            txtPort.Text = "";
            cbType.SelectedIndex = 0;
            cbConnectMode.SelectedIndex = 1;
            setEditing(true);
            editId = 0;
            txtSerialNo.Focus();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (!checkSelected())
            {
                return;
            }
            string msg;
            // The record is reloaded from MachineBLL by the hidden id rather than taken from the
            // grid cells.
            MachineInfo machine = new MachineBLL().GetData(out msg, Convert.ToInt32(dgvMachine.SelectedRows[0].Cells["id"].Value));
            if (msg != "" || machine == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "该机器不存在", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtSerialNo.Text = machine.SerialNo + "";
            txtPassword.Text = machine.Password;
            txtUsePlace.Text = machine.UsePlace;
            // Type and ConnectMode are stored as combo indexes and assigned straight to
            // SelectedIndex; a changed ConnectMode also switches which fields are enabled.
            cbType.SelectedIndex = machine.Type;
            cbConnectMode.SelectedIndex = machine.ConnectMode;
            txtIp.Text = machine.Ip;
            txtPort.Text = machine.Port;
            cbComName.Text = machine.ComName;
            // An empty stored baud rate falls back to 9600.
            cbBaudrate.Text = machine.Baudrate != "" ? machine.Baudrate : "9600";
            setEditing(true);
            editId = machine.ID;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string serialNo = txtSerialNo.Text.Trim();
            // The range 1 to 65535 keeps the serial number within the ushort that createService
            // converts it to.
            if (serialNo == "" || !RegexUtils.IsInt(serialNo, 1, 65535))
            {
                MessageBox.Show(this, "机器序列号请输入1到65535的整数", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSerialNo.Focus();
                return;
            }
            int pwd;
            string password = txtPassword.Text.Trim();
            // Both checks must pass; TryParse confirms the text parses as an int, which
            // createService needs when it converts the stored password with Convert.ToInt32.
            if (!RegexUtils.IsInt(password, 0, int.MaxValue) || !int.TryParse(password, out pwd))
            {
                MessageBox.Show(this, "通讯密码请输入数字", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }

            MachineInfo machine = new MachineInfo();
            machine.ID = editId;
            machine.SerialNo = Convert.ToInt32(serialNo);
            machine.Password = password;
            machine.Type = cbType.SelectedIndex;
            machine.ConnectMode = cbConnectMode.SelectedIndex;
            machine.UsePlace = txtUsePlace.Text.Trim();
            // Only the fields of the chosen mode are validated and copied; the other mode's fields
            // keep MachineInfo's defaults.
            if (machine.ConnectMode == 1)
            {
                if (!RegexUtils.IsIpv4(txtIp.Text.Trim()))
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
                machine.Ip = txtIp.Text.Trim();
                machine.Port = txtPort.Text.Trim();
            }
            else
            {
                if (cbComName.Text.Trim() == "")
                {
                    MessageBox.Show(this, "请选择串口", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbComName.Focus();
                    return;
                }
                if (cbBaudrate.Text.Trim() == "" || !RegexUtils.IsInt(cbBaudrate.Text.Trim(), 1, int.MaxValue))
                {
                    MessageBox.Show(this, "请选择波特率", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbBaudrate.Focus();
                    return;
                }
                machine.ComName = cbComName.Text.Trim();
                machine.Baudrate = cbBaudrate.Text.Trim();
            }

            string msg;
            // 机器以序列号区分，同一序列号只能登记一次
            MachineInfo exist = new MachineBLL().getMachineInfoByQuery(out msg, machine.SerialNo);
            // A match whose ID equals editId is the record being edited. So editing machine 5
            // without changing serial 100 passes, while adding a new machine (editId 0) with
            // serial 100 fails.
            if (msg == "" && exist != null && exist.ID != editId)
            {
                msg = "该机器序列号已存在";
            }
            // A lookup error, a duplicate and a save error all end in the single message box
            // below; only success leaves edit mode and reloads.
            if (msg == "")
            {
                new MachineBLL().Save(out msg, machine);
            }
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            setEditing(false);
            query();
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            setEditing(false);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (!checkSelected())
            {
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, "确定要删除选中的机器吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            // IDs come from the hidden id cell of every selected row and are deleted in one call.
            List<int> idList = new List<int>();
            foreach (DataGridViewRow row in dgvMachine.SelectedRows)
            {
                idList.Add(Convert.ToInt32(row.Cells["id"].Value));
            }
            string msg;
            new MachineBLL().BatchDelete(out msg, idList);
            // On failure the grid is not reloaded, so it still shows the same rows.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            query();
        }

        //按列表中的机器信息创建通讯服务
        private ConsumeService createService(DataGridViewRow row, BackgroundWorker worker)
        {
            // Cells are read by header name; an empty or non-numeric value makes a conversion
            // throw, which runWorker catches and reports as bad parameters.
            ushort serialNo = Convert.ToUInt16(row.Cells["机器序列号"].Value);
            int password = Convert.ToInt32(row.Cells["password"].Value);
            if (MachineInfo.connectModeStringToInt(row.Cells["连接方式"].Value.ToString()) == 0)
            {
                return new ConsumeService(Global.ConnType.COM, serialNo, row.Cells["com端口"].Value.ToString(),
                    Convert.ToInt32(row.Cells["波特率"].Value), password, worker);
            }
            return new ConsumeService(Global.ConnType.SOCKET, serialNo, row.Cells["IP地址"].Value.ToString(),
                Convert.ToInt32(row.Cells["IP端口"].Value), password, worker);
        }

        //在后台对选中机器执行通讯，cmd 0 测试连接，Cmd.SYS_TIME 校时
        private void runWorker(int cmd)
        {
            if (isSyncing || !checkSelected())
            {
                return;
            }
            // The worker is created on the UI thread, so ProgressChanged and RunWorkerCompleted
            // run there and may touch controls.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            ConsumeService ds;
            try
            {
                ds = createService(dgvMachine.SelectedRows[0], worker);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "机器通讯参数有误：" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // isSyncing stays true until RunWorkerCompleted, blocking another run, an upgrade and
            // closing the form.
            isSyncing = true;
            lastHint = "";
            tsslStatus.Text = "正在尝试连接机器";
            Cursor = Cursors.WaitCursor;
            // DoWork runs off the UI thread and reports through Result: an empty string means
            // success, a non-empty string is the error, and null is a failure with no text.
            worker.DoWork += delegate (object s, DoWorkEventArgs args)
            {
                if (cmd == 0)
                {
                    string msg;
                    ds.TestConnect(out msg);
                    args.Result = msg;
                }
                else
                {
                    // SyncSysTime gives only a bool, so a failure becomes null and its message
                    // comes from lastHint.
                    args.Result = ds.SyncSysTime() ? "" : null;
                }
            };
            worker.ProgressChanged += delegate (object s, ProgressChangedEventArgs args)
            {
                // The service receives the worker and may report progress; only string states are
                // kept, as the latest hint.
                if (args.UserState is string)
                {
                    lastHint = (string)args.UserState;
                    tsslStatus.Text = lastHint;
                }
            };
            worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs args)
            {
                isSyncing = false;
                Cursor = Cursors.Default;
                string title = cmd == 0 ? "测试连接" : "校时";
                // Error is checked first because reading Result after DoWork threw raises an
                // exception.
                string msg = args.Error != null ? args.Error.Message : (string)args.Result;
                if (msg == null)
                {
                    // For example, a failed sync whose last hint was X reports X; with no hint it
                    // reports a generic failure.
                    msg = lastHint != "" ? lastHint : "通讯失败";
                }
                if (msg != "")
                {
                    tsslStatus.Text = title + "失败：" + msg;
                    MessageBox.Show(this, title + "失败：" + msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tsslStatus.Text = title + "成功";
                MessageBox.Show(this, title + "成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
            worker.RunWorkerAsync();
        }

        private void tsbTestConnect_Click(object sender, EventArgs e)
        {
            runWorker(0);
        }

        private void tsbSyncTime_Click(object sender, EventArgs e)
        {
            runWorker((int)Cmd.SYS_TIME);
        }

        private void tsbUpgrade_Click(object sender, EventArgs e)
        {
            if (isSyncing)
            {
                return;
            }
            byte[] bytes;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "选择升级文件";
                dlg.Filter = "升级文件(*.bin)|*.bin|所有文件(*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    bytes = File.ReadAllBytes(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // An empty file is rejected before any machine is chosen.
            if (bytes.Length == 0)
            {
                MessageBox.Show(this, "升级文件为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 在机器选择窗体中选择需要升级的机器并下发
            using (FrmMachineChoose frm = new FrmMachineChoose(Cmd.UPGRADE, bytes))
            {
                // The target machines are chosen in FrmMachineChoose, so no grid selection is
                // needed here.
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            query();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing is refused while isSyncing, which keeps the form alive for RunWorkerCompleted,
        /// which updates its controls.
        /// </summary>
        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 通讯中不允许关闭
            e.Cancel = isSyncing;
        }
    }
}
