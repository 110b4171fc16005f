/*
 * Holds one row of a back list as three plain properties: an int ID, an int CardNum and
 * CreateTime, which is kept as an unparsed string.
 */
namespace BrariFen.Code.Entity
{
    class BackList
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private int cardNum;

        public int CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

    }

}
