/*
 * Covers the member lifecycle through the business layer: registration with its activation mail,
 * adding members, activation by code, login with its counters, gold and experience changes, and
 * the admin deletes by state. The seed states used are 1 normal, 2 banned and 3 not activated.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BLL;
using Models;
using Xunit;

namespace BackEnd.Tests
{
    public class UsersTests : DatabaseTest
    {
        private readonly Zz_UsersBLL users = new Zz_UsersBLL();

        /// <summary>
        /// Golds starts at 100 so that the effect of ding shows as 90. State 0 in a login request
        /// is never stored.
        /// </summary>
        private static Zz_Users Member(string logid, int state)
        {
            Zz_Users user = new Zz_Users();
            user.UserName = "玩家" + state;
            user.UserPwd = "pw";
            user.UserRoleId = 1;
            user.UserLogid = logid;
            user.UserStateId = state;
            user.LastLoginTime = user.RegTime = new DateTime(2026, 12, 1, 8, 0, 0);
            user.LastLoginIP = user.RegIP = "10.0.0.1";
            user.Golds = 100;
            return user;
        }

        /// <summary>
        /// Finds the stored row by login id through GetAllUsers, or gives null when there is none.
        /// </summary>
        private Zz_Users Find(string logid)
        {
            foreach (Zz_Users user in users.GetAllUsers())
            {
                if (user.UserLogid == logid) return user;
            }
            return null;
        }

        [Fact]
        public void RegisterWritesCodeAndMemberAndSendsTheActivationMail()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                // Points the seed mail settings at the listener's port so that Register's mail
                // reaches this test.
                Execute("update zz_Email set MailPort=$0", smtp.Port);
                Assert.False(users.CheckUser("a@localhost"));
                Assert.True(users.Register(Member("a@localhost", 3), "CODE42"));
                Assert.True(users.CheckUser("a@localhost"));

                Assert.Equal(3, Find("a@localhost").UserStateId);
                Zz_ActivatCode code = Assert.Single(new Zz_ActivatCodeBLL().GetAllCodes());
                Assert.Equal("a@localhost", code.ToUsersCode);
                // The code's IssuanceTime is today's date with no time of day.
                Assert.Equal(DateTime.Today, code.IssuanceTime);

                // Waits up to ten seconds for the mail to arrive.
                string mail = smtp.Message(10000);
                Assert.Contains("To: a@localhost", mail);
                // The body starts after the first blank line and is read as Base64 of UTF-8 text.
                // The leading and trailing CRLFs do no harm, because Convert.FromBase64String
                // skips whitespace.
                string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n"))));
                Assert.Contains("CODE42", body);
                Assert.Contains("玩家3", body);
                Assert.Contains("开服网", body);
                Assert.Contains("http://localhost/RegVerify.aspx?regid=a@localhost", body);
                // The body must contain no "{" at all.
                Assert.DoesNotContain("{", body);
            }
        }

        [Fact]
        public void RegisterSendsNoMailUnlessIsAllowReg()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                Execute("update zz_Email set MailPort=$0", smtp.Port);
                // With registration mail switched off, Register still returns true and stores the
                // member, but no mail arrives within one second.
                Execute("update zz_WebConfig set isAllowReg=0");
                Assert.True(users.Register(Member("a@localhost", 3), "CODE42"));
                Assert.Null(smtp.Message(1000));
                Assert.NotNull(Find("a@localhost"));
            }
        }

        [Fact]
        public void AddMembersWithAndWithoutIdentity()
        {
            Assert.True(users.AddZz_Users(Member("a@localhost", 1)));
            Zz_Users second = Member("b@localhost", 1);
            // The identity call returns the ID set on the record, here 7.
            second.ID = 7;
            Assert.Equal(7, users.AddZz_UsersGetIdentity(second));
            Assert.Equal(1, Find("b@localhost").UserRoleId);
            Assert.Equal(2, users.GetAllZz_UsersDataSet().Tables[0].Rows.Count);
        }

        [Fact]
        public void ActivateWithTheRightCode()
        {
            users.AddZz_Users(Member("a@localhost", 3));
            Zz_ActivatCodeBLL codes = new Zz_ActivatCodeBLL();
            codes.CreatCodeById("a@localhost", "CODE42");

            // A wrong code gives null.
            Assert.Null(codes.GetCodeById("a@localhost", "WRONG"));
            Assert.Equal("CODE42", codes.GetCodeById("a@localhost", "CODE42").ActivatCode);
            // After RegVerify, the member is in state 1 and the code can no longer be found.
            Assert.True(users.RegVerify("a@localhost"));
            Assert.Equal(1, Find("a@localhost").UserStateId);
            Assert.Null(codes.GetCodeById("a@localhost", "CODE42"));
        }

        [Fact]
        public void LogInJoinsRoleAndStateAndCountsTheLogin()
        {
            users.AddZz_Users(Member("a@localhost", 1));
            // Only the login id, password and the new LastLoginIP matter for the login.
            Zz_Users login = Member("a@localhost", 0);
            login.LastLoginIP = "10.0.0.2";

            Zz_Users member = users.UserLogin(login);
            Assert.Equal("玩家1", member.UserName);
            Assert.Equal("普通会员", member.Z_UserRoles.UserRolesName);
            Assert.Equal("正常", member.Z_UserStates.UserStateName);
            // LoginTimes goes from 0 to 1, both on the returned member and on the stored row.
            // LastLoginTime becomes today's date with no time of day.
            Assert.Equal(1, member.LoginTimes);
            Zz_Users stored = Find("a@localhost");
            Assert.Equal(1, stored.LoginTimes);
            Assert.Equal("10.0.0.2", stored.LastLoginIP);
            Assert.Equal(DateTime.Today, stored.LastLoginTime);
        }

        [Fact]
        public void LogInRefusesAWrongPasswordAndEveryStateButNormal()
        {
            users.AddZz_Users(Member("ok@localhost", 1));
            users.AddZz_Users(Member("banned@localhost", 2));
            users.AddZz_Users(Member("new@localhost", 3));
            Zz_Users wrong = Member("ok@localhost", 0);
            wrong.UserPwd = "other";

            Assert.Null(users.UserLogin(wrong));
            Assert.Null(users.UserLogin(Member("banned@localhost", 0)));
            Assert.Null(users.UserLogin(Member("new@localhost", 0)));
            // A refused login does not count, so the banned member stays at 0 logins.
            Assert.Equal(0, Find("banned@localhost").LoginTimes);
        }

        [Fact]
        public void DingTakesGoldsAndAddExperienceAddsExperience()
        {
            users.AddZz_Users(Member("a@localhost", 1));
            Assert.True(users.ding("a@localhost"));
            Assert.True(users.AddExperience("a@localhost"));
            // One ding takes 10 from 100, leaving 90. One AddExperience leaves Experience at 10.
            Assert.Equal(90, Find("a@localhost").Golds);
            Assert.Equal(10, Find("a@localhost").Experience);
            // No member has this id, so nothing changes and ding returns false.
            Assert.False(users.ding("nobody@localhost"));
        }

        [Fact]
        public void AdministerMembers()
        {
            users.AddZz_Users(Member("ok@localhost", 1));
            users.AddZz_Users(Member("banned@localhost", 2));
            users.AddZz_Users(Member("new@localhost", 3));
            // The change carries no ID, only the login id, and the update still finds
            // ok@localhost. It moves the member to state 2 (封停) and renames it.
            Zz_Users change = Member("ok@localhost", 2);
            change.UserName = "改名";
            change.Golds = 5;
            Assert.True(users.UpdateUser(change));
            Assert.Equal("封停", Find("ok@localhost").Z_UserStates.UserStateName);
            Assert.Equal("改名", Find("ok@localhost").UserName);

            // DeleteNotActivatUsers removes the state-3 member only.
            Assert.True(users.DeleteNotActivatUsers());
            Assert.Null(Find("new@localhost"));
            Assert.Equal(2, users.GetAllUsers().Count);
            // Both remaining members are now in state 2, so DeleteEstopUsers removes both. A
            // second call has nothing left to remove and returns false.
            Assert.True(users.DeleteEstopUsers());
            Assert.Empty(users.GetAllUsers());
            Assert.False(users.DeleteEstopUsers());
        }

        [Fact]
        public void DeleteAllUsersEmptiesTheTable()
        {
            users.AddZz_Users(Member("ok@localhost", 1));
            users.AddZz_Users(Member("new@localhost", 3));
            Assert.True(users.DeleteAllUsers());
            Assert.Empty(users.GetAllZz_UsersDataSet().Tables[0].Rows);
            // Deleting from an empty table returns false.
            Assert.False(users.DeleteAllUsers());
        }
    }
}
