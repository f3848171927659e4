using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 测量模块与测量项目的中间表
    /// </summary>
    [SugarTable("MethodToItem")]
    public class OldMethodToItem
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// 模块ID
        /// </summary>
        [SugarColumn(ColumnName = "MethodID")]
        public string MethodID { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [SugarColumn(ColumnName = "ItemID")]
        public string ItemID { get; set; }
    }
}
