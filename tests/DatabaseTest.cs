/*
 * Gives each database test a fresh SQLite file built from BackEnd.sql, with a helper that runs raw
 * SQL, and an in-process SMTP listener for mail tests. Tests run one at a time because they all
 * share that one file. The base constructor runs before each test because xUnit builds a new
 * instance of the test class for every test.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// Each test starts on a fresh database made from the shipped script, at the file that the
    /// "Access" setting names.
    /// </summary>
    public abstract class DatabaseTest
    {
        /// <summary>
        /// The path is the Data Source of the "Access" connection string in the test configuration,
        /// so Execute writes where that setting points.
        /// </summary>
        private static readonly string file = (string)new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.ConnectionStrings["Access"].ConnectionString }["Data Source"];

        protected DatabaseTest()
        {
            // Closes pooled SQLite connections so that no open handle keeps the old file in use
            // while it is deleted.
            SqliteConnection.ClearAllPools();
            // File.Delete does not throw when the file is missing, so the very first test starts
            // cleanly.
            File.Delete(file);
            // Microsoft.Data.Sqlite runs every statement in the command text, so the whole script
            // runs in one call.
            Execute(File.ReadAllText("BackEnd.sql"));
        }

        /// <summary>
        /// Runs SQL on the database directly; the values bind to $0, $1, ...
        /// </summary>
        protected static void Execute(string sql, params object[] values)
        {
            // This string sets no Mode, so SQLite's default applies and the file is created if
            // missing. That is what lets the constructor rebuild a database it has just deleted.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    // The names are $0, $1 and so on, in the order of the values passed.
                    command.Parameters.AddWithValue("$" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// A one-message SMTP server on this machine that the zz_Email row points at; Message is the
    /// mail's text, or null when none came.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, which Port reads back after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Task<string> received;

        public SmtpListener()
        {
            listener.Start();
            // Accepting starts at once in the background, so a mail sent during the test finds the
            // listener already waiting.
            received = Task.Run(Receive);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// If the wait times out, Wait returns false and this gives null. If Receive failed, Wait
        /// rethrows its exception.
        /// </summary>
        public string Message(int milliseconds) => received.Wait(milliseconds) ? received.Result : null;

        private string Receive()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                StreamReader reader = new StreamReader(client.GetStream());
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                StringBuilder data = new StringBuilder();
                writer.WriteLine("220 localhost");
                // Every command, including the end of DATA, is answered with 250. The session ends
                // on QUIT or when the stream closes.
                for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        // The message text runs until a line holding a single dot.
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                        {
                            // Each line is stored with CRLF, so the blank line between headers and
                            // body becomes "\r\n\r\n", which UsersTests search for.
                            data.Append(line).Append("\r\n");
                        }
                    }
                    writer.WriteLine("250 ok");
                }
                writer.WriteLine("221 bye");
                return data.ToString();
            }
        }

        public void Dispose()
        {
            // Stop frees the port when the test ends, whether or not a mail came.
            listener.Stop();
        }
    }
}
