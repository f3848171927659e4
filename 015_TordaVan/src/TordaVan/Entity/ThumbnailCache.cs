using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 缩略图本地缓存
    /// </summary>
    [SugarTable("ThumbnailCache")]
    public class ThumbnailCache
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public int? Id { get; set; }
        /// <summary>
        /// 图片ID
        /// </summary>
        [SugarColumn(ColumnName = "ImageID")]
        public string ImageID { get; set; }
        /// <summary>
        /// 本地缩略图路径
        /// </summary>
        [SugarColumn(ColumnName = "LocalPath")]
        public string LocalPath { get; set; }
    }
}
