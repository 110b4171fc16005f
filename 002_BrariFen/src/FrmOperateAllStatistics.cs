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
    /// 所有记录统计：按人员、消费模式合计各类交易
    /// </summary>
    public partial class FrmOperateAllStatistics : Form
    {
        public FrmOperateAllStatistics()
        {
            InitializeComponent();
        }

        private void FrmOperateAllStatistics_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);
            cbSellMode.Items.AddRange(new object[] { "所有", OperateMachine.modeIntToString(1), OperateMachine.modeIntToString(2) });
            cbSellMode.SelectedIndex = 0;

            dgvRecord.DataSource = ReportFormUtils.NewTable(ReportFormUtils.StatHeaders);
            Global.Item_mask(dgvRecord, Global.allStatFlag, 11);
            query();
        }

        private void query()
        {
            OperateMachineStatisticsQuery statisticsQuery = new OperateMachineStatisticsQuery();
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            statisticsQuery.FromTime = dateFrom;
            statisticsQuery.ToTime = dateTo;
            statisticsQuery.PersonNum = txtPersonNum.Text.Trim();
            statisticsQuery.PersonName = txtPersonName.Text.Trim();
            statisticsQuery.Department = cbbPart.Text.Trim();
            statisticsQuery.CardNum = ReportFormUtils.ToUInt(txtCardNum);
            statisticsQuery.CardLevel = cbCardLevel.SelectedIndex;
            statisticsQuery.SellMode = cbSellMode.SelectedIndex;
            // 按人员编号升序
            statisticsQuery.Order = 1;
            statisticsQuery.IsAsc = true;

            string msg;
            DataTable dt = new OperateMachineBLL().GetAllStatistics(out msg, statisticsQuery);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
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
