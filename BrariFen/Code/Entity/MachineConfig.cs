/*
 * Holds the settings for one machine id: sell mode and type, a set of Is-prefixed int switches,
 * decimal amount caps, subsidy day bounds and a discount time window kept as strings. It is the
 * only public class among these entities, so it can be used across assembly boundaries where the
 * internal ones cannot. Every member stores what it is given, with no validation and no
 * cross-check between related fields.
 */
namespace BrariFen.Code.Entity
{
    public class MachineConfig
    {
        int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int machine_id;

        public int MachineId
        {
            get { return machine_id; }
            set { machine_id = value; }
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
        int is_continue;

        public int IsContinue
        {
            get { return is_continue; }
            set { is_continue = value; }
        }
        int is_language;

        public int IsLanguage
        {
            get { return is_language; }
            set { is_language = value; }
        }
        /// <summary>
        /// SellMaxAmount is a decimal, like WithdrawalMaxAmt, so these money caps keep exact
        /// fractional amounts; the other numeric settings are int.
        /// </summary>
        decimal sell_max_amount;

        public decimal SellMaxAmount
        {
            get { return sell_max_amount; }
            set { sell_max_amount = value; }
        }
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so Title can be concatenated or measured on
        /// a new instance without a null check. The same holds for the two discount time strings
        /// below.
        /// </summary>
        string title = "";

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        int is_open_login;

        public int IsOpenLogin
        {
            get { return is_open_login; }
            set { is_open_login = value; }
        }
        int is_use_password;

        public int IsUsePassword
        {
            get { return is_use_password; }
            set { is_use_password = value; }
        }
        int weller_valid;

        public int WellerValid
        {
            get { return weller_valid; }
            set { weller_valid = value; }
        }
        int is_chang_amt;

        public int IsChangAmt
        {
            get { return is_chang_amt; }
            set { is_chang_amt = value; }
        }
        int is_limit_amt_count;

        public int IsLimitAmtCount
        {
            get { return is_limit_amt_count; }
            set { is_limit_amt_count = value; }
        }
        int is_limit_time;

        public int IsLimitTime
        {
            get { return is_limit_time; }
            set { is_limit_time = value; }
        }
        int is_limit_day;

        public int IsLimitDay
        {
            get { return is_limit_day; }
            set { is_limit_day = value; }
        }
        int is_min_limit_amt;

        public int IsMinLimitAmt
        {
            get { return is_min_limit_amt; }
            set { is_min_limit_amt = value; }
        }
        int is_discount;

        public int IsDiscount
        {
            get { return is_discount; }
            set { is_discount = value; }
        }
        int is_subsidy;

        public int IsSubsidy
        {
            get { return is_subsidy; }
            set { is_subsidy = value; }
        }
        /// <summary>
        /// SubsidyStartDay and SubsidyEndDay are bare ints. Nothing checks that start comes before
        /// end or that either is a valid day number.
        /// </summary>
        int subsidy_start_day;

        public int SubsidyStartDay
        {
            get { return subsidy_start_day; }
            set { subsidy_start_day = value; }
        }
        int subsidy_end_day;

        public int SubsidyEndDay
        {
            get { return subsidy_end_day; }
            set { subsidy_end_day = value; }
        }
        decimal withdrawal_max_amt;

        public decimal WithdrawalMaxAmt
        {
            get { return withdrawal_max_amt; }
            set { withdrawal_max_amt = value; }
        }
        /// <summary>
        /// Discount_type and the two discount time strings use underscore names, unlike the other
        /// properties. Anything that binds by property name must use these exact spellings.
        /// </summary>
        int discount_type;

        public int Discount_type
        {
            get { return discount_type; }
            set { discount_type = value; }
        }
        /// <summary>
        /// The discount window bounds are unparsed strings, so their format and how they are
        /// compared are left to the callers.
        /// </summary>
        string discount_start_time = "";

        public string Discount_start_time
        {
            get { return discount_start_time; }
            set { discount_start_time = value; }
        }
        string discount_end_time = "";

        public string Discount_end_time
        {
            get { return discount_end_time; }
            set { discount_end_time = value; }
        }
    }
}
