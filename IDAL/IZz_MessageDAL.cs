/*
 * Declares data access for Zz_Message. It covers listing and adding messages and checking whether
 * a user already posted at a given issuance time. It also covers deleting ordinary, pinned or
 * fixed messages by age, or deleting all of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Models;

namespace IDAL
{
    /// <summary>
    /// 数据访问接口：Zz_Message
    /// </summary>
    public interface IZz_MessageDAL
    {
        #region 方法扩展
        IList<Zz_Message> GetAllZz_MessageIList();
        /// <summary>
        /// Filters on both a type id and a MessageStates value.
        /// </summary>
        IList<Zz_Message> GetAllZz_MessageIListByTypeId(int typeId, int MessageStates);
        DataSet GetAllZz_MessageDataSet();
        #endregion

        #region IZz_MessageDAL 成员
        int AddZz_MessageGetIdentity(Zz_Message item);
        bool AddZz_Message(Zz_Message item);
        /// <summary>
        /// 判断用户是否已添加过这条信息
        /// </summary>
        bool IsFristAddNewMessageTd(string uid, DateTime issuanceTime);
        /// <summary>
        /// 删除两天之前发布的普通消息
        /// </summary>
        bool DeleteMessageBeforTwoDays();
        /// <summary>
        /// 删除五天之前发布的置顶消息
        /// </summary>
        bool DeleteZhiDing();
        /// <summary>
        /// 删除十天之前发布的固定消息
        /// </summary>
        bool DeleteGuDing();
        /// <summary>
        /// 全部删除
        /// </summary>
        bool DeleteAll();
        #endregion
    }
}
