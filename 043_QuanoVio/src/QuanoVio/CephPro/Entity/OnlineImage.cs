/*
 * Image record mapped to table QuestionImage through data annotations, inheriting its key ID from
 * BaseEntity and linked to its OnlineQuestion through QuestionID. Every new instance takes the
 * next color from a fixed 24-color palette through a static counter shared by all instances, so
 * colors cycle in creation order. The color is stored once as an HTML string and exposed both as a
 * Color and as that string. Clone makes a shallow copy that keeps the original's color and
 * references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 在线影像
    /// </summary>
    [Table("QuestionImage")]
    public class OnlineImage : BaseEntity
    {
        /// <summary>
        /// Field initializers run on construction but not in MemberwiseClone, so each new object
        /// advances the palette while a clone does not.
        /// </summary>
        private string historyColor = GetRandomColor();

        /// <summary>
        /// 复制影像
        /// </summary>
        public OnlineImage Clone() => MemberwiseClone() as OnlineImage;

        private static int seed =0;

        private static readonly List<string> colorStrList = new List<string>() {
                                                   "#0BB218", "#C000C0", "#FFFF00", "#00FFFF",
                                                   "#0000C0", "#FF8000", "#1E90FF", "#DC143C",
                                                   "#00FF00", "#9370DB", "#FF5A00", "#70ECD5",
                                                   "#E16FD4", "#F5ADB8", "#FD6768", "#5DD49E",
                                                   "#48B7CD", "#7982CB", "#A7FED4", "#9AE1CF",
                                                   "#C6CFF7", "#BDE4C7", "#FDAFDF", "#FCBBD6" };
        //依次循环选取颜色
        private static string GetRandomColor()
        {
            // The modulo wraps the counter onto the palette: with 24 entries, seed 25 gives index
            // 1, the second color.
            int index = seed % colorStrList.Count;
            string resStr = colorStrList[index];
            // The counter is incremented after the read, so the first instance gets the first
            // color.
            seed++;
            return resStr;
        }
        public string ImageID { get; set; }
        public string ImagePath { get; set; }
        public string HistoryPath { get; set; }
        public DateTime CreateTime { get; set; }
        public string AutoSoftline { get; set; }

        public Color HistoryColor
        {
            // FromHtml parses the stored string on every read, so a value set through
            // HistoryColorStr that is not a valid HTML color makes this getter throw.
            get { return ColorTranslator.FromHtml(historyColor); }
            set { historyColor = ColorTranslator.ToHtml(value); }
        }
        public string HistoryColorStr {
            get { return historyColor; }
            set { historyColor = value; }
        }

        /// <summary>
        /// 缩略图 3D或者侧脸需要
        /// </summary>
        public string Thumbnail { get; set; }
        /// <summary>
        /// 正脸
        /// </summary>
        public string HeaderPath { get; set; }
        /// <summary>
        /// 影像类型 标志这张图可以对应的类型
        /// </summary>
        public PatientManage.ImageTypeEnum ImageType { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public PatientManage.FileGroup DataType { get; set; }

        //判断是从哪个设备捕获到的数据
        [Newtonsoft.Json.JsonIgnore] // 指示 Json序列化 测时候 忽略该属性
        public PatientManage.DataSourceEnum DataSource { get; set; }
        /// <summary>
        /// 截屏数据格式
        /// </summary>
        public PatientManage.ScreenCaptureType ScreenType { get; set; }

        /// <summary>
        /// 是否是3D数据
        /// </summary>
        public bool Is3D { get; set; }
        /// <summary>
        /// 数据一个像素点的物理尺寸
        /// 如果Dicom中带有这个信息，那么它的这个数据就是非0
        /// </summary>
        public float XSpacing { get; set; }
        /// <summary>
        /// 数据一个像素点的物理尺寸
        /// 如果Dicom中带有这个信息，那么它的这个数据就是非0
        /// </summary>
        public float YSpacing { get; set; }


        [Newtonsoft.Json.JsonIgnore]
        public string PatientID { get; set; }

        /// <summary>
        /// Foreign key behind RefQuestion; like PatientID, it is left out of Json.NET output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ForeignKey("RefQuestion")]
        public string QuestionID { get; set; }

        /// <summary>
        /// 关联的检查
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public OnlineQuestion RefQuestion { get; set; }
    }

}
