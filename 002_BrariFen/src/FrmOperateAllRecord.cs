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
    /// 所有记录明细：消费、充值、取款、补贴等全部交易记录
    /// </summary>
    public partial class FrmOperateAllRecord : Form
    {
        public FrmOperateAllRecord()
        {
            InitializeComponent();
        }

        private void FrmOperateAllRecord_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);
            cbSellMode.Items.AddRange(new object[] { "所有", OperateMachine.modeIntToString(1), OperateMachine.modeIntToString(2) });
            cbSellMode.SelectedIndex = 0;
            // "所有"为不限类型，其余为所有有名称的操作类型
            cbSellType.Items.Add("所有");
            for (int i = 1; i < 64; i++)
            {
                if (OperateMachine.typeIntToString(i) != "")
                {
                    cbSellType.Items.Add(OperateMachine.typeIntToString(i));
                }
            }
            cbSellType.SelectedIndex = 0;
            cbMoneyQuery.Items.AddRange(ReportFormUtils.MoneyQueryItems);
            cbMoneyQuery.SelectedIndex = 0;

            // 列顺序与报表项设置的位顺序一致，第一列为操作时间
            string[] headers = (string[])ReportFormUtils.SellHeaders.Clone();
            headers[0] = "操作时间";
            dgvRecord.DataSource = ReportFormUtils.NewTable(headers);
            dgvRecord.Columns[0].Width = 140;
            Global.Item_mask(dgvRecord, Global.allBillFlag, 18);
            query();
        }

        private void query()
        {
            OperateMachineAllQuery operateMachineAllQuery = new OperateMachineAllQuery();
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            operateMachineAllQuery.FromTime = dateFrom;
            operateMachineAllQuery.ToTime = dateTo;
            operateMachineAllQuery.PersonNum = txtPersonNum.Text.Trim();
            operateMachineAllQuery.PersonName = txtPersonName.Text.Trim();
            operateMachineAllQuery.Department = cbbPart.Text.Trim();
            operateMachineAllQuery.CardNum = ReportFormUtils.ToUInt(txtCardNum);
            operateMachineAllQuery.CardLevel = cbCardLevel.SelectedIndex;
            operateMachineAllQuery.MachineNum = (int)ReportFormUtils.ToUInt(txtMachineNum);
            operateMachineAllQuery.SellMode = cbSellMode.SelectedIndex;
            operateMachineAllQuery.SellType = cbSellType.Text;
            operateMachineAllQuery.MoneyQuery = cbMoneyQuery.Text;
            operateMachineAllQuery.Money = ReportFormUtils.ToMoney(txtMoney);
            // 按操作时间、使用次数升序
            operateMachineAllQuery.Order = 1;
            operateMachineAllQuery.IsAsc = true;

            string msg;
            DataTable dt = new OperateMachineBLL().GetAllData(out msg, operateMachineAllQuery);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                table.Rows.Add(ReportFormUtils.SellRow(row));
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

        private void txtMachineNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtMachineNum, "机器号", this);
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
