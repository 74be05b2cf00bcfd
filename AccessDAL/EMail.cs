/*
 * Sends one mail over SMTP using server settings stored in zz_Email. A caller gets an instance
 * from CreateInstance, sets Subject, To, From and Body, and then calls Send. Send loads the
 * settings row and sends the message.
 */
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using AccessDAL;
using Models;

namespace Email
{
    /// <summary>
    /// 邮件发送类：按 zz_Email 表的设置经 SMTP 发送
    /// </summary>
    public class EMail
    {
        public static EMail CreateInstance()
        {
            return new EMail();
        }

        public string Subject { get; set; }
        public string To { get; set; }
        public string From { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// 发送邮件
        /// </summary>
        public void Send()
        {
            Zz_Email config;
            // The settings are reloaded on every Send, so changes to zz_Email apply to the next
            // message.
            using (OleDbDataReader reader = AccessHelper.GetReader("select * from zz_Email"))
            {
                reader.Read();
                config = new Zz_Email(reader);
            }
            using (SmtpClient client = new SmtpClient(config.Host, config.Port))
            {
                // SSL is enabled only when Enablessl equals exactly 1.
                client.EnableSsl = config.Enablessl == 1;
                client.Credentials = new NetworkCredential(config.UserName, config.PassWord);
                // The sender comes from the From property, not from the zz_Email row.
                client.Send(new MailMessage(From, To, Subject, Body));
            }
        }
    }
}
