using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Configuration;


namespace AccessDAL
{
    /// <summary>
    /// Static helpers that open a new connection for each call. The connection string comes from
    /// the "Access" entry on first use of the class, and if that entry is absent the type fails to
    /// initialize.
    /// </summary>
    public class AccessHelper
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        static string StrCon = ConfigurationManager.ConnectionStrings["Access"].ConnectionString;

        /// <summary>
        /// 公共方法：读取Access数据库，传回OleDbDataReader对象 参数：sql 
        /// </summary>
        public static OleDbDataReader GetReader(string sql, OleDbParameter[] parms)
        {
            // The connection is not disposed here. CommandBehavior.CloseConnection closes it when
            // the caller closes or disposes the returned reader, so every caller must do that.
            // When the query throws, the connection is closed here and the exception reaches the caller.
            OleDbConnection conn = new OleDbConnection(StrCon);
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.CommandType = CommandType.Text;
            if (parms != null)  //判断参数是否为空
            {
                cmd.Parameters.AddRange(parms);   //添加参数
            }
            conn.Open(); //打开数据链接
            OleDbDataReader dr;
            try
            {
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
            cmd.Parameters.Clear(); //承载参数集合的对象进行重置
            return dr;
        }
        /// <summary>
        /// 公共方法：读取Access数据库，传回OleDbDataReader对象 参数：sql 
        /// </summary>
        public static OleDbDataReader GetReader(string sql)
        {
            return GetReader(sql, null);
        }

        /// <summary>
        /// 公共方法：填充DataSet数据集（Access）
        /// </summary>
        public static DataSet GetDataSet(string sql, OleDbParameter[] parms)
        {
            DataSet ds = new DataSet();
            // Exceptions are passed on to the caller.
            try
            {
                using (OleDbConnection conn = new OleDbConnection(StrCon))
                {
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    cmd.CommandType = CommandType.Text;
                    if (parms != null)  //判断参数是否为空
                    {
                        cmd.Parameters.AddRange(parms);   //添加参数
                    }
                    OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                    conn.Open(); //打开数据链接
                    da.Fill(ds);
                    cmd.Parameters.Clear(); //承载参数集合的对象进行重置
                    conn.Close();
                }

            }
            catch (Exception exp)
            {
                string err = exp.Message;
                throw;
            }
            return ds;
        }
        /// <summary>
        /// 公共方法：填充DataSet数据集（Access）
        /// </summary>
        public static DataSet GetDataSet(string sql)
        {
            return GetDataSet(sql, null);
        }
        /// <summary>
        /// 公共方法：执行SQL语句，返回受影响行数
        /// </summary>
        public static int ExcuteSQL(string sql, OleDbParameter[] parms)
        {
            // -1 means the statement threw, and 0 means it ran but affected no rows.
            int i = -1;
            try
            {
                using (OleDbConnection conn = new OleDbConnection(StrCon))
                {
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    cmd.CommandType = CommandType.Text;       //执行SQL语句及打开数据链接
                    if (parms != null)  //判断参数是否为空
                    {
                        cmd.Parameters.AddRange(parms);   //添加参数
                    }
                    conn.Open();
                    i = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();     //承载参数集合的对象进行重置
                    conn.Close();
                }
            }
            catch (Exception exp)
            {
                string err = exp.Message;
            }
            return i;
        }
        /// <summary>
        /// 公共方法：执行SQL语句，返回受影响行数
        /// </summary>
        public static int ExcuteSQL(string sql)
        {
            return ExcuteSQL(sql, null);
        }
        /// <summary>
        /// 插入数据，并返回自动编号的ID
        /// </summary>
        public static int GetId(string sql, OleDbParameter[] parms)
        {
            int ID = -1;  //声明一个返回接受的变量
            try
            {
                using (OleDbConnection conn = new OleDbConnection(StrCon))
                {
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    // @@identity is scoped to the connection, so it must run on this same open
                    // connection right after the insert.
                    OleDbCommand cmd2 = new OleDbCommand("select @@identity", conn);
                    cmd.CommandType = CommandType.Text;
                    cmd2.CommandType = CommandType.Text;
                    conn.Open();
                    if (parms != null)  //判断参数是否为空
                    {
                        cmd.Parameters.AddRange(parms);   //添加参数
                    }
                    // ID stays -1 when no row is inserted or anything throws.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        //返回自动生成的编号
                        ID = int.Parse(cmd2.ExecuteScalar().ToString());
                    }
                    conn.Close();
                    cmd.Parameters.Clear();   //承载参数集合的对象进行重置
                    cmd2.Parameters.Clear();
                }
            }
            catch (Exception exp)
            {
                string err = exp.Message;
            }
            return ID;   //返回自动生成的编号 
        }
        /// <summary>
        /// 公共方法：判断查询结果是否存在数据
        /// </summary>
        public static bool CheckUser(string sql, OleDbParameter[] parms)
        {
            // True only when the query returns at least one row, false when there is none. An
            // exception is passed on to the caller.
            bool Result = false;   //设置最终返回变量 
            OleDbConnection conn = null;  //声明OleDb连接
            try
            {
                using (conn = new OleDbConnection(StrCon))
                {
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    cmd.CommandType = CommandType.Text;  //执行SQL语句及打开数据链接
                    if (parms != null)  //判断参数是否为空
                    {
                        cmd.Parameters.AddRange(parms);    //添加参数
                    }
                    conn.Open();
                    //执行SQL查询返回结果集对象
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    //判断是否有值
                    Result = dr.Read();

                    cmd.Parameters.Clear();  //承载参数集合的对象进行重置
                    conn.Close();
                }

            }
            catch (Exception exp)
            {
                string err = exp.Message;
                throw;
            }
            return Result;     //返回是否有值
        }
    }
}
