/*
 * SqlSugar entity for the ItemToPoint link table: each row ties one ItemID to one PointID, with
 * Index giving that point's order.
 */
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// The explicit table name binds this class to ItemToPoint, so renaming the class keeps the
    /// mapping.
    /// </summary>
    [SugarTable("ItemToPoint")]
    public class OldItemToPoint
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [SugarColumn(ColumnName = "ItemID")]
        public string ItemID { get; set; }

        /// <summary>
        /// 关键点ID
        /// </summary>
        [SugarColumn(ColumnName = "PointID")]
        public string PointID { get; set; }

        /// <summary>
        /// 关联顺序
        /// </summary>
        [SugarColumn(ColumnName = "Index")]
        public int Index { get; set; }
    }
}
