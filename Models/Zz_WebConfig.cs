/*
 * Holds one site's configuration: names, contact fields, domain and URL, notices, and integer
 * switches and amounts for registration, gold grants, experience conversion, confirmation and
 * message posting. An instance comes either empty, with each integer setting at -1 and each string
 * at null, or from a reader row, which overwrites every field. Neither constructor checks value
 * ranges, so any integer the row holds is kept.
 */
using System.Data;
using System.Data.SqlClient;

namespace Models
{
    public class Zz_WebConfig
    {
        private string webID;

        public string WebID
        {
            get { return webID; }
            set { webID = value; }
        }
        private string siteName;

        public string SiteName
        {
            get { return siteName; }
            set { siteName = value; }
        }
        private string serversQQ;

        public string ServersQQ
        {
            get { return serversQQ; }
            set { serversQQ = value; }
        }
        private string serversPhone;

        public string ServersPhone
        {
            get { return serversPhone; }
            set { serversPhone = value; }
        }
        private string domain;

        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }
        private string url;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// Every integer setting starts at -1 rather than 0. An instance from the parameterless
        /// constructor therefore carries -1 in each one until a setter or the reader constructor
        /// replaces it.
        /// </summary>
        private int isAllowReg = -1;

        public int IsAllowReg
        {
            get { return isAllowReg; }
            set { isAllowReg = value; }
        }

        private int isGiveGold = -1;

        public int IsGiveGold
        {
            get { return isGiveGold; }
            set { isGiveGold = value; }
        }
        private int golds = -1;

        public int Golds
        {
            get { return golds; }
            set { golds = value; }
        }
        private int experienceToGolds = -1;

        public int ExperienceToGolds
        {
            get { return experienceToGolds; }
            set { experienceToGolds = value; }
        }
        private int ratio = -1;

        public int Ratio
        {
            get { return ratio; }
            set { ratio = value; }
        }
        private int isNeedConfirm = -1;

        public int IsNeedConfirm
        {
            get { return isNeedConfirm; }
            set { isNeedConfirm = value; }
        }
        private string notice;

        public string Notice
        {
            get { return notice; }
            set { notice = value; }
        }
        private string siteAdminTitle;

        public string SiteAdminTitle
        {
            get { return siteAdminTitle; }
            set { siteAdminTitle = value; }
        }
        private int isAllowAddMessage = -1;

        public int IsAllowAddMessage
        {
            get { return isAllowAddMessage; }
            set { isAllowAddMessage = value; }
        }
        private int addMessageCount = -1;

        public int AddMessageCount
        {
            get { return addMessageCount; }
            set { addMessageCount = value; }
        }
        private string mainNotice;

        public string MainNotice
        {
            get { return mainNotice; }
            set { mainNotice = value; }
        }
        public Zz_WebConfig()
        {
        }

        /// <summary>
        /// Reads the current row by column name, so the reader must already be positioned on a row.
        /// Each of the eight integer columns is parsed with int.Parse from its ToString text, so a
        /// NULL in any of them throws FormatException and the constructor throws before returning.
        /// NULL string columns become empty strings.
        /// </summary>
        public Zz_WebConfig(IDataReader reader)
        {
            webID = reader["WebID"].ToString();
            siteName = reader["SiteName"].ToString();
            serversQQ = reader["ServersQQ"].ToString();
            serversPhone = reader["ServersPhone"].ToString();
            // The property is named Domain but its column is WebDomain, so renaming either side
            // must keep this mapping.
            domain = reader["WebDomain"].ToString();
            url = reader["url"].ToString();
            isAllowReg = int.Parse(reader["isAllowReg"].ToString());
            isGiveGold = int.Parse(reader["isGiveGold"].ToString());
            golds = int.Parse(reader["golds"].ToString());
            experienceToGolds = int.Parse(reader["experienceToGolds"].ToString());
            ratio = int.Parse(reader["ratio"].ToString());
            isNeedConfirm = int.Parse(reader["isNeedConfirm"].ToString());
            notice = reader["notice"].ToString();
            siteAdminTitle = reader["siteAdminTitle"].ToString();
            isAllowAddMessage = int.Parse(reader["isAllowAddMessage"].ToString());
            addMessageCount = int.Parse(reader["addMessageCount"].ToString());
            mainNotice = reader["mainNotice"].ToString();             
        }   
    }
}
