/*
 * Data model for an application user with an id, a name, a password and a remark. The text fields
 * start as empty strings, and the setters store values as given.
 */
namespace BrariFen.Code.Entity
{
    class User
    {
        // id
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        // 用户名
        private string u_name = "";

        public string Name
        {
            get { return u_name; }
            set { u_name = value; }
        }

        // 密码
        private string u_pwd = "";

        public string Password
        {
            get { return u_pwd; }
            set { u_pwd = value; }
        }

        // 备注
        private string mark = "";

        public string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
    }
}
