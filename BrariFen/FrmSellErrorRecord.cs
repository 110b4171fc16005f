/*
 * Queries abnormal sale records by the filter controls, shows them in a grid and lets the user
 * resolve them by reading a card. On load the filter combos get their defaults, showDataHeader
 * builds the grid's columns, and then query runs. query depends on the DataTable that
 * showDataHeader binds as DataSource, so that call must come first. getQuery copies the controls
 * into an ErrorRecordQuery, or shows an error and returns null on bad input. query then fetches
 * rows through OperateMachineBLL and refills the bound table, and it runs again after the solve
 * dialog closes with OK.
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
    /// 异常消费记录处理：按条件查询异常消费记录，读卡处理(FrmSellSolveError)。
    /// 既作为主窗体的MDI子窗体，也由消费记录回收窗体以对话框方式打开
    /// </summary>
    public partial class FrmSellErrorRecord : Form
    {
        public FrmSellErrorRecord()
        {
            InitializeComponent();
        }

        private void FrmSellErrorRecord_Load(object sender, EventArgs e)
        {
            cbCardLevel.Items.Add("所有");
            // Levels 1 to Global.CARD_LEVEL follow "所有", so SelectedIndex equals the level number
            // and 0 means all levels; getQuery passes the index as CardLevel.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;
            // 状态只能按“已解决”过滤(查询条件 Status 大于0 才生效)
            cbStatus.SelectedIndex = 0;
            cbSellMode.SelectedIndex = 0;
            cbSellType.SelectedIndex = 0;
            cbMoneyQuery.SelectedIndex = 0;
            // Sorting starts at order index 1, descending, because getQuery sets IsAsc to the
            // inverse of this box.
            cbOrder.SelectedIndex = 1;
            chkOrderDesc.Checked = true;
            // Only the start date is moved back one month; dtpTo keeps its own value.
            dtpFrom.Value = DateTime.Now.AddMonths(-1);
            // Must run before query, which casts DataSource to DataTable and adds rows to it.
            showDataHeader();
            query();
        }

        //显示表头
        private void showDataHeader()
        {
            string[] header = new string[] {"消费时间", "人员编号", "人员姓名", "卡号", "卡级别", "机器序列号", "使用次数", "消费模式", "消费类型", "状态", "解决时间", "消费总金额", "剩余总金额",
                "个人钱包消费金额","个人钱包剩余金额", "补贴钱包消费金额","补贴钱包剩余金额","赠送钱包消费金额","赠送钱包剩余金额","赠送/折扣金额"};
            DataTable table = new DataTable();
            foreach (string str in header)
            {
                table.Columns.Add(new DataColumn(str));
            }
            dgvErrorRecord.DataSource = table;
            dgvErrorRecord.Columns[0].Width = 150;
            dgvErrorRecord.Columns[10].Width = 150;
            // Widens the wallet and discount amount columns, index 13 through the last.
            for (int i = 13; i < header.Length; i++)
            {
                dgvErrorRecord.Columns[i].Width = 130;
            }
        }

        //取得查询条件，输入有误时返回null
        private ErrorRecordQuery getQuery()
        {
            ErrorRecordQuery q = new ErrorRecordQuery();
            q.FromTime = "";
            q.ToTime = "";
            if (chkTime.Checked)
            {
                DateTime dt = dtpFrom.Value;
                // The range covers whole days: picking the same date in both pickers gives
                // 00:00:00 to 23:59:59 of that day. When chkTime is unchecked, both bounds stay
                // empty strings.
                q.FromTime = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0).ToString("yyyy-MM-dd HH:mm:ss");
                dt = dtpTo.Value;
                q.ToTime = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59).ToString("yyyy-MM-dd HH:mm:ss");
            }
            q.PersonNum = txtPersonNum.Text.Trim();
            q.PersonName = txtPersonName.Text.Trim();
            q.Department = "";
            if (txtCardNum.Text.Trim() != "")
            {
                uint cardNum;
                // TryParse into uint rejects signs, letters and values above 4294967295. An empty
                // box leaves CardNum unset.
                if (!uint.TryParse(txtCardNum.Text.Trim(), out cardNum))
                {
                    MessageBox.Show(this, "卡号请输入正整数", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCardNum.Focus();
                    return null;
                }
                q.CardNum = cardNum;
            }
            if (txtMachineNum.Text.Trim() != "")
            {
                if (!RegexUtils.IsInt(txtMachineNum.Text.Trim(), 1, 65535))
                {
                    MessageBox.Show(this, "机器序列号请输入1到65535的整数", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtMachineNum.Focus();
                    return null;
                }
                // The preceding 1 to 65535 check guarantees the text converts to an int in that
                // range.
                q.MachineNum = Convert.ToInt32(txtMachineNum.Text.Trim());
            }
            q.CardLevel = cbCardLevel.SelectedIndex;
            q.Status = cbStatus.SelectedIndex;
            q.SellMode = cbSellMode.SelectedIndex;
            // Sale type and money comparison are passed as the combo text, while the other combos
            // pass their index.
            q.SellType = cbSellType.Text;
            q.MoneyQuery = cbMoneyQuery.Text;
            if (txtMoney.Text.Trim() != "")
            {
                decimal money;
                if (!RegexUtils.SubNumber(txtMoney.Text.Trim(), out money))
                {
                    MessageBox.Show(this, "金额请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtMoney.Focus();
                    return null;
                }
                q.Money = money;
            }
            q.Order = cbOrder.SelectedIndex;
            q.IsAsc = !chkOrderDesc.Checked;
            return q;
        }

        //查询并显示异常记录
        private void query()
        {
            ErrorRecordQuery q = getQuery();
            if (q == null)
            {
                return;
            }
            string msg;
            // A non-empty msg means failure; the error is shown and the grid keeps its previous
            // rows.
            DataTable dt = new OperateMachineBLL().GetErrorSellRecord(out msg, q);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable table = (DataTable)dgvErrorRecord.DataSource;
            // Only rows are cleared, so the columns built by showDataHeader remain.
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // The subsidy columns add the monthly and additional subsidy amounts, and is_solve
                // "1" shows as resolved. "{0:N}" formats with group separators and two decimals,
                // so 1234.5 becomes "1,234.50" under the current culture.
                table.Rows.Add(new object[] { row["operate_time"], row["person_num"], row["person_name"], row["card_num"], Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])), row["machine_num"], row["use_count"], OperateMachine.modeIntToString(Convert.ToInt32(row["sell_mode"])), OperateMachine.typeIntToString(Convert.ToInt32(row["sell_type"])), (row["is_solve"].ToString() == "1") ? "已解决" : "未解决", row["solveTime"], string.Format("{0:N}", row["operate_amt"]), string.Format("{0:N}", row["less_amt"]),
                    string.Format("{0:N}", row["personal_operate_amt"]), string.Format("{0:N}", row["personal_less_amt"]), string.Format("{0:N}", Convert.ToDecimal(row["month_subsidy_operate_amt"]) + Convert.ToDecimal(row["add_subsidy_operate_amt"])),
                    string.Format("{0:N}", Convert.ToDecimal(row["month_subsidy_less_amt"]) + Convert.ToDecimal(row["add_subsidy_less_amt"])), string.Format("{0:N}", row["giving_operate_amt"]), string.Format("{0:N}", row["giving_less_amt"]), string.Format("{0:N}", row["discount_giving_amt"])});
            }
            tsslCount.Text = "共" + table.Rows.Count + "条记录";
        }

        private void tsbQuery_Click(object sender, EventArgs e)
        {
            query();
        }

        private void tsbSolve_Click(object sender, EventArgs e)
        {
            // 处理窗体读卡后处理该卡全部未解决的异常记录
            using (FrmSellSolveError frm = new FrmSellSolveError())
            {
                frm.Owner = this;
                // The list is re-queried only when the dialog returns OK; cancelling leaves it as
                // it was.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    query();
                }
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
