/*
 * Holds one card's values as plain get/set properties with no checks, so any value, null strings
 * included, can be stored. Two members derive from these fields: isBlankCard tests the card number
 * and use count, and SubsidyAmt combines the two subsidy amounts, using DateUtils to decide
 * whether the monthly part still counts.
 */
using BrariFen.Utils;

namespace BrariFen.Protocol.CardReader
{
    class CardInfo
    {
        private string cardId;
        public string CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }

        private uint cardNum;
        public uint CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }

        private string personName;
        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private uint useCount;
        public uint UseCount
        {
            get { return useCount; }
            set { useCount = value; }
        }

        private bool isLock;
        public bool IsLock
        {
            get { return isLock; }
            set { isLock = value; }
        }

        private byte level;
        public byte Level
        {
            get { return level; }
            set { level = value; }
        }

        private decimal personalAmt;
        public decimal PersonalAmt
        {
            get { return personalAmt; }
            set { personalAmt = value; }
        }

        private decimal monthSubsidyAmt;
        public decimal MonthSubsidyAmt
        {
            get { return monthSubsidyAmt; }
            set { monthSubsidyAmt = value; }
        }

        private decimal addSubsidyAmt;
        public decimal AddSubsidyAmt
        {
            get { return addSubsidyAmt; }
            set { addSubsidyAmt = value; }
        }

        /// <summary>
        /// Kept as text. SubsidyAmt passes it to DateUtils.IsValidSubsidyDate only after BlankUtils
        /// reports it non-blank.
        /// </summary>
        private string monthSubsidyDate;
        public string MonthSubsidyDate
        {
            get { return monthSubsidyDate; }
            set { monthSubsidyDate = value; }
        }


        private string subsidyDate;
        public string SubsidyDate
        {
            get { return subsidyDate; }
            set { subsidyDate = value; }
        }


        private decimal givingAmt;
        public decimal GivingAmt
        {
            get { return givingAmt; }
            set { givingAmt = value; }
        }

        /// <summary>
        /// True only when both the card number and the use count are zero; a card with either value
        /// set counts as not blank.
        /// </summary>
        public bool isBlankCard()
        {
            return cardNum == 0 && useCount == 0;
        }

        /// <summary>
        /// The monthly subsidy counts only when its date is non-blank and accepted by
        /// DateUtils.IsValidSubsidyDate, while the added subsidy is always included. For example, a
        /// monthly amount of 50 and an added amount of 10 give 60 for an accepted date and 10
        /// otherwise.
        /// </summary>
        public decimal SubsidyAmt
        {
            get
            {
                decimal res = 0;
                if (BlankUtils.StringNotBlank(monthSubsidyDate) && DateUtils.IsValidSubsidyDate(monthSubsidyDate))
                {
                    res = monthSubsidyAmt;
                }
                res += addSubsidyAmt;
                return res;
            }
        }
    }
}
