/*
 * Carries one image record of an online question: its id, the id of the source X-ray image,
 * storage and header paths, serialized history, soft-line and colour strings, a thumbnail, and
 * enum fields for image type, file group, data source and capture type. It also holds a 3D flag
 * and float X and Y spacing, and ties the image to its patient and question only by the string ids
 * PatientID and QuestionID.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using System;

namespace QuanoVio.CephPro.Entity.Online
{
    public class CephImageData
    {
        public string ID { get; set; }
        /// <summary>
        /// 对应原始X线图id
        /// </summary>
        public string ImageID { get; set; }
        /// <summary>
        /// 图片在OSS的相对路径 eg. 1564555146159CA.jpg
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 历史数据（pt，点库，校正偏移，校准方向，计算点坐标，已添加点，宽高,装置信息，通过图层显示最大化后的数据）
        /// </summary>
        public string HistoryPath { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 自动画软线（cp，点库，中线偏离，前颅底方向，流程参考线，标记点，输出参考线：喙点，翼上颌裂，蝶骨前壁与额骨后壁交点，软组织眼耳平面点，标记点容器坐标字符串
        /// </summary>
        public string AutoSoftline { get; set; }
        /// <summary>
        /// 历史记录的色彩
        /// </summary>
        public string HistoryColorStr { get; set; }
        /// <summary>
        /// 缩略图,占位符，用于存储缩略图数据
        /// </summary>
        public string Thumbnail { get; set; }

        public string HeaderPath { get; set; }
        public ImageTypeEnum ImageType { get; set; }
        public FileGroup DataType { get; set; }
        public DataSourceEnum DataSource { get; set; }
        public ScreenCaptureType ScreenType { get; set; }
        public bool Is3D { get; set; }
        /// <summary>
        /// Spacing is kept separately for each axis, so X and Y may differ.
        /// </summary>
        public float XSpacing { get; set; }
        public float YSpacing { get; set; }
        public string PatientID { get; set; }

        public string QuestionID { get; set; }
    }
}
