/*
 * Reads and writes rows of the Users table through AccessHelper with parameterised OLE DB
 * commands. Writes run on the transaction given to the constructor, so the caller can commit or
 * roll back several calls together. Reads do not use the transaction. The lookup methods answer
 * existence and credential checks by asking whether the query returned any rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Utils;
namespace BrariFen.Code.DAL
{
    class UserDAL
    {
        /// <summary>
        /// Null when the parameterless constructor is used; the write methods pass it to
        /// AccessHelper either way.
        /// </summary>
        private OleDbTransaction tran;

        public UserDAL() { }
        public UserDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(User user)
        {
            // OLE DB binds parameters by position, not by name, so the array order must match the
            // placeholder order in the SQL.
            string strSql = "insert into Users(u_name,u_pwd,mark) values (@u_name,@u_pwd,@mark)";
            OleDbParameter[] parameters = {
					new OleDbParameter("@u_name", user.Name),
					new OleDbParameter("@u_pwd", user.Password),
					new OleDbParameter("@mark", user.Mark)};

            return AccessHelper.ExecuteNonQuery(tran, strSql, parameters);

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(User user)
        {
            // ID is last in both the SQL and the array, which keeps the positional binding
            // aligned.
            string strSql = "update Users set u_name=@u_name,u_pwd=@u_pwd,mark=@mark where ID=@ID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@u_name", user.Name),
					new OleDbParameter("@u_pwd", user.Password),
					new OleDbParameter("@mark", user.Mark),
					new OleDbParameter("@ID", user.ID)};

            return AccessHelper.ExecuteNonQuery(tran, strSql, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            string strSql = "delete from Users where ID=@ID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", id)};

            return AccessHelper.ExecuteNonQuery(tran, strSql, parameters);
        }

        /// <summary>
        /// Maps one row to a User. A null row yields a User with default fields. Blank name,
        /// password or mark columns become empty strings, while a blank ID leaves ID at 0.
        /// </summary>
        private User DataRowToModel(DataRow row)
        {
            User user = new User();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    user.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["u_name"]))
                {
                    user.Name = row["u_name"].ToString();
                }
                else
                {
                    user.Name = "";
                }
                if (BlankUtils.StringNotBlank(row["u_pwd"]))
                {
                    user.Password = row["u_pwd"].ToString();
                }
                else
                {
                    user.Password = "";
                }
                if (BlankUtils.StringNotBlank(row["mark"]))
                {
                    user.Mark = row["mark"].ToString();
                }
                else
                {
                    user.Mark = "";
                }
            }
            return user;
        }

        /// <summary>
        /// 根据ID获取一条数据实体
        /// </summary>
        public User getModel(int id)
        {
            User model = null;
            string SqlStr = "select ID,u_name,u_pwd,mark from Users where ID=@ID";
            OleDbParameter[] parameters ={
					new OleDbParameter("@ID",id)};
            // Runs without the transaction; when DataTableNotBlank is false, the method returns
            // null.
            DataTable table = AccessHelper.ExecuteDataTable(SqlStr, parameters);
            if (BlankUtils.DataTableNotBlank(table))
            {
                // Only the first row is used, even if more than one row matches.
                model = DataRowToModel(table.Rows[0]);
            }

            return model;
        }

        /// <summary>
        /// 获取一个DataTable形式的数据集
        /// </summary>
        public DataTable GetAllDateTable()
        {
            // Selects the same four columns as getModel for all rows, with no ORDER BY, so row
            // order is whatever the database returns.
            string strSql = "select ID,u_name,u_pwd,mark from Users";
            return AccessHelper.ExecuteDataTable(strSql, null);
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <returns>是否存在</returns>
        public bool IsExist(string username)
        {
            // True when at least one row has exactly this u_name; the unprefixed parameter name
            // still binds, because binding is positional.
            string strSql = "select u_name,u_pwd from Users where u_name=@username";
            OleDbParameter[] parameters = {
					new OleDbParameter("username",username)};

            DataTable info = AccessHelper.ExecuteDataTable(strSql, parameters);
            return BlankUtils.DataTableNotBlank(info);
        }

        /// <summary>
        /// Excludes the row with updateId, so keeping a user's current name is not reported as a
        /// clash. For example, user 3 named x checking x with updateId 3 returns false unless
        /// another row is also named x.
        /// </summary>
        public bool IsExist(string username, int updateId)
        {
            string strSql = "select u_name,u_pwd from Users where u_name=@username and ID<>@ID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@username",username),
                new OleDbParameter("@ID",updateId)};

            DataTable info = AccessHelper.ExecuteDataTable(strSql, parameters);
            return BlankUtils.DataTableNotBlank(info);
        }

        /// <summary>
        /// Returns true only when a row matches both the name and the stored password value exactly
        /// as passed; it reports a match and does not load a User.
        /// </summary>
        public bool GetUser(string username, string password)
        {
            string strSql = "select u_name,u_pwd from Users where u_name=@username and u_pwd=@password";
            OleDbParameter[] parameters = {
					new OleDbParameter("username",username),
                new OleDbParameter("password",password)};

            DataTable info = AccessHelper.ExecuteDataTable(strSql, parameters);
            return BlankUtils.DataTableNotBlank(info);
        }
    }
}
