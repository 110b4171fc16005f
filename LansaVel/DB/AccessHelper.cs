/*
 * Opens connections to the Access database and runs parameterized text commands on it. Writes go
 * through ExecuteNonQuery on a caller-owned transaction, and the caller must close that
 * connection. Reads go through ExecuteDataTable, which opens and disposes its own connection for
 * each call. Both fill an OleDbCommand through PrepareCommand, which opens a closed connection,
 * attaches the transaction when one is given and adds the parameters.
 */
using System.Data;
using System.Data.OleDb;

namespace LansaVel.DB
{
    public class AccessHelper
    {
        /// <summary>
        /// 数据库连接字符
        /// </summary>
        public static readonly string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\TCDataBase.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

        /// <summary>
        /// 获取连接对象
        /// </summary>
        /// <returns></returns>
        public static OleDbConnection getOleDbConnection()
        {
            OleDbConnection conn1 = new OleDbConnection(conn);
            if (conn1 == null)
            {
                return null;
            }
            // The connection is returned already open. The caller owns it and must close it, as
            // SellBLL does in finally.
            conn1.Open();
            return conn1;
        }
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="commandParameters">Sql语句参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(OleDbTransaction trans, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Uses the transaction's own connection, so trans must not be null.
            PrepareCommand(cmd, trans.Connection, trans, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            // Detaches the parameters from this command. An OleDbParameter can belong to only one
            // parameter collection at a time, so this lets the same objects be added to another
            // command.
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// 执行查询，返回数据集 
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="commandParameters">Sql语句参数</param>
        /// <returns></returns>
        public static DataTable ExecuteDataTable(string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();

            using (OleDbConnection conn1 = new OleDbConnection(conn))
            {
                PrepareCommand(cmd, conn1, null, cmdText, commandParameters);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                try
                {
                    da.Fill(ds);
                    cmd.Parameters.Clear();
                    // The connection opened in PrepareCommand is closed by the finally block and
                    // the using. The returned DataTable still holds its rows after that.
                    return ds.Tables[0];
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
                finally 
                {
                    conn1.Close();
                }
            }
        }


        /// <summary>
        /// 在一个具体的连接中执行增删改
        /// </summary>
        /// <param name="conn">连接</param>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="cmdParms">Sql语句参数</param>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            // Opening here lets ExecuteDataTable pass in a new, closed connection.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parameter in cmdParms)
                    cmd.Parameters.Add(parameter);
            }
        }
    }
}
