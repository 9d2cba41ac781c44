// Stand-in for the OLE DB provider (System.Data.OleDb), which Mono does not implement: the same
// class names over SQLite (Mono.Data.Sqlite), so the field-data file (.dt) is an SQLite file.
// Only the members the program calls. The connection string's "Data Source" part names the file
// (backslashes become slashes, as SQLite opens it itself); opening a missing file creates it.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection conn;

        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().ToLower() == "data source")
                    file = part.Substring(i + 1).Trim().Replace('\\', '/');
            }
            conn = new SqliteConnection("Data Source=" + file);
        }

        public void Open() { conn.Open(); }
        public void Close() { conn.Close(); }
    }

    public class OleDbCommand
    {
        private SqliteCommand cmd;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            cmd = new SqliteCommand(cmdText, connection.conn);
            Parameters = new OleDbParameterCollection(cmd);
        }

        public OleDbParameterCollection Parameters { get; private set; }
        public int ExecuteNonQuery() { return cmd.ExecuteNonQuery(); }
        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(cmd.ExecuteReader()); }
    }

    // Values bind by position to the "?" marks, as in OLE DB; the names are not used.
    public class OleDbParameterCollection
    {
        private SqliteCommand cmd;
        internal OleDbParameterCollection(SqliteCommand command) { cmd = command; }

        public void AddWithValue(string parameterName, object value)
        {
            cmd.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader rdr;
        internal OleDbDataReader(SqliteDataReader reader) { rdr = reader; }

        public bool Read() { return rdr.Read(); }
        public void Close() { rdr.Close(); }

        // Column names match in any case, as with OLE DB.
        public object this[string name]
        {
            get
            {
                for (int i = 0; i < rdr.FieldCount; i++)
                    if (string.Equals(rdr.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return rdr.GetValue(i);
                throw new IndexOutOfRangeException(name);
            }
        }
    }
}
