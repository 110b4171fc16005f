/*
 * Groups settings for one card level: a CardLevel value plus five more int properties,
 * IsClearGiving through AmtSectionCount. All are plain int storage with no range check, so any int
 * can be stored, negatives included, and each is 0 on a new instance.
 */
namespace BrariFen.Code.Entity
{
    class CardSetting
    {
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        int is_clear_giving;

        public int IsClearGiving
        {
            get { return is_clear_giving; }
            set { is_clear_giving = value; }
        }
        int is_withdrawal_subsidy;

        public int IsWithdrawalSubsidy
        {
            get { return is_withdrawal_subsidy; }
            set { is_withdrawal_subsidy = value; }
        }
        int is_giving_rule;

        public int IsGivingRule
        {
            get { return is_giving_rule; }
            set { is_giving_rule = value; }
        }
        int is_giving_level;

        public int IsGivingLevel
        {
            get { return is_giving_level; }
            set { is_giving_level = value; }
        }
        int amt_section_count;

        public int AmtSectionCount
        {
            get { return amt_section_count; }
            set { amt_section_count = value; }
        }
    }
}
