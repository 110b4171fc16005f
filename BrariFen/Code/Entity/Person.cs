/*
 * Data model for a cardholder record with identity, department, card, money and status fields.
 * Static helpers translate the numeric card status to and from its display text and format a card
 * level for display.
 */
namespace BrariFen.Code.Entity
{
    public class Person
    {
        // id
        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        // 人员编号
        private string person_num = "";
        /// <summary>
        /// The text fields start as empty strings, so a new Person has no null names, department or
        /// times unless a caller assigns null.
        /// </summary>
        public string PersonNum
        {
            get { return person_num; }
            set { person_num = value; }
        }

        // 人员名
        private string person_name = "";
        public string PersonName
        {
            get { return person_name; }
            set { person_name = value; }
        }

        // 部门
        private string department = "";
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        // 卡号
        private uint card_num;
        /// <summary>
        /// Card numbers are unsigned 32-bit, matching the uint card numbers that BackListDAL takes.
        /// </summary>
        public uint CardNum
        {
            get { return card_num; }
            set { card_num = value; }
        }

        // 用卡级别
        private int card_level;
        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }

        // 客户代码
        private int card_code;
        public int CardCode
        {
            get { return card_code; }
            set { card_code = value; }
        }

        private decimal less_amt;
        public decimal LessAmt
        {
            get { return less_amt; }
            set { less_amt = value; }
        }

        // 押金
        private decimal guaranty;
        public decimal Guaranty
        {
            get { return guaranty; }
            set { guaranty = value; }
        }

        // 卡片状态
        private int status;
        /// <summary>
        /// Numeric status codes 1 to 4; statusIntToString gives their labels.
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        // 是否结清押金
        private int is_guaranty;
        public int IsGuaranty
        {
            get { return is_guaranty; }
            set { is_guaranty = value; }
        }

        // 是否结算余额
        private int is_balance;
        public int IsBalance
        {
            get { return is_balance; }
            set { is_balance = value; }
        }

        // 创建时间
        private string create_time = "";
        public string CreateTime
        {
            get { return create_time; }
            set { create_time = value; }
        }

        // 销户时间
        private string destroy_time = "";
        public string DestroyTime
        {
            get { return destroy_time; }
            set { destroy_time = value; }
        }

        /// <summary>
        /// Maps 1 to 4 to the labels 正常, 挂失, 退卡 and 销户. Any other number, including 0, gives an
        /// empty string.
        /// </summary>
        public static string statusIntToString(int status)
        {
            switch (status)
            {
                case 1: return "正常";
                case 2: return "挂失";
                case 3: return "退卡";
                case 4: return "销户";
                default: return "";
            }
        }

        /// <summary>
        /// Inverse of statusIntToString. An unknown or null label gives 0, which statusIntToString
        /// turns back into an empty string. So 2 → "挂失" → 2 round-trips, but 0 has no label.
        /// </summary>
        public static int statusStringToInt(string status)
        {
            switch (status)
            {
                case "正常": return 1;
                case "挂失": return 2;
                case "退卡": return 3;
                case "销户": return 4;
                default: return 0;
            }
        }

        public static string CardLevelIntToString(int cardLevel)
        {
            // Example: 3 becomes "3级别". No range is checked, so 0 or negative levels are formatted
            // the same way.
            return cardLevel + "级别";
        }
    }
}
