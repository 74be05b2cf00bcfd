/*
 * Holds one advertisement entry: a row ID, an integer number and its text. It is filled either
 * through the properties or from a reader row.
 */
using System.Data;

namespace Models
{
    public class Zz_Advertisement
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        private int advertisementNum;

        public int AdvertisementNum
        {
            get { return advertisementNum; }
            set { advertisementNum = value; }
        }
        private string advertisementTxt;

        public string AdvertisementTxt
        {
            get { return advertisementTxt; }
            set { advertisementTxt = value; }
        }
        public Zz_Advertisement()
        {
        }
        /// <summary>
        /// Both integer columns are parsed from ToString output, so a NULL value throws
        /// FormatException, while NULL text yields an empty string.
        /// </summary>
        public Zz_Advertisement(IDataReader reader)
        {
            iD = int.Parse(reader["ID"].ToString());
            advertisementNum = int.Parse(reader["AdvertisementNum"].ToString());
            advertisementTxt = reader["AdvertisementTxt"].ToString();
        }
    }
}
