using System.Collections.Generic;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_ActivatCode
    /// </summary>
    public interface IZz_ActivatCodeDAL
    {
        #region IZz_ActivatCodeDAL 成员
        /// <summary>
        /// 删除有效期超两天的激活码
        /// </summary>
        bool DeleteCodesByQualification();
        /// <summary>
        /// 生成激活码
        /// </summary>
        bool CreatCodeById(string logInId, string code);
        IList<Zz_ActivatCode> GetAllCodes();
        /// <summary>
        /// 有效期超两天的激活码
        /// </summary>
        IList<Zz_ActivatCode> GetCodesByQualification();
        Zz_ActivatCode GetCodeById(string logInId, string code);
        /// <summary>
        /// 使激活码失效
        /// </summary>
        bool UpdateCodeById(string logInId);
        #endregion
    }
}
