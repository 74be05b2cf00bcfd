/*
 * Pairs a row ID with a numeric server version code and its name. It can be built empty, from
 * values or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_ServersVer
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int serversVerId;

        public int ServersVerId
        {
            get { return serversVerId; }
            set { serversVerId = value; }
        }
        private string serversVerName;

        public string ServersVerName
        {
            get { return serversVerName; }
            set { serversVerName = value; }
        }
        public Zz_ServersVer()
        {
        }
        public Zz_ServersVer(int iD, int serversVerId, string serversVerName)
        {
            this.iD = iD;
            this.serversVerId = serversVerId;
            this.serversVerName = serversVerName;
        }
        /// <summary>
        /// Reads the current row by column name. ID and ServersVerId go through int.Parse, so a
        /// NULL in either throws FormatException, while a NULL name becomes an empty string.
        /// </summary>
        public Zz_ServersVer(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            serversVerId = int.Parse(reader["ServersVerId"].ToString());
            serversVerName = reader["ServersVerName"].ToString();
        }
    }
}
