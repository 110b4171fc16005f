/*
 * Describes one amount band for a card level. MinAmt and MaxAmt bound the band, Type is an int
 * code and GivingAmt is a decimal amount. Nothing here checks that MinAmt is below MaxAmt or picks
 * a band, and decimal keeps the money values free of binary rounding.
 */
using System;

namespace BrariFen.Code.Entity
{
    class GivingInfo
    {
        int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        decimal min_amt;

        public decimal MinAmt
        {
            get { return min_amt; }
            set { min_amt = value; }
        }
        decimal max_amt;

        public decimal MaxAmt
        {
            get { return max_amt; }
            set { max_amt = value; }
        }
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        decimal giving_amt;

        public decimal GivingAmt
        {
            get { return giving_amt; }
            set { giving_amt = value; }
        }
    }
}
