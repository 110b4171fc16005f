/*
 * Manages subsidies in one form: a grid shows either per-subsidy detail rows or per-person
 * statistics, checked people can be given a new subsidy, subsidies not yet obtained can be edited
 * or deleted, a read card's owner can obtain subsidies onto the card, and a machine chooser sends
 * or clears subsidies on subsidy machines. Load fills the person grid and runs the default detail
 * query, and each successful publish, edit, delete or obtain reruns query() with the stored
 * filter. isStatistics records which view the grid holds, and editId carries the subsidy being
 * edited from tsbEdit_Click to btnSave_Click. Obtaining runs as two background steps that share
 * the card reader, card, person and last-subsidy fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using Cmd = BrariFen.Protocol.Consume.Cmd;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 补贴管理：发布、修改、删除补贴，补贴明细与统计查询，读卡领取补贴，补贴发送/清除到补贴机
    /// </summary>
    public partial class FrmSubsidy : Form
    {
        /// <summary>
        /// Filter for the detail view; replaced when the query dialog returns OK and reused by
        /// every later query() call, including refresh.
        /// </summary>
        private SubsidyDetailQuery subsidyDetailQuery;
        /// <summary>
        /// query() sets it false and statistics() sets it true, each only after its load succeeds;
        /// selectedSubsidy refuses to act while it is true because statistics rows carry no id
        /// column.
        /// </summary>
        private bool isStatistics;      // 当前列表为统计结果
        /// <summary>
        /// Zero means the publish area is in publish mode; setEditMode(false) puts it back to zero.
        /// </summary>
        private int editId;             // 正在修改的补贴ID，0 表示发布
        /// <summary>
        /// A new service is created on each obtain click; the read and obtain workers and the read
        /// completion handler all use this one instance.
        /// </summary>
        private CardReaderService cardReaderService;
        /// <summary>
        /// cardInfo and person are filled by ReadWorker_DoWork, then read by the confirmation
        /// prompt and by ObtainWorker_DoWork.
        /// </summary>
        private CardInfo cardInfo;
        private Person person;
        private Subsidy lastSubsidy;    // 最后一次领取的补贴

        public FrmSubsidy()
        {
            InitializeComponent();
        }

        private void FrmSubsidy_Load(object sender, EventArgs e)
        {
            // Publish and save store SelectedIndex + 1 as the subsidy type, so index 0 here
            // selects type 1.
            cbType.SelectedIndex = 0;
            // 默认列出全部补贴，按发布时间倒序
            subsidyDetailQuery = new SubsidyDetailQuery();
            subsidyDetailQuery.PersonNum = "";
            subsidyDetailQuery.PersonName = "";
            subsidyDetailQuery.Department = "";
            subsidyDetailQuery.AmountQuery = "";
            subsidyDetailQuery.PublishFrom = "";
            subsidyDetailQuery.PublishTo = "";
            subsidyDetailQuery.ObtainFrom = "";
            subsidyDetailQuery.ObtainTo = "";
            subsidyDetailQuery.Status = -1;
            subsidyDetailQuery.Order = 4;
            subsidyDetailQuery.IsAsc = false;
            loadPerson();
            query();
        }

        //加载可选人员
        private void loadPerson()
        {
            string msg;
            // Runs a PersonQuery with nothing set; errors come back as a non-empty msg rather than
            // an exception, and on error the grid keeps its previous rows.
            DataTable dt = new PersonBLL().GetDataByQuery(out msg, new PersonQuery());
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgvPerson.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // Column 0 is the selection checkbox, starting unchecked; column 1 holds the
                // person number that publishing collects.
                dgvPerson.Rows.Add(false, row["person_num"], row["person_name"], row["department"], row["card_num"]);
            }
        }

        //补贴明细
        private void query()
        {
            string msg;
            // On error the grid, the status strip and isStatistics stay as they were.
            DataTable dt = new SubsidyBLL().GetDataByQuery(out msg, subsidyDetailQuery);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The header order must match the value order in the Rows.Add call below; the trailing
            // id column is hidden after binding.
            string[] header = new string[] { "人员编号", "人员姓名", "卡号", "卡级别", "人员状态", "补贴日期", "补贴类型", "补贴金额", "领取状态", "发布时间", "领取时间", "id" };
            DataTable table = newTable(header);
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Sums the raw amounts before they are formatted as text, e.g. rows of 100 and
                // 50.5 show a total of 150.50.
                total += Convert.ToDecimal(row["subsidy_amt"]);
                // Blank card level or person status is shown as an empty cell instead of being
                // converted; is_obtain "1" is shown as obtained, any other value as not obtained.
                table.Rows.Add(new object[] { row["person_num"], row["person_name"], row["card_num"],
                    BlankUtils.StringNotBlank(row["card_level"]) ? Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])) : "",
                    BlankUtils.StringNotBlank(row["status"]) ? Person.statusIntToString(Convert.ToInt32(row["status"])) : "",
                    row["subsidy_date"], Subsidy.TypeIntToString(Convert.ToInt32(row["subsidy_type"])),
                    string.Format("{0:f2}", row["subsidy_amt"]), row["is_obtain"].ToString() == "1" ? "已领取" : "未领取",
                    row["publish_time"], row["obtain_time"], row["id"] });
            }
            isStatistics = false;
            dgvSubsidy.DataSource = table;
            // The id column stays in the table so selectedSubsidy can read Cells["id"], but the
            // user does not see it.
            dgvSubsidy.Columns["id"].Visible = false;
            gbSubsidy.Text = "补贴明细";
            tsslTotal.Text = string.Format("记录数：{0}    补贴总额：{1:f2}", dt.Rows.Count, total);
        }

        //补贴统计
        private void statistics(SubsidyStatisticsQuery subsidyStatisticsQuery)
        {
            string msg;
            // The returned columns are read by position: 0–4 are person fields and 5–8 are the
            // four amounts shown in the header, so the result must keep that order.
            DataTable dt = new SubsidyBLL().GetStatisticsByQuery(out msg, subsidyStatisticsQuery);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] header = new string[] { "人员编号", "人员姓名", "卡号", "卡级别", "人员状态", "补贴总额", "未领取金额", "已领取金额", "可用补贴" };
            DataTable table = newTable(header);
            decimal[] total = new decimal[4];
            foreach (DataRow row in dt.Rows)
            {
                object[] values = new object[9];
                for (int i = 0; i < 5; i++)
                {
                    values[i] = row[i];
                }
                // Columns 3 and 4 were copied raw by the loop above and are replaced here with
                // their text forms, or empty when blank.
                values[3] = BlankUtils.StringNotBlank(row[3]) ? Person.CardLevelIntToString(Convert.ToInt32(row[3])) : "";
                values[4] = BlankUtils.StringNotBlank(row[4]) ? Person.statusIntToString(Convert.ToInt32(row[4])) : "";
                for (int i = 5; i < 9; i++)
                {
                    decimal amt = Convert.ToDecimal(row[i]);
                    values[i] = string.Format("{0:f2}", amt);
                    // Maps columns 5–8 to total[0..3], e.g. the obtained amount in column 7 adds
                    // to total[2], which is shown as "已领取".
                    total[i - 5] += amt;
                }
                table.Rows.Add(values);
            }
            // This table has no id column, which is why edit and delete check isStatistics before
            // reading Cells["id"].
            isStatistics = true;
            dgvSubsidy.DataSource = table;
            gbSubsidy.Text = "补贴统计";
            tsslTotal.Text = string.Format("人数：{0}    补贴总额：{1:f2}    未领取：{2:f2}    已领取：{3:f2}    可用补贴：{4:f2}", dt.Rows.Count, total[0], total[1], total[2], total[3]);
        }

        /// <summary>
        /// Columns are added without a type, so DataTable makes them strings; this is why amounts
        /// are formatted to text before each row is added.
        /// </summary>
        private static DataTable newTable(string[] header)
        {
            DataTable table = new DataTable();
            foreach (string name in header)
            {
                table.Columns.Add(new DataColumn(name));
            }
            return table;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvPerson.Rows)
            {
                // Sets every person row's checkbox to the state of the select-all box.
                row.Cells[0].Value = chkAll.Checked;
            }
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtAmount, "补贴金额", this);
        }

        /// <summary>
        /// 发布补贴
        /// </summary>
        private void btnPublish_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit still open in the current cell, so the box the user just
            // clicked counts in the loop below.
            dgvPerson.EndEdit();
            List<string> personNumList = new List<string>();
            foreach (DataGridViewRow row in dgvPerson.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    personNumList.Add(row.Cells[1].Value.ToString());
                }
            }
            if (personNumList.Count == 0)
            {
                MessageBox.Show(this, "请选择发布补贴的人员", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            decimal amt;
            // The amount must parse and be greater than zero; 0 or a negative value gets the same
            // prompt as empty input.
            if (!RegexUtils.SubNumber(txtAmount.Text.Trim(), out amt) || amt <= 0)
            {
                MessageBox.Show(this, "请输入补贴金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
                return;
            }
            // The date string is both shown in the confirmation and passed to Save, so the user
            // confirms the exact date that is stored.
            string subsidyDate = dtpDate.Value.ToString("yyyy-MM-dd");
            if (DialogResult.OK != MessageBox.Show(this, string.Format("确定向{0}人发布{1}补贴{2:f2}元(补贴日期{3})吗？", personNumList.Count, cbType.Text, amt, subsidyDate), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            // Stores SelectedIndex + 1 as the type, matching the - 1 used when an edit loads a
            // subsidy.
            new SubsidyBLL().Save(out msg, subsidyDate, cbType.SelectedIndex + 1, amt, personNumList);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "发布成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            query();
        }

        //所选补贴ID，已领取的不能修改或删除
        private int selectedSubsidy(string operate)
        {
            // Returns 0 whenever the action must stop, and both callers treat 0 as abort.
            if (isStatistics || dgvSubsidy.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请在补贴明细中选择补贴进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            int id = Convert.ToInt32(dgvSubsidy.SelectedRows[0].Cells["id"].Value);
            string msg;
            // The obtain status is fetched again instead of taken from the grid, so a subsidy
            // obtained after the grid loaded is still refused; stat[0] of "1" means obtained.
            object[] stat = new SubsidyBLL().getSubsidyStat(out msg, id);
            if (msg != "" || stat == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "无该补贴信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            if (stat[0].ToString() == "1")
            {
                MessageBox.Show(this, "该补贴已领取，不能" + operate, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            return id;
        }

        /// <summary>
        /// 修改：把补贴载入发布区，保存修改时只改类型和金额
        /// </summary>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            int id = selectedSubsidy("修改");
            if (id == 0)
            {
                return;
            }
            string msg;
            // Fields are read by position: 0 and 1 go into the label, 6 is the subsidy date, 7 the
            // 1-based type and 8 the amount.
            object[] data = new SubsidyBLL().getDataById(out msg, id);
            if (msg != "" || data == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "无该补贴信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            editId = id;
            lblEdit.Text = "修改补贴：" + data[0] + " " + data[1];
            dtpDate.Value = Convert.ToDateTime(data[6]);
            cbType.SelectedIndex = Convert.ToInt32(data[7]) - 1;
            txtAmount.Text = string.Format("{0:f2}", data[8]);
            // Locks the date, person grid and publish button, so only type and amount can change
            // before saving.
            setEditMode(true);
        }

        private void setEditMode(bool edit)
        {
            dtpDate.Enabled = !edit;
            dgvPerson.Enabled = !edit;
            chkAll.Enabled = !edit;
            btnPublish.Enabled = !edit;
            btnSave.Enabled = edit;
            btnCancel.Enabled = edit;
            lblEdit.Visible = edit;
            if (!edit)
            {
                // Leaving edit mode always drops the edited id, so a later save cannot reach the
                // old subsidy.
                editId = 0;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amt;
            if (!RegexUtils.SubNumber(txtAmount.Text.Trim(), out amt) || amt <= 0)
            {
                MessageBox.Show(this, "请输入补贴金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
                return;
            }
            Subsidy subsidy = new Subsidy();
            // editId was set by tsbEdit_Click; the publish time is reset to the current time on
            // each edit.
            subsidy.ID = editId;
            subsidy.SubsidyType = cbType.SelectedIndex + 1;
            subsidy.SubsidyAmt = amt;
            subsidy.PublishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string msg;
            new SubsidyBLL().Edit(out msg, subsidy);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Edit mode is left only after a successful save, so after an error the user can
            // correct the amount and save again.
            setEditMode(false);
            MessageBox.Show(this, "修改成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            query();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            setEditMode(false);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Same check as edit: an obtained subsidy or a statistics row stops the delete before
            // the confirmation is shown.
            int id = selectedSubsidy("删除");
            if (id == 0)
            {
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, "确定要删除该补贴吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            new SubsidyBLL().Delete(out msg, id);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            query();
        }

        private void tsbQuery_Click(object sender, EventArgs e)
        {
            using (FrmQuerySubsidyRecord frmQuery = new FrmQuerySubsidyRecord())
            {
                frmQuery.Owner = this;
                if (frmQuery.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's filter replaces the stored one, so refresh and later reloads
                    // keep using it; on cancel the old filter stays.
                    subsidyDetailQuery = frmQuery.SubsidyDetailQuery;
                    query();
                }
            }
        }

        private void tsbStatistics_Click(object sender, EventArgs e)
        {
            using (FrmQuerySubsidyStatistics frmQuery = new FrmQuerySubsidyStatistics())
            {
                frmQuery.Owner = this;
                if (frmQuery.ShowDialog() == DialogResult.OK)
                {
                    // The statistics filter is not stored, so any later query() or refresh
                    // switches the grid back to the detail view.
                    statistics(frmQuery.SubsidyStatisticsQuery);
                }
            }
        }

        /// <summary>
        /// 领取补贴：读卡，确认后将可领取的补贴写入卡片
        /// </summary>
        private void tsbObtain_Click(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            // If isInit is false but msg is empty, the click ends without any message; on either
            // failure the field is cleared.
            cardReaderService = new CardReaderService(out msg, out isInit, this);
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cardReaderService = null;
                return;
            }
            FrmReadCardHint.Run(this, true, ReadWorker_DoWork, ReadWorker_RunWorkerCompleted);
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the last obtained subsidy is looked up only when the card
            // read succeeded, and msg is passed to the completion handler through e.Result.
            string msg = FrmReadCard.ReadOwner(cardReaderService, out cardInfo, out person);
            if (msg == "")
            {
                lastSubsidy = new SubsidyBLL().GetValidSubsidyed(out msg, person.PersonNum);
            }
            e.Result = msg;
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                // The reader beeps with false on failure and with true on success before the
                // prompt.
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cardReaderService.Buzzing(true);
            // A blank SubsidyDate on the last subsidy is shown as "none".
            string last = BlankUtils.StringNotBlank(lastSubsidy.SubsidyDate)
                ? string.Format("上次领取：{0} {1}补贴{2:f2}元", lastSubsidy.SubsidyDate, Subsidy.TypeIntToString(lastSubsidy.SubsidyType), lastSubsidy.SubsidyAmt)
                : "上次领取：无";
            string text = string.Format("人员：{0} {1}\r\n卡号：{2}\r\n月补贴余额：{3:f2}  追加补贴余额：{4:f2}\r\n{5}\r\n\r\n是否领取补贴？",
                person.PersonNum, person.PersonName, cardInfo.CardNum, cardInfo.MonthSubsidyAmt, cardInfo.AddSubsidyAmt, last);
            // Answering No ends the flow; the fields read from the card are replaced by the next
            // read.
            if (DialogResult.Yes != MessageBox.Show(this, text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            FrmReadCardHint.Run(this, false, ObtainWorker_DoWork, ObtainWorker_RunWorkerCompleted);
        }

        private void ObtainWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            decimal subsidyAmt, subsidyClear;
            // The BLL writes the subsidy onto the card through the shared reader; msg and both
            // amounts are packed into an array that the completion handler unpacks by position.
            new SubsidyBLL().ObtainSubsidy(out msg, cardReaderService, person.PersonNum, cardInfo, out subsidyAmt, out subsidyClear);
            e.Result = new object[] { msg, subsidyAmt, subsidyClear };
        }

        private void ObtainWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result = (object[])e.Result;
            string msg = (string)result[0];
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Shows the amount obtained and the previous month's amount cleared, then reloads the
            // detail list so the new obtain status is visible.
            MessageBox.Show(this, string.Format("领取补贴成功！本次领取{0:f2}元，清除上月补贴{1:f2}元", result[1], result[2]), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            query();
        }

        private void tsbSend_Click(object sender, EventArgs e)
        {
            // 可领取的补贴发送到补贴机
            using (FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.SUBSIDY_IN))
            {
                frmMachineChoose.Owner = this;
                frmMachineChoose.ShowDialog();
            }
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clearing asks for confirmation before the chooser opens, unlike sending.
            if (DialogResult.OK != MessageBox.Show(this, "确定要清除补贴机中的补贴吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            using (FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.SUBSIDY_CLEAR))
            {
                frmMachineChoose.Owner = this;
                frmMachineChoose.ShowDialog();
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // Reloading persons clears all checkboxes, and query() returns the grid to the detail
            // view with the stored filter.
            loadPerson();
            query();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
