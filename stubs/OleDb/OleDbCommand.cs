// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement:
// commands hand the program's unchanged Jet SQL to SQLite, rewritten on the way (see JetSql).
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        DBDate = 133,
        DBTimeStamp = 135
    }

    public class OleDbParameter
    {
        internal readonly OleDbType? Type;

        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            Type = dataType;
        }

        public object Value { get; set; }

        /// <summary>
        /// Dates are parsed as OLE DB would (current culture) and bound as canonical
        /// yyyy-MM-dd HH:mm:ss text, so they compare as text with now(), DateAdd and stored values.
        /// </summary>
        internal object SqliteValue()
        {
            if (Type == null || Value == null || Value is DBNull)
                return Value;
            DateTime date = Value is DateTime ? (DateTime)Value : DateTime.Parse(Convert.ToString(Value), CultureInfo.CurrentCulture);
            if (Type == OleDbType.DBDate)
                date = date.Date;
            return JetSql.Text(date);
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// OLE DB binds by position: each @name placeholder became "?", filled in array order.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = (Transaction != null ? Transaction.Sqlite.Connection : Connection.Sqlite).CreateCommand();
            cmd.CommandText = JetSql.Translate(CommandText);
            if (Transaction != null)
                cmd.Transaction = Transaction.Sqlite;
            foreach (OleDbParameter p in parameters.Items)
                cmd.Parameters.Add(new SqliteParameter { Value = p.SqliteValue() });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteScalar();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand cmd = command.ToSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                return adapter.Fill(dataSet);
        }
    }
}
