/*
 * Carries an administrator account row: login id, display name, stored password text, a numeric
 * state, and last-login time, IP and count. It can be built empty, from explicit values, or from
 * the current row of a data reader. Both filling constructors set all eight fields.
 */
using System;
using System.Data;

namespace Models
{
    public class Zz_Admin
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private string adminName;

        public string AdminName
        {
            get { return adminName; }
            set { adminName = value; }
        }
        private string adminLogId;

        public string AdminLogId
        {
            get { return adminLogId; }
            set { adminLogId = value; }
        }
        private string adminPwd;

        public string AdminPwd
        {
            get { return adminPwd; }
            set { adminPwd = value; }
        }
        private int adminStateId;

        public int AdminStateId
        {
            get { return adminStateId; }
            set { adminStateId = value; }
        }
        private DateTime lastLoginTime;

        public DateTime LastLoginTime
        {
            get { return lastLoginTime; }
            set { lastLoginTime = value; }
        }
        private string lastLoginIP;

        public string LastLoginIP
        {
            get { return lastLoginIP; }
            set { lastLoginIP = value; }
        }
        private int loginTimes;

        public int LoginTimes
        {
            get { return loginTimes; }
            set { loginTimes = value; }
        }
        public Zz_Admin()
        { 
        }
        /// <summary>
        /// Copies each argument straight into its field with no checks, so null strings and any
        /// integer values are kept as given.
        /// </summary>
        public Zz_Admin(int iD, string adminName, string adminLogId, string adminPwd, int adminStateId, DateTime lastLoginTime, string lastLoginIP, int loginTimes)
        {
            this.iD = iD;
            this.adminName = adminName;
            this.adminLogId = adminLogId;
            this.adminPwd = adminPwd;
            this.adminStateId = adminStateId;
            this.lastLoginTime = lastLoginTime;
            this.lastLoginIP = lastLoginIP;
            this.loginTimes = loginTimes;
        }
        /// <summary>
        /// Maps columns by name from the reader's current row. Integer columns go through ToString
        /// and int.Parse, and a NULL there prints as an empty string, so it throws FormatException.
        /// LastLoginTime is cast directly and must hold a non-NULL date-time value. String columns
        /// that are NULL come out as empty strings.
        /// </summary>
        public Zz_Admin(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            adminName = reader["AdminName"].ToString();
            adminLogId = reader["AdminLogId"].ToString();
            adminPwd = reader["AdminPwd"].ToString();
            adminStateId = int.Parse(reader["AdminStateId"].ToString());
            lastLoginTime = (DateTime)reader["LastLoginTime"];
            lastLoginIP = reader["LastLoginIP"].ToString();
            loginTimes = int.Parse(reader["LoginTimes"].ToString());
        }
    }
}
