// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement:
// the connection opens a SQLite file through Mono.Data.Sqlite in place of the .mdb file.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private static readonly object createLock = new object();
        [ThreadStatic]
        private static List<OleDbTransaction> openTransactions;
        private readonly string path;
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetNow));
            SqliteFunction.RegisterFunction(typeof(JetDateAdd));
            SqliteFunction.RegisterFunction(typeof(JetFormat));
        }

        /// <summary>
        /// Takes "Data Source=|DataDirectory|\Database\X.mdb" from a Jet connection string; the
        /// provider and the database password are ignored.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string source = null;
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    source = part.Substring(eq + 1).Trim();
            }
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            path = source.Replace("|DataDirectory|", dir.TrimEnd('/', '\\')).Replace('\\', '/');
        }

        public ConnectionState State
        {
            get { return Sqlite != null && Sqlite.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        /// <summary>
        /// A missing database is created from the schema file beside it (X.sql). WAL lets reads on
        /// other connections go on while a write transaction is open.
        /// </summary>
        public void Open()
        {
            lock (createLock)
            {
                if (!File.Exists(path))
                {
                    string script = File.ReadAllText(Path.ChangeExtension(path, ".sql"));
                    try
                    {
                        using (SqliteConnection create = Connect())
                        using (SqliteTransaction tran = create.BeginTransaction())
                        using (SqliteCommand cmd = create.CreateCommand())
                        {
                            cmd.Transaction = tran;
                            cmd.CommandText = script;
                            cmd.ExecuteNonQuery();
                            tran.Commit();
                        }
                    }
                    catch
                    {
                        File.Delete(path);
                        throw;
                    }
                }
            }
            Sqlite = Connect();
        }

        private SqliteConnection Connect()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL;Default Timeout=5");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Jet lets a second connection write while another one's transaction is open (the BLLs
        /// call PersonBLL.Update inside their own transaction); SQLite has one writer per file.
        /// So a transaction begun on this thread while another connection's is open on the same
        /// file joins it as a savepoint on that connection.
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            if (openTransactions == null)
                openTransactions = new List<OleDbTransaction>();
            OleDbTransaction outer = openTransactions.Find(t => t.Connection.path == path && t.Connection != this);
            OleDbTransaction tran = outer == null
                ? new OleDbTransaction(this, Sqlite.BeginTransaction(), null)
                : new OleDbTransaction(this, outer.Sqlite, "jet" + openTransactions.Count);
            openTransactions.Add(tran);
            return tran;
        }

        internal static void Ended(OleDbTransaction tran)
        {
            openTransactions.Remove(tran);
        }

        public void Close()
        {
            if (openTransactions != null)
                openTransactions.RemoveAll(t => t.Connection == this);
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbTransaction
    {
        private readonly OleDbConnection connection;
        internal readonly SqliteTransaction Sqlite;
        private readonly string savepoint;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite, string savepoint)
        {
            this.connection = connection;
            Sqlite = sqlite;
            this.savepoint = savepoint;
            if (savepoint != null)
                Execute("savepoint " + savepoint);
        }

        private void Execute(string sql)
        {
            using (SqliteCommand cmd = Sqlite.Connection.CreateCommand())
            {
                cmd.Transaction = Sqlite;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public OleDbConnection Connection
        {
            get { return connection; }
        }

        public void Commit()
        {
            OleDbConnection.Ended(this);
            if (savepoint != null)
                Execute("release " + savepoint);
            else
                Sqlite.Commit();
        }

        public void Rollback()
        {
            OleDbConnection.Ended(this);
            if (savepoint != null)
                Execute("rollback to " + savepoint + "; release " + savepoint);
            else
                Sqlite.Rollback();
        }
    }
}
