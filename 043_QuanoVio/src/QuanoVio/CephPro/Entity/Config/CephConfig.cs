namespace QuanoVio.CephPro.Entity.Config
{
    /// <summary>
    /// config.json文件对象
    /// </summary>
    public class CephConfig
    {
        /// <summary>
        /// 基准点构建方式
        /// </summary>
        public int BaseHandle { get; set; }
        /// <summary>
        /// 保存路径
        /// </summary>
        public string SavePath { get; set; }
        /// <summary>
        /// 点文本大小
        /// </summary>
        public string PointFontSize { get; set; }
        /// <summary>
        /// 点颜色
        /// </summary>
        public string PointColor { get; set; }
        /// <summary>
        /// 点选中时颜色
        /// </summary>
        public string PointSelectedColor { get; set; }
        /// <summary>
        /// 线颜色
        /// </summary>
        public string LineColor { get; set; }
        /// <summary>
        /// 线选中颜色
        /// </summary>
        public string LineSelectedColor { get; set; }
        /// <summary>
        /// 文本大小
        /// </summary>
        public string TextFontSize { get; set; }
        /// <summary>
        /// 文本颜色
        /// </summary>
        public string TextColor { get; set; }
        /// <summary>
        /// 文本选中颜色
        /// </summary>
        public string TextSelectedColor { get; set; }
        /// <summary>
        /// 曲线颜色
        /// </summary>
        public string CurveColor { get; set; }
        /// <summary>
        /// 软线颜色
        /// </summary>
        public string SoftLineColor { get; set; }
        /// <summary>
        /// 标尺颜色
        /// </summary>
        public string SpinToolColor { get; set; }
        /// <summary>
        /// 牙齿颜色
        /// </summary>
        public string TeethColo { get; set; }
    }
}
