using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 旧版本CephNex数据库-测量方法
    /// </summary>
    [SugarTable("PointToPoint")]
    public class OldPointToPoint
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 计算点
        /// </summary>
        [SugarColumn(ColumnName = "CalcPointID")]
        public string CalcPointID { get; set; }
        /// <summary>
        /// 基准点
        /// </summary>
        [SugarColumn(ColumnName = "BasePointID")]
        public string BasePointID { get; set; }
        /// <summary>
        /// 测量点序列
        /// </summary>
        [SugarColumn(ColumnName = "Index")]
        public int Index { get; set; }
    }
}
