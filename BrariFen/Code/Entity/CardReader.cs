/*
 * Carries card reader settings as four plain properties: machine name, port name, an int baud rate
 * and a buzzing switch. Nothing here opens a port or checks the values.
 */
namespace BrariFen.Code.Entity
{
    //读卡器参数config.xml结构bean
    class CardReader
    {
        string machine_name;

        public string MachineName
        {
            get { return machine_name; }
            set { machine_name = value; }
        }
        string com_name;

        public string ComName
        {
            get { return com_name; }
            set { com_name = value; }
        }
        int baud_rate;

        public int Baudrate
        {
            get { return baud_rate; }
            set { baud_rate = value; }
        }
        /// <summary>
        /// Set to false explicitly, the same as the bool default, so a new instance reports no
        /// buzzing until a value is assigned.
        /// </summary>
        bool isBuzzing = false;

        public bool IsBuzzing
        {
            get { return isBuzzing; }
            set { isBuzzing = value; }
        }
    }
}
