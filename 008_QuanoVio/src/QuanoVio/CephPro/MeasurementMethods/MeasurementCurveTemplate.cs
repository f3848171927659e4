using DevExpress.XtraEditors;
using QuanoVio.CephPro.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 曲线模板设置：启用的曲线按选择的顺序保存
    /// </summary>
    public partial class MeasurementCurveTemplate : XtraUserControl
    {
        /// <summary>
        /// 界面关闭事件
        /// </summary>
        public Action ControlReturnEventArgs;

        private List<CurveTemplateDisplay> alternativeCurves = new List<CurveTemplateDisplay>();

        private List<CurveTemplateDisplay> selectedCurves = new List<CurveTemplateDisplay>();

        public MeasurementCurveTemplate()
        {
            InitializeComponent();
            this.gcAlternativeCurves.Text = _("可选曲线");
            this.gcSelectedCurves.Text = _("已选曲线");
            this.btnConfirm.Text = _("确定");
            this.btnCancel.Text = _("取消");
            LoadCurves();
        }

        /// <summary>
        /// 读取已启用和未启用的曲线
        /// </summary>
        private void LoadCurves()
        {
            selectedCurves = CurveTemplateConfig.Instance.GetCurveList() ?? new List<CurveTemplateDisplay>();
            alternativeCurves = CurveTemplateConfig.Instance.GetComplementCurveList() ?? new List<CurveTemplateDisplay>();
            BindCurves();
        }

        private void BindCurves()
        {
            gridAlternativeCurves.DataSource = alternativeCurves.OrderBy(i => i.Type).ToList();
            gridAlternativeCurves.RefreshDataSource();
            gridSelectedCurves.DataSource = selectedCurves;
            gridSelectedCurves.RefreshDataSource();
        }

        private void viewCurves_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var curve = view.GetRow(view.FocusedRowHandle) as CurveTemplateDisplay;
            this.peCurve.Image = curve == null ? null : CurveTemplateConfig.Instance.GetTemplateImage(curve.Type);
        }

        private void btnAddCurve_Click(object sender, EventArgs e)
        {
            foreach (int row in viewAlternativeCurves.GetSelectedRows())
            {
                var curve = viewAlternativeCurves.GetRow(row) as CurveTemplateDisplay;
                selectedCurves.Add(curve);
                alternativeCurves.Remove(curve);
            }
            BindCurves();
        }

        private void btnRemoveCurve_Click(object sender, EventArgs e)
        {
            foreach (int row in viewSelectedCurves.GetSelectedRows().OrderByDescending(r => r))
            {
                var curve = viewSelectedCurves.GetRow(row) as CurveTemplateDisplay;
                alternativeCurves.Add(curve);
                selectedCurves.Remove(curve);
            }
            BindCurves();
        }

        /// <summary>
        /// 保存启用的曲线并关闭
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            CurveTemplateConfig.Instance.SaveCurveTemplates(selectedCurves);
            CurveTemplateConfig.Instance.SelectedCurves = selectedCurves.ToList();
            ControlReturnEventArgs?.Invoke();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            LoadCurves();
            ControlReturnEventArgs?.Invoke();
        }
    }
}
