/*
 * Pairs a row ID with a numeric user state code and its name. It can be built empty, from values
 * or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_UserStates
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int userStateId;

        public int UserStateId
        {
            get { return userStateId; }
            set { userStateId = value; }
        }
        private string userStateName;

        public string UserStateName
        {
            get { return userStateName; }
            set { userStateName = value; }
        }
        public Zz_UserStates()
        {
        }
        public Zz_UserStates(int iD, int userStateId, string userStateName)
        {
            this.iD = iD;
            this.userStateId = userStateId;
            this.userStateName = userStateName;
        }
        /// <summary>
        /// Reads the current row by column name. ID and UserStateId go through int.Parse, so a NULL
        /// in either throws FormatException, while a NULL name becomes an empty string.
        /// </summary>
        public Zz_UserStates(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            userStateId = int.Parse(reader["UserStateId"].ToString());
            userStateName = reader["UserStateName"].ToString();
        }
    }
}
