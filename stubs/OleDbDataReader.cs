// Stand-in for the OLE DB provider and the Access (Jet) engine, which run on Windows only:
// a reader over SQLite's that reads Date/Time columns and alias.Column names as Jet gives them.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDataReader
    {
        private readonly SqliteDataReader inner;
        private readonly string commandText;
        private readonly OleDbConnection connection;

        internal OleDbDataReader(SqliteDataReader inner, string commandText, OleDbConnection connection)
        {
            this.inner = inner;
            this.commandText = commandText;
            this.connection = connection;
        }

        public object this[int i] => GetValue(i);
        public object this[string name] => GetValue(GetOrdinal(name));

        /// <summary>
        /// Jet gives a Date/Time column as DateTime; SQLite keeps it as text under its declared type.
        /// </summary>
        public object GetValue(int i) => IsDateTime(i) && !inner.IsDBNull(i) ? inner.GetDateTime(i) : inner.GetValue(i);

        public Type GetFieldType(int i) => IsDateTime(i) ? typeof(DateTime) : inner.GetFieldType(i);

        /// <summary>
        /// Only a column whose declared type is DATETIME counts as Date/Time here. A computed
        /// column keeps whatever type SQLite gives its value, whereas Jet reports every Date/Time
        /// value as DateTime.
        /// </summary>
        private bool IsDateTime(int i) => string.Equals(inner.GetDataTypeName(i), "DATETIME", StringComparison.OrdinalIgnoreCase);

        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        /// <summary>
        /// In select * over joined sources Jet names a column that two sources share alias.Column:
        /// the column whose base table is one that the alias stands for.
        /// </summary>
        public int GetOrdinal(string name)
        {
            int dot = name.IndexOf('.');
            if (dot < 0)
            {
                return inner.GetOrdinal(name);
            }
            HashSet<string> tables = TablesOf(name.Substring(0, dot));
            DataTable schema = inner.GetSchemaTable();
            for (int i = 0; i < schema.Rows.Count; i++)
            {
                if (string.Equals(schema.Rows[i]["BaseColumnName"] as string, name.Substring(dot + 1), StringComparison.OrdinalIgnoreCase)
                    && tables.Contains(schema.Rows[i]["BaseTableName"] as string))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        /// <summary>
        /// The tables that an alias stands for: the table in "table alias", or every table that the
        /// parenthesised subquery in "(subquery) alias" names.
        /// </summary>
        private HashSet<string> TablesOf(string alias)
        {
            HashSet<string> tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match match in Regex.Matches(commandText, @"\b(?:from|join)\s+(\w+)\s+" + Regex.Escape(alias) + @"\b", RegexOptions.IgnoreCase))
            {
                tables.Add(match.Groups[1].Value);
            }
            foreach (Match match in Regex.Matches(commandText, @"\)\s*" + Regex.Escape(alias) + @"\b", RegexOptions.IgnoreCase))
            {
                int start = match.Index, depth = 0;
                for (; start >= 0; start--)
                {
                    if (commandText[start] == ')') depth++;
                    else if (commandText[start] == '(' && --depth == 0) break;
                }
                foreach (Match table in Regex.Matches(commandText.Substring(start, match.Index - start), @"\b(?:from|join)\s+(\w+)", RegexOptions.IgnoreCase))
                {
                    tables.Add(table.Groups[1].Value);
                }
            }
            return tables;
        }

        public bool Read() => inner.Read();
        public bool IsClosed => inner.IsClosed;
        public void Close()
        {
            inner.Close();
            connection?.Close();
        }

        public void Dispose() => Close();
        public int FieldCount => inner.FieldCount;
        public int Depth => inner.Depth;
        public int RecordsAffected => inner.RecordsAffected;
        public bool NextResult() => inner.NextResult();
        public DataTable GetSchemaTable() => inner.GetSchemaTable();
        public string GetName(int i) => inner.GetName(i);
        public string GetDataTypeName(int i) => inner.GetDataTypeName(i);
        public bool IsDBNull(int i) => inner.IsDBNull(i);
        public bool GetBoolean(int i) => inner.GetBoolean(i);
        public byte GetByte(int i) => inner.GetByte(i);
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(i, fieldOffset, buffer, bufferOffset, length);
        public char GetChar(int i) => inner.GetChar(i);
        public long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(i, fieldOffset, buffer, bufferOffset, length);
        public IDataReader GetData(int i) => inner.GetData(i);
        public DateTime GetDateTime(int i) => inner.GetDateTime(i);
        public decimal GetDecimal(int i) => inner.GetDecimal(i);
        public double GetDouble(int i) => inner.GetDouble(i);
        public float GetFloat(int i) => inner.GetFloat(i);
        public Guid GetGuid(int i) => inner.GetGuid(i);
        public short GetInt16(int i) => inner.GetInt16(i);
        public int GetInt32(int i) => inner.GetInt32(i);
        public long GetInt64(int i) => inner.GetInt64(i);
        public string GetString(int i) => inner.GetString(i);
    }
}
