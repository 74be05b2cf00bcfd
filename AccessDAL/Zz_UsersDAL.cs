/*
 * Handles zz_Users rows for front-end login, registration and back-office user management, running
 * every statement through AccessHelper. Login runs in a fixed order: UserLogin loads the user
 * joined with role and state names, CheckIsAllowLogin admits only state 1, and only then does
 * LoginAndUpData write the incremented count, the caller's IP and today's date. Registration
 * inserts with AddZz_Users and, when IsAllowReg is 1, mails a link leading to RegVerify, which
 * sets state 1 so later logins pass. The remaining methods are single statements that change
 * points, experience or state, or delete users by state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using Models;
using IDAL;
using Config;
using Email;
namespace AccessDAL
{
    public class Zz_UsersDAL : IDAL.IZz_UsersDAL
    {
        #region IZz_UsersDAL 成员
        public DataSet GetAllZz_UsersDataSet()
        {
            // Returns every column of every user without joins, so role and state names are not
            // included.
            string sql = "select * from zz_Users";
            return AccessHelper.GetDataSet(sql);
        }
        /// <summary>
        /// 增加一条Zz_Users数据实体
        /// 返回 主键
        /// </summary>
        public int AddZz_UsersGetIdentity(Zz_Users item)
        {
            // @UserRoleId fills UserRolesId, which works because OleDb binds by position; the
            // fifteen parameters must stay in column order. Unlike AddZz_Users, this insert
            // supplies ID and leaves out Experience.
            string sql = "insert into zz_Users(ID, UserName, UserPwd, UserRolesId, UserLogid, UserStateId, LastLoginTime, LastLoginIP, LoginTimes, RegTime, RegIP, Golds, MessageCount, Question, Answer) values(@ID, @UserName, @UserPwd, @UserRoleId, @UserLogid, @UserStateId, @LastLoginTime, @LastLoginIP, @LoginTimes, @RegTime, @RegIP, @Golds, @MessageCount, @Question, @Answer)";
            OleDbParameter[] pms = new OleDbParameter[]{
					new OleDbParameter("@ID", item.ID), 
					new OleDbParameter("@UserName", item.UserName), 
					new OleDbParameter("@UserPwd", item.UserPwd), 
					new OleDbParameter("@UserRoleId", item.UserRoleId), 
					new OleDbParameter("@UserLogid", item.UserLogid), 
					new OleDbParameter("@UserStateId", item.UserStateId), 
					new OleDbParameter("@LastLoginTime", item.LastLoginTime), 
					new OleDbParameter("@LastLoginIP", item.LastLoginIP), 
					new OleDbParameter("@LoginTimes", item.LoginTimes), 
					new OleDbParameter("@RegTime", item.RegTime), 
					new OleDbParameter("@RegIP", item.RegIP), 
					new OleDbParameter("@Golds", item.Golds), 
					new OleDbParameter("@MessageCount", item.MessageCount), 
					new OleDbParameter("@Question", item.Question), 
					new OleDbParameter("@Answer", item.Answer)};

            return AccessHelper.GetId(sql, pms);
        }

        public bool CheckUser(string userLogid)
        {
            string sql = "select UserLogid from zz_Users where UserLogid=@UserLogid";

            OleDbParameter[] pms = new OleDbParameter[] { new OleDbParameter("@UserLogid", userLogid) };

            // Returns AccessHelper.CheckUser's answer for a lookup of this one UserLogid,
            // unchanged.
            return AccessHelper.CheckUser(sql, pms);
        }
        #endregion
        #region 自定义方法
        //前台所有用户登录方法
        /// <summary>
        /// 返回一个模型用户属性
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Zz_Users UserLogin(Zz_Users item)
        {
            // Joins the user to zz_UserRoles and zz_UserStates; since ID, UserRolesId and
            // UserStateId occur in more than one joined table, the reader fetches them by
            // alias-qualified names such as u.ID and ur.UserStateId, while unique columns are read
            // by bare name. Inner joins mean a user whose role or state has no lookup row gets
            // null back.
            string sql = "select * from(select * from zz_Users u inner join (select * from zz_UserRoles) r on u.UserRolesId=r.UserRolesId where u.UserLogid=@UserLogid and u.UserPwd=@UserPwd)ur inner join (select * from zz_UserStates) s on ur.UserStateId=s.UserStateId";
            OleDbParameter[] pms = new OleDbParameter[]{
				new OleDbParameter("@UserLogid",item.UserLogid),
				new OleDbParameter("@UserPwd",item.UserPwd)
			};
            Zz_Users zzModels = null;
            try
            {
                using (OleDbDataReader reader = AccessHelper.GetReader(sql, pms))
                {
                    // Only the first row is mapped; a wrong login ID or password leaves zzModels
                    // null.
                    if (reader.Read() && !reader.IsClosed)
                    {
                        zzModels = new Zz_Users();
                        zzModels.ID = int.Parse(reader["u.ID"].ToString());
                        zzModels.UserName = reader["UserName"].ToString();
                        zzModels.UserPwd = reader["UserPwd"].ToString();
                        zzModels.UserRoleId = int.Parse(reader["u.UserRolesId"].ToString());
                        zzModels.UserLogid = reader["UserLogid"].ToString();
                        zzModels.UserStateId = int.Parse(reader["ur.UserStateId"].ToString());
                        zzModels.LastLoginTime = (DateTime)(reader["LastLoginTime"]);
                        // Taken from the caller's item, not the database, so LoginAndUpData stores
                        // the address of this login.
                        zzModels.LastLoginIP = item.LastLoginIP;
                        // Incremented here so LoginAndUpData can write it back as is: a stored
                        // count of 4 becomes 5.
                        zzModels.LoginTimes = int.Parse(reader["LoginTimes"].ToString()) + 1;
                        zzModels.RegTime = (DateTime)(reader["RegTime"]);
                        zzModels.RegIP = reader["RegIP"].ToString();
                        zzModels.Golds = int.Parse(reader["Golds"].ToString());
                        zzModels.MessageCount = int.Parse(reader["MessageCount"].ToString());
                        zzModels.Experience = int.Parse(reader["Experience"].ToString());
                        // These lines assume a new Zz_Users already holds Z_UserRoles and
                        // Z_UserStates objects, and copy the ids and joined names into them.
                        zzModels.Z_UserRoles.UserRolesId = zzModels.UserRoleId;
                        zzModels.Z_UserRoles.UserRolesName = reader["UserRolesName"].ToString();
                        zzModels.Z_UserStates.UserStateId = zzModels.UserStateId;
                        zzModels.Z_UserStates.UserStateName = reader["UserStateName"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }
            if (zzModels != null)
            {
                // && short-circuits, so counters are only written for users whose state allows
                // login; a blocked user, or an update touching no row, yields null just like bad
                // credentials.
                if (CheckIsAllowLogin(zzModels) && LoginAndUpData(zzModels))
                {
                    return zzModels;
                }
                else
                {
                    return zzModels = null;
                }
            }
            return zzModels;
        }

        //每次登陆完成更新数据库
        public bool LoginAndUpData(Zz_Users item)
        {
            // Keyed on UserLogid; OleDb binds by position, so the parameter order must follow the
            // SET list and then the WHERE clause. LastLoginTime gets today's date with no time
            // part.
            string sql = "update zz_Users set LoginTimes=@LoginTimes,LastLoginip=@LastLoginip,LastLoginTime=@LastLoginTime where UserLogid=@UserLogid";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@LoginTimes",item.LoginTimes),
                new OleDbParameter("@LastLoginip",item.LastLoginIP),
                new OleDbParameter("@LastLoginTime",DateTime.Now.Date),
                new OleDbParameter("@UserLogid",item.UserLogid)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }

        //是否有权限登陆，是否有注册验证，如果后台进行了封停验证封停没。不能登陆 修改后台封停不会使登陆失败
        public bool CheckIsAllowLogin(Zz_Users item)
        {
            bool result = true;
            // Only state 1 may log in; RegVerify sets that state, while states 2 and 3 are the
            // ones DeleteEstopUsers and DeleteNotActivatUsers remove.
            if (item.UserStateId != 1)
                result = false;
            return result;
        }

        //普通用户注册方法
        public bool AddZz_Users(Zz_Users item)
        {
            // ID is left out of the column list, so no value is given for it here, and Experience
            // is written from the item; the fifteen parameters must keep this positional order.
            string sql = "insert into zz_Users(UserName, UserPwd, UserRolesId, UserLogid, UserStateId, LastLoginTime, LastLoginIP, LoginTimes, RegTime, RegIP, Golds, MessageCount, Question, Answer,Experience) values( @UserName, @UserPwd, @UserRolesId, @UserLogid, @UserStateId, @LastLoginTime, @LastLoginIP, @LoginTimes, @RegTime, @RegIP, @Golds, @MessageCount, @Question, @Answer,@Experience)";
            OleDbParameter[] pms = new OleDbParameter[]{
					
					new OleDbParameter("@UserName", item.UserName), 
					new OleDbParameter("@UserPwd", item.UserPwd), 
					new OleDbParameter("@UserRolesId", item.UserRoleId), 
					new OleDbParameter("@UserLogid", item.UserLogid), 
					new OleDbParameter("@UserStateId", item.UserStateId), 
					new OleDbParameter("@LastLoginTime", item.LastLoginTime), 
					new OleDbParameter("@LastLoginIP", item.LastLoginIP), 
					new OleDbParameter("@LoginTimes", item.LoginTimes), 
					new OleDbParameter("@RegTime", item.RegTime), 
					new OleDbParameter("@RegIP", item.RegIP), 
					new OleDbParameter("@Golds", item.Golds), 
					new OleDbParameter("@MessageCount", item.MessageCount), 
					new OleDbParameter("@Question", item.Question), 
					new OleDbParameter("@Answer", item.Answer),
                    new OleDbParameter("@Experience", item.Experience)};
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }
        //注册及发送验证
        public bool Register(Zz_Users item, string ActivatCode)
        {
            //注册添加进数据库 发送邮件
            if (AddZz_Users(item))
            {

                //如果开放邮箱功能 配置文件包含了邮箱的相关信息 邮箱未激活 发送邮件

                if (MyWebConfig.MyConfig.IsAllowReg == 1)
                {
                    // The body comes from the EmailConfig.register template, with each {…}
                    // placeholder replaced in turn; Replace leaves the text unchanged when a
                    // placeholder is absent.
                    EMail email = EMail.CreateInstance();
                    string body = EmailConfig.register;
                    //用户注册成功
                    //需要验证 发送邮件验证
                    body = body.Replace("{ActivatCode}", ActivatCode);
                    body = body.Replace("{SiteName}", UiConfig.SiteName);
                    body = body.Replace("{UserName}", item.UserName);

                    body = body.Replace("{Domain}", UiConfig.Domain);
                    body = body.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
                    // The link carries the login ID as regid, and the mail is addressed to that
                    // same value, so UserLogid serves as the email address.
                    body = body.Replace("{Url}", UiConfig.RootUrl + @"/RegVerify.aspx" + "?regid=" + item.UserLogid);


                    email.Subject = @"亲爱的" + item.UserName + @"，请确认你在" + UiConfig.SiteName + @"的注册邮箱";
                    email.To = item.UserLogid;
                    email.From = "www.mysite.example" + "<" + EmailConfig.from + ">";
                    email.Body = body;

                    email.Send();
                }

                // True once the insert succeeded, whether or not mail was sent; the ActivatCode
                // argument is only placed in the body, not stored by this method.
                return true;

            }
            return false;
        }
        //点数--10
        public bool ding(string id)
        {
            // The subtraction happens in the database itself, e.g. 30 becomes 20; false means no
            // user has this login ID.
            string sql = "update zz_users set Golds=Golds-10 where UserLogid=@UserLogid";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@UserLogid",id)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }

        //经验值增加
        public bool AddExperience(string uid)
        {
            // Adds 10 per call, e.g. 40 becomes 50; false when the login ID matches no row.
            string sql = "update  zz_users set Experience=Experience+10 where UserLogid=@uid";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@uid",uid)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }

        //个人中心验证邮箱
        public bool RegVerify(string id)
        {
            // State 1 is the only one CheckIsAllowLogin accepts, so this is what lets a registered
            // user log in.
            string sql = "update  zz_users set UserStateId=1 where UserLogid=@uid";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@uid",id)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }

        //后台所用用户查询

        /// <summary>
        /// 后台所用用户查询
        /// </summary>
        /// <returns></returns>
        public IList<Zz_Users> GetAllUsers()
        {
            // Same joins as UserLogin without the credential filter, so users lacking a matching
            // role or state row are left out of the list.
            string sql = "select * from( select * from zz_Users u inner join(select * from zz_UserRoles) r on u.UserRolesId=r.UserRolesId )ur inner join(select * from zz_UserStates) s "
                       + " on ur.UserStateId=s.UserStateId";
            Zz_Users zzModels = null;
            System.Collections.Generic.IList<Zz_Users> list = new System.Collections.Generic.List<Zz_Users>();
            try
            {
                using (OleDbDataReader read = AccessHelper.GetReader(sql))
                {
                    while (read.Read() && !read.IsClosed)
                    {

                        zzModels = new Zz_Users();
                        zzModels.ID = int.Parse(read["u.ID"].ToString());
                        zzModels.UserName = read["UserName"].ToString();
                        zzModels.UserPwd = read["UserPwd"].ToString();
                        zzModels.UserRoleId = int.Parse(read["u.UserRolesId"].ToString());
                        zzModels.UserLogid = read["UserLogid"].ToString();
                        zzModels.UserStateId = int.Parse(read["ur.UserStateId"].ToString());
                        zzModels.LastLoginTime = (DateTime)(read["LastLoginTime"]);
                        // Unlike UserLogin, the stored IP and login count are read as they are,
                        // with no increment.
                        zzModels.LastLoginIP = read["LastLoginIP"].ToString();
                        zzModels.LoginTimes = int.Parse(read["LoginTimes"].ToString());
                        zzModels.RegTime = (DateTime)(read["RegTime"]);
                        zzModels.RegIP = read["RegIP"].ToString();
                        zzModels.Golds = int.Parse(read["Golds"].ToString());
                        zzModels.MessageCount = int.Parse(read["MessageCount"].ToString());
                        zzModels.Experience = int.Parse(read["Experience"].ToString());
                        zzModels.Z_UserRoles.UserRolesId = zzModels.UserRoleId;
                        zzModels.Z_UserRoles.UserRolesName = read["UserRolesName"].ToString();
                        zzModels.Z_UserStates.UserStateId = zzModels.UserStateId;
                        zzModels.Z_UserStates.UserStateName = read["UserStateName"].ToString();
                        list.Add(zzModels);
                    }
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }
            return list;
        }


        /// <summary>
        /// 删除所有普通会员
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllUsers()
        {
            // No WHERE clause, so every row in zz_Users is removed; false only when the table was
            // already empty.
            string sql = "delete from  zz_Users";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }

        /// <summary>
        /// 删除为注册邮箱的用户
        /// </summary>
        /// <returns></returns>
        public bool DeleteNotActivatUsers()
        {
            // Removes only state-3 users; false when there are none.
            string sql = "delete from zz_Users where UserStateId=3";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }

        /// <summary>
        /// 删除封停用户
        /// </summary>
        /// <returns></returns>
        public bool DeleteEstopUsers()
        {
            // Removes only state-2 users; false when there are none.
            string sql = "delete from zz_Users where UserStateId=2";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }

        public bool UpdateUser(Zz_Users item)
        {
            // Changes name, role, state, Golds and Experience for the row keyed by UserLogid,
            // leaving the password and login statistics as they are; the parameter order follows
            // the SQL because OleDb binds by position.
            string sql = "update  zz_users set UserName=@UserName,UserRolesId=@UserRolesId,UserStateId=@UserStateId,Golds=@Golds,Experience=@Experience where UserLogid=@UserLogid";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@UserName",item.UserName),
                new OleDbParameter("@UserRolesId",item.UserRoleId),
                new OleDbParameter("@UserStateId",item.UserStateId),
                new OleDbParameter("@Golds",item.Golds),
                new OleDbParameter("@Experience",item.Experience),
                new OleDbParameter("@UserLogid",item.UserLogid)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }
        #endregion
    }
}
