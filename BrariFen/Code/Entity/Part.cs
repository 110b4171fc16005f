/*
 * Holds one part record: its row ID, an int PartNum and a PartName string that starts as null.
 */
namespace BrariFen.Code.Entity
{
    class Part
    {
        int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int part_num;

        public int PartNum
        {
            get { return part_num; }
            set { part_num = value; }
        }
        string part_name;

        public string PartName
        {
            get { return part_name; }
            set { part_name = value; }
        }
    }
}
