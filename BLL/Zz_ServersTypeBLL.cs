/*
 * Forwards server-type reads and inserts to an IZz_ServersTypeDAL that Factory builds for each
 * instance, and returns the results unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
	public class Zz_ServersTypeBLL
	{
		private IZz_ServersTypeDAL dal = new Factory().GetZz_ServersTypeDAL();

		public IList<Zz_ServersType> GetAllZz_ServersTypeIList()
		{
			return dal.GetAllZz_ServersTypeIList();
		}

		public DataSet GetAllZz_ServersTypeDataSet()
		{
			return dal.GetAllZz_ServersTypeDataSet();
		}

		/// <summary>
		/// Returns whatever int the data layer gives for the insert, without checking it.
		/// </summary>
		public int AddZz_ServersTypeGetIdentity(Zz_ServersType item)
		{
			return dal.AddZz_ServersTypeGetIdentity( item);
		}
		public bool AddZz_ServersType(Zz_ServersType item)
		{
			return dal.AddZz_ServersType( item);
		}
	}
}
