/*
 * Holds the inputs for sell statistics: time window, person number, name and department, card
 * number, machine number, sell mode, sort order and direction, and card level. It has the same
 * members as OperateMachineStatisticsQuery, with no sell type or amount filter. Every member
 * stores its value unchanged, and strings start as null.
 */
namespace BrariFen.Code.Query
{
    public class SellStatisticsQuery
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
        /// <summary>
        /// MachineNum is an int that starts at 0, so an unset filter cannot be told apart from an
        /// explicit machine 0 here.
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
