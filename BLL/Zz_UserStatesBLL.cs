/*
 * Forwards user-state reads and inserts to an IZz_UserStatesDAL from Factory, created once per
 * instance, and returns its results unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
	public class Zz_UserStatesBLL
	{
		private IZz_UserStatesDAL dal = new Factory().GetZz_UserStatesDAL();

		public IList<Zz_UserStates> GetAllZz_UserStatesIList()
		{
			return dal.GetAllZz_UserStatesIList();
		}

		public DataSet GetAllZz_UserStatesDataSet()
		{
			return dal.GetAllZz_UserStatesDataSet();
		}

		/// <summary>
		/// The returned int comes straight from the data layer.
		/// </summary>
		public int AddZz_UserStatesGetIdentity(Zz_UserStates item)
		{
			return dal.AddZz_UserStatesGetIdentity( item);
		}
		public bool AddZz_UserStates(Zz_UserStates item)
		{
			return dal.AddZz_UserStates( item);
		}
	}
}
