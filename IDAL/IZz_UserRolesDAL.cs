/*
 * Declares data access for Zz_UserRoles: reading all rows as a list or a DataSet, or adding one
 * with an int or a bool result.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_UserRoles
    /// </summary>
    public interface IZz_UserRolesDAL
    {
        #region IZz_UserRolesDAL 成员
        IList<Zz_UserRoles> GetAllZz_UserRolesIList();
        DataSet GetAllZz_UserRolesDataSet();
        int AddZz_UserRolesGetIdentity(Zz_UserRoles item);
        bool AddZz_UserRoles(Zz_UserRoles item);
        #endregion
    }
}
