/*
 * Edits spending limits, both amount and count, for one machine and each card level, either per
 * time section or for the whole day. Load reads the config, the time sections and both stored
 * limit sets, then builds a complete in-memory model for every level. The grid is only a view of
 * that model: ShowLimits draws the selected level, each row's Tag points at its MachineLimit, and
 * CellEndEdit writes checked input straight into that object. Save sends the config flags and only
 * the limits of the mode currently chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 限额限次：按卡片级别设置每个时间段(或全天，time_id为0)的消费限额和限次
    /// </summary>
    public partial class FrmLimitAmtCount : Form
    {
        private int machineId;
        /// <summary>
        /// Either loaded in Load or, when none is stored, a new config holding only machineId. Save
        /// writes its three flags.
        /// </summary>
        private MachineConfig machineConfig;
        private List<TimeSection> timeSections;
        // 级别 → 各时间段的限制(与timeSections同序)
        private Dictionary<int, List<MachineLimit>> timeLimits = new Dictionary<int, List<MachineLimit>>();
        // 级别 → 全天限制
        private Dictionary<int, MachineLimit> dayLimits = new Dictionary<int, MachineLimit>();

        public FrmLimitAmtCount(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmLimitAmtCount_Load(object sender, EventArgs e)
        {
            string msg;
            Dictionary<int, List<MachineLimit>> timeDic = null, dayDic = null;
            // Each read runs only if the previous one left msg empty, so the first failure ends
            // the chain and its message is the one shown.
            machineConfig = new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
            if (msg == "")
            {
                timeSections = new TimeSectionBLL().GetListByMachineId(out msg, machineId);
            }
            if (msg == "")
            {
                timeDic = new MachineLimitBLL().GetTimeDicByMachineId(out msg, machineId);
            }
            if (msg == "")
            {
                dayDic = new MachineLimitBLL().GetDayDicByMachineId(out msg, machineId);
            }
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSave.Enabled = false;
                return;
            }
            if (machineConfig == null)
            {
                machineConfig = new MachineConfig();
                machineConfig.MachineId = machineId;
            }

            // Every level gets entries even when nothing is stored. Combo item k is level k+1, and
            // ShowLimits relies on that.
            for (int level = 1; level <= Global.CARD_LEVEL; level++)
            {
                List<MachineLimit> saved = timeDic.ContainsKey(level) ? timeDic[level] : new List<MachineLimit>();
                List<MachineLimit> list = new List<MachineLimit>();
                foreach (TimeSection ts in timeSections)
                {
                    // Stored limits are matched by time section id. A stored limit whose section
                    // is no longer listed is left out, and a section without one gets a NewLimit,
                    // so each list has exactly timeSections.Count entries.
                    MachineLimit limit = saved.Find(delegate(MachineLimit l) { return l.TimeId == ts.ID; });
                    list.Add(limit != null ? limit : NewLimit(ts.ID, level));
                }
                timeLimits[level] = list;
                // Only the first stored whole-day limit of a level is used.
                dayLimits[level] = dayDic.ContainsKey(level) ? dayDic[level][0] : NewLimit(0, level);
                cbCardLevel.Items.Add(Person.CardLevelIntToString(level));
            }

            chkLimit.Checked = machineConfig.IsLimitAmtCount == 1;
            // 时间段与全天只能选一种，未设置时默认全天
            if (machineConfig.IsLimitTime == 1)
            {
                rbTime.Checked = true;
            }
            else
            {
                rbDay.Checked = true;
            }
            // Subscribed only after the initial radio choice, so that choice does not redraw the
            // grid early. Watching rbTime alone is enough, because switching either button changes
            // rbTime.Checked.
            rbTime.CheckedChanged += new EventHandler(rbTime_CheckedChanged);
            if (cbCardLevel.Items.Count > 0)
            {
                cbCardLevel.SelectedIndex = 0;
            }
        }

        private MachineLimit NewLimit(int timeId, int level)
        {
            MachineLimit limit = new MachineLimit();
            limit.MachineId = machineId;
            limit.TimeId = timeId;
            limit.CardLevel = level;
            return limit;
        }

        // 显示所选级别的限制
        private void ShowLimits()
        {
            dgvLimit.Rows.Clear();
            // SelectedIndex is -1 when nothing is selected, which gives level 0 and leaves the
            // grid empty. Index 1 means level 2.
            int level = cbCardLevel.SelectedIndex + 1;
            if (level < 1)
            {
                return;
            }
            if (rbTime.Checked)
            {
                for (int i = 0; i < timeSections.Count; i++)
                {
                    AddRow(timeSections[i].TimeName, timeSections[i].StartTime + "-" + timeSections[i].EndTime, timeLimits[level][i]);
                }
            }
            else
            {
                AddRow("全天", "", dayLimits[level]);
            }
        }

        private void AddRow(string name, string time, MachineLimit limit)
        {
            // Amounts show with two decimals, for example 12.5 as 12.50. The Tag holds the model
            // object itself, so edits land in timeLimits or dayLimits and survive a switch of
            // level or mode.
            int index = dgvLimit.Rows.Add(name, time, string.Format("{0:f2}", limit.LimitAmt), limit.LimitCount.ToString());
            dgvLimit.Rows[index].Tag = limit;
        }

        private void cbCardLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLimits();
        }

        private void rbTime_CheckedChanged(object sender, EventArgs e)
        {
            ShowLimits();
        }

        // 编辑结束时校验并保存到对应的限制
        private void dgvLimit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvLimit.Rows[e.RowIndex];
            MachineLimit limit = (MachineLimit)row.Tag;
            // Only the amount and count columns need handling, because the name and time columns
            // are read-only.
            string value = Convert.ToString(row.Cells[e.ColumnIndex].Value).Trim();
            if (dgvLimit.Columns[e.ColumnIndex].Name == "colAmt")
            {
                decimal amt;
                if (RegexUtils.SubNumber(value, out amt))
                {
                    limit.LimitAmt = amt;
                }
                else
                {
                    MessageBox.Show(this, "限额请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The cell is rewritten from the limit, so after a rejected entry the grid shows
                // the kept value, not the typed text.
                row.Cells[e.ColumnIndex].Value = string.Format("{0:f2}", limit.LimitAmt);
            }
            if (dgvLimit.Columns[e.ColumnIndex].Name == "colCount")
            {
                // The empty check runs before IsInt, which is given the bounds 0 and 255. On
                // failure the previous count stays.
                if (value != "" && RegexUtils.IsInt(value, 0, 255))
                {
                    limit.LimitCount = Convert.ToInt32(value);
                }
                else
                {
                    MessageBox.Show(this, "限次请输入正整数字符，范围：0到255", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                row.Cells[e.ColumnIndex].Value = limit.LimitCount.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so CellEndEdit stores it before
            // the limits are collected.
            dgvLimit.EndEdit();
            List<MachineLimit> limits = new List<MachineLimit>();
            // Only the active mode is sent. With rbTime checked, each level adds its whole section
            // list, for example 4 limits per level with 4 sections. Otherwise each level adds one
            // whole-day limit.
            for (int level = 1; level <= Global.CARD_LEVEL; level++)
            {
                if (rbTime.Checked)
                {
                    limits.AddRange(timeLimits[level]);
                }
                else
                {
                    limits.Add(dayLimits[level]);
                }
            }
            machineConfig.IsLimitAmtCount = chkLimit.Checked ? 1 : 0;
            machineConfig.IsLimitTime = rbTime.Checked ? 1 : 0;
            machineConfig.IsLimitDay = rbDay.Checked ? 1 : 0;

            string msg;
            new MachineLimitBLL().Save(out msg, machineConfig, limits);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult tells the caller that the save succeeded. On failure the form
            // stays open and keeps the edits.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Leaves without saving. The edits exist only in this form's dictionaries.
            this.Close();
        }
    }
}
