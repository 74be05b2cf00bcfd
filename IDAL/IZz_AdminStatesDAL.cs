/*
 * Declares data access for Zz_AdminStates: reading all rows as a list or a DataSet, or adding one
 * row with an int or a bool result.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_AdminStates
    /// </summary>
    public interface IZz_AdminStatesDAL
    {
        #region IZz_AdminStatesDAL 成员
        IList<Zz_AdminStates> GetAllZz_AdminStatesIList();
        DataSet GetAllZz_AdminStatesDataSet();
        int AddZz_AdminStatesGetIdentity(Zz_AdminStates item);
        bool AddZz_AdminStates(Zz_AdminStates item);
        #endregion
    }
}
