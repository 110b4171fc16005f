/*
 * Data model for a subsidy entry tied to a person and card. It holds the subsidy's date, type,
 * amount, obtain status and timestamps, with a helper that names the subsidy type.
 */
namespace BrariFen.Code.Entity
{
    class Subsidy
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

        public string PersonNum
        {
            get { return person_num; }
            set { person_num = value; }
        }

        // 卡号
        private uint card_num;
        public uint CardNum
        {
            get { return card_num; }
            set { card_num = value; }
        }

        // 补贴日期
        private string subsidy_date = "";

        /// <summary>
        /// Dates and times in this class are strings defaulting to "", so no parsing or validation
        /// happens here.
        /// </summary>
        public string SubsidyDate
        {
            get { return subsidy_date; }
            set { subsidy_date = value; }
        }

        // 补贴类型
        private int subsidy_type;

        public int SubsidyType
        {
            get { return subsidy_type; }
            set { subsidy_type = value; }
        }

        // 补贴金额
        private decimal subsidy_amt;

        public decimal SubsidyAmt
        {
            get { return subsidy_amt; }
            set { subsidy_amt = value; }
        }

        // 领取状态
        private int is_obtain;

        public int IsObtain
        {
            get { return is_obtain; }
            set { is_obtain = value; }
        }

        // 领取时间
        private string obtain_time = "";

        public string ObtainTime
        {
            get { return obtain_time; }
            set { obtain_time = value; }
        }

        // 发布时间
        private string publish_time = "";

        public string PublishTime
        {
            get { return publish_time; }
            set { publish_time = value; }
        }

        /// <summary>
        /// Type 1 gives "包月", type 2 gives "累加", and anything else gives an empty string.
        /// </summary>
        public static string TypeIntToString(int type)
        {
            if (type == 1)
                return "包月";
            else if (type == 2)
                return "累加";
            else
                return "";
        }
    }
}
