/*
 * Loads site settings from the Access database on demand and exposes them as static properties.
 * MyWebConfig.MyConfig queries zz_WebConfig on every read and builds a Zz_WebConfig from the
 * result, with nothing cached. Every UiConfig property goes through it, so each access is a new
 * query. EmailConfig holds the registration mail template and reads the sender address from
 * zz_Email the same way.
 */
using System.Data.OleDb;
using AccessDAL;
using Models;

namespace Config
{
    /// <summary>
    /// 网站配置：zz_WebConfig 表的设置行
    /// </summary>
    public class MyWebConfig
    {
        public static Zz_WebConfig MyConfig
        {
            get
            {
                using (OleDbDataReader reader = AccessHelper.GetReader("select * from zz_WebConfig"))
                {
                    // Only the first row is read, and any further rows in zz_WebConfig are
                    // ignored.
                    reader.Read();
                    return new Zz_WebConfig(reader);
                }
            }
        }
    }

    /// <summary>
    /// 页面配置：网站名称、域名、网址
    /// </summary>
    public class UiConfig
    {
        public static string SiteName
        {
            // Reading SiteName, Domain and RootUrl together runs the zz_WebConfig query three
            // times.
            get { return MyWebConfig.MyConfig.SiteName; }
        }
        public static string Domain
        {
            get { return MyWebConfig.MyConfig.Domain; }
        }
        public static string RootUrl
        {
            get { return MyWebConfig.MyConfig.Url; }
        }
    }

    /// <summary>
    /// 邮件配置：注册激活邮件的正文与发件地址
    /// </summary>
    public class EmailConfig
    {
        /// <summary>
        /// 注册激活邮件正文
        /// </summary>
        public const string register = "亲爱的{UserName}：\r\n\r\n欢迎注册{SiteName}（{Domain}）！\r\n您的激活码是：{ActivatCode}\r\n请打开下面的链接，输入激活码完成邮箱验证：\r\n{Url}\r\n\r\n{SiteName}\r\n{Date}";

        /// <summary>
        /// 发件邮箱：zz_Email 表的 MailCome
        /// </summary>
        public static string from
        {
            get
            {
                using (OleDbDataReader reader = AccessHelper.GetReader("select * from zz_Email"))
                {
                    // As with MyConfig, only the first zz_Email row is used, and it is read again
                    // on each access.
                    reader.Read();
                    return new Zz_Email(reader).MailCome;
                }
            }
        }
    }
}
