/*
 * Carries the criteria for a subsidy detail search: person number, name, department, card number,
 * an amount with its condition text, two date windows (publish and obtain) as strings, a type and
 * a status code, sort settings and card level. It stores them as given. Each window is a separate
 * from/to pair, and nothing here checks that "from" comes before "to".
 */
using System;

namespace BrariFen.Code.Query
{
    public class SubsidyDetailQuery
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
        /// AmountQuery is unvalidated text and Amount is a decimal; combining them is left to
        /// whatever builds the query.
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
        /// <summary>
        /// PublishFrom/PublishTo and ObtainFrom/ObtainTo are independent, so a caller may set
        /// either window, both or neither.
        /// </summary>
        string publishFrom;

        public string PublishFrom
        {
            get { return publishFrom; }
            set { publishFrom = value; }
        }
        string publishTo;

        public string PublishTo
        {
            get { return publishTo; }
            set { publishTo = value; }
        }
        string obtainFrom;

        public string ObtainFrom
        {
            get { return obtainFrom; }
            set { obtainFrom = value; }
        }
        string obtainTo;

        public string ObtainTo
        {
            get { return obtainTo; }
            set { obtainTo = value; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Order starts at 0 and IsAsc at false, so an instance built without setting them asks for
        /// order 0 with IsAsc false.
        /// </summary>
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
