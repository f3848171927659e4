/*
 * Entity for the Reply table: one reply to a question, with sender and receiver ids, the user
 * type, a note, history and soft-line strings, and its attached images. QuestionID is the foreign
 * key behind RefQuestion, which is left out of JSON.
 */
using QuanoVio.CephPro.Entity.UserCenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuanoVio.CephPro.Entity
{
    [Table("Reply")]
    public class OnlineReply : BaseEntity
    {
        /// <summary>
        /// Starts as an empty list, so it is not null unless set to null.
        /// </summary>
        public List<OnlineReplyImage> Images { get; set; } = new List<OnlineReplyImage>();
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
        [ForeignKey("RefQuestion")]
        public string QuestionID { get; set; }

        /// <summary>
        /// 外键关联：提问
        /// </summary>
        [JsonIgnore]
        public OnlineQuestion RefQuestion { get; set; }
        /// <summary>
        /// 回复的备注，或者内容备注
        /// </summary>
        public string ReplyNote { get; set; }
        /// <summary>
        /// 回复附带的历史路径，留作以后使用
        /// </summary>
        public string HistoryPath { get; set; }
        public string AutoSoftline { get; set; }
        /// <summary>
        /// The copy is shallow, so it shares the Images list and RefQuestion with the original, and
        /// adding to either Images list affects both.
        /// </summary>
        public OnlineReply Clone()
        {
            return this.MemberwiseClone() as OnlineReply;
        }

    }
}
