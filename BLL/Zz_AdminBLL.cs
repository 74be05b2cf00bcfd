/*
 * Thin layer over IZz_AdminDAL: each method forwards its arguments to the data-access call of the
 * same name and returns what that call gives back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;

namespace BLL {
    public class Zz_AdminBLL {
        private IZz_AdminDAL dal = new Factory().GetZz_AdminDAL();

        public IList<Zz_Admin> GetAllZz_AdminIList() {
            return dal.GetAllZz_AdminIList();
        }

        /// <summary>
        /// The credentials are passed through as given, so whether a match or null comes back is
        /// decided by the data layer.
        /// </summary>
        public Zz_Admin GetZz_AdminByIdPw(String logInId,String Pwd ) {
            return dal.GetZz_AdminByIdPw(logInId,Pwd);
        }

        public DataSet GetAllZz_AdminDataSet() {
            return dal.GetAllZz_AdminDataSet();
        }

        public int AddZz_AdminGetIdentity(Zz_Admin item) {
            return dal.AddZz_AdminGetIdentity(item);
        }
        public bool AddZz_Admin(Zz_Admin item) {
            return dal.AddZz_Admin(item);
        }
    }
}
