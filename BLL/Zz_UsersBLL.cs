/*
 * Handles player accounts by forwarding calls to an IZz_UsersDAL from Factory. Register and
 * RegVerify also call a separately created IZz_ActivatCodeDAL. Those two methods join a user call
 * and an activation-code call with &&, so their order matters: the second call runs only when the
 * first returns true. The other methods return the data layer's result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;

namespace BLL {
    public class Zz_UsersBLL {
        private IZz_UsersDAL dal = new Factory().GetZz_UsersDAL();
        /// <summary>
        /// 获得玩家信息 
        /// </summary>
        public DataSet GetAllZz_UsersDataSet() {
            return dal.GetAllZz_UsersDataSet();
        }

        public int AddZz_UsersGetIdentity(Zz_Users item) {
            return dal.AddZz_UsersGetIdentity(item);
        }
        public bool AddZz_Users(Zz_Users item) {
            return dal.AddZz_Users(item);
        }
        /// <summary>
        /// 用户账号注册 注册时必须带 激活码过来 
        /// </summary>
        public bool Register(Zz_Users item, string ActivatCode) {
            // The code row is created first. If CreatCodeById returns false, dal.Register is
            // skipped and the result is false. If the code is written but Register returns false,
            // the result is false and the code stays created.
            return (new Factory().GetZz_ActivatCodeDAL().CreatCodeById(item.UserLogid, ActivatCode) && dal.Register(item, ActivatCode));
        }
        /// <summary>
        /// 检测用户账号 是否已经被注册过了 
        /// </summary>
        public bool CheckUser(string userLogid) {
            return dal.CheckUser(userLogid);
        }
        /// <summary>
        /// 玩家登录
        /// </summary>
        public Zz_Users UserLogin(Zz_Users item) {
            return dal.UserLogin(item);
        }
        public bool ding(String id) {
            return dal.ding(id);
        }
        /// <summary>
        /// 获得经验！
        /// </summary>
        public bool AddExperience(String uid) {
            return dal.AddExperience(uid);
        }
        /// <summary>
        /// 激活验证！
        /// </summary>
        public bool RegVerify(string id) {
            // This runs in the opposite order to Register: the user is verified first, and
            // UpdateCodeById on the same id runs only if RegVerify returned true. If either call
            // returns false, the result is false.
            return (dal.RegVerify(id) && new Factory().GetZz_ActivatCodeDAL().UpdateCodeById(id));
        }
        /// <summary>
        /// 获得所有玩家接口
        /// </summary>
        public IList<Zz_Users> GetAllUsers() {
            return dal.GetAllUsers();
        }
        /// <summary>
        /// 删除全部玩家
        /// </summary>
        public bool DeleteAllUsers() {
            return dal.DeleteAllUsers();
        }
        /// <summary>
        /// 删除没有激活的玩家
        /// </summary>
        public bool DeleteNotActivatUsers() {
            return dal.DeleteNotActivatUsers();
        }
        /// <summary>
        /// GM冻结了的都的删除！
        /// </summary>
        public bool DeleteEstopUsers() {
            return dal.DeleteEstopUsers();
        }
        /// <summary>
        /// 更新玩家信息 
        /// </summary>
        public bool UpdateUser(Zz_Users item) {
            return dal.UpdateUser(item);
        }
    }
}
