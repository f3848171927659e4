namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 衡量方法到具体的分析项目的映射关系。
    /// </summary>
    public class MethodToItemMap
    {
        /// <summary>
        /// 衡量方法名称。
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 具体的分析项目名称。
        /// </summary>
        public string ItemName { get; set; }
    }

    /// <summary>
    /// 分析项目到顺序点的映射关系。
    /// </summary>
    public class ItemToPointMap
    {
        /// <summary>
        /// 具体的分析项目名称。
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 构成分析项目的点对象名称。
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// 点对象名称在索引。
        /// </summary>
        public int Index { get; set; }
    }

    /// <summary>
    /// 计算点与其他测量点之间的映射关系。
    /// </summary>
    public class PointToPointMap
    {
        /// <summary>
        /// 计算点的名称
        /// </summary>
        public string CalcPointName { get; set; }
        /// <summary>
        /// 用于构成计算点的基础点的名称。
        /// </summary>
        public string BasePointName { get; set; }
        /// <summary>
        /// 基础点在计算中的索引。
        /// </summary>
        public int Index { get; set; }
    }
}
