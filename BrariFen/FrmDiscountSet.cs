/*
 * Edits one machine's consumption discount: whether it is on, whether it is permanent or limited
 * to dates, and a percentage for each card level. Load reads the machine config and the stored
 * discounts, creates a default config if none is stored, and adds one grid row per level with its
 * DiscountInfo kept in the row's Tag. Save checks the dates and each percentage, writes the values
 * back into those Tag objects and the config, and passes both to DiscountBLL.Save. If load fails,
 * saving is disabled.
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
    /// 消费折扣：按卡片级别设置折扣(百分比)，折扣方式0为长期有效，1为在指定日期内有效
    /// </summary>
    public partial class FrmDiscountSet : Form
    {
        private int machineId;
        /// <summary>
        /// When the BLL returns null, load replaces it with a new config for this machine, so save
        /// has an object to update.
        /// </summary>
        private MachineConfig machineConfig;

        public FrmDiscountSet(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmDiscountSet_Load(object sender, EventArgs e)
        {
            string msg;
            machineConfig = new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
            List<DiscountInfo> discounts = null;
            // If the config lookup fails, the discount lookup is skipped, and the single message
            // check below handles both failures.
            if (msg == "")
            {
                discounts = new DiscountBLL().GetDataByMachineId(out msg, machineId);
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
            chkDiscount.Checked = machineConfig.IsDiscount == 1;
            // Any stored type other than 1 shows as permanent (index 0). Setting SelectedIndex
            // raises the change handler, which enables the date pickers only for index 1.
            cbDiscountType.SelectedIndex = machineConfig.Discount_type == 1 ? 1 : 0;
            DateTime date;
            // A blank or unparsable date leaves that picker at its default value.
            if (DateTime.TryParse(machineConfig.Discount_start_time, out date))
            {
                dtpStart.Value = date;
            }
            if (DateTime.TryParse(machineConfig.Discount_end_time, out date))
            {
                dtpEnd.Value = date;
            }

            // 每个级别一行，下发时按位置对应级别，所以每个级别都要保存；新级别默认100(不打折)
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                int level = i;
                DiscountInfo discount = discounts.Find(delegate(DiscountInfo d) { return d.CardLevel == level; });
                // A level with no stored row gets a new DiscountInfo at 100. For example, if only
                // level 2 is stored with 90, level 1 shows 100 and level 2 shows 90.
                if (discount == null)
                {
                    discount = new DiscountInfo();
                    discount.MachineId = machineId;
                    discount.CardLevel = level;
                    discount.Discount = 100;
                }
                int index = dgvDiscount.Rows.Add(Person.CardLevelIntToString(level), discount.Discount.ToString());
                // Save reads the entity back from the Tag, so the saved list keeps level order
                // 1..CARD_LEVEL.
                dgvDiscount.Rows[index].Tag = discount;
            }
        }

        // 指定日期时才可选择日期
        private void cbDiscountType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtpStart.Enabled = cbDiscountType.SelectedIndex == 1;
            dtpEnd.Enabled = cbDiscountType.SelectedIndex == 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so the value just typed is read below.
            dgvDiscount.EndEdit();
            // Dates are checked only in date-limited mode and are compared by day, so an end date
            // equal to the start date passes.
            if (cbDiscountType.SelectedIndex == 1 && dtpEnd.Value.Date < dtpStart.Value.Date)
            {
                MessageBox.Show(this, "折扣结束日期不能小于开始日期", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<DiscountInfo> discounts = new List<DiscountInfo>();
            foreach (DataGridViewRow row in dgvDiscount.Rows)
            {
                string value = Convert.ToString(row.Cells["colDiscount"].Value).Trim();
                // Each row must hold an integer from 1 to 100. The first bad row is selected and
                // nothing is saved.
                if (value == "" || !RegexUtils.IsInt(value, 1, 100))
                {
                    MessageBox.Show(this, "折扣请输入正整数字符，范围：1到100", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvDiscount.CurrentCell = row.Cells["colDiscount"];
                    return;
                }
                DiscountInfo discount = (DiscountInfo)row.Tag;
                discount.Discount = Convert.ToInt32(value);
                discounts.Add(discount);
            }
            machineConfig.IsDiscount = chkDiscount.Checked ? 1 : 0;
            // Stores the combo index directly, 0 for permanent and 1 for date-limited.
            machineConfig.Discount_type = cbDiscountType.SelectedIndex;
            // Permanent mode stores empty dates. Dates are written as yyyy-MM-dd, text that load
            // parses back into the pickers.
            machineConfig.Discount_start_time = cbDiscountType.SelectedIndex == 1 ? dtpStart.Value.ToString("yyyy-MM-dd") : "";
            machineConfig.Discount_end_time = cbDiscountType.SelectedIndex == 1 ? dtpEnd.Value.ToString("yyyy-MM-dd") : "";

            string msg;
            new DiscountBLL().Save(out msg, machineConfig, discounts);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // OK closes the dialog and tells the caller the settings were saved.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
