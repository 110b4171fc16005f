/*
 * Carries the criteria for searching card operation records: person number and name, department, a
 * uint card number, an int Type, a date range as strings, sort order and direction, and card
 * level. All values are stored as given, with null strings and zeros on a new instance.
 */
using System;

namespace BrariFen.Code.Query
{
    public class OperateCardQuery
    {
        string personNum;

        public string PersonNum
        {
            get { return personNum; }
            set { personNum = value; }
        }
        uint cardNum;

        public uint CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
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
        /// Type defaults to 0, which OperateCard.typeIntToString does not label, so the default
        /// differs from every named code from 1 to 6.
        /// </summary>
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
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
