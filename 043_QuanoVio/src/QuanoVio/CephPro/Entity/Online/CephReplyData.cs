/*
 * Plain data copy of one reply to an online question. It holds the sender and receiver as long
 * user ids, the user type, the question it answers by string id only, a note, history and
 * soft-line strings, and its images. Images has no initializer, so it is null until set.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Online
{
    public class CephReplyData
    {
        /// <summary>
        /// 对应PC客户端PatientInfoModel的RefCephReply属性
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 答复时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 回复发送者ID
        /// </summary>
        public long SenderID { get; set; }
        /// <summary>
        /// 回复目标接收人ID，若要求头像列表，请通过用户头像搜索用户集合查找
        /// </summary>
        public long ReceiverID { get; set; }
        public UserTypeEnum UserType { get; set; }
        public string QuestionID { get; set; }

        /// <summary>
        /// 回复的备注，或者内容备注
        /// </summary>
        public string ReplyNote { get; set; }
        public string HistoryPath { get; set; }
        public string AutoSoftline { get; set; }
        public List<CephReplyImageData> Images { get; set; }

    }
}
