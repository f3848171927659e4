/*
 * Plain data for one image attached to a reply: its path, time, thumbnail, image type and file
 * group, plus the patient and reply it belongs to, linked only by string ids.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using System;

namespace QuanoVio.CephPro.Entity.Online
{
    public class CephReplyImageData
    {/*对应PC客户端PatientInfoModel的属性：RefCephReplyImageData*/
        public string ID { get; set; }

        public string ImagePath { get; set; }

        public DateTime CreateTime { get; set; }

        public string Thumbnail { get; set; }

        public ImageTypeEnum ImageType { get; set; }
        public FileGroup DataType { get; set; }

        public string OnlinePatientID { get; set; }

        public string ReplyID { get; set; }

    }
}
