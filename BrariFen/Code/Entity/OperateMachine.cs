/*
 * Records one machine or software transaction: person and card, card level, sell mode and sell
 * type codes, and use count. It also holds decimal amounts split into overall, personal, month
 * subsidy, add subsidy and giving parts, most as operate/less pairs. Error, refund and solve
 * flags, with their times, mark how the record was handled. The nested enum names a subset of the
 * sell type codes, and three static helpers translate mode and type codes to and from Chinese
 * labels.
 */
using System;

namespace BrariFen.Code.Entity
{
    class OperateMachine
    {
        /// <summary>
        /// 操作类型(与Global.SellType相同的值)
        /// </summary>
        public enum EOperateType
        {
            /// <summary>
            /// Members carry explicit numbers rather than sequential ones. Codes 20, 37 and 39 have
            /// labels in typeIntToString but no member here, and casting such an int yields an
            /// unnamed enum value rather than an error.
            /// </summary>
            DateCharge = 1,
            BackCharge = 2,
            CashBack = 3,
            DinnerCharge = 4,
            ODinnerCharge = 5,
            Refund = 6,
            GivingCharge = 7,
            /// <summary>
            /// The jumps from 7 to 17 and from 19 to 33 follow the numeric codes that
            /// typeIntToString uses. The numbers, not the names, are what compare equal to an int
            /// SellType after a cast.
            /// </summary>
            CardCharge = 17,
            CardCancellation = 18,
            FillCharge = 19,
            FillChargeW = 33,
            FillChargeA = 34,
            SubsidyRevision = 38
        }

        uint id;

        public uint ID
        {
            get { return id; }
            set { id = value; }
        }
        int machine_num;

        public int MachineNum
        {
            get { return machine_num; }
            set { machine_num = value; }
        }
        int operator_num;

        public int OperatorNum
        {
            get { return operator_num; }
            set { operator_num = value; }
        }
        string person_num = "";

        public string PersonNum
        {
            get { return person_num; }
            set { person_num = value; }
        }
        string person_name = "";

        public string PersonName
        {
            get { return person_name; }
            set { person_name = value; }
        }
        uint card_num;

        public uint CardNum
        {
            get { return card_num; }
            set { card_num = value; }
        }
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        int sell_mode;

        public int SellMode
        {
            get { return sell_mode; }
            set { sell_mode = value; }
        }
        int sell_type;

        public int SellType
        {
            get { return sell_type; }
            set { sell_type = value; }
        }
        /// <summary>
        /// UseCount is unsigned, like ID and CardNum, so these never hold negative values.
        /// </summary>
        uint use_count;

        public uint UseCount
        {
            get { return use_count; }
            set { use_count = value; }
        }
        /// <summary>
        /// OperateAmt and LessAmt form the overall pair, and the personal, month subsidy, add
        /// subsidy and giving pairs below follow the same pattern. Nothing here makes the parts sum
        /// to the overall figures.
        /// </summary>
        decimal operate_amt;

        public decimal OperateAmt
        {
            get { return operate_amt; }
            set { operate_amt = value; }
        }
        decimal less_amt;

        public decimal LessAmt
        {
            get { return less_amt; }
            set { less_amt = value; }
        }
        decimal personal_operate_amt;

        public decimal PersonalOperateAmt
        {
            get { return personal_operate_amt; }
            set { personal_operate_amt = value; }
        }
        decimal personal_less_amt;

        public decimal PersonalLessAmt
        {
            get { return personal_less_amt; }
            set { personal_less_amt = value; }
        }
        decimal month_subsidy_operate_amt;

        public decimal MonthSubsidyOperateAmt
        {
            get { return month_subsidy_operate_amt; }
            set { month_subsidy_operate_amt = value; }
        }
        decimal add_subsidy_operate_amt;

        public decimal AddSubsidyOperateAmt
        {
            get { return add_subsidy_operate_amt; }
            set { add_subsidy_operate_amt = value; }
        }
        decimal month_subsidy_less_amt;

        public decimal MonthSubsidyLessAmt
        {
            get { return month_subsidy_less_amt; }
            set { month_subsidy_less_amt = value; }
        }
        decimal add_subsidy_less_amt;

        public decimal AddSubsidyLessAmt
        {
            get { return add_subsidy_less_amt; }
            set { add_subsidy_less_amt = value; }
        }
        decimal giving_operate_amt;

        public decimal GivingOperateAmt
        {
            get { return giving_operate_amt; }
            set { giving_operate_amt = value; }
        }
        decimal giving_less_amt;

        public decimal GivingLessAmt
        {
            get { return giving_less_amt; }
            set { giving_less_amt = value; }
        }
        /// <summary>
        /// DiscountGivingAmt has no less counterpart, unlike the pairs above.
        /// </summary>
        decimal discount_giving_amt;

        public decimal DiscountGivingAmt
        {
            get { return discount_giving_amt; }
            set { discount_giving_amt = value; }
        }
        /// <summary>
        /// IsError, IsRefund and IsSolve are int, not bool, so any int value is stored as given.
        /// </summary>
        int is_error;

        public int IsError
        {
            get { return is_error; }
            set { is_error = value; }
        }
        int is_refund;

        public int IsRefund
        {
            get { return is_refund; }
            set { is_refund = value; }
        }
        /// <summary>
        /// The time strings default to empty, so an unset OperateTime or SolveTime reads as ""
        /// rather than null.
        /// </summary>
        string operate_time = "";

        public string OperateTime
        {
            get { return operate_time; }
            set { operate_time = value; }
        }
        int is_solve;

        public int IsSolve
        {
            get { return is_solve; }
            set { is_solve = value; }
        }
        string solve_time = "";

        public string SolveTime
        {
            get { return solve_time; }
            set { solve_time = value; }
        }
        string subsidyDate = "";
        /// <summary>
        /// 自增修减所在的补贴日期
        /// </summary>
        public string SubsidyDate
        {
            get { return subsidyDate; }
            set { subsidyDate = value; }
        }

        /// <summary>
        /// Only 1 and 2 have labels, the charge-to-account and deduct modes. Every other mode, 0
        /// included, falls out of the switch and returns an empty string.
        /// </summary>
        public static String modeIntToString(int mode)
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
        /// Covers sixteen codes: 1 to 7 for machine actions and the two clears, 17 to 20 for
        /// software actions, 33 and 34 for error corrections, and 37 to 39 for subsidy corrections
        /// and replacement-card top-up. Case order does not matter in a switch, so listing 4 before
        /// 3 changes nothing. Unknown codes return an empty string.
        /// </summary>
        public static String typeIntToString(int type)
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
                case 37:
                    return "补贴修增";
                case 38:
                    return "补贴修减";
                case 39:
                    return "补卡充值";
            }
            return "";
        }

        /// <summary>
        /// Exact inverse of typeIntToString on the same sixteen labels, so every listed code
        /// survives a round trip: 38 gives the subsidy-decrease label and then 38 again. Unmatched
        /// text, an empty string included, returns 0, which no label uses.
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
                case "补贴修增":
                    return 37;
                case "补贴修减":
                    return 38;
                case "补卡充值":
                    return 39;
            }
            return 0;
        }
    }
}
