/*
 * Reads and inserts zz_ServersType rows through AccessHelper, returning them either as
 * Zz_ServersType objects or as a DataSet. The two insert methods send identical SQL and differ
 * only in what they report back: an identity from GetId, or whether a row was added.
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
	public  class Zz_ServersTypeDAL : IZz_ServersTypeDAL
	{
		#region IZz_ServersTypeDAL 成员
		
		public IList<Zz_ServersType> GetAllZz_ServersTypeIList()
		{
			string sql="select * from zz_ServersType";
			System.Collections.Generic.IList<Zz_ServersType> list=new System.Collections.Generic.List<Zz_ServersType>();
			Zz_ServersType item=null;
			try
			{
				using(OleDbDataReader reader=AccessHelper.GetReader(sql))
				{
					// Each row read is mapped by the Zz_ServersType reader constructor; no rows
					// gives an empty list, not null.
					while(reader.Read() && !reader.IsClosed)
					{
						item=new Zz_ServersType(reader);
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
		
		public System.Data.DataSet GetAllZz_ServersTypeDataSet()
		{
			string sql="select * from zz_ServersType";
			return AccessHelper.GetDataSet(sql);
	
		}
		
		/// <summary>
		/// 增加一条Zz_ServersType数据实体
		/// 返回 主键
		/// </summary>
		public int AddZz_ServersTypeGetIdentity(Zz_ServersType item)
		{
			string sql="insert into zz_ServersType(ID, ServersTypeId, ServersName) values(@ID, @ServersTypeId, @ServersName)";
			// ID is supplied by the caller; the three parameters must stay in the column order of
			// the SQL because OleDb binds them by position.
			OleDbParameter[] pms=new OleDbParameter[]{
					new OleDbParameter("@ID", item.ID), 
					new OleDbParameter("@ServersTypeId", item.ServersTypeId), 
					new OleDbParameter("@ServersName", item.ServersName)};

			return AccessHelper.GetId(sql,pms);
		}
		/// <summary>
		/// 增加一条Zz_ServersType数据实体
		/// </summary>
		public bool AddZz_ServersType(Zz_ServersType item)
		{
			string sql="insert into zz_ServersType(ID, ServersTypeId, ServersName) values(@ID, @ServersTypeId, @ServersName)";
			OleDbParameter[] pms=new OleDbParameter[]{
					new OleDbParameter("@ID", item.ID), 
					new OleDbParameter("@ServersTypeId", item.ServersTypeId), 
					new OleDbParameter("@ServersName", item.ServersName)};

			// True only when the insert added at least one row.
			return AccessHelper.ExcuteSQL(sql,pms)>0;
		}
		#endregion

		#region 自定义方法

		#endregion
	}
}
