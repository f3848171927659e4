/*
 * Entity for the ReplyImage table: one image attached to a reply, with its path, upload time,
 * thumbnail, image type and file group. OnlinePatientID, ReplyID and RefReply are all JsonIgnore,
 * so JSON output carries only the image fields.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuanoVio.CephPro.Entity
{
    [Table("ReplyImage")]
    public class OnlineReplyImage : BaseEntity
    {

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime CreateTime { get; set; }


        /// <summary>
        /// 缩略图
        /// </summary>
        public string Thumbnail { get; set; }

        /// <summary>
        /// 图片类型
        /// </summary>
        public ImageTypeEnum ImageType { get; set; }
        /// <summary>
        /// 数据分类
        /// </summary>
        public FileGroup DataType { get; set; }
        /// <summary>
        /// This JsonIgnore applies to OnlinePatientID despite the blank line, because an attribute
        /// attaches to the next member.
        /// </summary>
        [JsonIgnore]

        public string OnlinePatientID { get; set; }

        [JsonIgnore]
        [ForeignKey("RefReply")]
        public string ReplyID { get; set; }

        /// <summary>
        /// 外键关联：回复
        /// </summary>
        [JsonIgnore]
        public OnlineReply RefReply { get; set; }

        /// <summary>
        /// The copy is shallow, so RefReply is shared with the original.
        /// </summary>
        public OnlineReplyImage Clone()
        {
            return this.MemberwiseClone() as OnlineReplyImage;
        }
    }
}
