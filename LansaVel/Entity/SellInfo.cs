/*
 * Holds one sale or account-operation record as plain properties that mirror the TC_OperateMachine
 * columns. It also converts between the numeric mode and type codes stored in the database and
 * their display names. SellDAL fills these properties from a row in GetModel and binds them as
 * parameters in Add and Update. GetDataByQuery turns a type name from SellQuery back into its code
 * with typeStringToInt.
 */
namespace LansaVel.Entity
{
    /// <summary>
    /// Named codes for sell_type. The values are the same thirteen codes that typeIntToString and
    /// typeStringToInt map, with gaps after 7 and after 20.
    /// </summary>
    enum SellTypeEnum { 
        money_sell=1,//刷卡购物
        machine_recharge=2,//机器充值
        machine_withdrawal=3,//机器取款
        machine_correct=4,//机器退款
        machine_subsidy=5,//机器补贴
        machine_subsidy_clear=6,//补贴清零
        machine_giving_clear=7,//赠送清零
        software_recharge=17,//软件充值
        software_withdrawal=18,//软件取款
        software_correct=19,//软件退款
        software_subsidy=20,//软件补贴
        error_recharge=33,//因错退款
        error_withdrawal=34//因错取款
    }
    public class SellInfo
    {
        /// <summary>
        ///  ID
        /// </summary>
        private uint id;
        /// <summary>
        /// 0 means the record has not been stored yet: SellBLL.Save inserts when ID is 0 and
        /// updates otherwise. Add does not copy the new database ID back here.
        /// </summary>
        public uint ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 机号
        /// </summary>
        private int machine_num;
        /// <summary>
        /// Sort key when SellQuery.Order is 5.
        /// </summary>
        public int MachineNum
        {
            get { return machine_num; }
            set { machine_num = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        private int operator_num;
        public int OperatorNum
        {
            get { return operator_num; }
            set { operator_num = value; }
        }
        /// <summary>
        /// 人员编号
        /// </summary>
        private string person_num = "";
        /// <summary>
        /// Defaults to the empty string rather than null, and GetModel also stores "" when the
        /// column is blank.
        /// </summary>
        public string PersonNum
        {
            get { return person_num; }
            set { person_num = value; }
        }
        /// <summary>
        /// 人员姓名
        /// </summary>
        private string person_name = "";
        public string PersonName
        {
            get { return person_name; }
            set { person_name = value; }
        }
        /// <summary>
        /// 卡号
        /// </summary>
        private uint card_num;
        /// <summary>
        /// A uint, so GetModel's Convert.ToUInt32 throws if the column holds a negative number.
        /// </summary>
        public uint CardNum
        {
            get { return card_num; }
            set { card_num = value; }
        }
        /// <summary>
        /// 卡级
        /// </summary>
        private int card_level;
        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        /// <summary>
        /// 充值模式
        /// </summary>
        private int sell_mode;
        /// <summary>
        /// modeIntToString gives the display name and knows codes 1 and 2.
        /// </summary>
        public int SellMode
        {
            get { return sell_mode; }
            set { sell_mode = value; }
        }
        /// <summary>
        /// 充值类型
        /// </summary>
        private int sell_type;
        /// <summary>
        /// The numeric type code as stored in sell_type. typeIntToString gives its display name.
        /// </summary>
        public int SellType
        {
            get { return sell_type; }
            set { sell_type = value; }
        }
        /// <summary>
        /// 次数
        /// </summary>
        private uint use_count;
        /// <summary>
        /// Second sort key in GetDataByQuery, following the chosen column in the same direction.
        /// </summary>
        public uint UseCount
        {
            get { return use_count; }
            set { use_count = value; }
        }
        /// <summary>
        /// 操作金额
        /// </summary>
        private decimal operate_amt;
        /// <summary>
        /// Sort key when SellQuery.Order is 6.
        /// </summary>
        public decimal OperateAmt
        {
            get { return operate_amt; }
            set { operate_amt = value; }
        }
        /// <summary>
        /// 操作后金额
        /// </summary>
        private decimal less_amt;
        public decimal LessAmt
        {
            get { return less_amt; }
            set { less_amt = value; }
        }
        /// <summary>
        /// 个人操作金额
        /// </summary>
        private decimal personal_operate_amt;
        /// <summary>
        /// The column that GetDataByQuery compares against SellQuery.Money with the chosen
        /// operator.
        /// </summary>
        public decimal PersonalOperateAmt
        {
            get { return personal_operate_amt; }
            set { personal_operate_amt = value; }
        }
        /// <summary>
        /// 个人操作后金额
        /// </summary>
        private decimal personal_less_amt;
        public decimal PersonalLessAmt
        {
            get { return personal_less_amt; }
            set { personal_less_amt = value; }
        }
        /// <summary>
        /// 月补贴操作金额
        /// </summary>
        private decimal month_subsidy_operate_amt;
        public decimal MonthSubsidyOperateAmt
        {
            get { return month_subsidy_operate_amt; }
            set { month_subsidy_operate_amt = value; }
        }
        /// <summary>
        /// 附加补贴操作金额
        /// </summary>
        private decimal add_subsidy_operate_amt;
        public decimal AddSubsidyOperateAmt
        {
            get { return add_subsidy_operate_amt; }
            set { add_subsidy_operate_amt = value; }
        }
        /// <summary>
        /// 月补贴操作后金额
        /// </summary>
        private decimal month_subsidy_less_amt;
        public decimal MonthSubsidyLessAmt
        {
            get { return month_subsidy_less_amt; }
            set { month_subsidy_less_amt = value; }
        }
        /// <summary>
        /// 附加补贴操作后金额
        /// </summary>
        private decimal add_subsidy_less_amt;
        public decimal AddSubsidyLessAmt
        {
            get { return add_subsidy_less_amt; }
            set { add_subsidy_less_amt = value; }
        }
        /// <summary>
        /// 赠送操作金额
        /// </summary>
        private decimal giving_operate_amt;
        public decimal GivingOperateAmt
        {
            get { return giving_operate_amt; }
            set { giving_operate_amt = value; }
        }
        /// <summary>
        /// 赠送操作后金额
        /// </summary>
        private decimal giving_less_amt;
        public decimal GivingLessAmt
        {
            get { return giving_less_amt; }
            set { giving_less_amt = value; }
        }
        /// <summary>
        /// 优惠赠送金额
        /// </summary>
        private decimal discount_giving_amt;
        public decimal DiscountGivingAmt
        {
            get { return discount_giving_amt; }
            set { discount_giving_amt = value; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        private string operate_time = "";
        /// <summary>
        /// Kept as text. GetModel fills it from Access's format() as year-month-day
        /// hour:minute:second, and Add and Update bind it as a DBTimeStamp parameter, so it must
        /// hold text that converts to a date and time.
        /// </summary>
        public string OperateTime
        {
            get { return operate_time; }
            set { operate_time = value; }
        }

        /// <summary>
        /// Returns the display name for mode 1 or 2, and the empty string for any other code,
        /// including 0.
        /// </summary>
        public static string modeIntToString(int mode) 
        {
            switch (mode) 
            {
                case 1:
                    return "记账";
                case 2:
                    return "扣款";
            }
            return "";
        }
        /// <summary>
        /// Maps each of the thirteen type codes to its display name. Any other code, such as 0 or
        /// 8, gives the empty string.
        /// </summary>
        public static string typeIntToString(int type)
        {
            switch (type) 
            {
                case 1:
                    return "机器消费";
                case 2:
                    return "机器充值";
                case 4:
                    return "机器退款";
                case 3:
                    return "机器取款";
                case 5:
                    return "机器补贴";
                case 6:
                    return "补贴清零";
                case 7:
                    return "赠送清零";
                case 17:
                    return "软件充值";
                case 18:
                    return "软件取款";
                case 19:
                    return "软件退款";
                case 20:
                    return "软件补贴";
                case 33:
                    return "因错退款";
                case 34:
                    return "因错取款";
            }
            return "";
        }

        /// <summary>
        /// Inverse of typeIntToString: each of its thirteen names gives back the same code, so the
        /// name returned for 17 maps to 17 again. An unknown name, or null, matches no case and
        /// gives 0.
        /// </summary>
        public static int typeStringToInt(string type) 
        {
            switch (type) 
            {
                case "机器消费":
                    return 1;
                case "机器充值":
                    return 2;
                case "机器退款":
                    return 4;
                case "机器取款":
                    return 3;
                case "机器补贴":
                    return 5;
                case "补贴清零":
                    return 6;
                case "赠送清零":
                    return 7;
                case "软件充值":
                    return 17;
                case "软件取款":
                    return 18;
                case "软件退款":
                    return 19;
                case "软件补贴":
                    return 20;
                case "因错退款":
                    return 33;
                case "因错取款":
                    return 34;
            }
            return 0;
        }
    }
}
