/*
 * Shows a dialog that collects optional filters for a person search and hands them back as one
 * PersonQuery. Load fills each combo box with "所有" as item 0, so index 0 always means "do not
 * filter" and any other index is used directly as the filter value. Submit checks the two numeric
 * fields, copies every control into a new PersonQuery, stores it and sets DialogResult to OK.
 * PersonQuery is read only after that, and stays null if the dialog is cancelled or validation
 * fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 人员查找条件：确定后由FrmPerson读取PersonQuery，未填写的条件为""或0(不加查询条件)
    /// </summary>
    public partial class FrmQueryAccount : Form
    {
        /// <summary>
        /// Assigned only as the last step of a successful submit, so every early return there
        /// leaves it unchanged.
        /// </summary>
        private PersonQuery personQuery;

        /// <summary>
        /// 查询条件(确定后有效)
        /// </summary>
        public PersonQuery PersonQuery
        {
            get { return personQuery; }
        }

        public FrmQueryAccount()
        {
            InitializeComponent();
        }

        private void FrmQueryAccount_Load(object sender, EventArgs e)
        {
            string msg;
            // 部门：第一项"所有"表示不按部门查询
            cbDepartment.Items.Add("所有");
            // If loading fails, the error is shown and the list keeps only "所有", so the search
            // still works without a department filter.
            DataTable parts = new PartBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (DataRow row in parts.Rows)
                {
                    cbDepartment.Items.Add(row["part_name"].ToString());
                }
            }
            cbDepartment.SelectedIndex = 0;

            // 卡级别：索引即级别，0为所有
            cbCardLevel.Items.Add("所有");
            // Because "所有" sits at index 0, item i is level i; for example, level 2 ends up at
            // index 2, which btnSubmit_Click passes on as CardLevel.
            for (int i = 1; i <= Global.MAX_CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;

            // 卡状态：索引即状态值(1正常 2挂失 3退卡 4销户)，0为所有
            cbStatus.Items.Add("所有");
            for (int i = 1; i <= 4; i++)
            {
                cbStatus.Items.Add(Person.statusIntToString(i));
            }
            cbStatus.SelectedIndex = 0;

            // 排序：索引即PersonQuery.Order(0不排序)
            cbOrder.SelectedIndex = 0;
            // The date pickers stay off until their check box is ticked; the two CheckedChanged
            // handlers below keep them in step.
            dtpOpenFrom.Enabled = dtpOpenTo.Enabled = false;
            dtpDestroyFrom.Enabled = dtpDestroyTo.Enabled = false;
        }

        private void chkOpenTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpOpenFrom.Enabled = dtpOpenTo.Enabled = chkOpenTime.Checked;
        }

        private void chkDestroyTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpDestroyFrom.Enabled = dtpDestroyTo.Enabled = chkDestroyTime.Checked;
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // Trims the name and shortens it with SubString and a limit of 8 before it can reach
            // the query.
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            uint cardNum = 0;
            // An empty box leaves cardNum at 0, the "no filter" value. Text such as "abc" or "-5"
            // fails uint parsing, so an error is shown and focus returns to the box.
            if (txtCardNum.Text.Trim() != "" && !uint.TryParse(txtCardNum.Text.Trim(), out cardNum))
            {
                MessageBox.Show(this, "人员卡号请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCardNum.Focus();
                return;
            }
            long cardCode = 0;
            if (txtCardCode.Text.Trim() != "" && !long.TryParse(txtCardCode.Text.Trim(), out cardCode))
            {
                MessageBox.Show(this, "卡号编码请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCardCode.Focus();
                return;
            }

            PersonQuery query = new PersonQuery();
            query.PersonNum = txtPersonNum.Text.Trim();
            query.PersonName = txtPersonName.Text.Trim();
            // Text is used only when a real department is picked, so the "所有" label never becomes
            // a filter value.
            query.Department = cbDepartment.SelectedIndex > 0 ? cbDepartment.Text : "";
            query.CardNum = cardNum;
            query.CardCode = cardCode;
            query.CardLevel = cbCardLevel.SelectedIndex;
            query.Status = cbStatus.SelectedIndex;
            if (chkOpenTime.Checked)
            {
                // A picked day is widened to a whole-day range, from "day 00:00:00" to "day
                // 23:59:59", so records from any time that day match.
                query.OpenFrom = dtpOpenFrom.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                query.OpenTo = dtpOpenTo.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            if (chkDestroyTime.Checked)
            {
                query.DestroyFrom = dtpDestroyFrom.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                query.DestroyTo = dtpDestroyTo.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            query.Order = cbOrder.SelectedIndex;
            query.IsAsc = chkAsc.Checked;

            // Stored only after both numeric checks pass.
            personQuery = query;
            // Setting DialogResult on a form shown as a modal dialog closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
