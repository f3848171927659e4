/*
 * One row of measurement output: a status image with a bool flag, the item name, the measured
 * value, the standard, significance text, and the item Id.
 */
using System.Drawing;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    /// <summary>
    /// ResultStr and Index are public fields rather than properties, and they start at an empty
    /// string and -1 instead of null and 0.
    /// </summary>
    public class IpsMesureResult
    {
        //
        // 状态标示
        public Bitmap Status { get; set; }

        //
        // 状态标志位
        public bool StatusHelper { get; set; }

        //
        // 测量项目
        public string MesureItem { get; set; }

        //
        // 测量结果
        public string MesureResult { get; set; }

        //
        // 测量标准
        public string StandResult { get; set; }

        //
        // 异常临近值
        public string Significance { get; set; }

        //
        // 测量项目的Id
        public string ItemId { get; set; }

        //
        // 临时数据结合
        public string ResultStr = "";

        //
        // 文件Id
        public int Index = -1;
    }
}
