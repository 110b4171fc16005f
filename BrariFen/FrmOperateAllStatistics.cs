using System.Data;
using BrariFen.Code.BLL;
using BrariFen.Code.Query;

namespace BrariFen
{
    /// <summary>
    /// 所有记录统计：按人员、消费模式合计各类交易；界面与消费记录统计相同
    /// </summary>
    public class FrmOperateAllStatistics : FrmSellStatistics
    {
        public FrmOperateAllStatistics()
        {
            this.Name = "FrmOperateAllStatistics";
            this.Text = "所有记录统计";
        }

        protected override int StatFlag
        {
            get { return Global.allStatFlag; }
        }

        protected override DataTable GetStatistics(out string msg, string dateFrom, string dateTo, uint cardNum)
        {
            OperateMachineStatisticsQuery statisticsQuery = new OperateMachineStatisticsQuery();
            statisticsQuery.FromTime = dateFrom;
            statisticsQuery.ToTime = dateTo;
            statisticsQuery.PersonNum = txtPersonNum.Text.Trim();
            statisticsQuery.PersonName = txtPersonName.Text.Trim();
            statisticsQuery.Department = cbbPart.Text.Trim();
            statisticsQuery.CardNum = cardNum;
            statisticsQuery.CardLevel = cbCardLevel.SelectedIndex;
            statisticsQuery.SellMode = cbSellMode.SelectedIndex;
            // 按人员编号升序
            statisticsQuery.Order = 1;
            statisticsQuery.IsAsc = true;
            return new OperateMachineBLL().GetAllStatistics(out msg, statisticsQuery);
        }
    }
}
