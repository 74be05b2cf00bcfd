/*
 * Data access for the zz_Admin table: each method builds SQL for AccessHelper, which runs it
 * against the Access database, and rows come back as Zz_Admin objects or as a DataSet. The two
 * insert methods send the same statement and differ only in what they return: AccessHelper.GetId's
 * result, or whether a row was affected. GetZz_AdminByIdPw serves the back-office login by
 * matching the login ID and the password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using Models;
using IDAL;

namespace AccessDAL
{
	/// <summary>
	/// 数据连接层
	/// </summary>
	public  class Zz_AdminDAL : IZz_AdminDAL
	{
		#region IZz_AdminDAL 成员
		
		public IList<Zz_Admin> GetAllZz_AdminIList()
		{
			string sql="select * from zz_Admin";
			System.Collections.Generic.IList<Zz_Admin> list=new System.Collections.Generic.List<Zz_Admin>();
			Zz_Admin item=null;
			try
			{
				// Every row is mapped in turn; an empty table gives an empty list.
				using(OleDbDataReader reader=AccessHelper.GetReader(sql))
				{
					while(reader.Read() && !reader.IsClosed)
					{
						item=new Zz_Admin(reader);
						list.Add(item);
					}
					reader.Close();
				}
			}
			catch(Exception e)
			{
				string a=e.Message;
				throw;
			}
			return list;
		}
		
		public System.Data.DataSet GetAllZz_AdminDataSet()
		{
			string sql="select * from zz_Admin";
			// Same query as GetAllZz_AdminIList, but the rows come back as a DataSet for callers
			// that bind tables rather than objects.
			return AccessHelper.GetDataSet(sql);
	
		}
		
		/// <summary>
		/// 增加一条Zz_Admin数据实体
		/// 返回 主键
		/// </summary>
		public int AddZz_AdminGetIdentity(Zz_Admin item)
		{
			string sql="insert into zz_Admin(ID, AdminName, AdminLogId, AdminPwd, AdminStateId, LastLoginTime, LastLoginIP, LoginTimes) values(@ID, @AdminName, @AdminLogId, @AdminPwd, @AdminStateId, @LastLoginTime, @LastLoginIP, @LoginTimes)";
			// ID comes from the item, so the caller chooses the key; OleDb binds by position, so
			// this order must equal the column list.
			OleDbParameter[] pms=new OleDbParameter[]{
					new OleDbParameter("@ID", item.ID), 
					new OleDbParameter("@AdminName", item.AdminName), 
					new OleDbParameter("@AdminLogId", item.AdminLogId), 
					new OleDbParameter("@AdminPwd", item.AdminPwd), 
					new OleDbParameter("@AdminStateId", item.AdminStateId), 
					new OleDbParameter("@LastLoginTime", item.LastLoginTime), 
					new OleDbParameter("@LastLoginIP", item.LastLoginIP), 
					new OleDbParameter("@LoginTimes", item.LoginTimes)};

			return AccessHelper.GetId(sql,pms);
		}
		/// <summary>
		/// 增加一条Zz_Admin数据实体
		/// </summary>
		public bool AddZz_Admin(Zz_Admin item)
		{
			string sql="insert into zz_Admin(ID, AdminName, AdminLogId, AdminPwd, AdminStateId, LastLoginTime, LastLoginIP, LoginTimes) values(@ID, @AdminName, @AdminLogId, @AdminPwd, @AdminStateId, @LastLoginTime, @LastLoginIP, @LoginTimes)";
			OleDbParameter[] pms=new OleDbParameter[]{
					new OleDbParameter("@ID", item.ID), 
					new OleDbParameter("@AdminName", item.AdminName), 
					new OleDbParameter("@AdminLogId", item.AdminLogId), 
					new OleDbParameter("@AdminPwd", item.AdminPwd), 
					new OleDbParameter("@AdminStateId", item.AdminStateId), 
					new OleDbParameter("@LastLoginTime", item.LastLoginTime), 
					new OleDbParameter("@LastLoginIP", item.LastLoginIP), 
					new OleDbParameter("@LoginTimes", item.LoginTimes)};

			return AccessHelper.ExcuteSQL(sql,pms)>0;
		}
		#endregion

		#region 自定义方法

        //后台登陆
        public Zz_Admin GetZz_AdminByIdPw(string logInId,string Pwd)
        {
            string sql = "select * from zz_Admin where AdminLogId=@AdminLogId and AdminPwd=@AdminPwd";
            OleDbParameter[] pms = new OleDbParameter[] 
            {
                new OleDbParameter("@AdminLogId",logInId),
                new OleDbParameter("@AdminPwd",Pwd)
            };
            Zz_Admin item = null;
            try
            {
                using (OleDbDataReader reader = AccessHelper.GetReader(sql, pms))
                {
                    // With no braces, only the assignment belongs to the loop, so each matching
                    // row replaces the previous one and the last is returned; the Close below runs
                    // once, after the loop. No match leaves item null, which callers read as a
                    // failed login.
                    while (reader.Read() && !reader.IsClosed)
                    
                        item = new Zz_Admin(reader);
                       
                   reader.Close();
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }
            return item;
        }
		#endregion
	}
}
