/*
 * Shows per-person recharge totals (mode 0) or withdrawal totals (any other mode) in a grid that
 * can be filtered and exported. On load it fills the department and card-level pickers, binds an
 * empty DataTable whose columns depend on the mode, applies the column mask from Global, and runs
 * query once. The query button runs it again. query builds an AmountStatisticsQuery from the
 * filter controls, gets the raw statistics from OperateMachineBLL, and copies each row by position
 * into the bound table. The load handler must bind that table before query runs.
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
    /// 充值/取款记录统计：mode 0 充值，1 取款
    /// </summary>
    public partial class FrmChangeAmtStatistics : Form
    {
        /// <summary>
        /// 0 selects recharge; every branch tests only mode == 0, so any other value is handled as
        /// withdrawal, including the window title.
        /// </summary>
        private int mode;

        public FrmChangeAmtStatistics(int mode)
        {
            this.mode = mode;
            InitializeComponent();
            this.Text = (mode == 0) ? "充值记录统计" : "取款记录统计";
        }

        private void FrmChangeAmtStatistics_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);

            // 列顺序与报表项设置的位顺序一致
            if (mode == 0)
            {
                dgvRecord.DataSource = ReportFormUtils.NewTable(new string[] { "人员编号", "姓名", "卡号", "卡级别", "充值次数", "赠送金额", "充值总额" });
                // The last argument equals the number of columns just built: 7 here and 6 in the
                // withdrawal branch.
                Global.Item_mask(dgvRecord, Global.rechargeStatFlag, 7);
            }
            else
            {
                dgvRecord.DataSource = ReportFormUtils.NewTable(new string[] { "人员编号", "姓名", "卡号", "卡级别", "取款次数", "取款金额" });
                Global.Item_mask(dgvRecord, Global.withdrawStatFlag, 6);
            }
            // Runs once with the default filters, so the grid is already filled when the form
            // opens.
            query();
        }

        /// <summary>
        /// Turns one statistics cell into a decimal and treats a blank cell as 0, so a missing
        /// subtotal adds nothing to the withdrawal sum in query.
        /// </summary>
        private static decimal amt(object value)
        {
            return BlankUtils.StringNotBlank(value) ? Convert.ToDecimal(value) : 0;
        }

        private void query()
        {
            AmountStatisticsQuery amountStatisticsQuery = new AmountStatisticsQuery();
            amountStatisticsQuery.PersonNum = txtPersonNum.Text.Trim();
            amountStatisticsQuery.PersonName = txtPersonName.Text.Trim();
            amountStatisticsQuery.Department = cbbPart.Text.Trim();
            amountStatisticsQuery.CardNum = ReportFormUtils.ToUInt(txtCardNum);
            // The raw SelectedIndex is sent, so the item order filled by FillCardLevel decides
            // which level each index means.
            amountStatisticsQuery.CardLevel = cbCardLevel.SelectedIndex;
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            amountStatisticsQuery.DateFrom = dateFrom;
            amountStatisticsQuery.DateTo = dateTo;
            // 按人员编号升序
            amountStatisticsQuery.Order = 1;
            amountStatisticsQuery.IsAsc = true;

            string msg;
            OperateMachineBLL operateMachineBLL = new OperateMachineBLL();
            DataTable dt = (mode == 0) ? operateMachineBLL.GetRechargeStatistics(out msg, amountStatisticsQuery) : operateMachineBLL.GetWithdrawalStatistics(out msg, amountStatisticsQuery);
            // Both BLL calls report failure through msg, and an empty string means success. On
            // failure the grid keeps its previous rows, because the clearing below is skipped.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 统计列没有列名，按位置读取：0人员编号 1姓名 2卡号 3卡级别 4次数 5个人钱包合计，
            // 充值 6赠送合计；取款 6包月补贴 7累加补贴 8赠送合计
            DataTable table = (DataTable)dgvRecord.DataSource;
            // Reuses the table bound on load, so the columns stay as built there and only the rows
            // change on each query.
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // Position 3 holds the numeric card level, converted to its display text for the
                // 卡级别 column.
                string level = Person.CardLevelIntToString(Convert.ToInt32(row[3]));
                if (mode == 0)
                {
                    // The grid order is the reverse of the raw order: position 6 goes to 赠送金额 and
                    // position 5 to 充值总额. For example, raw 5 = 500 and 6 = 20 show as 20 then 500.
                    table.Rows.Add(new object[] { row[0], row[1], row[2], level, row[4], ReportFormUtils.Money(row[6]), ReportFormUtils.Money(row[5]) });
                }
                else
                {
                    // The withdrawal amount is the sum of positions 5 to 8. For example, wallet
                    // 100, monthly subsidy 30, cumulative subsidy 0 and a blank bonus give 100 +
                    // 30 + 0 + 0 = 130.
                    table.Rows.Add(new object[] { row[0], row[1], row[2], level, row[4], ReportFormUtils.Money(amt(row[5]) + amt(row[6]) + amt(row[7]) + amt(row[8])) });
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            query();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = chkDate.Checked;
            dtpTo.Enabled = chkDate.Checked;
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtCardNum, "卡号", this);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            ReportFormUtils.Export(this, dgvRecord);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
