using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.UserCenter
{
    /// <summary>
    /// 扩展类型
    /// </summary>
    public enum ExpansionType
    {
        /// <summary>
        /// 数据云端存储
        /// </summary>
        [Description("数据云端存储")]
        CloudStorage = 1,
        /// <summary>
        /// AI自动描点
        /// </summary>
        [Description("AI自动描点")]
        AITracingPoint = 2,
        /// <summary>
        /// 一键病例小结
        /// </summary>
        [Description("一键病例小结")]
        CaseSummary = 3,
        影像传输扩容 = 4,
        数据盘扩容 = 5,
        标注预览扩容 = 6,
    }
}
