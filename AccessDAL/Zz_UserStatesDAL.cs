/*
 * Lists and inserts zz_UserStates rows through AccessHelper. The list method builds each item from
 * the current reader row via the Zz_UserStates constructor and lets query errors propagate. The
 * two insert methods share one statement and differ only in their result: the identity from GetId,
 * or a bool from ExcuteSQL, with both helpers reporting failure as -1.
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
    /// 数据访问类：Zz_UserStates
    /// </summary>	
    public class Zz_UserStatesDAL : IZz_UserStatesDAL
    {
        #region  方法扩展

        /// <summary>
        /// 查询所有Zz_UserStates传回IList列表[扩展方法]
        /// </summary>
        /// <returns>Zz_UserStates列表</returns>
        public IList<Zz_UserStates> GetAllZz_UserStatesIList()
        {
            string sql = "select * from zz_UserStates";
            IList<Zz_UserStates> list = new List<Zz_UserStates>();
            Zz_UserStates item = null;
            // Any exception is passed on to the caller, so an empty list means an empty table.
            try
            {
                // The connection that GetReader opened closes when this using block disposes the
                // reader, because of CommandBehavior.CloseConnection.
                using (OleDbDataReader dr = AccessHelper.GetReader(sql))
                {
                    while (dr.Read()&&!dr.IsClosed)
                    {
                        item=new Zz_UserStates(dr);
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
        /// 查询所有Zz_UserStates传回DataSet结果集[扩展方法]
        /// </summary>
        /// <returns>Zz_UserStates DataSet结果集</returns>
        public DataSet GetAllZz_UserStatesDataSet()
        {
            string sql = "select * from zz_UserStates";
            // Errors from GetDataSet reach the caller rather than producing an empty set.
            return AccessHelper.GetDataSet(sql);
        }

        #endregion

        #region  IZz_UserStatesDAL<Zz_UserStates> 成员

        /// <summary>
        /// 添加一个Zz_UserStates实体类[扩展方法]
        /// </summary>
        /// <returns>i[大于0时:插入成功][小于0时:插入错误]</returns>
        public int AddZz_UserStatesGetIdentity(Zz_UserStates item)
        {
            string sql = "insert into zz_UserStates(ID, UserStateId, UserStateName) values(@ID, @UserStateId, @UserStateName)";
            // Binding is positional, so the array order ID, UserStateId, UserStateName must stay
            // in step with the values list.
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@UserStateId",item.UserStateId),
					new OleDbParameter("@UserStateName",item.UserStateName)};
            // Returns the @@identity value read on the same connection after a successful insert,
            // or -1 on failure or when no row was added.
            return AccessHelper.GetId(sql, parms);
        }


        /// <summary>
        /// 添加一个Zz_UserStates实体类[扩展方法]
        /// </summary>
        /// <returns>true=添加成功，false=添加失败</returns>
        public bool AddZz_UserStates(Zz_UserStates item)
        {
            string sql = "insert into zz_UserStates(ID, UserStateId, UserStateName) values(@ID, @UserStateId, @UserStateName)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@UserStateId",item.UserStateId),
					new OleDbParameter("@UserStateName",item.UserStateName)};
            // False means ExcuteSQL either affected no rows or caught an error and returned -1.
            return AccessHelper.ExcuteSQL(sql, parms) > 0;
        }

        #endregion
    }
}
