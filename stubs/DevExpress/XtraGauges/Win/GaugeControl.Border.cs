// Stands in for the DevExpress Gauges library (XtraGauges): the control's border style.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGauges.Win
{
    public partial class GaugeControl
    {
        public BorderStyles BorderStyle { get; set; }
    }
}
