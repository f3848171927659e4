/*
 * A dialog that moves all records of one chosen patient under another patient, who is picked by
 * the ID typed into the text box. The caller passes the source patient to the constructor. On OK
 * the handler branches on the source's CloudState. For a cloud patient it searches the gateway by
 * code and asks the server to merge. For a local patient it has the server merge, rewrites CBCT
 * header files and then moves the data locally. For a patient still waiting to upload it does only
 * the local part. Each branch requires the same name and sex and a Yes from the user, and sets
 * DialogResult to OK only on success.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    public partial class FrmMovePatient : XtraForm
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Read once when the type is initialised. Request URLs are built as baseUri + "api/...",
        /// so the setting must end with a path separator.
        /// </summary>
        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        private PatientVO currentPatient;

        /// <summary>
        /// Static, so every instance of the dialog shares one helper.
        /// </summary>
        private static readonly HttpHelper httpHelper = new HttpHelper();

        /// <summary>
        /// Evaluated on each access, so every request fetches a token again through GetToken.
        /// </summary>
        private string token => httpHelper.GetToken();

        public FrmMovePatient(PatientVO selectPatient)
        {
            // Controls must exist before DesignerI18N overwrites their designer texts with
            // translated ones.
            InitializeComponent();
            DesignerI18N();
            currentPatient = selectPatient;
            // An empty menu takes the place of the default right-click menu of the ID box.
            txtPatientID.ContextMenu = new ContextMenu();
        }


        private void DesignerI18N()
        {
            btnCancel.Text = I18N._("取消");
            btnOK.Text = I18N._("确定");
            labelControl1.Text = I18N._("患者ID:");
            this.Text = I18N._("移动患者");
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, and it is also the AcceptButton, so Enter runs
        /// this too. The dialog closes only where this handler sets DialogResult to OK. Every
        /// rejection, a No answer or an error leaves it open for another try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is rejected. Any other text is used as typed,
            // untrimmed.
            if (string.IsNullOrWhiteSpace(txtPatientID.Text))
            {
                XtraMessageBox.Show(I18N._("患者ID不能为空"), I18N._("消息"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                if (currentPatient.CloudState == (int)PatientCloudState.Cloud)
                {
                    var patients = new List<PatientVO>();
                    // The typed code is appended straight onto the URL path.
                    ResponseResult<List<PatientVO>> result =
                        HttpWebHelper.HttpWebRequestGet<List<PatientVO>>(
                            baseUri + "api/CephNEXService/QueryPatientInfoByCode/" + txtPatientID.Text, null, token, -1);
                    if (!result.Success)
                    {
                        XtraMessageBox.Show(I18N._("查询云端患者信息失败，具体原因为：" + result.Error.Message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    patients = result.ResultInfo;
                    // Drops the source patient itself, so typing its own code gives an empty list
                    // and the "not found" message.
                    patients.RemoveAll(p => p.Id == currentPatient.Id);


                    // Preference: same name and sex, then same name only, then any result.
                    // Example: the source is name Y, sex 1, and the results are A(X,1) and B(Y,2).
                    // No full match exists, so B is chosen by name, and the check below then
                    // rejects it because the sex differs.
                    PatientVO patient =
                        patients.Find(p => p.PatientName == currentPatient.PatientName && p.Sex == currentPatient.Sex) ??
                        patients.Find(p => p.PatientName == currentPatient.PatientName) ??
                        patients.FirstOrDefault();
                    if (patient == null)
                    {
                        XtraMessageBox.Show(I18N._("未找到要合并的患者数据，请检查录入信息。"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (patients == null)
                        XtraMessageBox.Show(I18N._("云端未找到该患者数据信息"), I18N._("消息"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                    {
                        // The fallbacks above only pick a candidate. Any candidate that differs in
                        // name or sex is refused here.
                        if (currentPatient.PatientName != patient.PatientName || currentPatient.Sex != patient.Sex)
                        {
                            XtraMessageBox.Show(I18N._("无法将数据移动到不同姓名或性别的患者下"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (XtraMessageBox.Show(string.Format(I18N._("是否将患者ID[{0}]下的所有记录，移动到ID[{1}]的患者下"), currentPatient.Code, patient.Code), I18N._("消息"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The server merges by internal Id, source first and target second.
                            // This branch changes nothing locally.
                            var patientResult = HttpWebHelper.HttpWebRequestGet<string>(
                                baseUri + "api/CephNEXService/MergePatientInfo/" + currentPatient.Id + "/" +
                                patient.Id, null, token, -1);
                            if (!patientResult.Success)
                            {
                                XtraMessageBox.Show(I18N._("云端合并患者失败，具体原因为：" + patientResult.Error.Message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // Setting DialogResult on a modal form closes it and reports
                                // success to the caller.
                                DialogResult = DialogResult.OK;
                            }
                        }
                    }

                    // Returns so the later CloudState checks are not evaluated for a cloud
                    // patient.
                    return;
                }
                if (currentPatient.CloudState == (int)PatientCloudState.Local)
                {
                    // Searches local data by the typed code together with the source patient's
                    // name.
                    var patients = PatientService.GetPatientByCode(txtPatientID.Text, currentPatient.PatientName).ResultInfo;
                    patients.RemoveAll(p => p.Id == currentPatient.Id);

                    PatientVO patient = patients.FirstOrDefault();

                    // A local source may only move into a target that exists and has IsSynchro
                    // set.
                    if (patient == null || patient.IsSynchro == false)
                    {
                        XtraMessageBox.Show(I18N._("同步患者数据不能移动至仅云端或仅本地患者。"), I18N._("消息"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (currentPatient.PatientName != patient.PatientName || currentPatient.Sex != patient.Sex)
                    {
                        XtraMessageBox.Show(I18N._("无法将数据移动到不同姓名或性别的患者下"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (
                        XtraMessageBox.Show(
                            string.Format(I18N._("是否将患者ID[{0}]下的所有记录，移动到ID[{1}]的患者下"), currentPatient.Code,
                                patient.Code), I18N._("消息"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // The server merge runs first. If it fails, the method returns before any
                        // header file or local record is touched.
                        var result = HttpWebHelper.HttpWebRequestGet<string>(
                            baseUri + "api/CephNEXService/MergePatientInfo/" + currentPatient.Id + "/" + patient.Id, null, token, -1);
                        if (!result.Success)
                        {
                            XtraMessageBox.Show(I18N._("云端合并患者失败，具体原因为：" + result.Error.Message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        try
                        {
                            // Only files of the CBCT group are processed. Each Path names a
                            // "single.raw" file whose header sits beside it. For example,
                            // ".../scan/single.raw" gives ".../scan/header.xml".
                            List<FileInfoVO> fileInfos = FileInfoService.GetImagesByPatientID(currentPatient.Id).ResultInfo;
                            if (fileInfos != null)
                            {
                                foreach (FileInfoVO item in fileInfos.Where(f => f.Type == FileGroup.CBCT.GetHashCode()))
                                {
                                    string header = item.Path.Replace("single.raw", "header.xml");
                                    if (File.Exists(header))
                                    {
                                        XElement xElement = XElement.Load(header);
                                        // First() throws if there is no PatientInfo element. The
                                        // inner catch logs that and skips any remaining files, but
                                        // the local move below still runs.
                                        XElement element = (from i in xElement.Elements("PatientInfo") select i).First();
                                        element.SetElementValue("PatientUID", patient.Code);
                                        element.SetElementValue("PatientName", patient.PatientName);
                                        // GetHashCode on an enum returns its underlying value, so
                                        // this writes true only when Sex equals the Male value.
                                        element.SetElementValue("PatientIsMale", patient.Sex == PatientGender.Male.GetHashCode());
                                        // Age and birth date are rewritten only when a birthday is
                                        // known. Otherwise the existing values stay in the header.
                                        if (patient.Birthday.HasValue)
                                        {
                                            if (element.Element("PatientAge") != null)
                                            {
                                                // Removing the element first makes SetElementValue
                                                // append a fresh element at the end of PatientInfo
                                                // instead of updating the old one in place.
                                                element.Element("PatientAge").Remove();
                                            }
                                            element.SetElementValue("PatientAge", patient.Age);

                                            if (element.Element("PatientBirth") != null)
                                            {
                                                element.Element("PatientBirth").Remove();
                                            }
                                            element.SetElementValue("PatientBirth", patient.Birthday);
                                        }

                                        // SetElementValue with a null value removes the element,
                                        // so a target without Tel loses its CellPhone entry.
                                        element.SetElementValue("CellPhone", patient.Tel);
                                        // Overwrites the header file in place.
                                        xElement.Save(header);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Header errors are only logged, so a failed rewrite does not stop the
                            // record move.
                            logger.Error(ex, "移动患者异常");
                        }

                        // Passes the target's IsSynchro flag on to the local move.
                        PatientService.MovePatient(currentPatient.Id, patient.Id, patient.IsSynchro);

                        DialogResult = DialogResult.OK;
                    }
                    return;
                }
                // A patient still waiting for upload has no server copy, so there is no server
                // merge here, and the target does not need IsSynchro.
                if (currentPatient.CloudState == (int)PatientCloudState.LocalWaitUpload)
                {
                    var patients =
                        PatientService.GetPatientByCode(txtPatientID.Text, currentPatient.PatientName).ResultInfo;
                    patients.RemoveAll(p => p.Id == currentPatient.Id);
                    // Unlike the cloud branch, there is no name-and-sex preference: the first
                    // remaining result is the candidate.
                    var patient = patients.FirstOrDefault();
                    if (patient == null)
                    {
                        XtraMessageBox.Show(I18N._("未找到要合并的患者数据，请检查录入信息。"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (currentPatient.PatientName != patient.PatientName || currentPatient.Sex != patient.Sex)
                    {
                        XtraMessageBox.Show(I18N._("无法将数据移动到不同姓名或性别的患者下"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (XtraMessageBox.Show(string.Format(I18N._("是否将患者ID[{0}]下的所有记录，移动到ID[{1}]的患者下"),currentPatient.Code, patient.Code), I18N._("消息"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        try
                        {
                            // Same header rewrite as in the Local branch: the target's code, name,
                            // sex, phone and, when known, age and birth date go into each CBCT
                            // header.
                            List<FileInfoVO> fileInfos = FileInfoService.GetImagesByPatientID(currentPatient.Id).ResultInfo;
                            if (fileInfos != null)
                            {
                                foreach (FileInfoVO item in fileInfos.Where(f => f.Type == FileGroup.CBCT.GetHashCode()))
                                {
                                    string header = item.Path.Replace("single.raw", "header.xml");
                                    if (File.Exists(header))
                                    {
                                        XElement xElement = XElement.Load(header);
                                        XElement element = (from i in xElement.Elements("PatientInfo") select i).First();
                                        element.SetElementValue("PatientUID", patient.Code);
                                        element.SetElementValue("PatientName", patient.PatientName);
                                        element.SetElementValue("PatientIsMale", patient.Sex == PatientGender.Male.GetHashCode());
                                        if (patient.Birthday.HasValue)
                                        {
                                            if (element.Element("PatientAge") != null)
                                            {
                                                element.Element("PatientAge").Remove();
                                            }
                                            element.SetElementValue("PatientAge", patient.Age);

                                            if (element.Element("PatientBirth") != null)
                                            {
                                                element.Element("PatientBirth").Remove();
                                            }
                                            element.SetElementValue("PatientBirth", patient.Birthday);
                                        }

                                        element.SetElementValue("CellPhone", patient.Tel);
                                        xElement.Save(header);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex, "移动患者异常");
                        }

                        // Runs even when the header rewrite above failed and was logged.
                        PatientService.MovePatient(currentPatient.Id, patient.Id, patient.IsSynchro);

                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Reached only for CloudState values other than the three handled above.
                    XtraMessageBox.Show(I18N._("该患者当前状态未找到能执行合并操作的数据信息"), I18N._("消息"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Errors from the service calls and dialogs land here. Both the log and the
                // message box get the exception, and the dialog stays open.
                logger.Error(ex, "移动患者异常");
                XtraMessageBox.Show(I18N._("移动患者异常") + ": " + ex.Message, I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
