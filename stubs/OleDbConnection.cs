// Stand-in for System.Data.OleDb's OleDbConnection and OleDbSchemaGuid, for the two OLE DB
// providers that the program names and that do not exist off Windows:
// - Jet 4.0 (the .mdb databases): the file named by Data Source is an SQLite database, opened
//   through Mono.Data.Sqlite. The database password is ignored.
// - ACE 12.0 (Excel workbooks): the .xlsx is read with ExcelDataReader into an in-memory SQLite
//   database, one table "<sheet>$" a sheet, its first row giving the column names (HDR=YES).
// Only the members that the program calls are here.
using System.Data.Common;
using System.IO;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            string path = builder["Data Source"].ToString();
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            // The wording of Jet and ACE, which the program looks for to tell an unregistered copy.
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            if (builder["Provider"].ToString().IndexOf("ACE", StringComparison.OrdinalIgnoreCase) < 0)
            {
                Inner = new SqliteConnection("Data Source=" + path);
                Inner.Open();
                return;
            }
            Inner = new SqliteConnection("Data Source=:memory:");
            Inner.Open();
            using (FileStream stream = File.OpenRead(path))
            using (IExcelDataReader workbook = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    LoadSheet(workbook);
                } while (workbook.NextResult());
            }
        }

        private void LoadSheet(IExcelDataReader sheet)
        {
            string table = "[" + sheet.Name + "$]";
            if (!sheet.Read()) return;
            string[] columns = new string[sheet.FieldCount];
            string[] marks = new string[sheet.FieldCount];
            for (int i = 0; i < columns.Length; i++)
            {
                object name = sheet.GetValue(i);
                columns[i] = "[" + (name == null ? "F" + (i + 1) : name.ToString()) + "]";
                marks[i] = "?";
            }
            Execute("CREATE TABLE " + table + " (" + string.Join(",", columns) + ")");
            while (sheet.Read())
            {
                object[] values = new object[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = sheet.GetValue(i);
                    values[i] = value == null ? (object)DBNull.Value : Convert.ToString(value);
                }
                Execute("INSERT INTO " + table + " VALUES (" + string.Join(",", marks) + ")", values);
            }
        }

        private void Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = new SqliteCommand(sql, Inner))
            {
                foreach (object value in values) command.Parameters.Add(new SqliteParameter { Value = value });
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Tables: a TABLE_NAME row for each table (for a workbook, each sheet).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable result = new DataTable("Tables");
            using (SqliteCommand command = new SqliteCommand("SELECT name AS TABLE_NAME FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%' ORDER BY rowid", Inner))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                result.Load(reader);
            }
            return result;
        }

        public void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
