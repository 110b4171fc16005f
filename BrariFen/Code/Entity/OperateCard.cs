/*
 * Records one card operation: a uint ID and CardNum, a person number, an int Type code and the
 * operation time as a string. typeIntToString turns the code into its Chinese label for display.
 */
using System;

namespace BrariFen.Code.Entity
{
    class OperateCard
    {
        uint id;

        public uint ID
        {
            get { return id; }
            set { id = value; }
        }
        string person_num = "";

        public string PersonNum
        {
            get { return person_num; }
            set { person_num = value; }
        }
        uint card_num;

        public uint CardNum
        {
            get { return card_num; }
            set { card_num = value; }
        }
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        string operate_time = "";

        public string OperateTime
        {
            get { return operate_time; }
            set { operate_time = value; }
        }

        /// <summary>
        /// Known codes run from 1 to 6: open account, report loss, cancel loss report, issue card,
        /// return card and close account. 0 or any other value returns an empty string, and no
        /// reverse mapping exists here.
        /// </summary>
        public static String typeIntToString(int type)
        {
            switch (type)
            {
                case 1:
                    return "开户";
                case 2:
                    return "挂失";
                case 3:
                    return "解挂";
                case 4:
                    return "开卡";
                case 5:
                    return "退卡";
                case 6:
                    return "销户";
                default:
                    return "";
            }
        }
    }
}
