/*
 * Holds the filters for a full search over machine operation records: a time window, person
 * fields, card and machine numbers, sell mode and type, an amount condition, sort settings and
 * card level. Values are stored without checks.
 */
namespace BrariFen.Code.Query
{
    public class OperateMachineAllQuery
    {
        /// <summary>
        /// FromTime is a public field, not a property like ToTime. Code that lists or binds only
        /// properties through reflection will not see it, though direct access works the same way.
        /// </summary>
        public string FromTime;//起始时间

        string toTime;

        public string ToTime
        {
            get { return toTime; }
            set { toTime = value; }
        }
        string personNum;

        public string PersonNum
        {
            get { return personNum; }
            set { personNum = value; }
        }
        string personName;

        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }
        string department;

        public string Department
        {
            get { return department; }
            set { department = value; }
        }
        uint cardNum;

        public uint CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        int machineNum;

        public int MachineNum
        {
            get { return machineNum; }
            set { machineNum = value; }
        }
        int sellMode;

        public int SellMode
        {
            get { return sellMode; }
            set { sellMode = value; }
        }
        /// <summary>
        /// SellType is text here, while OperateMachine keeps its sell type as int codes.
        /// </summary>
        string sellType;

        public string SellType
        {
            get { return sellType; }
            set { sellType = value; }
        }
        /// <summary>
        /// MoneyQuery holds the condition text used with Money; neither is parsed or checked here.
        /// </summary>
        string moneyQuery;   //查询条件

        public string MoneyQuery
        {
            get { return moneyQuery; }
            set { moneyQuery = value; }
        }
        decimal money;       //金额

        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }
        int order;

        public int Order
        {
            get { return order; }
            set { order = value; }
        }
        bool isAsc;

        public bool IsAsc
        {
            get { return isAsc; }
            set { isAsc = value; }
        }
        int cardLevel;

        public int CardLevel
        {
            get { return cardLevel; }
            set { cardLevel = value; }
        }
    }
}
