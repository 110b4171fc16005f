/*
 * Gathers the criteria for a person search: person number, card number and a long card code, name,
 * department, status, open and destroy date ranges, sort settings and card level. It is the only
 * query class whose strings start as empty strings instead of null, so readers can test their
 * length on a fresh instance without a null check.
 */
namespace BrariFen.Code.Query
{
    public class PersonQuery
    {
        string personNum = "";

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
        /// <summary>
        /// CardCode is a signed 64-bit long, wider than the uint CardNum, so it can hold values
        /// above 4294967295.
        /// </summary>
        long cardCode;

        public long CardCode
        {
            get { return cardCode; }
            set { cardCode = value; }
        }
        string personName = "";

        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }
        string department = "";

        public string Department
        {
            get { return department; }
            set { department = value; }
        }
        int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// The open and destroy windows are two separate from/to string pairs. Nothing relates them
        /// to each other or checks their format.
        /// </summary>
        string openFrom = "";

        public string OpenFrom
        {
            get { return openFrom; }
            set { openFrom = value; }
        }
        string openTo = "";

        public string OpenTo
        {
            get { return openTo; }
            set { openTo = value; }
        }
        string destroyFrom = "";

        public string DestroyFrom
        {
            get { return destroyFrom; }
            set { destroyFrom = value; }
        }
        string destroyTo = "";

        public string DestroyTo
        {
            get { return destroyTo; }
            set { destroyTo = value; }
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
