/*
 * Pairs a machine id and a card level with CardMinBalance. That minimum balance is kept as an int,
 * so it holds whole values only, unlike the decimal amounts in GivingInfo and MachineLimit.
 */
namespace BrariFen.Code.Entity
{
    class MachineBalanceLimit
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
        int card_level;

        public int CardLevel
        {
            get { return card_level; }
            set { card_level = value; }
        }
        int card_min_balance;

        public int CardMinBalance
        {
            get { return card_min_balance; }
            set { card_min_balance = value; }
        }
    }
}
