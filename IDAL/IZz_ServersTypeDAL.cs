/*
 * Declares data access for Zz_ServersType: reading all rows as a list or a DataSet, or adding one
 * row with an int or a bool result.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_ServersType
    /// </summary>
    public interface IZz_ServersTypeDAL
    {
        #region IZz_ServersTypeDAL 成员
        IList<Zz_ServersType> GetAllZz_ServersTypeIList();
        DataSet GetAllZz_ServersTypeDataSet();
        int AddZz_ServersTypeGetIdentity(Zz_ServersType item);
        bool AddZz_ServersType(Zz_ServersType item);
        #endregion
    }
}
