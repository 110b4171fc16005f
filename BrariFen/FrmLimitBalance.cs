/*
 * Edits the minimum balance that each card level must keep on one machine. Load reads the config
 * and the stored limits, then adds one grid row per level, with the matching or a new limit object
 * in the row's Tag. Save checks every row, writes the values into those objects, and passes them
 * to the BLL together with the enable flag.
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
    /// 最低余额：按卡片级别设置消费后卡内须保留的最低余额(整数元，下发为1字节)
    /// </summary>
    public partial class FrmLimitBalance : Form
    {
        private int machineId;
        private MachineConfig machineConfig;

        public FrmLimitBalance(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmLimitBalance_Load(object sender, EventArgs e)
        {
            string msg;
            // The limit list is read only if the config read left msg empty. On any failure,
            // saving is disabled.
            machineConfig = new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
            List<MachineBalanceLimit> limits = null;
            if (msg == "")
            {
                limits = new MachineBalanceLimitBLL().GetListByMachineId(out msg, machineId);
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
            chkMinLimit.Checked = machineConfig.IsMinLimitAmt == 1;

            // 每个级别一行，下发时按位置对应级别，所以每个级别都要保存
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                int level = i;
                // A stored limit for the level is reused. Otherwise a new one with the entity's
                // default balance is shown, so every level has a row even when nothing is stored.
                MachineBalanceLimit limit = limits.Find(delegate(MachineBalanceLimit l) { return l.CardLevel == level; });
                if (limit == null)
                {
                    limit = new MachineBalanceLimit();
                    limit.MachineId = machineId;
                    limit.CardLevel = level;
                }
                int index = dgvBalance.Rows.Add(Person.CardLevelIntToString(level), limit.CardMinBalance.ToString());
                dgvBalance.Rows[index].Tag = limit;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its text is read below.
            dgvBalance.EndEdit();
            List<MachineBalanceLimit> limits = new List<MachineBalanceLimit>();
            foreach (DataGridViewRow row in dgvBalance.Rows)
            {
                string value = Convert.ToString(row.Cells["colBalance"].Value).Trim();
                // An empty cell fails before IsInt is called. IsInt gets the bounds 0 and 255, and
                // the column accepts at most 3 characters.
                if (value == "" || !RegexUtils.IsInt(value, 0, 255))
                {
                    MessageBox.Show(this, "最低余额请输入正整数字符，范围：0到255", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focuses the first bad row and stops. Rows before it already hold their new
                    // values in their objects, but nothing is saved.
                    dgvBalance.CurrentCell = row.Cells["colBalance"];
                    return;
                }
                MachineBalanceLimit limit = (MachineBalanceLimit)row.Tag;
                limit.CardMinBalance = Convert.ToInt32(value);
                // Rows follow the level order set in Load, so the list goes out as levels 1 to
                // Global.CARD_LEVEL.
                limits.Add(limit);
            }
            machineConfig.IsMinLimitAmt = chkMinLimit.Checked ? 1 : 0;

            string msg;
            new MachineBalanceLimitBLL().Save(out msg, machineConfig, limits);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
