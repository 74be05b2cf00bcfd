/*
 * Lists and inserts zz_ServersVer rows through AccessHelper. The list method passes each reader
 * row to the Zz_ServersVer constructor and lets query errors reach the caller. The two insert
 * methods run the same statement and differ only in what they return: the identity from GetId or a
 * bool from ExcuteSQL, and both turn failures into -1.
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
    /// 数据访问类：Zz_ServersVer
    /// </summary>	
    public class Zz_ServersVerDAL : IZz_ServersVerDAL
    {
        #region  方法扩展

        /// <summary>
        /// 查询所有Zz_ServersVer传回IList列表[扩展方法]
        /// </summary>
        /// <returns>Zz_ServersVer列表</returns>
        public IList<Zz_ServersVer> GetAllZz_ServersVerIList()
        {
            string sql = "select * from zz_ServersVer";
            IList<Zz_ServersVer> list = new List<Zz_ServersVer>();
            Zz_ServersVer item = null;
            // Any exception is passed on to the caller, so an empty list means an empty table.
            try
            {
                // The using block disposes the reader, which also closes the connection that
                // GetReader opened with CommandBehavior.CloseConnection.
                using (OleDbDataReader dr = AccessHelper.GetReader(sql))
                {
                    while (dr.Read()&&!dr.IsClosed)
                    {
                        item=new Zz_ServersVer(dr);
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
        /// 查询所有Zz_ServersVer传回DataSet结果集[扩展方法]
        /// </summary>
        /// <returns>Zz_ServersVer DataSet结果集</returns>
        public DataSet GetAllZz_ServersVerDataSet()
        {
            // This is a plain table read, and GetDataSet passes errors on instead of returning an
            // empty set.
            string sql = "select * from zz_ServersVer";
            return AccessHelper.GetDataSet(sql);
        }

        #endregion

        #region  IZz_ServersVerDAL<Zz_ServersVer> 成员

        /// <summary>
        /// 添加一个Zz_ServersVer实体类[扩展方法]
        /// </summary>
        /// <returns>i[大于0时:插入成功][小于0时:插入错误]</returns>
        public int AddZz_ServersVerGetIdentity(Zz_ServersVer item)
        {
            string sql = "insert into zz_ServersVer(ID, ServersVerId, ServersVerName) values(@ID, @ServersVerId, @ServersVerName)";
            // Parameters bind by position, so the order ID, ServersVerId, ServersVerName must
            // follow the values list in the SQL.
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@ServersVerId",item.ServersVerId),
					new OleDbParameter("@ServersVerName",item.ServersVerName)};
            // Returns -1 when the insert fails or adds no row; otherwise returns select @@identity
            // read on the same connection.
            return AccessHelper.GetId(sql, parms);
        }


        /// <summary>
        /// 添加一个Zz_ServersVer实体类[扩展方法]
        /// </summary>
        /// <returns>true=添加成功，false=添加失败</returns>
        public bool AddZz_ServersVer(Zz_ServersVer item)
        {
            string sql = "insert into zz_ServersVer(ID, ServersVerId, ServersVerName) values(@ID, @ServersVerId, @ServersVerName)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@ID",item.ID),
					new OleDbParameter("@ServersVerId",item.ServersVerId),
					new OleDbParameter("@ServersVerName",item.ServersVerName)};
            // False covers both zero affected rows and an error that ExcuteSQL catches without
            // rethrowing.
            return AccessHelper.ExcuteSQL(sql, parms) > 0;
        }

        #endregion
    }
}
