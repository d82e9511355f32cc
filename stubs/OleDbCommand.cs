// Stand-in for System.Data.OleDb's OleDbCommand, OleDbParameterCollection, OleDbDataReader and
// OleDbDataAdapter, running the program's Access SQL on the SQLite connection of OleDbConnection
// (stubs/OleDbConnection.cs): '?' parameters bound by position in the order added, whatever their
// names; now(); "Delete * From". Only the members that the program calls are here.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>Access's now(): the current date and time.</summary>
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public class OleDbCommand : IDisposable
    {
        static OleDbCommand()
        {
            SqliteFunction.RegisterFunction(typeof(JetNow));
        }

        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SqliteCommand Prepare()
        {
            string sql = Regex.Replace(CommandText, @"^\s*Delete\s+\*\s+From\b", "Delete From", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            foreach (object value in Parameters.Values) command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare()) return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Prepare()) return command.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Prepare().ExecuteReader());
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly DbDataReader inner;

        internal OleDbDataReader(DbDataReader reader)
        {
            inner = reader;
        }

        public object this[int ordinal] { get { return inner[ordinal]; } }
        public object this[string name] { get { return inner[name]; } }

        public bool Read()
        {
            return inner.Read();
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>Fill opens a closed connection and closes it again, as the real adapter does.</summary>
    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            bool wasClosed = command.Connection.State == ConnectionState.Closed;
            if (wasClosed) command.Connection.Open();
            try
            {
                using (SqliteCommand select = command.Prepare())
                using (SqliteDataReader reader = select.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
                // Returns the table's total row count, rows it held before this call included,
                // whereas the real adapter returns only the rows this Fill added or refreshed.
                return dataTable.Rows.Count;
            }
            finally
            {
                if (wasClosed) command.Connection.Close();
            }
        }

        public int Fill(DataSet dataSet)
        {
            // Always adds a new table named "Table", so a second Fill of the same DataSet throws
            // DuplicateNameException here; the real adapter fills the existing "Table" again.
            return Fill(dataSet.Tables.Add("Table"));
        }

        public void Dispose() { }
    }
}
