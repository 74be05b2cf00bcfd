/*
 * Reads and writes zz_Message rows through AccessHelper and maps joined rows into Zz_Message
 * objects along with their server type, server version and, in the filtered query, message state.
 * The list queries use a reader from GetReader inside a using block, and their query errors reach
 * the caller. The insert and delete methods go through GetId and ExcuteSQL, which turn a failure
 * into -1, so callers see false or -1 instead of an exception. OleDb binds parameters by position,
 * so each array must follow the placeholder order in its SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using Models;
using System.Data.OleDb;


namespace AccessDAL
{
    /// <summary>
    /// 数据访问类：Zz_Message
    /// </summary>	
    public class Zz_MessageDAL : IZz_MessageDAL
    {
        #region  方法扩展

        /// <summary>
        /// 查询所有Zz_Message传回IList列表[扩展方法]
        /// </summary>
        /// <returns>Zz_Message列表</returns>
        public IList<Zz_Message> GetAllZz_MessageIList()
        {
            // Joins each message to its server type (alias t) and then to its server version
            // (alias v). Columns that both sides carry are read below under alias-qualified names
            // such as m.ServersName and t.ServersName. The inner joins drop any message whose type
            // or version row is missing.
            string sql = "select * from" +
                "(SELECT * from zz_message m inner join " +
                "(select * from zz_ServersType)t on m.ServersTypeId=t.ServersTypeId)mt " +
                "inner join" +
                "(select * from zz_ServersVer) v on mt.ServersVerId=v.ServersVerId";

            IList<Zz_Message> list = new List<Zz_Message>();
            Zz_Message item = null;
            // A null ServersTypeId, ServersVerId or IssuanceTime makes int.Parse or the DateTime
            // cast throw, and the catch passes the exception on to the caller.
            try
            {
                // Disposing the reader at the end of this block also closes the connection,
                // because GetReader opened it with CommandBehavior.CloseConnection.
                using (OleDbDataReader dr = AccessHelper.GetReader(sql))
                {
                    while (dr.Read() && !dr.IsClosed)
                    {
                        item = new Zz_Message();
                        item.UID = dr["UID"].ToString();
                        // int.Parse goes through the string form, so these key columns must hold
                        // whole numbers; the m. and mt. prefixes pick one copy of each join key.
                        item.ServersTypeId = int.Parse(dr["m.ServersTypeId"].ToString());
                        item.ServersVerId = int.Parse(dr["mt.ServersVerId"].ToString());
                        item.ServersName = dr["m.ServersName"].ToString();
                        item.ServersStartTime = dr["ServersStartTime"].ToString();
                        item.ServersDescription = dr["ServersDescription"].ToString();
                        item.ServersQQ = dr["ServersQQ"].ToString();
                        // This is a direct cast, so IssuanceTime must come back as a DateTime; any
                        // other stored type throws InvalidCastException.
                        item.IssuanceTime =(DateTime) dr["IssuanceTime"];
                        item.IssuanceIp = dr["IssuanceIp"].ToString();
                        // ZServerType and ZServerVer are filled in place rather than replaced, so
                        // they must already be non-null when the item is created, or these lines
                        // throw.
                        item.ZServerType.ServersTypeId = item.ServersTypeId;
                        item.ZServerType.ServersName = dr["t.ServersName"].ToString();
                        item.ZServerVer.ServersVerId = item.ServersVerId;
                        item.ZServerVer.ServersVerName = dr["ServersVerName"].ToString();
                        list.Add(item);
                    }
                    dr.Close();
                }
            }
            catch (Exception exp)
            {
                string err = exp.Message;
                throw;
            }
            return list;
        }

        /// <summary>
        /// 按消息类型和消息状态查询Zz_Message传回IList列表[扩展方法]
        /// </summary>
        /// <param name="typeId">消息类型</param>
        /// <param name="MessageStates">消息状态</param>
        /// <returns>Zz_Message列表</returns>
        public IList<Zz_Message> GetAllZz_MessageIListByTypeId(int typeId,int MessageStates)
        {
            // Filters by type and state in the innermost derived table, then joins versions and
            // state names and sorts newest first. For example, typeId 3 with MessageStates 2
            // yields only type-3 messages in state 2, with the latest IssuanceTime at the top.
            string sql = "select * from(select * from( " +
                        "SELECT * from zz_message m " +
                        " inner join " +
                        "(select * from zz_ServersType) t " +
                        " on m.ServersTypeId=t.ServersTypeId" +
                        "  where m.ServersTypeId=@TypeId and MessageStates=@MessageStates)mt " +
                        " inner join" +
                        "(select * from zz_ServersVer) v on mt.ServersVerId=v.ServersVerId)e inner join(select * from zz_MessageStates) k on e.MessageStates=k.MessageStates order by IssuanceTime desc";
            // The order here must match the placeholders: @TypeId first, then @MessageStates.
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@TypeId",typeId),
					new OleDbParameter("@MessageStates",MessageStates)};
            IList<Zz_Message> list = new List<Zz_Message>();
            Zz_Message item = null;
            try
            {
                using (OleDbDataReader dr = AccessHelper.GetReader(sql,parms))
                {
                    while (dr.Read() && !dr.IsClosed)
                    {
                        item = new Zz_Message();
                        item.UID = dr["UID"].ToString();
                        item.ServersTypeId = int.Parse(dr["m.ServersTypeId"].ToString());
                        item.ServersVerId = int.Parse(dr["mt.ServersVerId"].ToString());
                        item.ServersName = dr["m.ServersName"].ToString();
                        item.ServersStartTime = dr["ServersStartTime"].ToString();
                        item.ServersDescription = dr["ServersDescription"].ToString();
                        item.ServersQQ = dr["ServersQQ"].ToString();
                        item.IssuanceTime = (DateTime)dr["IssuanceTime"];
                        item.IssuanceIp = dr["IssuanceIp"].ToString();
                        // Unlike the unfiltered list, this query also fills Url and the state
                        // fields. e.MessageStates is the message's own state value, and
                        // MessageStateName comes from zz_MessageStates.
                        item.Url = dr["Url"].ToString();
                        item.Z_MessageStates.MessageStates = int.Parse(dr["e.MessageStates"].ToString());
                        item.ZServerType.ServersTypeId = item.ServersTypeId;
                        item.ZServerType.ServersName = dr["t.ServersName"].ToString();
                        item.ZServerVer.ServersVerId = item.ServersVerId;
                        item.ZServerVer.ServersVerName = dr["ServersVerName"].ToString();
                        item.Z_MessageStates.MessageStateName = dr["MessageStateName"].ToString();
                        list.Add(item);
                    }
                    dr.Close();
                }
            }
            catch (Exception exp)
            {
                string err = exp.Message;
                throw;
            }
            return list;
        }

        /// <summary>
        /// 查询所有Zz_Message传回DataSet结果集[扩展方法]
        /// </summary>
        /// <returns>Zz_Message DataSet结果集</returns>
        public DataSet GetAllZz_MessageDataSet()
        {
            // This is a plain table read with no joins, so the DataSet holds only zz_Message's own
            // columns. GetDataSet passes errors on to the caller.
            string sql = "select * from zz_Message";
            return AccessHelper.GetDataSet(sql);
        }

        #endregion

        #region  IZz_MessageDAL<Zz_Message> 成员

        /// <summary>
        /// 添加一个Zz_Message实体类[扩展方法]
        /// </summary>
        /// <returns>i[大于0时:插入成功][小于0时:插入错误]</returns>
        public int AddZz_MessageGetIdentity(Zz_Message item)
        {
            // Url and MessageStates are left out here, so those columns get whatever the database
            // supplies when they are omitted.
            string sql = "insert into zz_Message(UID, ServersTypeId, ServersVerId, ServersName" +
                    ", ServersStartTime, ServersDescription, ServersQQ, IssuanceTime, IssuanceIp)" +
                    " values(@UID, @ServersTypeId, @ServersVerId, @ServersName, @ServersStartTime, " +
                    "@ServersDescription, @ServersQQ, @IssuanceTime, @IssuanceIp)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@UID",item.UID),
					new OleDbParameter("@ServersTypeId",item.ServersTypeId),
					new OleDbParameter("@ServersVerId",item.ServersVerId),
					new OleDbParameter("@ServersName",item.ServersName),
					new OleDbParameter("@ServersStartTime",item.ServersStartTime),
					new OleDbParameter("@ServersDescription",item.ServersDescription),
					new OleDbParameter("@ServersQQ",item.ServersQQ),
					new OleDbParameter("@IssuanceTime",item.IssuanceTime),
					new OleDbParameter("@IssuanceIp",item.IssuanceIp)};
            // GetId reads select @@identity on the same open connection once a row is added, so
            // the result is the new autonumber. A failure, or an insert that adds no rows, returns
            // -1 without throwing.
            return AccessHelper.GetId(sql, parms);
        }

        /// <summary>
        /// 添加一个Zz_Message实体类[扩展方法]
        /// </summary>
        /// <returns>true=添加成功，false=添加失败</returns>
        public bool AddZz_Message(Zz_Message item)
        {
            // Writes all eleven columns, including Url and MessageStates, which
            // AddZz_MessageGetIdentity skips.
            string sql = "insert into zz_Message(UID, ServersTypeId, ServersVerId, ServersName" +
                    ", ServersStartTime, ServersDescription, ServersQQ, IssuanceTime, IssuanceIp,Url,MessageStates)" +
                    " values(@UID, @ServersTypeId, @ServersVerId, @ServersName, @ServersStartTime, " +
                    "@ServersDescription, @ServersQQ, @IssuanceTime, @IssuanceIp,@Url,@MessageStates)";
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@UID",item.UID),
					new OleDbParameter("@ServersTypeId",item.ServersTypeId),
					new OleDbParameter("@ServersVerId",item.ServersVerId),
					new OleDbParameter("@ServersName",item.ServersName),
					new OleDbParameter("@ServersStartTime",item.ServersStartTime),
					new OleDbParameter("@ServersDescription",item.ServersDescription),
					new OleDbParameter("@ServersQQ",item.ServersQQ),
					new OleDbParameter("@IssuanceTime",item.IssuanceTime),
					new OleDbParameter("@IssuanceIp",item.IssuanceIp),
                    new OleDbParameter("@Url",item.Url),
                    new OleDbParameter("@MessageStates",item.MessageStates)
                    };
            // ExcuteSQL catches errors and returns -1, so false covers both a failed statement and
            // an insert that added nothing.
            return AccessHelper.ExcuteSQL(sql, parms) > 0;
        }
        /// <summary>
        /// 判断用户是否已添加过这条信息
        /// </summary>
        /// <param name="uid">用户编号</param>
        /// <param name="issuanceTime">发布时间</param>
        /// <returns>true=已存在，false=不存在</returns>
        public bool IsFristAddNewMessageTd(string uid, DateTime issuanceTime)
        {
            // Matches on both uid and the exact IssuanceTime, so the same user posting at a
            // different moment is not found. Returns true when a matching row exists, and false
            // when none exists; a failing query throws.
            string sql = "select uid from zz_message where uid=@uid and IssuanceTime=@IssuanceTime";
            // The parameter is named @UID while the SQL uses @uid; this does not affect binding,
            // which follows position: uid first, then IssuanceTime.
            OleDbParameter[] parms = new OleDbParameter[]{
					new OleDbParameter("@UID",uid),
					new OleDbParameter("@IssuanceTime",issuanceTime)};
            return AccessHelper.CheckUser(sql,parms);
        }
        /// <summary>
        /// 删除两天之前发布的普通消息
        /// </summary>
        /// <returns>true=删除成功，false=没有删除</returns>
        public bool DeleteMessageBeforTwoDays()
        {
            // datediff('d', IssuanceTime, date()) counts days from the posting date to today. A
            // message posted three days before today gives 3 and is removed; one posted two days
            // before gives 2 and stays. Only rows with MessageStates 1 are affected. False means
            // either nothing matched or the statement failed.
            string sql = "delete from  zz_Message where  datediff('d',  IssuanceTime,date())>2 and MessageStates=1";
            return AccessHelper.ExcuteSQL(sql) >0;
        }
        /// <summary>
        /// 删除五天之前发布的置顶消息
        /// </summary>
        /// <returns>true=删除成功，false=没有删除</returns>
        public bool DeleteZhiDing()
        {
            // Uses the same day count with a limit of 5 and MessageStates 2: a message six days
            // old is deleted, and one five days old is kept.
            string sql = "delete from  zz_Message where  datediff('d',  IssuanceTime,date())>5 and MessageStates=2";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }
        /// <summary>
        /// Removes MessageStates 3 rows whose day count is above 10, so a message eleven days old
        /// goes and one ten days old stays. Returns false when nothing matched or on error.
        /// </summary>
        public bool DeleteGuDing()
        {
            string sql = "delete from  zz_Message where  datediff('d',  IssuanceTime,date())>10 and MessageStates=3";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }
        /// <summary>
        /// Empties zz_Message regardless of state or age. Returns false on an already empty table
        /// as well as on error.
        /// </summary>
        public bool DeleteAll()
        {
            string sql = "delete from zz_message";
            return AccessHelper.ExcuteSQL(sql) > 0;
        }
        #endregion
    }
}
