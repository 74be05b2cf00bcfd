/*
 * Describes one message about a server. It holds a string ID, type and version codes, and a name,
 * start time and description kept as text, plus a contact field. It also records when and from
 * which IP it was issued, a URL and a numeric state. It carries type, version and state objects as
 * well, but it only stores them, so nothing here keeps their codes in step with ServersTypeId,
 * ServersVerId or MessageStates. It has no reader constructor and is filled through the
 * properties.
 */
using System;

namespace Models
{
    public class Zz_Message
    {
        private string uID;

        public string UID
        {
            get { return uID; }
            set { uID = value; }
        }
        private int serversTypeId;

        public int ServersTypeId
        {
            get { return serversTypeId; }
            set { serversTypeId = value; }
        }
        private int serversVerId;

        public int ServersVerId
        {
            get { return serversVerId; }
            set { serversVerId = value; }
        }
        private string serversName;

        public string ServersName
        {
            get { return serversName; }
            set { serversName = value; }
        }
        /// <summary>
        /// The start time is kept as free text, not a DateTime, so no format is enforced here.
        /// </summary>
        private string serversStartTime;

        public string ServersStartTime
        {
            get { return serversStartTime; }
            set { serversStartTime = value; }
        }
        private string serversDescription;

        public string ServersDescription
        {
            get { return serversDescription; }
            set { serversDescription = value; }
        }
        private string serversQQ;

        public string ServersQQ
        {
            get { return serversQQ; }
            set { serversQQ = value; }
        }
        private DateTime issuanceTime;

        public DateTime IssuanceTime
        {
            get { return issuanceTime; }
            set { issuanceTime = value; }
        }
        private string issuanceIp;

        public string IssuanceIp
        {
            get { return issuanceIp; }
            set { issuanceIp = value; }
        }
        private string url;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        private int messageStates;

        public int MessageStates
        {
            get { return messageStates; }
            set { messageStates = value; }
        }

        /// <summary>
        /// This object is created eagerly, so ZServerType is non-null on a fresh instance; the
        /// version and state objects below work the same way. A setter can still replace any of
        /// them with null.
        /// </summary>
        private Zz_ServersType zServerType = new Zz_ServersType();

        public Zz_ServersType ZServerType
        {
            get { return zServerType; }
            set { zServerType = value; }
        }
        private Zz_ServersVer zServerVer = new Zz_ServersVer();

        public Zz_ServersVer ZServerVer
        {
            get { return zServerVer; }
            set { zServerVer = value; }
        }
        private Zz_MessageStates z_MessageStates = new Zz_MessageStates();

        public Zz_MessageStates Z_MessageStates
        {
            get { return z_MessageStates; }
            set { z_MessageStates = value; }
        }
    }
}
