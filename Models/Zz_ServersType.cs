/*
 * Pairs a row ID with a numeric server type code and its name. It can be built empty, from values
 * or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_ServersType
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int serversTypeId;

        public int ServersTypeId
        {
            get { return serversTypeId; }
            set { serversTypeId = value; }
        }
        private string serversName;

        public string ServersName
        {
            get { return serversName; }
            set { serversName = value; }
        }
        public Zz_ServersType()
        {
        }
        public Zz_ServersType(int iD, int serversTypeId, string serversName)
        {
            this.iD = iD;
            this.serversTypeId = serversTypeId;
            this.serversName = serversName;
        }
        /// <summary>
        /// Reads the current row by column name. ID and ServersTypeId go through int.Parse, so a
        /// NULL in either throws FormatException, while a NULL name becomes an empty string.
        /// </summary>
        public Zz_ServersType(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            serversTypeId = int.Parse(reader["ServersTypeId"].ToString());
            serversName = reader["ServersName"].ToString();
        }
    }
}
