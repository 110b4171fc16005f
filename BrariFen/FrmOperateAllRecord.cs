using System.Collections.Generic;
using System.Data;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 所有记录明细：消费、充值、取款、补贴等全部交易记录；界面与消费记录明细相同，只查询、导出
    /// </summary>
    public class FrmOperateAllRecord : FrmSellRecord
    {
        public FrmOperateAllRecord()
        {
            this.Name = "FrmOperateAllRecord";
            this.Text = "所有记录明细";
            this.lblSellType.Text = "操作类型";
            this.tsbAdd.Visible = false;
            this.tsbEdit.Visible = false;
            this.tsbDelete.Visible = false;
        }

        /// <summary>
        /// 所有有名称的操作类型
        /// </summary>
        protected override object[] SellTypes()
        {
            List<object> types = new List<object>();
            for (int i = 1; i < 64; i++)
            {
                if (OperateMachine.typeIntToString(i) != "")
                {
                    types.Add(OperateMachine.typeIntToString(i));
                }
            }
            return types.ToArray();
        }

        /// <summary>
        /// 第一列为操作时间
        /// </summary>
        protected override string[] Headers
        {
            get
            {
                string[] headers = (string[])ReportFormUtils.SellHeaders.Clone();
                headers[0] = "操作时间";
                return headers;
            }
        }

        protected override int BillFlag
        {
            get { return Global.allBillFlag; }
        }

        protected override DataTable GetData(out string msg, string dateFrom, string dateTo)
        {
            OperateMachineAllQuery operateMachineAllQuery = new OperateMachineAllQuery();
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
            return new OperateMachineBLL().GetAllData(out msg, operateMachineAllQuery);
        }
    }
}
