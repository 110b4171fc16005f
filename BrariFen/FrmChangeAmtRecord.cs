/*
 * Shows recharge or withdrawal detail records in a read-only grid, filtered by the query panel.
 * Mode 0 means recharge, and any other value is treated as withdrawal. Load fills the filter
 * lists, binds a ten-column DataTable to the grid, hides columns according to the report mask and
 * runs the first query. Each later query clears and refills that same table in place. The Leave
 * handlers tidy the input fields before a query reads them.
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
    /// 充值/取款记录明细：mode 0 充值，1 取款
    /// </summary>
    public partial class FrmChangeAmtRecord : Form
    {
        /// <summary>
        /// This field selects the title, column names, report mask, BLL method and amount field for
        /// the form.
        /// </summary>
        private int mode;

        public FrmChangeAmtRecord(int mode)
        {
            this.mode = mode;
            InitializeComponent();
            this.Text = (mode == 0) ? "充值记录明细" : "取款记录明细";
        }

        private void FrmChangeAmtRecord_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);
            cbMoneyQuery.Items.AddRange(ReportFormUtils.MoneyQueryItems);
            // Selecting the first item means the money comparison has an operator before the first
            // query reads its text.
            cbMoneyQuery.SelectedIndex = 0;

            // 列顺序与报表项设置的位顺序一致，Item_mask按位号隐藏列
            string name = (mode == 0) ? "充值" : "取款";
            // The table is created only once, here. query() casts DataSource back to DataTable, so
            // it must be bound before query() runs.
            dgvRecord.DataSource = ReportFormUtils.NewTable(new string[] { name + "时间", "人员编号", "姓名", "卡号", "卡级别", name + "金额", "钱包余额", "赠送金额", "赠送余额", "使用次数" });
            dgvRecord.Columns[0].Width = 140;
            // The count 10 matches the ten columns created just above.
            Global.Item_mask(dgvRecord, (mode == 0) ? Global.rechargeBillFlag : Global.withdrawBillFlag, 10);
            query();
        }

        private void query()
        {
            AmountDetailQuery amountDetailQuery = new AmountDetailQuery();
            amountDetailQuery.PersonNum = txtPersonNum.Text.Trim();
            amountDetailQuery.PersonName = txtPersonName.Text.Trim();
            amountDetailQuery.Department = cbbPart.Text.Trim();
            amountDetailQuery.CardNum = ReportFormUtils.ToUInt(txtCardNum);
            // The selected index is passed as the level number, so the item order set by
            // FillCardLevel has to line up with the level values.
            amountDetailQuery.CardLevel = cbCardLevel.SelectedIndex;
            amountDetailQuery.AmountQuery = cbMoneyQuery.Text;
            amountDetailQuery.Amount = ReportFormUtils.ToMoney(txtMoney);
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            amountDetailQuery.DateFrom = dateFrom;
            amountDetailQuery.DateTo = dateTo;
            // 按时间升序
            amountDetailQuery.Order = 5;
            amountDetailQuery.IsAsc = true;

            string msg;
            OperateMachineBLL operateMachineBLL = new OperateMachineBLL();
            DataTable dt = (mode == 0) ? operateMachineBLL.GetRechargeRecord(out msg, amountDetailQuery) : operateMachineBLL.GetWithdrawalRecord(out msg, amountDetailQuery);
            // On error the grid keeps its previous rows, because the table is cleared only after a
            // successful fetch.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
            // Clearing in place keeps the grid bound to the same table, so its column widths and
            // hidden columns stay as set in Load.
            table.Rows.Clear();
            // Values are added by position, so their order must match the column names given at
            // creation.
            foreach (DataRow row in dt.Rows)
            {
                // 充值金额为个人钱包充值额（赠送另列）；取款金额为本次取款总额
                table.Rows.Add(new object[] {
                    row["operate_time"], row["person_num"], row["person_name"], row["card_num"],
                    Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])),
                    ReportFormUtils.Money(row[(mode == 0) ? "personal_operate_amt" : "operate_amt"]),
                    ReportFormUtils.Money(row["personal_less_amt"]),
                    ReportFormUtils.Money(row["giving_operate_amt"]),
                    ReportFormUtils.Money(row["giving_less_amt"]),
                    row["use_count"]
                });
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            query();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // This only enables or disables the pickers. Whether a date range applies is left to
            // GetDateRange, which receives chkDate.
            dtpFrom.Enabled = chkDate.Checked;
            dtpTo.Enabled = chkDate.Checked;
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // The name is trimmed and passed through SubString with 8 before it is written back,
            // so the query reads the shortened text.
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtCardNum, "卡号", this);
        }

        private void txtMoney_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtMoney, "金额", this);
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
