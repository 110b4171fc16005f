using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;
using LansaVel;
using LansaVel.BLL;

namespace BrariFen
{
    /// <summary>
    /// 消费记录明细：查询、导出，新增/修改/删除消费记录（LansaVel.FrmSellInfo、SellBLL）
    /// </summary>
    public partial class FrmSellRecord : Form
    {
        public FrmSellRecord()
        {
            InitializeComponent();
        }

        private void FrmSellRecord_Load(object sender, EventArgs e)
        {
            ReportFormUtils.FillPart(cbbPart, this);
            ReportFormUtils.FillCardLevel(cbCardLevel);
            cbSellMode.Items.AddRange(new object[] { "所有", OperateMachine.modeIntToString(1), OperateMachine.modeIntToString(2) });
            cbSellMode.SelectedIndex = 0;
            cbSellType.Items.Add("所有");
            cbSellType.Items.AddRange(SellTypes());
            cbSellType.SelectedIndex = 0;
            cbMoneyQuery.Items.AddRange(ReportFormUtils.MoneyQueryItems);
            cbMoneyQuery.SelectedIndex = 0;

            // 前18列与报表项设置的位顺序一致，最后一列为记录ID（不显示）
            DataTable table = ReportFormUtils.NewTable(Headers);
            table.Columns.Add(new DataColumn("ID"));
            dgvRecord.DataSource = table;
            dgvRecord.Columns[0].Width = 140;
            Global.Item_mask(dgvRecord, BillFlag, 18);
            dgvRecord.Columns["ID"].Visible = false;
            query();
        }

        /// <summary>
        /// "所有"之外可选的类型：DAL中的消费类型
        /// </summary>
        protected virtual object[] SellTypes()
        {
            List<object> types = new List<object>();
            foreach (OperateMachine.EOperateType type in new OperateMachine.EOperateType[] { OperateMachine.EOperateType.DateCharge, OperateMachine.EOperateType.DinnerCharge, OperateMachine.EOperateType.FillCharge, OperateMachine.EOperateType.FillChargeW, OperateMachine.EOperateType.FillChargeA })
            {
                types.Add(OperateMachine.typeIntToString((int)type));
            }
            return types.ToArray();
        }

        /// <summary>
        /// 前18列的列名，与报表项设置的位顺序一致
        /// </summary>
        protected virtual string[] Headers
        {
            get { return ReportFormUtils.SellHeaders; }
        }

        /// <summary>
        /// 报表项设置中本明细的显示列
        /// </summary>
        protected virtual int BillFlag
        {
            get { return Global.sallBillFlag; }
        }

        /// <summary>
        /// 按界面上的条件查询
        /// </summary>
        protected virtual DataTable GetData(out string msg, string dateFrom, string dateTo)
        {
            SellDetailQuery sellDetailQuery = new SellDetailQuery();
            sellDetailQuery.FromTime = dateFrom;
            sellDetailQuery.ToTime = dateTo;
            sellDetailQuery.PersonNum = txtPersonNum.Text.Trim();
            sellDetailQuery.PersonName = txtPersonName.Text.Trim();
            sellDetailQuery.Department = cbbPart.Text.Trim();
            sellDetailQuery.CardNum = ReportFormUtils.ToUInt(txtCardNum);
            sellDetailQuery.CardLevel = cbCardLevel.SelectedIndex;
            sellDetailQuery.MachineNum = (int)ReportFormUtils.ToUInt(txtMachineNum);
            sellDetailQuery.SellMode = cbSellMode.SelectedIndex;
            sellDetailQuery.SellType = cbSellType.Text;
            sellDetailQuery.MoneyQuery = cbMoneyQuery.Text;
            sellDetailQuery.Money = ReportFormUtils.ToMoney(txtMoney);
            // 按消费时间升序
            sellDetailQuery.Order = 1;
            sellDetailQuery.IsAsc = true;
            return new OperateMachineBLL().GetSellData(out msg, sellDetailQuery);
        }

        private void query()
        {
            string dateFrom, dateTo;
            ReportFormUtils.GetDateRange(chkDate, dtpFrom, dtpTo, out dateFrom, out dateTo);
            string msg;
            DataTable dt = GetData(out msg, dateFrom, dateTo);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                DataRow dr = table.Rows.Add(ReportFormUtils.SellRow(row));
                dr["ID"] = row["ID"];
            }
        }

        private bool checkSelectedRecord()
        {
            if (dgvRecord.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择消费记录进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private uint selectedId()
        {
            return Convert.ToUInt32(dgvRecord.SelectedRows[0].Cells["ID"].Value);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            using (FrmSellInfo frm = new FrmSellInfo(0))
            {
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    query();
                }
            }
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (!checkSelectedRecord())
            {
                return;
            }
            using (FrmSellInfo frm = new FrmSellInfo(selectedId()))
            {
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    query();
                }
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (!checkSelectedRecord())
            {
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, "确定要删除该消费记录吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            new SellBLL().Delete(out msg, selectedId());
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            query();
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
