/*
 * Routes message listing, inserting and bulk deletion to an IZz_MessageDAL that Factory creates
 * when the object is built. Every method passes its call straight through, so filtering, time
 * rules and what counts as success are all decided in the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Models;
using IDAL;
using DALFactory;
namespace BLL
{
    public class Zz_MessageBLL
    {
        private IZz_MessageDAL dal = new Factory().GetZz_MessageDAL();

        public IList<Zz_Message> GetAllZz_MessageIList()
        {
            return dal.GetAllZz_MessageIList();
        }

        /// <summary>
        /// Both filters go to the data layer unchanged, with no range check or default applied
        /// here.
        /// </summary>
        public IList<Zz_Message> GetAllZz_MessageIListByTypeId(int typeId, int MessageStates)
        {
            return dal.GetAllZz_MessageIListByTypeId(typeId,MessageStates);
        }
        public DataSet GetAllZz_MessageDataSet()
        {
            return dal.GetAllZz_MessageDataSet();
        }

        public int AddZz_MessageGetIdentity(Zz_Message item)
        {
            return dal.AddZz_MessageGetIdentity(item);
        }
        public bool AddZz_Message(Zz_Message item)
        {
            return dal.AddZz_Message(item);
        }
        /// <summary>
        /// uid and issuanceTime are not checked here, and the bool comes back from the data layer
        /// as it is.
        /// </summary>
        public bool IsFristAddNewMessageTd(string uid, DateTime issuanceTime)
        {
            return dal.IsFristAddNewMessageTd(uid,issuanceTime);
        }
        /// <summary>
        /// 删除两天之前 的 
        /// </summary>
        public bool DeleteMessageBeforTwoDays()
        {
            return dal.DeleteMessageBeforTwoDays();
        }
        /// <summary>
        /// 删除置顶信息
        /// </summary>
        public bool DeleteZhiDing()
        {
            return dal.DeleteZhiDing();
        }
        /// <summary>
        /// 删除固定信息
        /// </summary>
        public bool DeleteGuDing()
        {
            return dal.DeleteGuDing();
        }
        /// <summary>
        /// 全部删除
        /// </summary>
        public bool DeleteAll()
        {
            return dal.DeleteAll();
        }
    }
}
