/*
 * Pairs a row ID with a numeric user role code and its name. It can be built empty, from values or
 * from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_UserRoles
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int userRolesId;

        public int UserRolesId
        {
            get { return userRolesId; }
            set { userRolesId = value; }
        }
        private string userRolesName;

        public string UserRolesName
        {
            get { return userRolesName; }
            set { userRolesName = value; }
        }
        public Zz_UserRoles()
        {
        }
        public Zz_UserRoles(int iD, int userRolesId, string userRolesName)
        {
            this.iD = iD;
            this.userRolesId = userRolesId;
            this.userRolesName = userRolesName;
        }
        /// <summary>
        /// Reads the current row by column name. ID and UserRolesId go through int.Parse, so a NULL
        /// in either throws FormatException, while a NULL name becomes an empty string.
        /// </summary>
        public Zz_UserRoles(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            userRolesId = int.Parse(reader["UserRolesId"].ToString());
            userRolesName = reader["UserRolesName"].ToString();
        }
    }
}
