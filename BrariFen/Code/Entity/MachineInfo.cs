/*
 * Describes one machine's connection and role: serial number, IP and port or COM name and baud
 * rate, a password, and int codes for connect mode and machine type. Four static helpers map those
 * two codes to Chinese labels and back. The string-to-int direction returns -1 for any text it
 * does not know, while the int-to-string direction returns an empty string. An unknown code
 * therefore does not survive a round trip: 5 becomes "" and then -1.
 */
using System;

namespace BrariFen.Code.Entity
{
    class MachineInfo
    {
        int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int serial_no;

        public int SerialNo
        {
            get { return serial_no; }
            set { serial_no = value; }
        }
        string ip = "";

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        string port = "";

        public string Port
        {
            get { return port; }
            set { port = value; }
        }
        string com_name = "";

        public string ComName
        {
            get { return com_name; }
            set { com_name = value; }
        }
        /// <summary>
        /// The baud rate is a string here, while CardReader keeps it as an int, so moving a value
        /// between them needs a parse.
        /// </summary>
        string baud_rate = "";

        public string Baudrate
        {
            get { return baud_rate; }
            set { baud_rate = value; }
        }
        string m_password = "";

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
        int connect_mode;

        public int ConnectMode
        {
            get { return connect_mode; }
            set { connect_mode = value; }
        }
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        string use_place = "";

        public string UsePlace
        {
            get { return use_place; }
            set { use_place = value; }
        }

        /// <summary>
        /// Maps 0 to the serial-port label and 1 to the network-port label; any other value yields
        /// an empty string.
        /// </summary>
        public static String connectModeIntToString(int connectMode)
        {
            switch (connectMode)
            {
                case 0:
                    return "串口";
                case 1:
                    return "网口";
                default:
                    return "";
            }
        }

        public static int connectModeStringToInt(string connectMode)
        {
            switch (connectMode)
            {
                case "串口":
                    return 0;
                case "网口":
                    return 1;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Covers codes 0 to 2, the consumption, subsidy and top-up machine labels. typeStringToInt
        /// is its exact inverse on those three labels, and its match is exact on the Chinese text,
        /// so a trailing space gives -1.
        /// </summary>
        public static String typeIntToString(int type)
        {
            switch (type)
            {
                case 0:
                    return "消费机";
                case 1:
                    return "补贴机";
                case 2:
                    return "充值机";
                default:
                    return "";
            }
        }

        public static int typeStringToInt(string type)
        {
            switch (type)
            {
                case "消费机":
                    return 0;
                case "补贴机":
                    return 1;
                case "充值机":
                    return 2;
                default:
                    return -1;
            }
        }
    }
}
