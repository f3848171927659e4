using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// 编辑患者: the patient form on a patient of the list, whose object takes the saved values.
    /// </summary>
    public class FrmPatientInfoEdit : FrmPatientInfo
    {
        /// <summary>
        /// Whether the changes were written to the database.
        /// </summary>
        public bool IsDbSave { get; private set; }

        public FrmPatientInfoEdit(PatientVO patientVO)
        {
            this.Text = I18N._("编辑患者");
            patient = patientVO;
            txtCode.Text = patientVO.Code;
            txtName.Text = patientVO.PatientName;
            cmbSex.SelectedIndex = patientVO.Sex == (int)QuanoVio.CephNex.Common.Enumeration.PatientGender.Female ? 1 : 0;
            if (patientVO.Birthday.HasValue)
            {
                deBirthday.DateTime = patientVO.Birthday.Value;
            }
            txtTel.Text = patientVO.Tel;
            txtRemarks.Text = patientVO.Remarks;
        }

        protected override Result<string> Save(PatientVO patientVO)
        {
            var result = PatientService.UpdatePatient(patientVO);
            IsDbSave = result.Success;
            return result;
        }
    }
}
