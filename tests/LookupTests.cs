/*
 * For each lookup table, the tests check the seed rows the script provides, add a row with the
 * bool method and another with the identity method, and count the rows in the DataSet.
 */
using System;
using BLL;
using Models;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Lookup tables: each lists its seed rows (IList and DataSet) and adds rows (bool and identity).
    /// </summary>
    public class LookupTests : DatabaseTest
    {
        [Fact]
        public void ServersTypes()
        {
            Zz_ServersTypeBLL bll = new Zz_ServersTypeBLL();
            // Three seed rows exist, so this row lands at index 3 and id 5 comes next.
            Assert.True(bll.AddZz_ServersType(new Zz_ServersType(4, 4, "休闲")));
            Assert.Equal(5, bll.AddZz_ServersTypeGetIdentity(new Zz_ServersType(5, 5, "竞技")));
            Assert.Equal("休闲", bll.GetAllZz_ServersTypeIList()[3].ServersName);
            // Three seed rows plus the two added ones make 5.
            Assert.Equal(5, bll.GetAllZz_ServersTypeDataSet().Tables[0].Rows.Count);
        }

        [Fact]
        public void ServersVersions()
        {
            Zz_ServersVerBLL bll = new Zz_ServersVerBLL();
            // Same pattern as the server types: three seed rows, then ids 4 and 5.
            Assert.True(bll.AddZz_ServersVer(new Zz_ServersVer(4, 4, "4.0 版")));
            Assert.Equal(5, bll.AddZz_ServersVerGetIdentity(new Zz_ServersVer(5, 5, "5.0 版")));
            Assert.Equal("4.0 版", bll.GetAllZz_ServersVerIList()[3].ServersVerName);
            Assert.Equal(5, bll.GetAllZz_ServersVerDataSet().Tables[0].Rows.Count);
        }

        [Fact]
        public void UserRoles()
        {
            Zz_UserRolesBLL bll = new Zz_UserRolesBLL();
            // There is a single seed role, so the added row sits at index 1 and the identity call
            // returns 3.
            Assert.True(bll.AddZz_UserRoles(new Zz_UserRoles(2, 2, "VIP会员")));
            Assert.Equal(3, bll.AddZz_UserRolesGetIdentity(new Zz_UserRoles(3, 3, "版主")));
            Assert.Equal("VIP会员", bll.GetAllZz_UserRolesIList()[1].UserRolesName);
            Assert.Equal(3, bll.GetAllZz_UserRolesDataSet().Tables[0].Rows.Count);
        }

        [Fact]
        public void UserStates()
        {
            Zz_UserStatesBLL bll = new Zz_UserStatesBLL();
            // The third seed state, id 3, is the not-yet-activated state that UsersTests register
            // new members with.
            Assert.Equal("未激活", bll.GetAllZz_UserStatesIList()[2].UserStateName);
            Assert.True(bll.AddZz_UserStates(new Zz_UserStates(4, 4, "注销")));
            Assert.Equal(5, bll.AddZz_UserStatesGetIdentity(new Zz_UserStates(5, 5, "冻结")));
            Assert.Equal(5, bll.GetAllZz_UserStatesDataSet().Tables[0].Rows.Count);
        }

        [Fact]
        public void AdminStates()
        {
            Zz_AdminStatesBLL bll = new Zz_AdminStatesBLL();
            // There is a single seed admin state, so ids 2 and 3 follow it.
            Assert.True(bll.AddZz_AdminStates(new Zz_AdminStates(2, 2, "停用")));
            Assert.Equal(3, bll.AddZz_AdminStatesGetIdentity(new Zz_AdminStates(3, 3, "锁定")));
            Assert.Equal("停用", bll.GetAllZz_AdminStatesIList()[1].AdminStatesName);
            Assert.Equal(3, bll.GetAllZz_AdminStatesDataSet().Tables[0].Rows.Count);

            // A row that cannot be built is an error for the caller, not a shorter list.
            Execute("insert into zz_AdminStates (AdminStatesName) values ('无编号')");
            // A single row that cannot be built fails the whole call, and no partial list comes
            // back.
            Assert.Throws<FormatException>(() => bll.GetAllZz_AdminStatesIList());
        }
    }
}
