/*
 * Edits a DoctorInfo through form fields. RefreshBinding stores the doctor and copies its values
 * into the text boxes, sex radio group and certificate picture. GetEditResult writes trimmed field
 * values back into that same object. Left-clicking the picture lets the user pick a .jpg to
 * replace it. All three paths share currentDoctor, so RefreshBinding comes first.
 */
using QuanoVio.CephPro.Utility;
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter.HomePage
{
   public partial class EditDoctorInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        public DoctorInfo currentDoctor { get; set; }
        public EditDoctorInfoControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 刷新绑定控件显示
        /// </summary>
        public void RefreshBinding(DoctorInfo doctor)
        { 
            currentDoctor = doctor;
            if (doctor != null)
            {
                this.txtName.Text = currentDoctor.Name;
                // Sex code 1 selects the first radio item and 2 the second; any other code clears
                // the selection with -1.
                if (currentDoctor.Sex == 1)
                {
                    this.rdgSex.SelectedIndex = 0;
                }
                else if (currentDoctor.Sex == 2)
                {
                    this.rdgSex.SelectedIndex = 1;
                }
                else
                {
                    this.rdgSex.SelectedIndex = -1;
                }
                this.txtHospitalName.Text = currentDoctor.Hospital;
                this.txtHospitalAddress.Text = currentDoctor.HospitalAddress;
                this.pctCertificate.Image = currentDoctor.CertificateImage;
            }
        }
        /// <summary>
        /// 获取编辑的结果
        /// </summary>
        public DoctorInfo GetEditResult()
        {
            // A null currentDoctor is returned as null; otherwise the instance given to
            // RefreshBinding is changed in place, so callers holding it see the edits.
            if (currentDoctor != null) {
                currentDoctor.Name = this.txtName.Text?.Trim();
                if (this.rdgSex.SelectedIndex == 0)
                {
                    currentDoctor.Sex = 1;
                }
                else if (this.rdgSex.SelectedIndex == 1)
                {
                    currentDoctor.Sex = 2;
                }
                else {
                    // No selection saves as 0, so an unknown code round-trips to 0: Sex 5 shows no
                    // selection and is saved as 0.
                    currentDoctor.Sex = 0;
                }
                currentDoctor.Hospital = this.txtHospitalName.Text?.Trim();
                currentDoctor.HospitalAddress = this.txtHospitalAddress.Text?.Trim();
                currentDoctor.CertificateImage = this.pctCertificate.Image;
            }
            return currentDoctor;
        }

        private void pctCertificate_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                using (OpenFileDialog dlg = new OpenFileDialog()) {
                    dlg.Filter = "Image Formats(*.jpg;)| *.jpg;";
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        // The path is written to currentDoctor at once, while the new image
                        // reaches it only through GetEditResult.
                        currentDoctor.CertificatePath = dlg.FileName;
                        this.pctCertificate.Image = ImageUtils.ReadImageFile(dlg.FileName);
                    }
                }
            }
        }
    }
}
