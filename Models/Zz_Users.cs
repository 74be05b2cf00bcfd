/*
 * Holds a user account: login id, name, password text, role and state codes, login and
 * registration times and IPs, gold, message count, experience, and a security question and answer.
 * It also carries role and state objects beside the numeric UserRoleId and UserStateId, but it
 * only stores both, so nothing here keeps them matching. It has no reader constructor and is
 * filled through the properties.
 */
using System;

namespace Models
{
    public class Zz_Users
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        /// <summary>
        /// UserName, Question and Answer start as empty strings. The other string fields (UserPwd,
        /// UserLogid, LastLoginIP, RegIP) start as null, so code reading them on a fresh instance
        /// must allow for null.
        /// </summary>
        private string userName = String.Empty;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string userPwd;

        public string UserPwd
        {
            get { return userPwd; }
            set { userPwd = value; }
        }
        private int userRoleId;

        public int UserRoleId
        {
            get { return userRoleId; }
            set { userRoleId = value; }
        }
        private string userLogid;

        public string UserLogid
        {
            get { return userLogid; }
            set { userLogid = value; }
        }
        private int userStateId;

        public int UserStateId
        {
            get { return userStateId; }
            set { userStateId = value; }
        }
        /// <summary>
        /// The DateTime fields hold DateTime.MinValue until set, because DateTime is a value type.
        /// </summary>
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
        private DateTime regTime;

        public DateTime RegTime
        {
            get { return regTime; }
            set { regTime = value; }
        }
        private string regIP;

        public string RegIP
        {
            get { return regIP; }
            set { regIP = value; }
        }
        private int golds;

        public int Golds
        {
            get { return golds; }
            set { golds = value; }
        }
        private int messageCount;

        public int MessageCount
        {
            get { return messageCount; }
            set { messageCount = value; }
        }
        private string question = String.Empty;

        public string Question
        {
            get { return question; }
            set { question = value; }
        }
        private string answer = String.Empty;

        public string Answer
        {
            get { return answer; }
            set { answer = value; }
        }
        private int experience;

        public int Experience
        {
            get { return experience; }
            set { experience = value; }
        }
        /// <summary>
        /// This object is created eagerly, so Z_UserRoles and Z_UserStates are non-null on a new
        /// instance even before any role or state is assigned. A setter may still put null in.
        /// </summary>
        private Zz_UserRoles z_UserRoles = new Zz_UserRoles();

        public Zz_UserRoles Z_UserRoles
        {
            get { return z_UserRoles; }
            set { z_UserRoles = value; }
        }
        private Zz_UserStates z_UserStates = new Zz_UserStates();

        public Zz_UserStates Z_UserStates
        {
            get { return z_UserStates; }
            set { z_UserStates = value; }
        }

        public Zz_Users()
        { 
        
        }
    }
}
