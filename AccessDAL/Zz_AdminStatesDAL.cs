/*
 * Reads and inserts rows of the zz_AdminStates table through AccessHelper, which opens a new
 * connection for each call. The list read builds each item with the Zz_AdminStates constructor
 * from the open reader, while the DataSet read fills a detached copy. Both inserts use the same
 * statement and parameters, but one returns the new identity value and the other a bool.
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
    /// 数据访问类：Zz_AdminStates
    /// </summary>	
    public class Zz_AdminStatesDAL : IZz_AdminStatesDAL
    {
        #region  方法扩展

        /// <summary>
        /// 查询所有Zz_AdminStates传回IList列表[扩展方法]
        /// </summary>
        /// <returns>Zz_AdminStates列表</returns>
        public IList<Zz_AdminStates> GetAllZz_AdminStatesIList()
        {
            string sql = "select * from zz_AdminStates";
            IList<Zz_AdminStates> list = new List<Zz_AdminStates>();
            Zz_AdminStates item = null;
            try
            {
                // Disposing the reader also closes its connection, because GetReader opens the
                // reader with CommandBehavior.CloseConnection.
                using (OleDbDataReader dr = AccessHelper.GetReader(sql))
                {
                    while (dr.Read()&&!dr.IsClosed)
                    {
                        item=new Zz_AdminStates(dr);
                        list.Add(item);
                    }
                    dr.Close();
                }
            }
            catch (Exception exp)
            {
                // The exception is rethrown, so an empty list means the table had no rows, not
                // that the read failed.
                string err = exp.Message;
                throw;
            }
            return list;
        }

        /// <summary>
        /// 查询所有Zz_AdminStates传回DataSet结果集[扩展方法]
        /// </summary>
        /// <returns>Zz_AdminStates DataSet结果集</returns>
        public DataSet GetAllZz_AdminStatesDataSet()
        {
            string sql = "select * from zz_AdminStates";
            return AccessHelper.GetDataSet(sql);
        }

        #endregion

        #region  IZz_AdminStatesDAL<Zz_AdminStates> 成员

        /// <summary>
        /// 添加一个Zz_AdminStates实体类[扩展方法]
        /// </summary>
        /// <returns>i[大于0时:插入成功][小于0时:插入错误]</returns>
        public int AddZz_AdminStatesGetIdentity(Zz_AdminStates item)
        {
            // OleDb binds parameters by position, so the array order must match the values list.
            string sql = "insert into zz_AdminStates(ID, AdminStatesId, AdminStatesName) values(@ID, @AdminStatesId, @AdminStatesName)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@AdminStatesId",item.AdminStatesId),
					new OleDbParameter("@AdminStatesName",item.AdminStatesName)};
            // Returns the @@identity value read after the insert, or -1 when no row is written or
            // anything throws.
            return AccessHelper.GetId(sql, parms);
        }


        /// <summary>
        /// 添加一个Zz_AdminStates实体类[扩展方法]
        /// </summary>
        /// <returns>true=添加成功，false=添加失败</returns>
        public bool AddZz_AdminStates(Zz_AdminStates item)
        {
            string sql = "insert into zz_AdminStates(ID, AdminStatesId, AdminStatesName) values(@ID, @AdminStatesId, @AdminStatesName)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@AdminStatesId",item.AdminStatesId),
					new OleDbParameter("@AdminStatesName",item.AdminStatesName)};
            // False covers both zero rows and a failed statement, since ExcuteSQL returns -1 when
            // it throws.
            return AccessHelper.ExcuteSQL(sql, parms) > 0;
        }

        #endregion
    }
}
