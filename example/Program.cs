/*
 * Runs one member through the business layer against the configured database: registration with an
 * activation code, lookup of that code, activation, login, then posting a server listing and
 * printing the listings of type 1 and state 1. Each step prints its result. The order matters: the
 * code is looked up before RegVerify, and in UsersTests a member in state 3 cannot log in until
 * RegVerify has run.
 */
using System;
using BLL;
using Models;

namespace Example
{
    /// <summary>
    /// 示例：注册会员、激活、登录、发布开服信息、列出开服信息
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Zz_UsersBLL users = new Zz_UsersBLL();
            Zz_Users user = new Zz_Users();
            user.UserName = "玩家";
            user.UserPwd = "secret";
            user.UserRoleId = 1;
            user.UserLogid = "player@localhost";
            user.UserStateId = 3;
            user.RegTime = DateTime.Now;
            user.RegIP = "127.0.0.1";
            // Eight hex digits, because the "N" format writes the GUID as 32 hex digits with no
            // hyphens.
            string code = Guid.NewGuid().ToString("N").Substring(0, 8);
            // True means the login id is already taken, so on a fresh database this prints False.
            Console.WriteLine("CheckUser (taken): " + users.CheckUser(user.UserLogid));
            Console.WriteLine("Register: " + users.Register(user, code));

            // This lookup has to come before RegVerify, because UsersTests expect the code to be
            // gone afterwards and the lookup would then give null.
            Zz_ActivatCode found = new Zz_ActivatCodeBLL().GetCodeById(user.UserLogid, code);
            Console.WriteLine("GetCodeById: " + (found != null ? found.ActivatCode : "none"));
            Console.WriteLine("RegVerify: " + users.RegVerify(user.UserLogid));

            Zz_Users login = new Zz_Users();
            login.UserLogid = user.UserLogid;
            login.UserPwd = user.UserPwd;
            login.LastLoginIP = "127.0.0.1";
            // Only the login id, password and LastLoginIP are set here. In the tests, a wrong
            // password or a state other than 1 gives null.
            Zz_Users member = users.UserLogin(login);
            Console.WriteLine("UserLogin: " + (member != null ? member.UserName + " / " + member.Z_UserRoles.UserRolesName + " / " + member.Z_UserStates.UserStateName + " / LoginTimes " + member.LoginTimes : "refused"));

            Zz_MessageBLL messages = new Zz_MessageBLL();
            Zz_Message message = new Zz_Message();
            message.UID = user.UserLogid;
            message.ServersTypeId = 1;
            message.ServersVerId = 1;
            message.ServersName = "一区";
            message.ServersStartTime = "今晚八点";
            message.ServersDescription = "新服开放";
            message.ServersQQ = "10000";
            message.IssuanceTime = DateTime.Now;
            message.IssuanceIp = "127.0.0.1";
            message.Url = "http://localhost/server";
            message.MessageStates = 1;
            Console.WriteLine("AddZz_Message: " + messages.AddZz_Message(message));
            // The arguments are type id and message state, and only listings that match both come
            // back. So the listing just posted, with type 1 and state 1, is among them.
            foreach (Zz_Message item in messages.GetAllZz_MessageIListByTypeId(1, 1))
            {
                Console.WriteLine("Listing: " + item.ServersName + " [" + item.ZServerType.ServersName + ", " + item.ZServerVer.ServersVerName + ", " + item.Z_MessageStates.MessageStateName + "] " + item.IssuanceTime + " " + item.Url);
            }
        }
    }
}
