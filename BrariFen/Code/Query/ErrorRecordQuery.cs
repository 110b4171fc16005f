/*
 * Bundles the search criteria for error records: a time window, person and department text, card
 * and machine numbers, sell mode and type, a Status code, an amount condition and sorting. The
 * class only stores values. How each field is read, including which values mean "unset", belongs
 * to the code that builds the query.
 */
namespace BrariFen.Code.Query
{
    public class ErrorRecordQuery
    {
        string fromTime;

        public string FromTime
        {
            get { return fromTime; }
            set { fromTime = value; }
        }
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
        string personName;	//人员姓名

        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }
        string department;	//所属部门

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
        /// <summary>
        /// MachineNum is an int while CardNum is a uint, the same types OperateMachine uses for
        /// them.
        /// </summary>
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
        /// SellType is a string while SellMode and MachineNum are int, so a value copied from
        /// OperateMachine's int SellType needs converting first.
        /// </summary>
        string sellType;

        public string SellType
        {
            get { return sellType; }
            set { sellType = value; }
        }
        /// <summary>
        /// Status is an int code with no mapping defined here, and it is 0 until set.
        /// </summary>
        int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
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
