/*
 * Holds one friend-link entry with a row ID, a serial number and its link text. It is filled
 * through the properties or from a reader row.
 */
using System.Data;
namespace Models
{
    public class Zz_FriendLink
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int serialNum;

        public int SerialNum
        {
            get { return serialNum; }
            set { serialNum = value; }
        }
        private string friendLinkTxt;

        public string FriendLinkTxt
        {
            get { return friendLinkTxt; }
            set { friendLinkTxt = value; }
        }
        public Zz_FriendLink()
        { 
        
        }
        /// <summary>
        /// ID and SerialNum are parsed with int.Parse, so a NULL in either column throws. NULL link
        /// text becomes an empty string.
        /// </summary>
        public Zz_FriendLink(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            serialNum = int.Parse(reader["SerialNum"].ToString());
            friendLinkTxt = reader["FriendLinkTxt"].ToString();
        }
    }
}
