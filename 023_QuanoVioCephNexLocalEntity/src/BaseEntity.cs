/*
 * Holds the primary key and audit columns that SqlSugar maps through each SugarColumn name, with
 * nullable times and a soft-delete flag.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// IsDelete starts at 0, so a new instance writes 0 unless it is set. The other entities here
    /// repeat these columns themselves instead of inheriting this class.
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName="id",IsPrimaryKey =true)]
        public string Id { get; set; }
        /// <summary>
        ///  创建人Id
        /// </summary>
        [SugarColumn(ColumnName="create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人Id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; } = 0;
    }
}
