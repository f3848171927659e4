using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using System.Collections.Generic;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量项目浏览界面：显示选中项目的示意图、类型、均值标准差、参考值及所用的点
    /// </summary>
    public partial class MeasurementItemNormalControl : XtraUserControl
    {
        public MeasurementItemNormalControl()
        {
            InitializeComponent();
            this.groupControlPoints.Text = _("已选点");
        }

        /// <summary>
        /// 显示选中项目的信息，点按保存的顺序编为P1、P2……
        /// </summary>
        public void LoadFocusedItemInfo(ItemVO item)
        {
            this.peItem.Image = MeasurementMethodsImageHelper.Instance.GetItemImage(item);
            this.labelItemName.Text = _("名称  ") + item.NameStr;
            this.labelItemType.Text = _("类型：") + item.ItemTypeStr;
            this.labelReplacementPeriod.Text = _("替牙期：均值 ") + item.MeanT + "    " + _("标准差：") + item.SdT;
            this.labelPermenantPeriod.Text = _("恒牙期：均值 ") + item.Mean + "    " + _("标准差：") + item.Sd;
            this.labelReference.Text = _("参考值：") + item.Reference;
            List<PointVO> points = ItemService.GetPointsList(item.Id).ResultInfo;
            for (int i = 0; i < points.Count; i++)
            {
                points[i].PointIndex = "P" + (i + 1);
            }
            this.gridItemPoints.DataSource = points;
        }
    }
}
