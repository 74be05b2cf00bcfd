/*
 * Adds, lists and logs in administrators, and checks that a wrong password or a duplicate id is
 * refused.
 */
using System;
using System.Collections.Generic;
using BLL;
using Models;
using Xunit;

namespace BackEnd.Tests
{
    public class AdminTests : DatabaseTest
    {
        private static Zz_Admin Admin(int id, string logInId)
        {
            // A fixed LastLoginTime with seconds lets the login test compare the stored value
            // exactly.
            return new Zz_Admin(id, "管理员" + id, logInId, "pw" + id, 1, new DateTime(2026, 1, 2, 3, 4, 5), "127.0.0.1", 0);
        }

        [Fact]
        public void AddListAndLogIn()
        {
            Zz_AdminBLL admins = new Zz_AdminBLL();
            Assert.True(admins.AddZz_Admin(Admin(1, "root")));
            // The identity returned is the id the record carries, here 2.
            Assert.Equal(2, admins.AddZz_AdminGetIdentity(Admin(2, "editor")));

            IList<Zz_Admin> list = admins.GetAllZz_AdminIList();
            Assert.Equal(2, list.Count);
            Assert.Equal("editor", list[1].AdminLogId);
            Assert.Equal(2, admins.GetAllZz_AdminDataSet().Tables[0].Rows.Count);

            Zz_Admin admin = admins.GetZz_AdminByIdPw("editor", "pw2");
            Assert.Equal("管理员2", admin.AdminName);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), admin.LastLoginTime);
        }

        [Fact]
        public void WrongPasswordOrTakenIdIsRefused()
        {
            Zz_AdminBLL admins = new Zz_AdminBLL();
            admins.AddZz_Admin(Admin(1, "root"));
            Assert.Null(admins.GetZz_AdminByIdPw("root", "pw2"));
            // The same id 1 with a different login id is refused in both forms: false, then -1.
            // The Single check below confirms that no row was added.
            Assert.False(admins.AddZz_Admin(Admin(1, "other")));
            Assert.Equal(-1, admins.AddZz_AdminGetIdentity(Admin(1, "other")));
            Assert.Single(admins.GetAllZz_AdminIList());
        }
    }
}
