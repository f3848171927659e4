/*
 * Returns the patient's stage record created on a given date, or creates and returns a new one.
 * The new stage is named by that date, and its type depends on whether the patient already has
 * stages.
 */
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.PatientManage;
using System;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.I18N;
using DevExpress.XtraEditors;

namespace QuanoVio.CephNex.Components
{
    public class PatientInfoGeneral
    {
        public static StageVO GetTreatmentStage(DateTime date, string ptId)
        {
            var stages = StageService.GetRecordsByVisitTime(ptId).ResultInfo;
            // Only the date part of Createtime is compared, so a date argument that carries a time
            // of day never matches.
            var res = stages.FirstOrDefault(x => Convert.ToDateTime(x.Createtime).Date == date);
            if (res != null)
                return res;

            PhaseEnum phase = PhaseEnum.未确定;
            // A patient with no stages gets 未确定; otherwise the new record gets 查看里程碑.
            if (stages != null && stages.Count() > 0) phase = PhaseEnum.查看里程碑;
            var patientinfo = new StageVO()
            {
                StageType = (int)phase,
                Createtime = date,
                VisitTime = date,
                Name = date.Date.ToString("yyyy-MM-dd"),
                CheckInfo = string.Empty,
                Remark = string.Empty,
                PatientId = ptId,
            };
            var resc = StageService.CreateRecord(patientinfo);
            // On failure, the method shows the error and returns null, which callers must handle.
            if (!resc.Success)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._("创建阶段失败，具体为：" + resc.Error.message), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return null;
            }

            // The id generated by the service is copied onto the returned object.
            patientinfo.Id = resc.ResultInfo;
            return patientinfo;
        }
    }
}
