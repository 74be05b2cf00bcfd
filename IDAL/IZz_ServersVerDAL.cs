/*
 * Declares data access for Zz_ServersVer: reading all rows as a list or a DataSet, or adding one
 * with an int or a bool result.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_ServersVer
    /// </summary>
    public interface IZz_ServersVerDAL
    {
        #region IZz_ServersVerDAL 成员
        IList<Zz_ServersVer> GetAllZz_ServersVerIList();
        DataSet GetAllZz_ServersVerDataSet();
        int AddZz_ServersVerGetIdentity(Zz_ServersVer item);
        bool AddZz_ServersVer(Zz_ServersVer item);
        #endregion
    }
}
