/*
 * Passes activation-code requests straight to an IZz_ActivatCodeDAL obtained from Factory and
 * returns the data layer's result unchanged, with no checks or changes made here.
 */
using System.Collections.Generic;
using Models;
using IDAL;
using DALFactory;

namespace BLL {
    public class Zz_ActivatCodeBLL {
        /// <summary>
        /// Each instance asks a new Factory for its own data-access object when it is constructed.
        /// </summary>
        private IZz_ActivatCodeDAL dal = new Factory().GetZz_ActivatCodeDAL();
        public bool DeleteCodesByQualification() {
            return dal.DeleteCodesByQualification();
        }
        /// <summary>
        /// 通过id 直接 新增激活码 
        /// </summary>
        public bool CreatCodeById(string logInId, string code) {
            // Zz_UsersBLL.Register also calls CreatCodeById, but on a DAL it gets from Factory
            // itself rather than through this class.
            return dal.CreatCodeById(logInId, code);
        }
        /// <summary>
        /// 获得所有激活码信息 
        /// </summary>
        public IList<Zz_ActivatCode> GetAllCodes() {
            return dal.GetAllCodes();
        }
        public IList<Zz_ActivatCode> GetCodesByQualification() {
            return dal.GetCodesByQualification();
        }
        /// <summary>
        /// 通过id 获得准确的激活码
        /// </summary>
        public Zz_ActivatCode GetCodeById(string logInId, string code) {
            return dal.GetCodeById(logInId, code);
        }
    }
}
