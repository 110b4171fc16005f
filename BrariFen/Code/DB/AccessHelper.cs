/*
 * Static OleDb helpers for the application's Access databases. Every command goes through
 * PrepareCommand, which opens the connection if needed, attaches an optional transaction and adds
 * the parameters. Writes and ExecuteDataTableEx run on the connection of a caller-supplied
 * transaction and leave it open. ExecuteDataTable, ExecuteScalar and ExecuteDataSet open a fresh
 * connection for each call and close it when done. Two connection factories hand out already
 * opened connections, one to the main file and one to a separate key database, and the caller then
 * owns them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BrariFen.Code.DB
{
    public class AccessHelper
    {
        // 连接字符串
        private static readonly string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\TCDataBase.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>";

        #region 连接管理

        /// <summary>
        /// 创建连接
        /// </summary>
        /// <returns>连接</returns>
        public static OleDbConnection getOleDbConnection()
        {
            OleDbConnection con = new OleDbConnection(conn);
            if (con == null)
            {
                return null;
            }
            // Opened here, so the caller receives a live connection and is responsible for closing
            // or disposing it. Open throws if the file or provider cannot be reached.
            con.Open();
            return con;
        }
        #endregion

        /// <summary>
        /// Points at a second database file, Keydata.mdb, in the same folder as the main one.
        /// </summary>
        private static readonly string Keyconn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\Keydata.mdb;Jet OLEDB:Database Password=<KEY_DB_PASSWORD>;";

        /// <summary>
        /// Same pattern as getOleDbConnection but for the key database; the caller owns the open
        /// connection.
        /// </summary>
        public static OleDbConnection getOleKeyConnection()
        {
            OleDbConnection con = new OleDbConnection(Keyconn);
            if (con == null)
            {
                return null;
            }
            con.Open();
            return con;
        }

        #region 增删改

        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="trans">事务</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNonQuery(OleDbTransaction trans, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Runs on trans.Connection, so trans must not be null and its connection must still be
            // open. The command joins that transaction, and commit or rollback stays with the
            // caller.
            PrepareCommand(cmd, trans.Connection, trans, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            // Parameters are detached after use because an OleDbParameter can belong to only one
            // parameter collection at a time, so the caller's parameter objects can be reused in
            // another command.
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// 执行增加
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="trans">事务</param>
        /// <returns>表格</returns>
        public static uint ExecuteInsert(OleDbTransaction trans, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, trans.Connection, trans, cmdText, commandParameters);
            // The insert and the identity query share one command, connection and transaction, so
            // @@identity returns the key generated by this insert on this connection.
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            cmd.CommandText = "select @@identity as id";
            uint id = Convert.ToUInt32(cmd.ExecuteScalar());
            return id;
        }
        #endregion

        #region 查

        /// <summary>
        /// 执行查询获取DataSet
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string connectionString, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            // PrepareCommand opens the connection and the finally block closes it, so nothing
            // stays open after the call; the using block also disposes it.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                OleDbDataAdapter ada = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                try
                {
                    ada.Fill(ds);
                    cmd.Parameters.Clear();
                    return ds;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 执行查询获取DataTable
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <returns>DataTable</returns>
        public static DataTable ExecuteDataTableEx(OleDbTransaction trans, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Unlike ExecuteDataTable, this reuses the transaction's connection and does not close
            // it, so the query runs inside the caller's transaction.
            PrepareCommand(cmd, trans.Connection, trans, cmdText, commandParameters);
            OleDbDataAdapter ada = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            try
            {
                ada.Fill(ds);
                cmd.Parameters.Clear();
                // Tables[0] exists even when the query returns no rows, because Fill creates the
                // table from the result schema; callers get an empty table, not null.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        public static DataTable ExecuteDataTable(string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Always uses the main database connection string and a new connection per call. The
            // read is not part of any caller transaction, so DAL reads through this method do not
            // depend on tran.
            using (OleDbConnection conn = new OleDbConnection(AccessHelper.conn))
            {
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                OleDbDataAdapter ada = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                try
                {
                    ada.Fill(ds);
                    cmd.Parameters.Clear();
                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        #endregion

        #region 其它
        /// <summary>
        /// 执行查询操作
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <returns>第一行第一列的数据</returns>
        public static object ExecuteScalar(string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();

            // A new connection to the main database on each call. ExecuteScalar returns the first
            // column of the first row, null when there are no rows, and DBNull when that cell is
            // null.
            using (OleDbConnection conn = new OleDbConnection(AccessHelper.conn))
            {
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                object result = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return result;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 参数准备
        /// </summary>
        /// <param name="cmd">命令对象</param>
        /// <param name="conn">连接对象</param>
        /// <param name="trans">事务,可空</param>
        /// <param name="cmdText">执行语句</param>
        /// <param name="cmdParms">参数集合</param>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            // Opens only closed connections, so a connection that is already open from a
            // transaction is reused as it is.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // A transaction is attached only when one is given. ExecuteNonQuery, ExecuteInsert and
            // ExecuteDataTableEx always pass one.
            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;

            // Parameters are added in array order, which is the order OleDb binds them to the
            // placeholders in cmdText.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }

        #endregion

    }
}
