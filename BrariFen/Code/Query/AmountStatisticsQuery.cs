/*
 * Holds the filter and sort inputs for an amount statistics search: person number, name,
 * department, a uint card number, a date range kept as strings, an Order code with an IsAsc
 * direction, and a card level. It has no amount filter, unlike the detail variant. New instances
 * hold null strings, zero numbers and IsAsc false.
 */
namespace BrariFen.Code.Query
{
    public class AmountStatisticsQuery
    {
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
        /// <summary>
        /// CardNum is a uint, so its lowest value is 0 and it cannot be negative.
        /// </summary>
        uint cardNum;

        public uint CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        string dateFrom;

        public string DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }
        string dateTo;

        public string DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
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
