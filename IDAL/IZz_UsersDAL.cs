using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_Users
    /// </summary>
    public interface IZz_UsersDAL
    {
        #region IZz_UsersDAL 成员
        DataSet GetAllZz_UsersDataSet();
        int AddZz_UsersGetIdentity(Zz_Users item);
        bool CheckUser(string userLogid);
        #endregion

        #region 自定义方法
        /// <summary>
        /// 前台用户登录
        /// </summary>
        Zz_Users UserLogin(Zz_Users item);
        /// <summary>
        /// 普通用户注册
        /// </summary>
        bool AddZz_Users(Zz_Users item);
        /// <summary>
        /// 注册及发送验证邮件
        /// </summary>
        bool Register(Zz_Users item, string ActivatCode);
        /// <summary>
        /// 点数--10
        /// </summary>
        bool ding(string id);
        /// <summary>
        /// 经验值增加
        /// </summary>
        bool AddExperience(string uid);
        /// <summary>
        /// 验证邮箱
        /// </summary>
        bool RegVerify(string id);
        /// <summary>
        /// 后台所用用户查询
        /// </summary>
        IList<Zz_Users> GetAllUsers();
        bool DeleteAllUsers();
        bool DeleteNotActivatUsers();
        bool DeleteEstopUsers();
        bool UpdateUser(Zz_Users item);
        #endregion
    }
}
