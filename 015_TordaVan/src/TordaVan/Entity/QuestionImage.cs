using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 问题图片
    /// </summary>
    [SugarTable("QuestionImage")]
    public class QuestionImage
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 云端图片ID
        /// </summary>
        [SugarColumn(ColumnName = "ImageID")]
        public string ImageID { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        [SugarColumn(ColumnName = "ImagePath")]
        public string ImagePath { get; set; }
        /// <summary>
        /// 历史路径
        /// </summary>
        [SugarColumn(ColumnName = "HistoryPath")]
        public string HistoryPath { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 自动轮廓线值
        /// </summary>
        [SugarColumn(ColumnName = "AutoSoftline")]
        public string AutoSoftline { get; set; }
        /// <summary>
        /// 图片二级值
        /// </summary>
        [SugarColumn(ColumnName = "HistoryColorStr")]
        public string HistoryColorStr { get; set; }
        /// <summary>
        /// 缩略图路径
        /// </summary>
        [SugarColumn(ColumnName = "Thumbnail")]
        public string Thumbnail { get; set; }
        /// <summary>
        /// 原始图路径
        /// </summary>
        [SugarColumn(ColumnName = "HeaderPath")]
        public string HeaderPath { get; set; }
        /// <summary>
        /// 图片类型：侧头颅片 = 40,头颅片 = 50,头颅片ab面 = 60
        /// </summary>
        [SugarColumn(ColumnName = "ImageType")]
        public int ImageType { get; set; }
        /// <summary>
        /// 这里用int值记录数据类型 1.2d 2.3d
        /// </summary>
        [SugarColumn(ColumnName = "DataType")]
        public int DataType { get; set; }
        /// <summary>
        /// 数据来源：软件产生 = 0,外部导入 = 1
        /// </summary>
        [SugarColumn(ColumnName = "DataSource")]
        public int DataSource { get; set; }
        /// <summary>
        /// 屏幕类型： 正面 = 0, 微笑 = 10,右侧面 = 20,左侧面 = 30,微笑45度斜侧面 = 40,谅笑45度斜侧面 = 50
        /// </summary>
        [SugarColumn(ColumnName = "ScreenType")]
        public int ScreenType { get; set; }
        /// <summary>
        /// 是否为3D
        /// </summary>
        [SugarColumn(ColumnName = "Is3D")]
        public bool Is3D { get; set; }
        /// <summary>
        /// (mm)　像素之间的水平间距
        /// </summary>
        [SugarColumn(ColumnName = "XSpacing")]
        public decimal XSpacing { get; set; }
        /// <summary>
        /// (mm)　像素之间的垂直间距
        /// </summary>
        [SugarColumn(ColumnName = "YSpacing")]
        public decimal YSpacing { get; set; }
        /// <summary>
        /// 病人编号
        /// </summary>
        [SugarColumn(ColumnName = "PatientID")]
        public string PatientID { get; set; }
        /// <summary>
        /// 问题描述ID
        /// </summary>
        [SugarColumn(ColumnName = "QuestionID")]
        public string QuestionID { get; set; }
    }
}
