/*
 * Shows sell totals per person and sell mode in a grid, filtered by the query panel. Load fills
 * the filter combo boxes, builds the grid table from shared stat headers, applies the column mask
 * and runs a first query; the query button runs it again. A subclass can override StatFlag and
 * GetStatistics to reuse the form with a different column mask or data source.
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
    /// 消费记录统计：按人员、消费模式合计
    /// </summary>
    public partial class FrmSellStatistics : Form
    {
        public FrmSellStatistics()
        {
            InitializeComponent();
        }

        private void FrmSellStatistics_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);
            // Index 0 is "所有", so the SelectedIndex sent as SellMode is 0 for all modes and 1 or 2
            // for the modes listed after it.
            cbSellMode.Items.AddRange(new object[] { "所有", OperateMachine.modeIntToString(1), OperateMachine.modeIntToString(2) });
            cbSellMode.SelectedIndex = 0;

            // The table must exist before the mask is applied and before the first query adds rows
            // to it.
            dgvRecord.DataSource = ReportFormUtils.NewTable(ReportFormUtils.StatHeaders);
            Global.Item_mask(dgvRecord, StatFlag, 11);
            query();
        }

        /// <summary>
        /// 报表项设置中本统计的显示列
        /// </summary>
        protected virtual int StatFlag
        {
            get { return Global.sallStatFlag; }
        }

        /// <summary>
        /// 按界面上的条件统计
        /// </summary>
        protected virtual DataTable GetStatistics(out string msg, string dateFrom, string dateTo, uint cardNum)
        {
            SellStatisticsQuery sellStatisticsQuery = new SellStatisticsQuery();
            sellStatisticsQuery.FromTime = dateFrom;
            sellStatisticsQuery.ToTime = dateTo;
            sellStatisticsQuery.PersonNum = txtPersonNum.Text.Trim();
            sellStatisticsQuery.PersonName = txtPersonName.Text.Trim();
            sellStatisticsQuery.Department = cbbPart.Text.Trim();
            sellStatisticsQuery.CardNum = cardNum;
            // Card level and sell mode are sent as combo indexes, not as their texts.
            sellStatisticsQuery.CardLevel = cbCardLevel.SelectedIndex;
            sellStatisticsQuery.SellMode = cbSellMode.SelectedIndex;
            // 按人员编号升序
            sellStatisticsQuery.Order = 1;
            sellStatisticsQuery.IsAsc = true;
            return new OperateMachineBLL().GetSellStatistics(out msg, sellStatisticsQuery);
        }

        private void query()
        {
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            string msg;
            DataTable dt = GetStatistics(out msg, dateFrom, dateTo, ReportFormUtils.ToUInt(txtCardNum));
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
            // Rows are cleared only after a successful query, so after an error the previous
            // results stay on screen.
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                table.Rows.Add(ReportFormUtils.StatRow(row));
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
            // Checks the person number when the box loses focus, not on each keystroke.
            RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // Trims the name and limits it to 8 through RegexUtils.SubString, the same as the
            // box's MaxLength.
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            // Checks the card number as an integer, passing "卡号" as the field name.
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
