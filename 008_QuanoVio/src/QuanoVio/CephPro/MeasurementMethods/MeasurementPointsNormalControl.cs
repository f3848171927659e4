using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using System.Linq;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量点浏览界面：显示选中点的位置图、名称和描述
    /// </summary>
    public partial class MeasurementPointsNormalControl : XtraUserControl
    {
        public MeasurementPointsNormalControl()
        {
            InitializeComponent();
            LoadFocusedPointInfo(null);
        }

        /// <summary>
        /// 显示选中点的信息；计算所得点另列出它的四个基点
        /// </summary>
        public void LoadFocusedPointInfo(PointVO point)
        {
            if (point == null)
            {
                this.pePoint.Image = null;
                this.labelPointName.Text = _("名称  ");
                this.labelPointDescription.Text = _("描述  ");
                this.labelPointParents.Text = string.Empty;
                return;
            }
            this.pePoint.Image = MeasurementMethodsImageHelper.Instance.GetPointImage(point);
            this.labelPointName.Text = _("名称  ") + point.NameStr;
            this.labelPointDescription.Text = _("描述  ") + point.DescriptionStr;
            this.labelPointParents.Text = point.IsCompute
                ? _("计算所得点：") + string.Join(", ", PointService.GetParentPoints(point.Id).ResultInfo.Select(p => p.NameStr))
                : string.Empty;
        }
    }
}
