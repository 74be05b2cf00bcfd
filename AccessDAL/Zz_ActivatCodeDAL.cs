/*
 * Reads and writes zz_ActivatCode rows through AccessHelper, which runs each SQL string against
 * the Access database. CreatCodeById issues a code stamped with today's date and IsAlive=1.
 * GetCodeById looks up a live code for a login ID, and UpdateCodeById then switches off all of
 * that login's codes. The two qualification methods list or purge codes issued more than two days
 * ago.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.Common;
using Models;
using IDAL;

namespace AccessDAL
{
    /// <summary>
    /// 数据连接层
    /// </summary>
    public class Zz_ActivatCodeDAL : IZz_ActivatCodeDAL
    {
        #region IZz_ActivatCodeDAL 成员

        //删除有效期超两天的数据
        public bool DeleteCodesByQualification()
        {
            // Access's datediff('d', ...) counts calendar-day boundaries, so a code issued on day
            // 10 survives through day 12 and is removed on day 13 (13 - 10 = 3 > 2); false when
            // nothing was old enough.
            string sql = "delete from  zz_ActivatCode where  datediff('d',  IssuanceTime,date())>2";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }

        //生成激活码
        public bool CreatCodeById(string logInId, string code)
        {
            string sql = "insert into zz_ActivatCode(ToUsersCode,ActivatCode,IssuanceTime,IsAlive) values(@ToUsersCode,@ActivatCode,@IssuanceTime,@IsAlive)";
            // OleDb binds parameters by position, not by name, so keep this array in the
            // placeholder order of the SQL; IssuanceTime is stored as a date only, matching the
            // whole-day expiry test.
            OleDbParameter[] pms = new OleDbParameter[] 
            { 
                new OleDbParameter("@ToUsersCode", logInId),
                new OleDbParameter("@ActivatCode", code),
                new OleDbParameter("@IssuanceTime", DateTime.Now.Date),
                new OleDbParameter("@IsAlive", 1) 
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }

        public IList<Zz_ActivatCode> GetAllCodes()
        {
            string sql = "Select * from zz_ActivatCode";
            System.Collections.Generic.IList<Zz_ActivatCode> list = new System.Collections.Generic.List<Zz_ActivatCode>();
            Zz_ActivatCode item = null;
            try
            {
                using (OleDbDataReader reader = AccessHelper.GetReader(sql))
                {
                    // Read() runs first, so each object is built from a freshly advanced row; an
                    // empty table gives an empty list, never null.
                    while (reader.Read() && !reader.IsClosed)
                    {
                        item = new Zz_ActivatCode(reader);
                        list.Add(item);
                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }

            return list;
        }

        //查询有效期超两天的数据
        public IList<Zz_ActivatCode> GetCodesByQualification()
        {
            // Same two-day rule as DeleteCodesByQualification, so this lists exactly what a delete
            // run at the same moment would remove.
            string sql = "select * from zz_ActivatCode where datediff('d', IssuanceTime, date())>2";
            System.Collections.Generic.IList<Zz_ActivatCode> list = new System.Collections.Generic.List<Zz_ActivatCode>();
            try
            {
                using (OleDbDataReader reader = AccessHelper.GetReader(sql))
                {
                    while (reader.Read() && !reader.IsClosed)
                    {
                        list.Add(new Zz_ActivatCode(reader));
                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }
            return list;
        }

        public Zz_ActivatCode GetCodeById(string logInId, string code)
        {
            // Only live codes (IsAlive=1) match, so a code stops validating once UpdateCodeById
            // has run for its login ID.
            string sql = "select * from zz_ActivatCode where ToUsersCode=@ToUsersCode and ActivatCode=@ActivatCode and IsAlive=1";
            OleDbParameter[] pms = new OleDbParameter[]{
                new OleDbParameter("@ToUsersCode",logInId),
                new OleDbParameter("@ActivatCode",code)
            };
            Zz_ActivatCode item = null;
            try
            {
                using (OleDbDataReader reader = AccessHelper.GetReader(sql, pms))
                {
                    // Only the first matching row is mapped; null means no live code for this
                    // pair.
                    if (reader.Read() && !reader.IsClosed)
                    {
                        item = new Zz_ActivatCode(reader);

                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                string a = e.Message;
                throw;
            }
            return item;
        }


        public bool UpdateCodeById(string logInId)
        {
            // Switches off every code of this login ID, not just one; false when the login had
            // none.
            string sql = "update zz_ActivatCode set IsAlive=0 where ToUsersCode=@ToUsersCode";
            OleDbParameter[] pms = new OleDbParameter[] {
                new OleDbParameter("@ToUsersCode", logInId)
            };
            return AccessHelper.ExcuteSQL(sql, pms) > 0;
        }
        #endregion

        #region 自定义方法

        #endregion
    }
}
