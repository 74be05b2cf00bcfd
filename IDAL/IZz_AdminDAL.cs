/*
 * Declares data access for Zz_Admin: reading all rows as a list or a DataSet, adding a row, and
 * finding an administrator by login id and password.
 */
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_Admin
    /// </summary>
    public interface IZz_AdminDAL
    {
        #region IZz_AdminDAL 成员
        IList<Zz_Admin> GetAllZz_AdminIList();
        DataSet GetAllZz_AdminDataSet();
        int AddZz_AdminGetIdentity(Zz_Admin item);
        /// <summary>
        /// This add variant returns a bool, while AddZz_AdminGetIdentity returns an int.
        /// </summary>
        bool AddZz_Admin(Zz_Admin item);
        #endregion

        #region 自定义方法
        /// <summary>
        /// 后台登陆
        /// </summary>
        Zz_Admin GetZz_AdminByIdPw(string logInId, string Pwd);
        #endregion
    }
}
