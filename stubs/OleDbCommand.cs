// Stand-in for the OLE DB provider and the Access (Jet) engine, which run on Windows only:
// commands run on SQLite, with Jet's positional parameters and @@identity.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        /// <summary>
        /// The name is not kept: Jet binds by position.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            return ToSqlite().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return ToSqlite().ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The reader closes the connection itself: SQLite's CloseConnection re-enters Close and
            // fails when the connection is closed under an open reader, which Jet allows.
            bool closeConnection = (behavior & CommandBehavior.CloseConnection) != 0;
            return new OleDbDataReader(ToSqlite().ExecuteReader(behavior & ~CommandBehavior.CloseConnection), CommandText, closeConnection ? connection : null);
        }

        /// <summary>
        /// Jet binds parameters by position, whatever their names: the n-th placeholder of the text
        /// (string literals aside) takes the n-th parameter.
        /// </summary>
        private SqliteCommand ToSqlite()
        {
            SqliteCommand command = connection.Inner.CreateCommand();
            int position = 0;
            command.CommandText = Regex.Replace(CommandText.Replace("@@identity", "last_insert_rowid()"), "'[^']*'|@\\w+",
                match => match.Value[0] == '@' ? "@p" + position++ : match.Value);
            for (int i = 0; i < Parameters.Count; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Parameters[i].Value ?? DBNull.Value);
            }
            return command;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables.Add("Table");
            using (OleDbDataReader reader = selectCommand.ExecuteReader(CommandBehavior.Default))
            {
                table.Load(reader);
            }
            return table.Rows.Count;
        }
    }
}
