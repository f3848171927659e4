using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 回复图片
    /// </summary>
    [SugarTable("ReplyImage")]
    public class ReplyImage
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        [SugarColumn(ColumnName = "ImagePath")]
        public string ImagePath { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 缩略图路径
        /// </summary>
        [SugarColumn(ColumnName = "Thumbnail")]
        public string Thumbnail { get; set; }
        /// <summary>
        /// 图片类型，2.5D或2D
        /// </summary>
        [SugarColumn(ColumnName = "ImageType")]
        public int ImageType { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        [SugarColumn(ColumnName = "DataType")]
        public int DataType { get; set; }
        /// <summary>
        /// 病人编号
        /// </summary>
        [SugarColumn(ColumnName = "OnlinePatientID")]
        public string OnlinePatientID { get; set; }
        /// <summary>
        /// 回复ID
        /// </summary>
        [SugarColumn(ColumnName = "ReplyID")]
        public string ReplyID { get; set; }
    }
}
