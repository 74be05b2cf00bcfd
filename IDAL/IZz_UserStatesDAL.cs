/*
 * Declares data access for Zz_UserStates: reading all rows as a list or a DataSet, or adding one
 * with an int or a bool result.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_UserStates
    /// </summary>
    public interface IZz_UserStatesDAL
    {
        #region IZz_UserStatesDAL 成员
        IList<Zz_UserStates> GetAllZz_UserStatesIList();
        DataSet GetAllZz_UserStatesDataSet();
        int AddZz_UserStatesGetIdentity(Zz_UserStates item);
        bool AddZz_UserStates(Zz_UserStates item);
        #endregion
    }
}
