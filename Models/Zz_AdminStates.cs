/*
 * Pairs a row ID with a numeric admin state code and its display name. It is built empty, from
 * values, or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_AdminStates
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int adminStatesId;

        public int AdminStatesId
        {
            get { return adminStatesId; }
            set { adminStatesId = value; }
        }
        private string adminStatesName;

        public string AdminStatesName
        {
            get { return adminStatesName; }
            set { adminStatesName = value; }
        }
        public Zz_AdminStates()
        { 
        }
        public Zz_AdminStates(int iD, int adminStatesId, string adminStatesName)
        {
            this.iD = iD;
            this.adminStatesId = adminStatesId;
            this.adminStatesName = adminStatesName;
        }
        /// <summary>
        /// ID and AdminStatesId are parsed from their text form, so a NULL in either column throws
        /// FormatException. A NULL name becomes an empty string.
        /// </summary>
        public Zz_AdminStates(IDataReader reader)
        {   
            iD = int.Parse(reader["ID"].ToString());  
            adminStatesId = int.Parse(reader["AdminStatesId"].ToString());  
            adminStatesName = reader["AdminStatesName"].ToString();  
        }
    }
}
