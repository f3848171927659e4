using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Utility.ChnChar;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// 新建患者: the patient's code, name, sex, birthday, phone and remarks, saved through
    /// PatientService. A name and a code not yet used are required. Closes with Yes once saved.
    /// </summary>
    public partial class FrmPatientInfo : XtraForm
    {
        protected PatientVO patient = new PatientVO();

        public FrmPatientInfo()
        {
            InitializeComponent();
            DesignerI18N();
            cmbSex.Properties.Items.Add(new ListItem(I18N._("男"), ((int)PatientGender.Male).ToString()));
            cmbSex.Properties.Items.Add(new ListItem(I18N._("女"), ((int)PatientGender.Female).ToString()));
            cmbSex.SelectedIndex = 0;
            deBirthday.DateTime = DateTime.Today;
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("新建患者");
            labelCode.Text = I18N._("病历号:");
            labelName.Text = I18N._("姓名:");
            labelSex.Text = I18N._("性别:");
            labelBirthday.Text = I18N._("出生日期:");
            labelTel.Text = I18N._("电话:");
            labelRemarks.Text = I18N._("备注:");
            btnOK.Text = I18N._("保存");
            btnCancel.Text = I18N._("取消");
        }

        /// <summary>
        /// Writes the patient; true when it was saved.
        /// </summary>
        protected virtual Result<string> Save(PatientVO patientVO)
        {
            patientVO.Tegistrationtime = DateTime.Now;
            patientVO.Visittime = DateTime.Now;
            // The signed-in doctor is the patient's first and main doctor, as in an import.
            patientVO.FirstDoctorId = patientVO.MajorDoctorId = GlobalVariable.CerphNexUserId;
            patientVO.FirstDoctorName = patientVO.MajorDoctorName = GlobalVariable.CerphNexUserName;
            return PatientService.CreatePatient(patientVO);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim(), name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(code))
            {
                XtraMessageBox.Show(I18N._("病历号和姓名不能为空！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (code != patient.Code && PatientService.GetPatientCount(code).ResultInfo > 0)
            {
                XtraMessageBox.Show(I18N._("病历号已存在！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var edited = new PatientVO
            {
                Code = patient.Code, PatientName = patient.PatientName, Sex = patient.Sex,
                Birthday = patient.Birthday, Tel = patient.Tel, Remarks = patient.Remarks, Keyword = patient.Keyword, SName = patient.SName
            };
            patient.Code = code;
            patient.PatientName = name;
            // The list's search also matches the name's initials and its pinyin.
            patient.Keyword = PinyinHelper.ConvertToFirstSpell(name);
            patient.SName = PinyinHelper.ConvertToPinyin(name);
            patient.Sex = int.Parse(((ListItem)cmbSex.SelectedItem).Value);
            patient.Birthday = deBirthday.DateTime.Date;
            patient.Tel = txtTel.Text.Trim();
            patient.Remarks = txtRemarks.Text.Trim();
            var result = Save(patient);
            if (!result.Success)
            {
                // The patient keeps the values it had before this form.
                patient.Code = edited.Code;
                patient.PatientName = edited.PatientName;
                patient.Sex = edited.Sex;
                patient.Birthday = edited.Birthday;
                patient.Tel = edited.Tel;
                patient.Remarks = edited.Remarks;
                patient.Keyword = edited.Keyword;
                patient.SName = edited.SName;
                XtraMessageBox.Show(I18N._("保存患者信息失败！") + result.Error?.message, I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.Yes;
        }
    }
}
