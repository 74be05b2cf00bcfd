/*
 * Holds a site's outgoing mail settings, keyed by a web ID: host, port, sender, user name,
 * password and an integer SSL flag. Unlike the ID-keyed models it has no row ID. It is filled
 * through the properties or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_Email
    {
        private string webID;

        public string WebID
        {
            get { return webID; }
            set { webID = value; }
        }
        private string host;

        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        private int port;

        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        private string mailCome;

        public string MailCome
        {
            get { return mailCome; }
            set { mailCome = value; }
        }
        private string userName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string passWord;

        public string PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }
        private int enablessl;

        public int Enablessl
        {
            get { return enablessl; }
            set { enablessl = value; }
        }

        public Zz_Email()
        {
        }
        /// <summary>
        /// Several properties read columns with other names: Host comes from MailHost, Port from
        /// MailPort, PassWord from MailPassWord and Enablessl from MailEnablessl. Port and
        /// Enablessl are parsed from text, so a NULL in either throws FormatException.
        /// </summary>
        public Zz_Email(IDataReader reader)
        {
            webID = reader["WebID"].ToString();           
            host = reader["MailHost"].ToString();          
            port = int.Parse(reader["MailPort"].ToString()); 
            mailCome = reader["MailCome"].ToString();        
            userName = reader["UserName"].ToString();       
            passWord = reader["MailPassWord"].ToString();     
            enablessl = int.Parse(reader["MailEnablessl"].ToString()); 
        }
    
    }
}
