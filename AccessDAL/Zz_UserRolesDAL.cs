/*
 * Lists and inserts zz_UserRoles rows through AccessHelper. Each reader row is turned into an item
 * by the Zz_UserRoles constructor, and query errors reach the caller. Both insert methods run the
 * same statement: one returns the identity from GetId, the other a bool from ExcuteSQL, and both
 * helpers report failure as -1 instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using Models;
using System.Data.OleDb;


namespace AccessDAL
{
    /// <summary>
    /// 数据访问类：Zz_UserRoles
    /// </summary>	
    public class Zz_UserRolesDAL : IZz_UserRolesDAL
    {
        #region  方法扩展

        /// <summary>
        /// 查询所有Zz_UserRoles传回IList列表[扩展方法]
        /// </summary>
        /// <returns>Zz_UserRoles列表</returns>
        public IList<Zz_UserRoles> GetAllZz_UserRolesIList()
        {
            string sql = "select * from zz_UserRoles";
            IList<Zz_UserRoles> list = new List<Zz_UserRoles>();
            Zz_UserRoles item = null;
            // Any exception is passed on to the caller, so an empty list means an empty table.
            try
            {
                // Disposing the reader here also closes its connection, since GetReader opened it
                // with CommandBehavior.CloseConnection.
                using (OleDbDataReader dr = AccessHelper.GetReader(sql))
                {
                    while (dr.Read()&&!dr.IsClosed)
                    {
                        item=new Zz_UserRoles(dr);
                        list.Add(item);
                    }
                    dr.Close();
                }
            }
            catch (Exception exp)
            {
                string err = exp.Message;
                throw;
            }
            return list;
        }

        /// <summary>
        /// 查询所有Zz_UserRoles传回DataSet结果集[扩展方法]
        /// </summary>
        /// <returns>Zz_UserRoles DataSet结果集</returns>
        public DataSet GetAllZz_UserRolesDataSet()
        {
            string sql = "select * from zz_UserRoles";
            // GetDataSet rethrows errors, so a failed read never shows up as an empty DataSet.
            return AccessHelper.GetDataSet(sql);
        }

        #endregion

        #region  IZz_UserRolesDAL<Zz_UserRoles> 成员

        /// <summary>
        /// 添加一个Zz_UserRoles实体类[扩展方法]
        /// </summary>
        /// <returns>i[大于0时:插入成功][小于0时:插入错误]</returns>
        public int AddZz_UserRolesGetIdentity(Zz_UserRoles item)
        {
            string sql = "insert into zz_UserRoles(ID, UserRolesId, UserRolesName) values(@ID, @UserRolesId, @UserRolesName)";
            // OleDb ignores the names and binds by position, so this array keeps the SQL order:
            // ID, UserRolesId, UserRolesName.
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@UserRolesId",item.UserRolesId),
					new OleDbParameter("@UserRolesName",item.UserRolesName)};
            // Returns select @@identity from the same connection after a successful insert, or -1
            // when the insert fails or adds no row.
            return AccessHelper.GetId(sql, parms);
        }


        /// <summary>
        /// 添加一个Zz_UserRoles实体类[扩展方法]
        /// </summary>
        /// <returns>true=添加成功，false=添加失败</returns>
        public bool AddZz_UserRoles(Zz_UserRoles item)
        {
            string sql = "insert into zz_UserRoles(ID, UserRolesId, UserRolesName) values(@ID, @UserRolesId, @UserRolesName)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@UserRolesId",item.UserRolesId),
					new OleDbParameter("@UserRolesName",item.UserRolesName)};
            // A swallowed error and an insert that changed nothing both give false.
            return AccessHelper.ExcuteSQL(sql, parms) > 0;
        }

        #endregion
    }
}
