/*
 * Stores two ints, ClientCode and SectionIndex, which are both 0 on a new instance. The class has
 * no behaviour of its own.
 */
namespace BrariFen.Code.Entity
{
    //初始化数据结构bean
    class InitData
    {
        int client_code;

        public int ClientCode
        {
            get { return client_code; }
            set { client_code = value; }
        }
        int section_index;

        public int SectionIndex
        {
            get { return section_index; }
            set { section_index = value; }
        }
    }
}
