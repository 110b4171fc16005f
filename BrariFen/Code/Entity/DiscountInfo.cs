/*
 * Links a machine id and a card level to an int Discount, with an ID for the row itself. The class
 * only stores these values and does not apply the discount.
 */
namespace BrariFen.Code.Entity
{
    class DiscountInfo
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
        int discount;

        public int Discount
        {
            get { return discount; }
            set { discount = value; }
        }
    }
}
