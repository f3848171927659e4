/*
 * Maps one row of the SqlSugar table point_to_point. Each row links a computed point, CalcPointID,
 * to a base point, BasePointID, and Index is, per its comment, the subscript of that base point's
 * coordinate. It also keeps nullable create and update times, the ids of the users behind them,
 * and an IsDelete flag where 0 means not deleted and any other value means deleted.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// Unlike FixedPoint, the time columns here are DateTime?, so a missing time stays null.
    /// CalcPointID and BasePointID are nvarchar(500) strings with no declared constraint, while
    /// FixedPoint ids are char(60), so the link holds only by matching string values.
    /// </summary>
    [SugarTable("point_to_point")]
    public class PointToPoint
    {

        /// <summary>
        /// 主键 char(60)
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, ColumnDataType = "char(60)")]
        public string Id { get; set; }

        /// <summary>
        /// 计算点ID，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "calc_point_id", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string CalcPointID { get; set; }

        /// <summary>
        /// 基础点ID，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "base_point_id", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string BasePointID { get; set; }

        /// <summary>
        /// 基础点坐标的下标，int
        /// </summary>
        [SugarColumn(ColumnName = "index", IsNullable = true)]
        public int Index { get; set; }

        /// <summary>
        /// 创建日期，datetime
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 更新日期，datetime
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 创建用户id，char(60)
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// 更新用户id，char(60)
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 是否被删除（0：否，其他是），int
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }
    }
}
