using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 导入记录
    /// </summary>
    [SugarTable("ImportRecord")]
    public class OldImportRecord
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "Id", IsPrimaryKey = true)]
        public int? Id { get; set; }

        /// <summary>
        /// 导入目录
        /// </summary>
        [SugarColumn(ColumnName = "Path")]
        public string Path { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        [SugarColumn(ColumnName = "PatientName")]
        public string PatientName { get; set; }

        /// <summary>
        /// 影像数
        /// </summary>
        [SugarColumn(ColumnName = "ImageNumber")]
        public int ImageNumber { get; set; }

        /// <summary>
        /// 加载时长
        /// </summary>
        [SugarColumn(ColumnName = "LoadTime")]
        public int LoadTime { get; set; }

        /// <summary>
        /// 状态：-1 失败，0 未开始，1 已完成
        /// </summary>
        [SugarColumn(ColumnName = "Status")]
        public int Status { get; set; }

        /// <summary>
        /// 导入详情
        /// </summary>
        [SugarColumn(ColumnName = "Detail")]
        public string Detail { get; set; }

    }
}
