/*
 * Forwards admin-state reads and inserts to an IZz_AdminStatesDAL that Factory creates for each
 * instance, and returns its results as they are.
 */
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
	public class Zz_AdminStatesBLL
	{
		private IZz_AdminStatesDAL dal = new Factory().GetZz_AdminStatesDAL();

		public IList<Zz_AdminStates> GetAllZz_AdminStatesIList()
		{
			return dal.GetAllZz_AdminStatesIList();
		}

		public DataSet GetAllZz_AdminStatesDataSet()
		{
			return dal.GetAllZz_AdminStatesDataSet();
		}

		/// <summary>
		/// The int returned is whatever the data layer reports; it is not checked here.
		/// </summary>
		public int AddZz_AdminStatesGetIdentity(Zz_AdminStates item)
		{
			return dal.AddZz_AdminStatesGetIdentity( item);
		}
		public bool AddZz_AdminStates(Zz_AdminStates item)
		{
			return dal.AddZz_AdminStates( item);
		}
	}
}
