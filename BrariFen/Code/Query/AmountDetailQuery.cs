/*
 * Carries the filters and sort settings for an amount detail search: person fields, card number,
 * card level, a date range as strings, and an amount with its condition text. Order and IsAsc
 * select the sort. Nothing is validated and unset strings stay null, so whether null, empty or 0
 * counts as "no filter" is left to the code that reads this object.
 */
namespace BrariFen.Code.Query
{
    public class AmountDetailQuery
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
        uint cardNum;

        public uint CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        /// <summary>
        /// AmountQuery is free text paired with Amount. This class neither parses it nor limits it
        /// to known operators.
        /// </summary>
        string amountQuery;   //查询条件

        public string AmountQuery
        {
            get { return amountQuery; }
            set { amountQuery = value; }
        }
        decimal amount;       //金额

        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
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
