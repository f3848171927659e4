/*
 * Handles several jobs for the main window. It writes image calibration spacing to the local image
 * service or the online image adapter, and shows an activation dialog when needed. It saves
 * screenshots and exports measurement results to an .xlsx workbook through NPOI. It also handles a
 * web wake-up request, which arrives either as a WM_COPYDATA JSON string or as a base64 start
 * argument. That request is checked against the logged-in account and the local patient state, and
 * then either opens the image at once or queues a background cloud-to-local download whose sync
 * records carry serialized relation data from the server. Last, it kills a process tree found
 * through WMI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Management;

using Newtonsoft.Json;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;

using QuanoVio.CephPro.BaseUI;
using QuanoVio.CephPro.DBRecordLib;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.Config;

using QuanoVio.CephPro.ReporterLib;
using QuanoVio.CephPro.IPRS.MainWindow;
using CephPro2DContainer.MainWindow;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;

using QuanoVio.Interface;
using QuanoVio.Interface.WindowsAPI;
using QuanoVio.Interface.LvImageFormat;

using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO.UserDefine;

using System.Windows.Forms;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CommonLogging;

namespace MainForm
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region 保存图像校准信息
        /// <summary>
        /// 保存图像校准信息
        /// </summary>
        /// <param name="imageid">图像编号</param>
        /// <param name="spacex">x方向校准系数</param>
        /// <param name="spacey">y方向校准系数</param>
        private void SaveSpaceInfo(string imageid, float spacex, float spacey)
        {
            // A null ResultInfo means the image was not found, and the method returns without
            // saving or telling the user.
            QuanoVio.CephNex.EntityVO.FileInfoVO image = FileInfoService.GetImageById(imageid).ResultInfo;
            if (image != null)
            {
                // Spacing lives on the image's IPS expansion object, so that object must be
                // present whenever the image itself is found.
                image.FileIpsExpansionVO.XSpacing = spacex;
                image.FileIpsExpansionVO.YSpacing = spacey;
            }
            else
            {
                return;
            }
            // The whole image record is written back. An empty or null ResultInfo from the update
            // counts as failure and is reported with a localized message.
            var result = FileInfoService.UpdateImage(image);
            if(string.IsNullOrEmpty(result.ResultInfo))
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("修改校准信息失败"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 保存图像校准信息
        /// </summary>
        /// <param name="imageid">图像编号</param>
        /// <param name="spacex">x方向校准系数</param>
        /// <param name="spacey">y方向校准系数</param>
        private void SaveOnlineSpaceInfo(string imageid, float spacex, float spacey)
        {
            // This is the online counterpart of SaveSpaceInfo: it fetches through the adapter, and
            // a missing image returns silently.
            OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();
            OnlineImage image = onlineImageAdapter.GetImageById(imageid);
            if (image != null)
            {
                image.XSpacing = spacex;
                image.YSpacing = spacey;
            }
            else
            {
                return;
            }

            // Only a negative return code counts as failure. Zero or a positive value means
            // success and shows nothing.
            int iRet = onlineImageAdapter.UpdateImage(image);
            if (iRet < 0)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("修改云会诊数据校准信息失败"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 自动CEPH/3D激活
        /// <summary>
        /// 自动CEPH/3D激活
        /// </summary>
        private bool AutoCephActivate()
        {
            // The dialog appears only when the configuration flag is unset. Its result decides the
            // return value (OK gives true). An already activated system returns true without any
            // UI.
            if (!config.SystemConfig.PointActivated)
            {
                FrmActivation frmr = new FrmActivation();
                if (frmr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// The file name uses a two-digit year, then month, day, hour, minute and second.
        /// Path.Combine with one argument returns it unchanged, so the file lands relative to the
        /// current working directory. Sending it needs openImagePatient to be set with at least one
        /// record, because the first record's Id is used.
        /// </summary>
        public void ReceiveScreenShotMessage(Bitmap bitmap)
        {

            if(bitmap != null)
            {
                string exprotPath = Path.Combine(string.Format("ScreenShot-{0:yyMMddHHmmss}.jpg", DateTime.Now));
                bitmap.Save(exprotPath);
                SendScreenshot(openImagePatient.Id, openImagePatient.Records[0].Id, exprotPath, ScreenCaptureType.Ceph);
            }
        }
        /// <summary>
        /// The suggested name has no extension; the chosen filter supplies the type.
        /// </summary>
        private void SaveScreenShotBitmap(Bitmap bitmap)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                string shotFileName = Path.Combine(string.Format("ScreenShot-{0:yyMMddHHmmss}", DateTime.Now));
                dialog.FileName = shotFileName;
                dialog.Filter = "Bitmap(*.bmp)|*.bmp|JPEG(*.jpg)|*.jpg|PNG(*.png)|*.png";
                // FilterIndex is 1-based, so 2 preselects JPEG.
                dialog.FilterIndex = 2;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The format follows the selected filter index, not any extension the user
                    // types. For example, choosing PNG (index 3) while typing "a.jpg" still writes
                    // PNG data. Any unexpected index falls back to JPEG.
                    ImageFormat imgFormat = ImageFormat.Jpeg;
                    switch (dialog.FilterIndex)
                    {
                        case 1://bmp
                            imgFormat = ImageFormat.Bmp;
                            break;
                        case 2://jpg
                            imgFormat = ImageFormat.Jpeg;
                            break;
                        case 3://png
                            imgFormat = ImageFormat.Png;
                            break;
                        default:
                            imgFormat = ImageFormat.Jpeg;
                            break;
                    }
                    bitmap.Save(dialog.FileName, imgFormat);
                }
            }
        }
        #region 校准信息
        /// <summary>
        /// 保存CT校正系数
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool SaveCTGenerateImage(string recordId, string path)
        {
            // Passes the X spacing from the form's result field as the calibration for the
            // generated lateral image. Returns true whatever the save does.
            patientControl.DoSaveCTGenerateLateralImage(recordId, path, result.XSpacing);

            return true;
        }

        /// <summary>
        /// This is the frontal counterpart of SaveCTGenerateImage: it uses the same X spacing and
        /// also always returns true.
        /// </summary>
        private bool SaveGenerateOrthoImage(string recordId, string path)
        {
            patientControl.DoSaveCTGenerateFrontImage(recordId, path, result.XSpacing);
            return true;
        }
        #endregion
        /// <summary>
        /// 判断侧位图像是否已存在
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        private bool LateralXrayExists(string recordId)
        {
            // When the service call fails, the error text is localized and shown. ResultInfo is
            // still returned, holding whatever value the service left in it.
            var result = StageService.LateralXrayExists(recordId);
            if(!result.Success)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._(result.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return result.ResultInfo;
        }

        #region 导出头影测量诊断结果
        /// <summary>
        /// Returns false without creating anything when the item list is null or empty. Any
        /// exception while building or writing the workbook is logged and turns the result into
        /// false.
        /// </summary>
        private bool ExportMethodResult(List<ItemResultString> itemResults, string patientName, string recordName, string methodName, string excelPath, bool showClinical)
        {
            bool success = true;
            if(itemResults == null || itemResults.Count == 0)
            {
                return false;
            }
            try
            {
                if ( !Directory.Exists(excelPath) )   {
                    Directory.CreateDirectory(excelPath);
                }
                // Produces "patient_record_method" followed by twelve timestamp digits and
                // ".xlsx", for example "P1_R2_M3" plus the digits. Names go into the path
                // unchanged, so characters that are not valid in a file name throw here or at the
                // FileStream, and that ends in the catch with false.
                string dstPath = Path.Combine(excelPath, string.Format("{0}_{1}_{2}{3:yyMMddHHmmss}.{4}", patientName, recordName, methodName, DateTime.Now, "xlsx"));
                var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                var sheet = workbook.CreateSheet("sheet1");

                NPOI.SS.UserModel.IRow row = null;
                NPOI.SS.UserModel.ICell cell = null;
                // Three styles are built: a bold 12-point title style, a blue-font style
                // (CustomHigh) and a red-font style (CustomLow).
                var font = workbook.CreateFont();
                font.IsBold = true;
                font.FontHeightInPoints = 12;
                var titleStyle = workbook.CreateCellStyle();
                titleStyle.SetFont(font);
                titleStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;

                var font1 = workbook.CreateFont();
                font1.Color = NPOI.HSSF.Util.HSSFColor.Blue.Index;
                NPOI.SS.UserModel.ICellStyle CustomHighCellStyle = workbook.CreateCellStyle();
                CustomHighCellStyle.SetFont(font1);
                 
                var font2 = workbook.CreateFont();
                font2.Color = NPOI.HSSF.Util.HSSFColor.Red.Index;
                NPOI.SS.UserModel.ICellStyle CustomLowCellStyle = workbook.CreateCellStyle();
                CustomLowCellStyle.SetFont(font2);

                // Widths are in 1/256 of a character, so 2560 is about 10 characters, column 0
                // gets 15 and the optional clinical column gets 35.
                sheet.SetColumnWidth(0, 2560 * 3/2);
                sheet.SetColumnWidth(1, 2560);
                sheet.SetColumnWidth(2, 2560);
                sheet.SetColumnWidth(3, 2560);
                sheet.SetColumnWidth(4, 2560);
                if(showClinical)
                    sheet.SetColumnWidth(5, 2560 * 7 / 2);

                //跨单元格合并
                row = sheet.CreateRow(0);
                row.CreateCell(0).SetCellValue(methodName);
                row.GetCell(0).CellStyle = titleStyle;
                row.Height = 300;
                // The method name in row 0 spans columns 0 to 2.
                var region = new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 2);
                sheet.AddMergedRegion(region);

                // Row 1 is the header. The clinical-meaning column 5 exists only when showClinical
                // is true.
                row = sheet.CreateRow(1);
                row.CreateCell(0).SetCellValue(QuanoVio.I18N.I18N._("项目名"));
                row.CreateCell(1).SetCellValue(QuanoVio.I18N.I18N._("均值"));
                row.CreateCell(2).SetCellValue(QuanoVio.I18N.I18N._("标准差"));
                row.CreateCell(3).SetCellValue(QuanoVio.I18N.I18N._("参考值"));
                row.CreateCell(4).SetCellValue(QuanoVio.I18N.I18N._("测量值"));
                if(showClinical)
                {
                    row.CreateCell(5).SetCellValue(QuanoVio.I18N.I18N._("临床意义"));
                    row.GetCell(5).CellStyle = titleStyle;
                }
                row.GetCell(0).CellStyle = titleStyle;
                row.GetCell(1).CellStyle = titleStyle;
                row.GetCell(2).CellStyle = titleStyle;
                row.GetCell(3).CellStyle = titleStyle;
                row.GetCell(4).CellStyle = titleStyle;
                row.Height = 400;
                // Item i is written to sheet row i + 2, below the title and header rows.
                for (int i = 0; i < itemResults.Count; i++)
                {
                    // Special items are copied as strings without parsing. Their clinical text
                    // comes from ItemReference, and ItemResultState picks the colour: 1 gives red,
                    // 2 gives blue, anything else leaves the default style. Column 5 is still
                    // written only when clinicalFeatures is non-null, even though this branch does
                    // not read that list.
                    if (itemResults[i].IsSecialItem)
                    {
                        row = sheet.CreateRow(i + 2);
                        cell = row.CreateCell(0);
                        cell.SetCellValue(itemResults[i].ItemName);

                        cell = row.CreateCell(1);
                        cell.SetCellValue(itemResults[i].ItemMean);

                        cell = row.CreateCell(2);
                        cell.SetCellValue(itemResults[i].ItemSD);

                        cell = row.CreateCell(3);
                        cell.SetCellValue(itemResults[i].StandResult);

                        cell = row.CreateCell(4);
                        cell.SetCellValue(itemResults[i].ItemResult);
                        if(showClinical && clinicalFeatures!= null)
                        {
                            if (itemResults[i].ItemResultState == 1)
                            {
                                cell = row.CreateCell(5);
                                cell.SetCellValue(itemResults[i].ItemReference);
                                row.GetCell(4).CellStyle = CustomLowCellStyle; row.GetCell(5).CellStyle = CustomLowCellStyle;
                            }
                            else if (itemResults[i].ItemResultState == 2)
                            {
                                cell = row.CreateCell(5);
                                cell.SetCellValue(itemResults[i].ItemReference);
                                row.GetCell(4).CellStyle = CustomHighCellStyle; row.GetCell(5).CellStyle = CustomHighCellStyle;
                            }
                            else
                            {
                                cell = row.CreateCell(5);
                                cell.SetCellValue(itemResults[i].ItemReference);
                            }
                        }
                                
                    }
                    else
                    {
                        string itemName = itemResults[i].ItemName;
                        // An empty ItemMean falls back to StandResult, and an empty ItemSD counts
                        // as 0. Convert.ToSingle parses with the current culture, and any
                        // non-numeric text throws, which aborts the whole export through the
                        // catch.
                        float itemMean = String.IsNullOrEmpty(itemResults[i].ItemMean) ? Convert.ToSingle(itemResults[i].StandResult) : Convert.ToSingle(itemResults[i].ItemMean);
                        float itemSD = string.IsNullOrEmpty(itemResults[i].ItemSD) ? 0 : Convert.ToSingle(itemResults[i].ItemSD);
                        float itemValue = Convert.ToSingle(itemResults[i].ItemResult);

                        row = sheet.CreateRow(i + 2);
                        cell = row.CreateCell(0);
                        cell.SetCellValue(itemResults[i].ItemName);

                        cell = row.CreateCell(1);
                        cell.SetCellValue(itemResults[i].ItemMean);

                        cell = row.CreateCell(2);
                        cell.SetCellValue(itemResults[i].ItemSD);

                        cell = row.CreateCell(3);
                        cell.SetCellValue(itemResults[i].StandResult);

                        cell = row.CreateCell(4);
                        cell.SetCellValue(itemResults[i].ItemResult);
                        if (showClinical && clinicalFeatures != null)
                        {
                            // Looks up the first feature whose Name equals the item name exactly.
                            // With no match, column 5 stays empty for that row.
                            CephClinicalFeature clinical = clinicalFeatures.Find(d => d.Name == itemName);
                            if (clinical != null)
                            {
                                // The normal band is mean ± SD, and both edges count as normal.
                                // With mean 82 and SD 3.5: a value of 77 is below 78.5 and gets
                                // BelowDescription in the blue style, 87 is above 85.5 and gets
                                // AboveDescription in red, and 80 or 78.5 gets NormalDescription
                                // in the default style.
                                if (itemValue < itemMean - itemSD)
                                {
                                    cell = row.CreateCell(5);
                                    cell.SetCellValue(clinical.BelowDescription);
                                    row.GetCell(4).CellStyle = CustomHighCellStyle; row.GetCell(5).CellStyle = CustomHighCellStyle;
                                }
                                else if (itemValue > itemMean + itemSD)
                                {
                                    cell = row.CreateCell(5);
                                    cell.SetCellValue(clinical.AboveDescription);
                                    row.GetCell(4).CellStyle = CustomLowCellStyle; row.GetCell(5).CellStyle = CustomLowCellStyle;
                                }
                                else
                                {
                                    cell = row.CreateCell(5);
                                    cell.SetCellValue(clinical.NormalDescription);
                                }
                            }
                        }
                    }
                }
                if(showClinical)
                {
                    // The note row sits at Count + 3, which leaves one blank row after the last
                    // item (at Count + 1). The note is merged across columns 0 to 5.
                    int tipRowIndex = itemResults.Count + 3;
                    row = sheet.CreateRow(tipRowIndex);
                    cell = row.CreateCell(0);
                    cell.SetCellValue(QuanoVio.I18N.I18N._("注意：该临床意义仅代表单个指标测量结果，实际需结合多个指标综合考虑"));
                    row.Height = 300;
                    var tipregion = new NPOI.SS.Util.CellRangeAddress(tipRowIndex, tipRowIndex, 0, 5);
                    sheet.AddMergedRegion(tipregion);
                }
                // Disposing the stream closes the file after the workbook is written.
                using (var fs = new FileStream(dstPath, FileMode.OpenOrCreate))
                {
                    workbook.Write(fs);
                }
            }
            catch(Exception ex)
            {
                success = false;
                logger.Error(ex,"导出测量结果失败");
            }


            return success;
        }
        #endregion

        /// <summary>
        /// Message 74 is WM_COPYDATA (0x4A) and 0x219 is WM_DEVICECHANGE. Every message, handled or
        /// not, still reaches base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 74://WM_COPYDATA:
                    {

                        WindowsAPI.COPYDATASTRUCT cds = new WindowsAPI.COPYDATASTRUCT();
                        Type t = cds.GetType();
                        // Marshals the lParam into a COPYDATASTRUCT so the sender's string can be
                        // read from lpData.
                        cds = (WindowsAPI.COPYDATASTRUCT)m.GetLParam(t);
                        string returnString = cds.lpData;
                        UrlInputParaVO urlInput = null;
                        try
                        {
                            // Text that parses as a UrlInputParaVO is treated as a web wake-up.
                            // Text that does not parse throws and is logged at info level. Text
                            // that yields null, such as "null", also falls through to ImportData.
                            // If WebAwakeClient itself throws, urlInput is already set, so no
                            // import runs and only the log line is written.
                            urlInput = Newtonsoft.Json.JsonConvert.DeserializeObject<UrlInputParaVO>(returnString);


                            if (urlInput != null)
                            {
                                this.WindowState = FormWindowState.Maximized;
                                //程序窗口激活
                                this.Activate();
                                // Setting TopMost on and then off brings the window to the front
                                // without leaving it pinned above others.
                                this.TopMost = true;
                                this.TopMost = false;
                                WebAwakeClient(urlInput);
                            }
                        }
                        catch (Exception ex)//Json解析不了，认为是导入病例操作
                        {
                            logger.Info("本次操作非Web唤醒TordaVan操作,具体信息为：" + ex.Message);
                        }
                        // Any payload that did not become a wake-up object is passed as raw text
                        // to the import path.
                        if (urlInput == null)
                        {
                            ImportData(returnString);
                        }   
                        break;
                    }
                case 0x219://DeviceChange
                    DeviceChange();
                    break;
            }

            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 启动参数：网页唤醒时传来 base64 的 UrlInputParaVO，登录后按网页唤醒打开。
        /// </summary>
        private void CmdCallClient(string cmdPara)
        {
            // The argument must be base64 of UTF-8 JSON. Invalid base64 or JSON throws and is only
            // logged. Unlike the message path, the window is not maximized or activated here.
            if (string.IsNullOrEmpty(cmdPara))
            {
                return;
            }
            try
            {
                var urlInput = JsonConvert.DeserializeObject<UrlInputParaVO>(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(cmdPara)));
                if (urlInput != null)
                {
                    WebAwakeClient(urlInput);
                }
            }
            catch (Exception ex)
            {
                logger.Info("启动参数不是Web唤醒TordaVan参数,具体信息为：" + ex.Message);
            }
        }

        private void WebAwakeClient(UrlInputParaVO urlInput)
        {
            // The wake-up must be for the account already logged in. On a mismatch, the user is
            // told to log in again and nothing is opened.
            if (GlobalVariable.CerphNexUserName != urlInput.LogInNo)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("当前客户端登录账号与网站账号不一致，请退出重新登录。"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A failed check shows the service's error text and stops.
            var checkExistRes = PatientService.CheckExistPatientSync(urlInput);
            if(!checkExistRes.Success)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("校验本地患者发生异常，具体为：" + checkExistRes.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Codes 1 and 3 lead to the cloud download path, and code 2 shows a warning and stops.
            // Any other code opens the local patient directly.
            int checkCode = checkExistRes.ResultInfo;
            bool isNeedCloudSync = false;
            switch(checkCode)
            {
                case 1:
                    isNeedCloudSync = true;
                    break;
                case 2:
                    XtraMessageBox.Show(QuanoVio.I18N.I18N._("该患者已进行过数据同步但阶段信息丢失，请检查数据。"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                case 3:
                    isNeedCloudSync = true;
                    break;
                default:
                    break;
            }
            // Each container is created on first use. The later patientControl calls need
            // InitPatientControl to leave that field set.
            if (patientControl == null)
            {
                InitPatientControl();
            }
            if (ceph2DControl == null)
            {
                ceph2DControl = Init2DContainer();
            }
            if (reportControl == null)
            {
                reportControl = InitReportContainer();
            }
            if (iprs3DControl == null)
            {
                iprs3DControl = Init3DContainer();
            }
            // The wake-up parameters are stored on the patient control before either branch runs.
            patientControl.UrlInputParaVO = urlInput;
            
            // The cloud path returns at once, so the local open below runs only when no sync is
            // needed.
            if (isNeedCloudSync)
            {
                //无论是否已经同步过
                ClouldSyncToLocal(urlInput);
                return;
            }

            // For the local open, the patient is reduced to exactly one stage holding exactly one
            // image, taken from the wake-up ids. A failed stage or file lookup returns silently. A
            // successful lookup with a null result is replaced by an empty object.
            PatientVO patient = PatientService.GetPatientById(urlInput.PatientId).ResultInfo;

            StageVO stage = new StageVO();
            var stageResult = StageService.GetRecordById(urlInput.StageId);
            if (stageResult.Success)
            {
                stage = stageResult.ResultInfo ?? new StageVO();
            }
            else
            {
                return;
            }
            var fileResult = FileInfoService.GetFileInfoById(urlInput.FileId);
            if(fileResult.Success)
            {
                stage.Images = (new List<FileInfoVO>() { fileResult.ResultInfo ?? new FileInfoVO() });
            }
            else
            {
                return;
            }

            patient.Records = new List<StageVO>() { stage };

            // The patient is selected in the patient control first, then opened with a null second
            // argument.
            patientControl.LocalWebCallPatient(patient.Id);
            OpenImage(patient, null);
        }

        /// <summary>
        /// 从web端浏览器同步素材资料到客户端
        /// </summary>
        /// <param name="urlInput"></param>
        private void ClouldSyncToLocal(UrlInputParaVO urlInput)
        {
            // A patient missing locally becomes a placeholder with IsSynchro false, which sends
            // the background work into the structure-sync branch.
            PatientVO patient = PatientService.GetPatientById(urlInput.PatientId).ResultInfo;
            if (patient == null)
            {
                patient = new PatientVO();
                patient.Id = urlInput.PatientId;
                patient.IsSynchro = false;
            }
            FileInfoVO fileInfo = null;
            var fileResult = FileInfoService.GetFileInfoById(urlInput.FileId);
            if (fileResult.Success)
            {
                fileInfo = fileResult.ResultInfo;
                // A local file already marked SN only has FileInfoStatus cleared on this in-memory
                // object. Nothing is written back or downloaded.
                if (fileInfo != null && fileInfo.FileSyncState == (int)ResVOSyncStatus.SN)//已同步
                {
                    fileInfo.FileInfoStatus = 0;//不让下载
                    return;
                }
            }
            // The server copy is fetched when the local lookup failed, returned null, or is marked
            // SI. A local file in any other state is used as it is. A failed server query shows
            // its error and stops before any background work.
            if (fileInfo == null || fileInfo.FileSyncState == (int)ResVOSyncStatus.SI)//未同步
            {
                string queryUrl = baseUri + "api/CephNEXService/QueryFileById/" + urlInput.FileId;
                string token = HttpHelper.Instance.GetToken();
                var serverFileResult = HttpWebHelper.HttpWebRequestGet<FileInfoVO>(queryUrl, null, token);
                if (serverFileResult.Success)
                {
                    fileInfo = serverFileResult.ResultInfo;
                }
                else
                {
                    XtraMessageBox.Show(serverFileResult.Error.Message);
                    return;
                }
            }
            // The background work uses the patient and fileInfo captured above. An unsynced
            // patient only gets sync-extension data and a structure sync, then returns. A synced
            // patient gets its file details turned into download records.
            ThreadPool.QueueUserWorkItem(delegate (object p)
            {
                if (!patient.IsSynchro)
                {
                    patient.IsSynchro = true;
                    var resOfPatient = PatientService.GetPatientById(patient.Id);
                    if (resOfPatient.ResultInfo == null)
                    {
                        // Runs when the patient is not in the local store. It registers the
                        // current user, the patient and the single file id for sync, and on
                        // failure shows the error and ends the work item.
                        var resOfSyncPatient = PatientService.CreatePatientSyncExtensionInfo(config.CurrentNexUser.UserId, patient.Id, new List<string>() { fileInfo.Id });
                        if (!resOfSyncPatient.Success)
                        {
                            XtraMessageBox.Show(resOfSyncPatient.Error.message);
                            return;
                        }
                    }
                    else
                    {

                        // For a patient already stored locally, this file is flagged for sync
                        // under the NewFileSync type.
                        PatientService.SetPatientFilesSyncDataInfo(patient.Id, fileInfo.Id, true, (int)QuanoVio.CephNex.Common.Enumeration.SyncExtensionInfoType.NewFileSync);
                    }
                    // Starts the structure sync stamped with the current time, and the work item
                    // ends without queuing file downloads.
                    QuanoVio.CephNEX.Sync.DataSync.GetInstance().StructAutoSync(DateTime.Now);
                    return;
                }
                // Download records are gathered here and queued once, at the end.
                List<FileSyncRecord> AllFileSyncRecords = new List<FileSyncRecord>();//向文件同步表中插入的文件记录
                // Back-up packs and common files use the folder-aware conversion with the file's
                // path, and a failed detail query aborts with a message. Other file groups ignore
                // a failed query and go on with an empty detail list.
                if (fileInfo.FileGroup == (int)FileGroup.BackUpPack || fileInfo.FileGroup ==(int)FileGroup.CommonFile)
                {
                    //查询用到的文件详情
                    List<FileDetailInfoVO> fileDetailInfos = new List<FileDetailInfoVO>();
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d.Add("fileId", fileInfo.Id);
                    string queryUrl = baseUri + "api/CephNEXService/QueryFileDetailInfo";
                    string token = HttpHelper.Instance.GetToken();
                    var detailResult = HttpWebHelper.HttpWebRequestGet<List<FileDetailInfoVO>>(queryUrl, d, token);
                    if (detailResult.Success)
                    {
                        fileDetailInfos = detailResult.ResultInfo;
                    }
                    else
                    {
                        XtraMessageBox.Show(detailResult.Error.Message);
                        return;
                    }

                    //处理打包上传的文件,包括压缩包和普通webrar
                    var dolist = SyncToTaskCenter.FolderChildFileDetailToFileSync(
                        fileDetailInfos, patient.Id, (int)QuanoVio.CephNEX.Sync.SyncDirectionEnum.Download,fileInfo.Path); 
                    AllFileSyncRecords.AddRange(dolist);
                    List<FileSyneVO> fileSyneVOs = new List<FileSyneVO>();
                    foreach (var item in dolist)
                    {
                        // Each sync record is paired back to its detail by DataId equal to the
                        // detail Id. SetRelationTableNew reads the detail Id of every pair.
                        var downUserFile = fileDetailInfos.Find(t => t.Id == item.DataId);
                        //修改文件同步表的relation data
                        FileSyneVO fileSyneVO = new FileSyneVO();
                        fileSyneVO.FileSyncRecord = item;
                        fileSyneVO.FileDetailInfoVO = downUserFile;
                        fileSyneVOs.Add(fileSyneVO);
                    }
                    // BusinessData is filled through these pairs, so this call comes before the
                    // records are queued.
                    SetRelationTableNew(fileSyneVOs, fileInfo);
                }
                else
                {
                    //查询用到的文件详情
                    List<FileDetailInfoVO> fileDetailInfos = new List<FileDetailInfoVO>();
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d.Add("fileId", fileInfo.Id);
                    string queryUrl = baseUri + "api/CephNEXService/QueryFileDetailInfo";
                    string token = HttpHelper.Instance.GetToken();
                    var detailResult = HttpWebHelper.HttpWebRequestGet<List<FileDetailInfoVO>>(queryUrl, d, token);
                    if (detailResult.Success)
                    {
                        fileDetailInfos = detailResult.ResultInfo;
                    }
                    var dolist = SyncToTaskCenter.FileDetailToFileSync(
                        fileDetailInfos, patient.Id, (int)QuanoVio.CephNEX.Sync.SyncDirectionEnum.Download);
                    AllFileSyncRecords.AddRange(dolist);
                    List<FileSyneVO> fileSyneVOs = new List<FileSyneVO>();
                    foreach (var item in dolist)
                    {
                        var downUserFile = fileDetailInfos.Find(t => t.Id == item.DataId);
                        //修改文件同步表的relation data
                        FileSyneVO fileSyneVO = new FileSyneVO();
                        fileSyneVO.FileSyncRecord = item;
                        fileSyneVO.FileDetailInfoVO = downUserFile;
                        fileSyneVOs.Add(fileSyneVO);
                    }

                    // Same pairing and relation fill as the packed-file branch, but without the
                    // folder path.
                    SetRelationTableNew(fileSyneVOs, fileInfo);
                }

                //写入待上传中心
                new SyncToTaskCenter().SyncFile(AllFileSyncRecords, (int)QuanoVio.CephNEX.Sync.SyncTask.TaskType.POSTTASK);
            });
        }

        /// <summary>
        /// 从服务端查询文件关联数据，序列化后写入文件同步记录的BusinessData
        /// </summary>
        /// <param name="fileSyneVOs"></param>
        private void SetRelationTableNew(List<FileSyneVO> fileSyneVOs,FileInfoVO fileInfo)
        {
            // Posts the file id and the detail ids as JSON and gets back file-level relations plus
            // server detail rows. On failure the server error is shown and BusinessData stays
            // unset on every record.
            List<string> fileDetailIds = fileSyneVOs.Select(p => p.FileDetailInfoVO.Id).ToList();
            GetFileRelationParameter getFileRelationParameter = new GetFileRelationParameter();
            getFileRelationParameter.FileId = fileInfo.Id;
            getFileRelationParameter.FileDetailIds = fileDetailIds;
            RelationFilesNewVO relationFilesNew = new RelationFilesNewVO();
            string url = baseUri + "api/CephNEXService/GetFileRelationDatas";
            string request = Newtonsoft.Json.JsonConvert.SerializeObject(getFileRelationParameter);
            string token = HttpHelper.Instance.GetToken();
            var res = HttpWebHelper.Post<RelationFilesNewVO>(url, request, token, true);
            if (res.Success)
            {
                relationFilesNew = res.ResultInfo;
                List<TordaVan.Entity.FileDetailInfo> fileDetailInfosNew = relationFilesNew.FileDetailInfos ?? new List<TordaVan.Entity.FileDetailInfo>();
                // Only the first pair gets the file-level relations; every pair gets its own
                // detail row. With three pairs, the first carries FileInfo, FileIpsExpansion,
                // PatientFiles, StageFiles and its detail, while the second and third carry only
                // their details.
                int i = 0;
                foreach (var item in fileSyneVOs)
                {
                    i++;
                    RelationFilesVO relationFiles = new RelationFilesVO();
                    var fileDetailinfoNew = fileDetailInfosNew.Find(t => t.Id == item.FileDetailInfoVO.Id);
                    if (i == 1)//第一条填充fileinfo
                    {
                        relationFiles.FileInfo = relationFilesNew.FileInfo;
                        relationFiles.FileIpsExpansion = relationFilesNew.FileIpsExpansion;
                        relationFiles.PatientFiles = relationFilesNew.PatientFiles;
                        relationFiles.StageFiles = relationFilesNew.StageFiles;
                        relationFiles.FileDetailInfo = fileDetailinfoNew;
                        if (relationFiles.FileDetailInfo != null)
                        {
                            // Server paths are replaced with this record's local download path and
                            // thumbnail, so the stored data points at local files.
                            relationFiles.FileDetailInfo.Path = item.FileSyncRecord.localPath;
                            relationFiles.FileDetailInfo.Thumbnail = item.FileSyncRecord.LocalThumbnail;
                        }
                        // The response's FileInfo is used without a null check, so a successful
                        // response must include it. FileserviceId is also set to the local path.
                        relationFiles.FileInfo.Path = item.FileSyncRecord.localPath;
                        relationFiles.FileInfo.Thumbnail = item.FileSyncRecord.LocalThumbnail;
                        relationFiles.FileInfo.FileserviceId = item.FileSyncRecord.localPath;
                    }
                    else
                    {
                        relationFiles.FileDetailInfo = fileDetailinfoNew;
                        if (relationFiles.FileDetailInfo != null)
                        {
                            relationFiles.FileDetailInfo.Path = item.FileSyncRecord.localPath;
                            relationFiles.FileDetailInfo.Thumbnail = item.FileSyncRecord.LocalThumbnail;
                        }
                    }
                    // The serialized relation object becomes this record's BusinessData.
                    var br = JsonConvert.SerializeObject(relationFiles);
                    item.FileSyncRecord.BusinessData = br;
                }
            }
            else
            {
                XtraMessageBox.Show(res.Error.Message);
            }

        }
        /// <summary>
        /// Finds children through WMI by ParentProcessID and recurses depth-first, so descendants
        /// are killed before the parent. An ArgumentException from GetProcessById, which happens
        /// when the process has already exited, is swallowed. Other exception types reach the
        /// caller.
        /// </summary>
        public static void KillProcessAndChildren(int pid)
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + pid);
                foreach (var item in searcher.Get()){
                    KillProcessAndChildren(Convert.ToInt32(((ManagementObject)item)["ProcessID"]));
                }

                var process = Process.GetProcessById(pid);
                Console.WriteLine(pid);
                process.Kill();
            }
            catch (ArgumentException)
            {
                // Process already exited.
            }
        }


    }
}
