// Stand-in for the OleDb provider and its Access database, which can't be had on Linux: only the
// members that the DAL calls, each handed on to Microsoft.Data.Sqlite, so the data lands in a real
// SQLite file. As in OleDb, parameters bind by position: the first fills the first placeholder.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Connection;

        public OleDbConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }
    }

    public class OleDbParameter
    {
        public readonly object Value;

        // The name is not kept: parameters bind by position.
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;
        public readonly List<OleDbParameter> Parameters = new List<OleDbParameter>();

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        // Each placeholder, named or "?", takes the parameter at its position, whatever its name.
        internal SqliteCommand Command()
        {
            SqliteCommand command = connection.Connection.CreateCommand();
            int position = 0;
            command.CommandText = Regex.Replace(sql, @"@\w+|\?", m => "@p" + position++);
            for (int i = 0; i < Parameters.Count; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Parameters[i].Value ?? DBNull.Value);
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            return Command().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Command().ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Command().ExecuteReader(behavior));
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        // With CommandBehavior.CloseConnection this closes the connection too.
        public void Close()
        {
            reader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        public readonly OleDbCommand SelectCommand;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(sql, connection);
        }

        public int Fill(DataSet dataSet)
        {
            DataTable table = new DataTable("Table");
            using (SqliteDataReader reader = SelectCommand.Command().ExecuteReader())
            {
                table.Load(reader);
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
