/*
 * Carries the search options for SellDAL.GetDataByQuery. Each set field adds one condition to the
 * query, and Order with IsAsc picks the sort. String fields start as null, but GetDataByQuery
 * omits a string filter only when the field is exactly the empty string, so callers set "" for
 * options they leave out.
 */
namespace LansaVel.Query
{
    public class SellQuery
    {
        /// <summary>
        /// 查询起始时间
        /// </summary>
        private string fromTime;
        /// <summary>
        /// Used only together with ToTime. Both must be non-empty and convert to a date for the
        /// between filter to apply.
        /// </summary>
        public string FromTime
        {
            get { return fromTime; }
            set { fromTime = value; }
        }
        /// <summary>
        /// 查询终止时间
        /// </summary>
        private string toTime;
        public string ToTime
        {
            get { return toTime; }
            set { toTime = value; }
        }
        /// <summary>
        /// 人员编号
        /// </summary>
        private string personNum;
        public string PersonNum
        {
            get { return personNum; }
            set { personNum = value; }
        }
        /// <summary>
        /// 人员姓名
        /// </summary>
        private string personName;
        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }
        /// <summary>
        /// 卡号
        /// </summary>
        private uint cardNum;
        public uint CardNum 
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        /// <summary>
        /// 卡级
        /// </summary>
        private int cardLevel;
        /// <summary>
        /// Only values above 0 filter; 0 or a negative level means any level.
        /// </summary>
        public int CardLevel
        {
            get { return cardLevel; }
            set { cardLevel = value; }
        }

        /// <summary>
        /// 机号
        /// </summary>
        private int machineNum;
        public int MachineNum
        {
            get { return machineNum; }
            set { machineNum = value; }
        }
        /// <summary>
        /// 消费模式
        /// </summary>
        private int sellMode;
        public int SellMode
        {
            get { return sellMode; }
            set { sellMode = value; }
        }
        /// <summary>
        /// 消费类型
        /// </summary>
        private string sellType;
        /// <summary>
        /// A display name known to SellInfo.typeStringToInt, or 所有 to skip the type filter.
        /// </summary>
        public string SellType
        {
            get { return sellType; }
            set { sellType = value; }
        }

        ///<summary>
        ///金额查询
        /// </summary> 
        private string moneyQuery;
        /// <summary>
        /// One of =, &gt;, &lt;, &gt;=, &lt;= or &lt;&gt;, used to compare personal_operate_amt
        /// with Money. Anything else, or a Money of 0, drops the amount filter.
        /// </summary>
        public string MoneyQuery
        {
            get { return moneyQuery; }
            set { moneyQuery = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        private decimal money;
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }
        /// <summary>
        /// 根据什么排序
        /// </summary>
        private int order;
        /// <summary>
        /// Values 1 to 6 pick a sort column in GetDataByQuery; 0 or less adds no ORDER BY.
        /// </summary>
        public int Order
        {
            get { return order; }
            set { order = value; }
        }
        /// <summary>
        /// 是否升序排序
        /// </summary>
        private bool isAsc;
        public bool IsAsc
        {
            get { return isAsc; }
            set { isAsc = value; }
        }
    }
}
