/*
 * Creates data-access objects by reflection, so the implementation assembly is chosen by
 * configuration and not at compile time. Every Get method adds a fixed class name to the assembly
 * name from the AssemblyName app setting, loads that assembly, creates the type through its
 * parameterless constructor and casts the result to the matching IDAL interface. All methods share
 * the assembly name, which is read once, the first time the class is used; a missing setting makes
 * that first use fail. Each call returns a new instance.
 */
using System;
using System.Configuration;
using System.Reflection;
namespace DALFactory
{
	/// <summary>
	/// 工厂类
	/// </summary>
	public class Factory
	{
		/// <summary>
		/// 程序集名字
		/// </summary>
		private static string assemblyName = ConfigurationManager.AppSettings["AssemblyName"].ToString();
				#region Zz_Admin
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_AdminDAL GetZz_AdminDAL()
		{
			// The type must sit in a namespace named exactly like the assembly: with AssemblyName
			// "SqlDAL" this gives "SqlDAL.Zz_AdminDAL".
			string ClassNamespace = assemblyName+".Zz_AdminDAL" ;
			// Assembly.Load throws if the assembly cannot be found. CreateInstance returns null
			// when no type has that name, and the as cast returns null when the type does not
			// implement the interface.
			IDAL.IZz_AdminDAL objIZz_AdminDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_AdminDAL;
			// Both null cases, a missing class and a wrong interface, end up here.
			if(objIZz_AdminDAL==null)
			{
			    // Callers get an exception and never a null data-access object.
			    throw(new NullReferenceException());	
			}
			return objIZz_AdminDAL;
		}
		#endregion
		#region Zz_AdminStates
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_AdminStatesDAL GetZz_AdminStatesDAL()
		{
			// The same lookup as GetZz_AdminDAL, for the class named Zz_AdminStatesDAL.
			string ClassNamespace = assemblyName+".Zz_AdminStatesDAL" ;
			IDAL.IZz_AdminStatesDAL objIZz_AdminStatesDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_AdminStatesDAL;
			if(objIZz_AdminStatesDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_AdminStatesDAL;
		}
		#endregion
		#region Zz_Message
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_MessageDAL GetZz_MessageDAL()
		{
			string ClassNamespace = assemblyName+".Zz_MessageDAL" ;
			IDAL.IZz_MessageDAL objIZz_MessageDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_MessageDAL;
			if(objIZz_MessageDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_MessageDAL;
		}
		#endregion
		#region Zz_ServersType
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_ServersTypeDAL GetZz_ServersTypeDAL()
		{
			// Each class name is a hard-coded string, so renaming an implementation class means
			// editing its string here.
			string ClassNamespace = assemblyName+".Zz_ServersTypeDAL" ;
			IDAL.IZz_ServersTypeDAL objIZz_ServersTypeDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_ServersTypeDAL;
			if(objIZz_ServersTypeDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_ServersTypeDAL;
		}
		#endregion
		#region Zz_ServersVer
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_ServersVerDAL GetZz_ServersVerDAL()
		{
			string ClassNamespace = assemblyName+".Zz_ServersVerDAL" ;
			IDAL.IZz_ServersVerDAL objIZz_ServersVerDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_ServersVerDAL;
			if(objIZz_ServersVerDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_ServersVerDAL;
		}
		#endregion
		#region Zz_UserRoles
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_UserRolesDAL GetZz_UserRolesDAL()
		{
			string ClassNamespace = assemblyName+".Zz_UserRolesDAL" ;
			IDAL.IZz_UserRolesDAL objIZz_UserRolesDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_UserRolesDAL;
			if(objIZz_UserRolesDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_UserRolesDAL;
		}
		#endregion
		#region Zz_Users
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_UsersDAL GetZz_UsersDAL()
		{
			// The class must be public and have a parameterless constructor, or the lookup fails.
			string ClassNamespace = assemblyName+".Zz_UsersDAL" ;
			IDAL.IZz_UsersDAL objIZz_UsersDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_UsersDAL;
			if(objIZz_UsersDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_UsersDAL;
		}
		#endregion
		#region Zz_UserStates
		/// <summary>
		/// 创建对象实例
		/// </summary>
		public IDAL.IZz_UserStatesDAL GetZz_UserStatesDAL()
		{
			string ClassNamespace = assemblyName+".Zz_UserStatesDAL" ;
			IDAL.IZz_UserStatesDAL objIZz_UserStatesDAL=Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_UserStatesDAL;
			if(objIZz_UserStatesDAL==null)
			{
			    throw(new NullReferenceException());	
			}
			return objIZz_UserStatesDAL;
		}
        #endregion
        #region Zz_ActivatCode
        /// <summary>
        /// 创建对象实例
        /// </summary>
        public IDAL.IZz_ActivatCodeDAL GetZz_ActivatCodeDAL()
        {
            // The string here has to match the implementation class name exactly, since it is not
            // checked when the code is compiled.
            string ClassNamespace = assemblyName + ".Zz_ActivatCodeDAL";
            IDAL.IZz_ActivatCodeDAL objIZz_ActivatCodeDAL = Assembly.Load(assemblyName).CreateInstance(ClassNamespace) as IDAL.IZz_ActivatCodeDAL;
            if(objIZz_ActivatCodeDAL==null)
            {
                throw(new NullReferenceException());
            }
            return objIZz_ActivatCodeDAL;
        }
        #endregion
    }
}
