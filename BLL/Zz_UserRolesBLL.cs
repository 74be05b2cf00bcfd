/*
 * Forwards user-role reads and inserts to an IZz_UserRolesDAL from Factory, created once per
 * instance, and returns its results unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
	public class Zz_UserRolesBLL
	{
		private IZz_UserRolesDAL dal = new Factory().GetZz_UserRolesDAL();

		public IList<Zz_UserRoles> GetAllZz_UserRolesIList()
		{
			return dal.GetAllZz_UserRolesIList();
		}

		public DataSet GetAllZz_UserRolesDataSet()
		{
			return dal.GetAllZz_UserRolesDataSet();
		}

		/// <summary>
		/// item reaches the data layer without any check made on it here.
		/// </summary>
		public int AddZz_UserRolesGetIdentity(Zz_UserRoles item)
		{
			return dal.AddZz_UserRolesGetIdentity( item);
		}
		public bool AddZz_UserRoles(Zz_UserRoles item)
		{
			return dal.AddZz_UserRoles( item);
		}
	}
}
