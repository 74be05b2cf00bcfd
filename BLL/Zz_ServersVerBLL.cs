/*
 * Gives the rest of the program list, DataSet and insert access to server-version records by
 * forwarding each call to an IZz_ServersVerDAL that Factory supplies when the object is created.
 */
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
    public class Zz_ServersVerBLL
    {
        private IZz_ServersVerDAL dal = new Factory().GetZz_ServersVerDAL();

        public IList<Zz_ServersVer> GetAllZz_ServersVerIList()
        {
            return dal.GetAllZz_ServersVerIList();
        }

        public DataSet GetAllZz_ServersVerDataSet()
        {
            return dal.GetAllZz_ServersVerDataSet();
        }

        public int AddZz_ServersVerGetIdentity(Zz_ServersVer item)
        {
            return dal.AddZz_ServersVerGetIdentity(item);
        }
        /// <summary>
        /// The bool result is the data layer's, passed back as it is.
        /// </summary>
        public bool AddZz_ServersVer(Zz_ServersVer item)
        {
            return dal.AddZz_ServersVer(item);
        }
    }
}
