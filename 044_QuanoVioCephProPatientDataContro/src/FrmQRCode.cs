/*
 * Flyout panel that draws the PatientID string as a QR code, in a barcode control that fills the
 * whole panel.
 */
using DevExpress.Utils;
using System;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmQRCode : FlyoutPanel
    {
        /// <summary>
        /// ∂‘”¶µƒPatientID
        /// </summary>
        public string PatientID { get; set; }

        public FrmQRCode()
        {
            InitializeComponent();
        }

        private void FrmQRCode_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged runs on both showing and hiding, so PatientID must be set before the
            // panel is shown for the code to match it.
            this.barCodeControl1.Text = PatientID;
        }
    }
}
