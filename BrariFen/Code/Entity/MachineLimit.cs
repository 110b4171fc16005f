/*
 * Sets a limit for one machine, TimeId and card level: LimitAmt is a decimal money cap and
 * LimitCount is an int count. TimeId is only an id number. Which period it refers to, and how the
 * two limits combine, is not defined in this class.
 */
namespace BrariFen.Code.Entity
{
    class MachineLimit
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
        int time_id;

        public int TimeId
        {
            get { return time_id; }
            set { time_id = value; }
        }
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        decimal limit_amt;

        public decimal LimitAmt
        {
            get { return limit_amt; }
            set { limit_amt = value; }
        }
        int limit_count;

        public int LimitCount
        {
            get { return limit_count; }
            set { limit_count = value; }
        }
    }
}
