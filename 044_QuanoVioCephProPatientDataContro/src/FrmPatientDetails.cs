using System.Text;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// 患者信息: a patient's details as stored, with the dates of the first and the latest visit.
    /// </summary>
    public partial class FrmPatientDetails : XtraForm
    {
        public FrmPatientDetails(string patientId)
        {
            InitializeComponent();
            this.Text = I18N._("患者信息");
            btnClose.Text = I18N._("关闭");
            var patient = PatientService.GetPatientById(patientId).ResultInfo;
            if (patient == null)
            {
                return;
            }
            var first = PatientService.GetPatientFirstVisitTime(patientId);
            var recent = PatientService.GetPatientRecentVisitTime(patientId);
            var text = new StringBuilder();
            text.AppendLine(I18N._("病历号:") + patient.Code);
            text.AppendLine(I18N._("姓名:") + patient.PatientName);
            text.AppendLine(I18N._("性别:") + I18N._(((PatientGender)(patient.Sex ?? 0)).GetDescription()));
            text.AppendLine(I18N._("年龄:") + patient.Age);
            text.AppendLine(I18N._("出生日期:") + patient.Birthday?.ToString("yyyy-MM-dd"));
            text.AppendLine(I18N._("电话:") + patient.Tel);
            text.AppendLine(I18N._("初诊时间:") + (first.Success ? first.ResultInfo.ToString("yyyy-MM-dd") : string.Empty));
            text.AppendLine(I18N._("最近就诊:") + (recent.Success ? recent.ResultInfo.ToString("yyyy-MM-dd") : string.Empty));
            text.AppendLine(I18N._("备注:") + patient.Remarks);
            labelDetails.Text = text.ToString();
        }
    }
}
