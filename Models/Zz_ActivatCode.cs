/*
 * Holds one activation-code record: a row ID, the code text, the user code it was issued to, when
 * it was issued and an integer alive flag. It is built empty and filled through the properties, or
 * filled in one step from a data reader row.
 */
using System;
using System.Data;

namespace Models
{
    public class Zz_ActivatCode
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private string toUsersCode;

        public string ToUsersCode
        {
            get { return toUsersCode; }
            set { toUsersCode = value; }
        }
        private string activatCode;

        public string ActivatCode
        {
            get { return activatCode; }
            set { activatCode = value; }
        }
        private DateTime issuanceTime;

        public DateTime IssuanceTime
        {
            get { return issuanceTime; }
            set { issuanceTime = value; }
        }
        private int isAlive;

        public int IsAlive
        {
            get { return isAlive; }
            set { isAlive = value; }
        }
        public Zz_ActivatCode()
        {
        }
        /// <summary>
        /// Reads the reader's current row, so the caller must already have called Read. A NULL ID
        /// or IsAlive makes int.Parse throw, a NULL IssuanceTime fails the DateTime cast, and NULL
        /// string columns come out as empty strings.
        /// </summary>
        public Zz_ActivatCode(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            toUsersCode = reader["ToUsersCode"].ToString();
            activatCode = reader["ActivatCode"].ToString();
            issuanceTime = (DateTime)reader["IssuanceTime"];
            isAlive = int.Parse(reader["IsAlive"].ToString());
        }
    }
}
