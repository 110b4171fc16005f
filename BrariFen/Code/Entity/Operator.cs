/*
 * Stores one operator's id, number, name, password and an int type code. typeIntToString labels
 * that code for display.
 */
using System;

namespace BrariFen.Code.Entity
{
    class Operator
    {
        int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int operate_num;

        public int OperateNum
        {
            get { return operate_num; }
            set { operate_num = value; }
        }
        string operate_name;

        public string OperateName
        {
            get { return operate_name; }
            set { operate_name = value; }
        }
        /// <summary>
        /// OperateName and this password start as null, unlike OperateMachine's strings, so a new
        /// instance needs a null check before string use.
        /// </summary>
        string o_password;

        public string Password
        {
            get { return o_password; }
            set { o_password = value; }
        }
        int operate_type;

        public int OperateType
        {
            get { return operate_type; }
            set { operate_type = value; }
        }

        /// <summary>
        /// Only 1 (system operator) and 2 (ordinary operator) have labels; other values return an
        /// empty string.
        /// </summary>
        public static String typeIntToString(int type)
        {
            switch (type)
            {
                case 1:
                    return "系统操作员";
                case 2:
                    return "普通操作员";
            }
            return "";
        }
    }
}
