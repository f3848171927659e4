using System;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO.UserDefine;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// One group of the global search's results (patients or tags): its title and a list of the
    /// found items; choosing a row hands the item to ChoiseFocusData.
    /// </summary>
    public partial class UcGridControlDisplay : XtraUserControl
    {
        /// <summary>
        /// Whether the list holds patients (else tags).
        /// </summary>
        public bool WhetherPatient { get; set; }

        /// <summary>
        /// The item of the row the user chose.
        /// </summary>
        public event Action<CephNEXSeachItemVO> ChoiseFocusData;

        public UcGridControlDisplay()
        {
            InitializeComponent();
            colCode.Caption = QuanoVio.I18N.I18N._("编号");
            colName.Caption = QuanoVio.I18N.I18N._("名称");
        }

        /// <summary>
        /// Shows or hides the group.
        /// </summary>
        public void WhetherVisible(bool show)
        {
            Visible = show;
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridView.GetRow(e.FocusedRowHandle) is CephNEXSeachItemVO item)
            {
                ChoiseFocusData?.Invoke(item);
            }
        }
    }
}
