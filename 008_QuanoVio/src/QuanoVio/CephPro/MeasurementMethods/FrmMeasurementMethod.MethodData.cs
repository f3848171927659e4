/*
 * Adds nothing to the measurement method form's partial class and defines MeasurementMethodData, a
 * plain container that groups measurement methods, items and points with the link records between
 * them. Each list starts empty rather than null, so callers can add to it at once, though the
 * public setters still let a caller replace a list with null.
 */
using DevExpress.Utils;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface;
using NLog;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuanoVio.CephPro.MeasurementMethods
{
    public partial class FrmMeasurementMethod : DevExpress.XtraEditors.XtraForm
    {
        

    }

    /// <summary>
    /// The three link lists sit beside the three entity lists they pair up: item to point, method
    /// to item, and point to point.
    /// </summary>
    public class MeasurementMethodData
    {
        /// <summary>
        /// 必须是MethodVO的子集
        /// </summary>
        public List<MethodVO> Methods { get; set; } = new List<MethodVO>();
        /// <summary>
        /// 必须是ItemVO的子集
        /// </summary>
        public List<ItemVO> Items { get; set; } = new List<ItemVO>();
        /// <summary>
        /// 必须是PointVO的子集
        /// </summary>
        public List<PointVO> Points { get; set; } = new List<PointVO>();
        // <summary>
        /// 必须是ItemToPointVO的子集
        /// </summary>
        public List<ItemToPointVO> ItemToPoints { get; set; } = new List<ItemToPointVO>();
        // <summary>
        /// 必须是MethodToItemVO的子集
        /// </summary>
        public List<MethodToItemVO> MethodToItems { get; set; } = new List<MethodToItemVO>();

        // <summary>
        /// 必须是PointToPointVO的子集
        /// </summary>
        public List<PointToPointVO> PointToPoints { get; set; } = new List<PointToPointVO>();
    }
}
