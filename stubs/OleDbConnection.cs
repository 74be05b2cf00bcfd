// Stand-in for the OLE DB provider and the Access (Jet) engine, which run on Windows only:
// the connection opens the SQLite file that the OLE DB string's Data Source names, and adds
// the Jet functions that the data layer's SQL calls.
using System;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder oleDb = new DbConnectionStringBuilder();
            oleDb.ConnectionString = connectionString;
            // ReadWrite: like Jet, a missing database file is an error, not a new empty database.
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)oleDb["Data Source"], Mode = SqliteOpenMode.ReadWrite }.ToString());
        }

        public void Open()
        {
            Inner.Open();
            // Jet's datediff('d', a, b) counts the calendar-day boundaries from a to b.
            Inner.CreateFunction("datediff", (string interval, DateTime start, DateTime end) =>
                interval == "d" ? (end.Date - start.Date).Days : throw new NotSupportedException("datediff interval " + interval));
            // Jet's date() is today's local date.
            Inner.CreateFunction("date", () => DateTime.Today);
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
