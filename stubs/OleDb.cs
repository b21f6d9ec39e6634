// Replacement for the Jet OLE DB provider (System.Data.OleDb). Jet cannot be had here and
// Mono's own System.Data.OleDb throws "OleDb is not implemented", so these classes, compiled
// into the program's own assembly, take its place with only the members the program calls.
// The connection string's Data Source is opened as an SQLite database through Mono.Data.Sqlite,
// where the SQL really runs; `?` parameters are bound in order. A floating-point number comes
// back as decimal, as Jet hands Currency, through the reader and through Fill alike.
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        readonly string connectionString;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Unlike OleDbConnection, which throws when Open is called on a connection that is
            // already open, this stub opens a fresh SQLite connection in place of the old one.
            // Only Data Source is taken from the string, so the password and Mode keys are
            // ignored. FailIfMissing makes a missing file an error instead of a new empty
            // database.
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    public class OleDbCommand
    {
        readonly string commandText;
        readonly OleDbConnection connection;
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            // Every row is read into a DataTable before returning, whereas the real reader streams
            // rows from the provider, so the returned reader no longer needs the connection.
            var table = new DataTable();
            using (var command = new SqliteCommand(commandText, connection.Sqlite))
            {
                foreach (object value in Parameters.Values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row.Select(v => v is double ? (object)Convert.ToDecimal(v) : v).ToArray());
                    }
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), ColumnType(rows.Select(r => r[i]), reader.GetFieldType(i)));
                    foreach (object[] row in rows)
                        table.Rows.Add(row);
                }
            }
            return new OleDbDataReader(table);
        }

        // One type for a column's values: decimal where whole and floating-point numbers mix.
        static Type ColumnType(IEnumerable<object> values, Type declared)
        {
            List<Type> types = values.Where(v => !(v is DBNull)).Select(v => v.GetType()).Distinct().ToList();
            if (types.Count == 0) return declared == typeof(double) ? typeof(decimal) : declared;
            if (types.Count == 1) return types[0];
            return types.All(t => t == typeof(long) || t == typeof(decimal)) ? typeof(decimal) : typeof(object);
        }
    }

    // The rows already read, handed on through a DataTableReader
    public class OleDbDataReader : DbDataReader
    {
        readonly DataTableReader rows;

        internal OleDbDataReader(DataTable table)
        {
            rows = table.CreateDataReader();
        }

        public override bool Read() => rows.Read();
        public override object this[int ordinal] => rows[ordinal];
        public override object this[string name] => rows[name];
        public override int FieldCount => rows.FieldCount;
        public override bool HasRows => rows.HasRows;
        public override bool IsClosed => rows.IsClosed;
        public override int Depth => rows.Depth;
        public override int RecordsAffected => rows.RecordsAffected;
        public override bool NextResult() => rows.NextResult();
        public override void Close() => rows.Close();
        public override DataTable GetSchemaTable() => rows.GetSchemaTable();
        public override string GetName(int ordinal) => rows.GetName(ordinal);
        public override int GetOrdinal(string name) => rows.GetOrdinal(name);
        public override Type GetFieldType(int ordinal) => rows.GetFieldType(ordinal);
        public override string GetDataTypeName(int ordinal) => rows.GetDataTypeName(ordinal);
        public override object GetValue(int ordinal) => rows.GetValue(ordinal);
        public override int GetValues(object[] values) => rows.GetValues(values);
        public override bool IsDBNull(int ordinal) => rows.IsDBNull(ordinal);
        public override bool GetBoolean(int ordinal) => rows.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => rows.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => rows.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override DateTime GetDateTime(int ordinal) => rows.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => rows.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => rows.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => rows.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => rows.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => rows.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => rows.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => rows.GetInt64(ordinal);
        public override string GetString(int ordinal) => rows.GetString(ordinal);
        public override Collections.IEnumerator GetEnumerator() => rows.GetEnumerator();
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            // Unlike DbDataAdapter.Fill, which opens a closed connection itself and closes it
            // afterwards, this Fill needs a connection already opened with Open.
            int before = dataTable.Rows.Count;
            dataTable.Load(SelectCommand.ExecuteReader());
            return dataTable.Rows.Count - before;
        }

        public void Dispose()
        {
        }
    }
}
