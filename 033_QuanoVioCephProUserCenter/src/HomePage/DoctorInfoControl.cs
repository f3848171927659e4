/*
 * Shows one doctor's profile in the designer-built grid of captions and value labels.
 * RefreshBinding stores the given doctor and copies its name, gender, hospital name, address and
 * certificate image into the controls. The certificate picture and its caption start hidden, so
 * the image is set but not shown unless they are made visible.
 */
using DevExpress.Utils.Layout;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter.HomePage
{
    public partial class DoctorInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
       
        #endregion
        #region Properties
        /// <summary>
        /// 当前医生
        /// </summary>
        public DoctorInfo currentDoctor { get; set; }
        #endregion

        #region Constructor
        public DoctorInfoControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// 刷新医生资料
        /// </summary>
        /// <param name="doctor">医生</param>
        public void RefreshBinding(DoctorInfo doctor)
        {
            currentDoctor = doctor;
            // A null doctor still clears currentDoctor, but the labels keep the previous doctor's
            // text.
            if (doctor != null)
            {
                lblName.Text = currentDoctor.Name;
                // Sex is cast to PatientGender, so the stored number must match a member of that
                // enum; the label shows that member's description.
                lblSex.Text = ((PatientGender)currentDoctor.Sex).GetDescription();
                lblHospitalName.Text = currentDoctor.Hospital;
                lblHospitalAddress.Text = currentDoctor.HospitalAddress;
                pctCertificate.Image = currentDoctor.CertificateImage;
            }
        }
        #endregion

    }
}
