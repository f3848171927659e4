using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib.Model
{
    /// <summary>
    /// 拖拽数据对象
    /// </summary>
    public class DragDropData
    {
        /// <summary>
        /// 拖拽的控件
        /// </summary>
        public Control Sender { get; set; }

        /// <summary>
        /// 拖拽的数据
        /// </summary>
        public object Data { get; set; }
    }
}
