using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 点与点关系表
    /// </summary>
    public class PointToPointVO
    {
        /// <summary>
        /// Primary key of one link between a computed point and a base point.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 计算点ID
        /// </summary>
        public string CalcPointID { get; set; }

        /// <summary>
        /// 基础点ID
        /// </summary>
        public string BasePointID { get; set; }

        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
    }
}
