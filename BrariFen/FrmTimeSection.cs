/*
 * Edits the consumption time sections of one machine in a grid and writes them back as one
 * complete list. Load fills the grid from TimeSectionBLL, and Add and Delete change only the grid.
 * Save checks every row, turns each into a TimeSection with the help of ParseTime, and passes the
 * whole list with machineId to TimeSectionBLL.Save. Nothing reaches storage until Save succeeds,
 * so rows added or deleted are lost if the dialog is closed first.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 时间段设置：机器的消费时间段(最多Global.MAX_TIME_COUNT个)，保存时整体替换该机器的时间段
    /// </summary>
    public partial class FrmTimeSection : Form
    {
        /// <summary>
        /// Machine whose sections are loaded and saved. The constructor sets it before
        /// InitializeComponent, so Load can use it.
        /// </summary>
        private int machineId;

        public FrmTimeSection(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmTimeSection_Load(object sender, EventArgs e)
        {
            string msg;
            // An empty msg means success; any other text is the error to show.
            List<TimeSection> timeSections = new TimeSectionBLL().GetListByMachineId(out msg, machineId);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Save stays disabled after a failed load, so an empty or partial grid cannot
                // replace the stored sections.
                btnSave.Enabled = false;
                return;
            }
            foreach (TimeSection ts in timeSections)
            {
                // Cell order follows the grid's column order. The stored 1/0 next-day flags become
                // check box values, and the ID goes into the hidden colId column, which Save reads
                // back.
                dgvTime.Rows.Add(ts.TimeName, ts.StartTime, ts.StartNextDay == 1, ts.EndTime, ts.EndNextDay == 1,
                    string.Format("{0:f2}", ts.FixedAmount), ts.ID);
            }
        }

        // 添加时间段
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The limit counts every row in the grid, including rows not yet saved.
            if (dgvTime.Rows.Count >= Global.MAX_TIME_COUNT)
            {
                MessageBox.Show(this, "最多只能设置" + Global.MAX_TIME_COUNT + "个时间段", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // New rows get ID 0 and cover 00:00 to 23:59 on the same day. Their name is numbered
            // after the current row count: with two rows, the new one is 时段3.
            dgvTime.Rows.Add("时段" + (dgvTime.Rows.Count + 1), "00:00", false, "23:59", false, "0.00", 0);
        }

        // 删除选中的时间段(保存后生效)
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvTime.CurrentRow == null)
            {
                MessageBox.Show(this, "请选择时间段", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            dgvTime.Rows.Remove(dgvTime.CurrentRow);
        }

        // 解析"时:分"，返回false表示格式错误
        private bool ParseTime(object value, out int hour, out int minute)
        {
            hour = 0;
            minute = 0;
            // After trimming, accepts one or two digits on each side of an ASCII or full-width
            // colon, so "7:5" gives 7 and 5. A null cell becomes an empty string and fails the
            // match.
            Match m = Regex.Match(Convert.ToString(value).Trim(), @"^(\d{1,2})[:：](\d{1,2})$");
            if (!m.Success)
            {
                return false;
            }
            hour = Convert.ToInt32(m.Groups[1].Value);
            minute = Convert.ToInt32(m.Groups[2].Value);
            // The range is checked after parsing, so "24:00" or "12:60" match the pattern but
            // return false.
            return hour <= 23 && minute <= 59;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so a value still being typed is included in the rows
            // read below.
            dgvTime.EndEdit();
            List<TimeSection> timeSections = new List<TimeSection>();
            foreach (DataGridViewRow row in dgvTime.Rows)
            {
                TimeSection ts = new TimeSection();
                ts.ID = Convert.ToInt32(row.Cells["colId"].Value);
                ts.MachineId = machineId;
                ts.TimeName = RegexUtils.SubString(Convert.ToString(row.Cells["colName"].Value).Trim(), 20);
                if (ts.TimeName == "")
                {
                    // Checking stops at the first bad row and nothing is saved. The cursor is left
                    // on the offending cell.
                    ShowRowError(row, "colName", "请输入时段名称");
                    return;
                }
                int hour, minute;
                if (!ParseTime(row.Cells["colStart"].Value, out hour, out minute))
                {
                    ShowRowError(row, "colStart", "开始时间请输入时:分，如07:30");
                    return;
                }
                ts.StartHour = hour;
                ts.StartMinute = minute;
                if (!ParseTime(row.Cells["colEnd"].Value, out hour, out minute))
                {
                    ShowRowError(row, "colEnd", "结束时间请输入时:分，如09:00");
                    return;
                }
                ts.EndHour = hour;
                ts.EndMinute = minute;
                // An unchecked or null check box cell converts to false and is stored as 0.
                ts.StartNextDay = Convert.ToBoolean(row.Cells["colStartNext"].Value) ? 1 : 0;
                ts.EndNextDay = Convert.ToBoolean(row.Cells["colEndNext"].Value) ? 1 : 0;
                // 隔天的时间按加一天比较
                if ((ts.EndNextDay * 24 + ts.EndHour) * 60 + ts.EndMinute <= (ts.StartNextDay * 24 + ts.StartHour) * 60 + ts.StartMinute)
                {
                    // Example: a start of 22:00 and an end of 02:00 next day give 1320 and 1560
                    // minutes, so the row passes. Equal start and end times are rejected.
                    ShowRowError(row, "colEnd", "结束时间必须大于开始时间");
                    return;
                }
                decimal amt;
                if (!RegexUtils.SubNumber(Convert.ToString(row.Cells["colAmount"].Value).Trim(), out amt))
                {
                    ShowRowError(row, "colAmount", "固定金额请输入数字字符，范围：0到999999.99");
                    return;
                }
                ts.FixedAmount = amt;
                timeSections.Add(ts);
            }

            string msg;
            // Reached only when every row has passed. The list is empty when all rows were
            // deleted.
            new TimeSectionBLL().Save(out msg, timeSections, machineId);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void ShowRowError(DataGridViewRow row, string column, string msg)
        {
            MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Moving CurrentCell places the user on the column the error refers to.
            dgvTime.CurrentCell = row.Cells[column];
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without saving. The designer also makes this button the form's CancelButton,
            // so Esc does the same.
            this.Close();
        }
    }
}
