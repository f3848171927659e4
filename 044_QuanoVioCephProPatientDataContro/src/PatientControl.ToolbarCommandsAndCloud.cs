/*
 * Toolbar and panel handlers for the patient grid. Opening a custom report loads the focused
 * patient on a background task and then opens SummaryExportForm. Exporting records copies each
 * selected patient's images and side files into a time-stamped folder and writes the patient as
 * JSON with paths made relative. The cloud buttons hand off to sync and delete routines, and
 * switching between local and cloud view turns controls on or off and refreshes the storage-space
 * display behind a re-entry flag. Helpers marshal the manual mosaic dialog onto the UI thread and
 * build 24-bit bitmaps from raw buffers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ImageTool;
using Microsoft.WindowsAPICodePack.Shell;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {




        #region Delegates Methods


        #endregion

        #region Members


        /// <summary>
        /// 获取测量数据
        /// </summary>

        /// <summary>
        /// 上传中的患者id
        /// </summary>

        #endregion

        #region barBtnOrder 定制报告按钮事件

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // An empty name label means no patient is shown. A negative focused handle means no
            // data row is focused. The report form takes one patient, so a selection of more than
            // one is refused too.
            if (string.IsNullOrEmpty(labelName.Text) || bandedGridMain.FocusedRowHandle < 0 ||
                bandedGridMain.GetSelectedRows().Count() > 1)
            {
                XtraMessageBox.Show(I18N.I18N._("请选中一位患者！"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            PatientVO patientVO = null;
            // The patient and its records load on a worker task. On failure patientVO stays null,
            // and the continuation below then does nothing.
            Task loadTask = Task.Factory.StartNew(() =>
            {
                Result<PatientVO> record = PatientService.GetPatientAndRecord(
                    GetPatientByRowHandle(bandedGridMain.FocusedRowHandle).Id,
                    1);
                if (!record.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(record.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                patientVO = record.ResultInfo;

            });
            // The continuation is registered from the click handler, so TaskAwaiter resumes on the
            // captured Windows Forms context and the modal form is created on the UI thread.
            loadTask.GetAwaiter().OnCompleted(() =>
            {
                try
                {
                    if (patientVO == null)
                    {
                        return;
                    }

                    using (SummaryExportForm sef = new SummaryExportForm(patientVO))
                    {
                        // Binding to Invoke ties the form to the delegate instances held at this
                        // moment. Reassigning these fields later does not reach an open form.
                        sef.GetMeasurementImageEvenHandler = GetMeasurementImageEvenHandler.Invoke;
                        sef.GetMeasurementItemData = GetMeasurementItemData.Invoke;
                        sef.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(I18N.I18N._(ex.Message), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

                // The task is disposed only here, after the continuation has read patientVO.
                loadTask.Dispose();
            });
        }

        #endregion

        #region 导出病历

        /// <summary>
        /// Exports records for the grid rows in indexes into a folder the user chooses. patientsID
        /// is used only for the up-front record count. When stageId is given, only that one stage
        /// is exported, and it is looked up the same way for every selected patient.
        /// </summary>
        private void ExportPatientEmrDocInfo(List<string> patientsID, int[] indexes, string stageId = null)
        {
            // If the total record count across the selected patients is zero, the user gets a
            // message and no folder is asked for.
            if (StageService.GetRecordCount(patientsID).ResultInfo > 0)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // Each export goes into a new subfolder named by the current time as twelve
                    // digits (yyMMddHHmmss), so repeated exports to the same place do not mix.
                    var basePath = Path.Combine(folderBrowserDialog.SelectedPath, DateTime.Now.ToString("yyMMddHHmmss"));
                    foreach (var index in indexes)
                    {
                        // The copy returned by Clone is what gets Records and labels attached and
                        // serialized. Its Records list is reset so that only what is gathered
                        // below is written.
                        var patient = GetPatientByRowHandle(index).Clone();
                        patient.Records = new List<StageVO>();
                        List<StageVO> records = new List<StageVO>();
                        if (string.IsNullOrEmpty(stageId))
                        {
                            records = StageService.GetRecords(patient.Id).ResultInfo?.ToList();
                            if (records == null)
                            {
                                // A patient with no records, or a null result, gets no folder at
                                // all.
                                continue;
                            }

                            if (records.Count == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            StageVO stage = StageService.GetRecordById(stageId).ResultInfo;
                            if (stage != null)
                            {
                                records.Add(stage);
                            }
                            // The stage is added only when found, so a missing stage leaves the
                            // list empty and skips the patient.
                            if (records == null || records.Count == 0)
                            {
                                continue;
                            }
                        }


                        // The patient folder is named from name and code joined by an underscore.
                        // Two rows with the same pair share one folder, and files copied with
                        // overwrite set replace each other.
                        var patientFilePath = Path.Combine(basePath, patient.PatientName + "_" + patient.Code);
                        if (!Directory.Exists(patientFilePath))
                        {
                            Directory.CreateDirectory(patientFilePath);
                        }

                        foreach (var item in records)
                        {
                            // The image list is attached to the stage before the paths are
                            // rewritten. Since the same objects are serialized later, info.config
                            // carries the rewritten relative paths.
                            List<FileInfoVO> fils = FileInfoService.GetImagesByRecordID(item.Id).ResultInfo?.ToList();
                            item.Images = fils;
                            patient.Records.Add(item);
                            if (fils != null && fils.Count > 0)
                            {
                                foreach (FileInfoVO image in fils)
                                {
                                    // Files are grouped into one subfolder per image type, named
                                    // by the ImageTypeEnum member name of image.Type.
                                    string recordPath = (Path.Combine(patientFilePath,
                                        ((ImageTypeEnum)image.Type).ToString()));
                                    if (!Directory.Exists(recordPath))
                                    {
                                        Directory.CreateDirectory(recordPath);
                                    }

                                    if (File.Exists(image.Path))
                                    {
                                        #region 修改影像相对路径

                                        //图像路径
                                        string imageFile = Path.Combine(recordPath, Path.GetFileName(image.Path));
                                        // Overwrite is on, so a re-run into the same folder
                                        // replaces earlier copies.
                                        File.Copy(image.Path, imageFile, true);
                                        //三维数据header文件导一份
                                        if (image.Type == FileGroup.Model3D.GetHashCode())
                                        {
                                            // For 3D model images, a header.xml sitting next to
                                            // the source file is copied alongside it.
                                            string headerFilePath = Path.Combine(Path.GetDirectoryName(image.Path),
                                                "header.xml");
                                            if (File.Exists(headerFilePath))
                                            {
                                                string headerFile = Path.Combine(recordPath, "header.xml");
                                                File.Copy(headerFilePath, headerFile, true);
                                            }
                                        }

                                        //缩略图路径
                                        if (image.Path != image.Thumbnail)
                                        {
                                            // The thumbnail is copied only when it is a separate
                                            // file from the image itself.
                                            if (File.Exists(image.Thumbnail))
                                            {
                                                string Thumbnail = Path.Combine(recordPath,
                                                    Path.GetFileName(image.Thumbnail));
                                                File.Copy(image.Thumbnail, Thumbnail, true);
                                            }
                                        }

                                        // The path becomes relative to the patient folder. For an
                                        // image of type <Type> at C:\x\a.jpg, Path becomes
                                        // "<Type>\a.jpg".
                                        image.Path = (((ImageTypeEnum)image.Type).ToString()) + @"\" +
                                                     Path.GetFileName(image.Path);

                                        #endregion
                                    }
                                    else if (Directory.Exists(image.Path))
                                    {
                                        // An image whose Path is a directory (used for multi-file
                                        // data) is copied recursively into the type folder. Its
                                        // Path then becomes just the type name.
                                        DirectoryCopy(image.Path, recordPath, true);
                                        image.Path = (((ImageTypeEnum)image.Type).ToString());
                                    }

                                    // The thumbnail path is rewritten even when it was not copied
                                    // above, so it always points into the type folder by file
                                    // name.
                                    image.Thumbnail = (((ImageTypeEnum)image.Type).ToString()) + @"\" +
                                                      Path.GetFileName(image.Thumbnail);

                                    //nex历史记录数据
                                    if (!string.IsNullOrEmpty(image.FileIpsExpansionVO?.HistoryPath))
                                    {
                                        // The history file is copied and its path made relative
                                        // only when the file exists. Otherwise the absolute path
                                        // is kept.
                                        if (File.Exists(image.FileIpsExpansionVO?.HistoryPath))
                                        {
                                            string fileName = Path.GetFileName(image.FileIpsExpansionVO.HistoryPath);
                                            string filePath = Path.Combine(recordPath, fileName);
                                            File.Copy(image.FileIpsExpansionVO.HistoryPath, filePath, true);
                                            image.FileIpsExpansionVO.HistoryPath =
                                                (((ImageTypeEnum)image.Type).ToString()) + @"\" + fileName;
                                        }
                                    }

                                    //AutoSoftline
                                    if (!string.IsNullOrEmpty(image.FileIpsExpansionVO?.AutoSoftline))
                                    {
                                        // AutoSoftline follows the same rule: it is copied and
                                        // made relative only if the file exists.
                                        if (File.Exists(image.FileIpsExpansionVO?.AutoSoftline))
                                        {
                                            string fileName = Path.GetFileName(image.FileIpsExpansionVO.AutoSoftline);
                                            string filePath2 = Path.Combine(recordPath, fileName);
                                            File.Copy(image.FileIpsExpansionVO.AutoSoftline, filePath2, true);
                                            image.FileIpsExpansionVO.AutoSoftline =
                                                (((ImageTypeEnum)image.Type).ToString()) + @"\" + fileName;
                                        }
                                    }
                                }
                            }
                        }

                        // Tags are fetched per patient and attached so they travel in info.config.
                        var tagsVOsList = PatientTagsService.GetPatientLabelsByPtId(patient.Id).ResultInfo;
                        patient.PatientLabels = tagsVOsList;
                        string infoConfigFile = Path.Combine(patientFilePath, "info.config");
                        string patientInfoConfig = JsonConvert.SerializeObject(patient);
                        // Encoding.Default writes the JSON in the system's default code page on
                        // .NET Framework, so a reader has to decode it the same way.
                        File.WriteAllText(infoConfigFile, patientInfoConfig, Encoding.Default);
                    }

                    // The success message appears once after the loop, even when some patients
                    // were skipped for having no records.
                    XtraMessageBox.Show(I18N.I18N._("导出病历成功"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("所选患者无任何病历"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        private void barBtnExportAllRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing happens unless a row is focused and at least one row is selected.
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }

            int[] indexes = bandedGridMain.GetSelectedRows();
            List<string> patientsID = new List<string>();
            foreach (int index in indexes)
            {
                // Row handles are turned into patient ids only for the record-count check. The
                // handles themselves are passed on for the per-row export.
                patientsID.Add(GetPatientByRowHandle(index).Id);
            }

            ExportPatientEmrDocInfo(patientsID, indexes);
        }

        #endregion

        #region barBtnMove 转移患者事件

        /// <summary>
        /// ItemPress fires for any mouse button, so only a left press starts the move.
        /// </summary>
        private void barBtnMove_ItemPress(object sender, ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
                {
                    return;
                }

                int[] indexes = bandedGridMain.GetSelectedRows();
                if (indexes.Count() > 1)
                {
                    XtraMessageBox.Show(I18N.I18N._("一次只能移动一个患者！"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                // Moving is limited to a single patient. The grid is rebound only when the move
                // dialog returns OK.
                using (FrmMovePatient newPatient = new FrmMovePatient(GetPatientByRowHandle(indexes[0])))
                {
                    if (newPatient.ShowDialog() == DialogResult.OK)
                    {
                        BindGridMain();
                    }
                }
            }
        }
        #endregion

        #region 手动打码
        /// <summary>
        /// 手动打码
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="targetPath"></param>
        /// <returns></returns>
        public string MosaicProcessor(string imagePath, string targetPath)
        {
            // BeginInvoke followed by EndInvoke runs GetHandMosaicResult on the control's UI
            // thread and blocks the caller until the mosaic dialog closes, so it can be called
            // from a worker thread.
            IAsyncResult result = base.BeginInvoke(new HandMosaicProcessorDelegate(GetHandMosaicResult),
                new object[] { imagePath, targetPath });
            return base.EndInvoke(result).ToString();
        }

        /// <summary>
        /// 手动打码
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="targetPath"></param>
        /// <returns></returns>
        public string GetHandMosaicResult(string imagePath, string targetPath)
        {
            string newFilePath = string.Empty;
            using (MosaicForm entryPadDefiniteAngle = new MosaicForm(imagePath, targetPath))
            {
                // The dialog is modal and owned by this control.
                entryPadDefiniteAngle.ShowDialog(this);
            }

            return newFilePath;
        }
        #endregion

        private void barBtnBatchImportPatients_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Batch import is handed to whoever subscribed. With no subscriber, nothing happens.
            BatchImportPatientAction?.Invoke();
        }

        #region 悬浮条形码

        private void btnQRCode_MouseHover(object sender, EventArgs e)
        {
            // The QR popup shows the id currently in the UID label, read at hover time.
            frmQRCode.PatientID = labelUID.Text;
            frmQRCode.ShowBeakForm();
        }

        #endregion

        /// <summary>
        /// ushort系列数字类型ptr转Bitmap方法
        /// </summary>
        /// <param name="ptr">内存首地址指针</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <param name="pixelFormat">像素格式</param>
        /// <returns>返回Bitmap</returns>
        private unsafe Bitmap IntPtrtoBitmap(IntPtr ptr, int width, int height, PixelFormat pixelFormat)
        {
            // The source is read as width*height*3 ushort values, three per pixel. Each (byte)
            // cast keeps only the low eight bits. With width 2 and height 1, six ushorts become
            // six bytes.
            ushort* p = (ushort*)ptr.ToPointer();
            int depth = 3;
            Byte[] imageData = new byte[width * height * depth];
            int j = 0;
            for (int i = 0; i < width * height * 3; i = i + 3)
            {
                imageData[j++] = (byte)p[i];
                imageData[j++] = (byte)p[i + 1];
                imageData[j++] = (byte)p[i + 2];
            }

            // The packed byte array has no row padding; ArrayToBitmap adds it to match the
            // bitmap's stride.
            return ArrayToBitmap(imageData, width, height, pixelFormat);
        }

        /// <summary>
        /// Array转Bitmap方法
        /// </summary>
        /// <param name="bytes">二进制数组</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <param name="pixelFormat">像素格式</param>
        /// <returns>返回Bitmap</returns>
        private Bitmap ArrayToBitmap(Byte[] bytes, int width, int height, PixelFormat pixelFormat)
        {
            Bitmap bitmap = new Bitmap(width, height, pixelFormat);
            // ArrayToBitmap assumes three bytes per pixel, so pixelFormat has to be a 24-bit
            // format for the stride math below to hold.
            BitmapData BitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.WriteOnly, pixelFormat);
            //行填充
            try
            {
                // Each output row spans Stride bytes, which GDI+ pads beyond width * 3, so rowPadding
                // is the per-row padding. For example, width 5 gives 15 data bytes, Stride 16 and
                // rowPadding 1.
                int rowPadding = BitmapData.Stride - width * 3;
                byte[] newByte = new byte[bytes.Length + rowPadding * height]; // 适应新的Bitmap的stride
                for (int i = 0; i < height; ++i)
                {
                    // This copies one packed source row of width * 3 bytes to the start of its
                    // padded destination row. Copying the whole buffer in one block would shear
                    // every row after the first whenever rowPadding is above zero.
                    Buffer.BlockCopy(bytes, i * width * 3, newByte, i * (width * 3 + rowPadding), width * 3);
                }

                // newByte is height times Stride bytes, which matches the size of the locked
                // buffer.
                Marshal.Copy(newByte, 0, BitmapData.Scan0, newByte.Length);
            }
            finally
            {
                // UnlockBits runs in finally so the bitmap is never left locked if copying throws.
                bitmap.UnlockBits(BitmapData);
            }

            return bitmap;
        }

        #region 上传患者到云端

        private void BarBtnUploadToCloud_ItemClick(object sender, ItemClickEventArgs e)
        {
            SyncPatientToCloud();
        }

        /// <summary>
        /// 设置患者同步状态
        /// </summary>
        /// <param name="patientVO"></param>
        /// <param name="whetherSync"></param>
        /// <param name="syncType"></param>
        private void SetPatientsSyncState(PatientVO patientVO, bool whetherSync, int syncType)
        {
            // The sync flag is written on a thread-pool thread, so the caller does not wait. A
            // failed result shows its error text, and nothing is retried.
            ThreadPool.QueueUserWorkItem(p =>
            {
                Result<bool> res = PatientService.SetPatientSyncDataInfo(new List<string> { patientVO.Id },
                    whetherSync, syncType);
                if (!res.Success)
                {
                    XtraMessageBox.Show(
                        I18N.I18N._("设置患者同步状态出现异常，具体情况为：" + Environment.NewLine +
                                    res.Error.message),
                        I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            });
        }

        #endregion

        #region 下载患者到本地

        private void BarBtnDownload_ItemClick(object sender, ItemClickEventArgs e)
        {
            SyncPatientToLocal2();
        }

        #endregion

        #region 删除云端患者

        private void BarBtnDeleteCloud_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteCloudPatient();
        }

        #endregion

        #region 刷新云存储空间

        private void checkBtnLocal_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 本地云端按钮点击切换
        /// </summary>
        private void LocalCloudSwitch()
        {
            #region 需要云端、云诊断等匹配

            // Checked means local mode. Report, overlap, summary, edit and QR controls work only
            // there, while the cloud space panel is shown only in cloud mode.
            var state = checkBtnLocal.Checked;
            peOverlapping.Enabled = state;
            peOpenReport.Enabled = state;
            peSummary.Enabled = state;
            labelOverlapping.Enabled = state;
            labelOpenReport.Enabled = state;
            labelSummary.Enabled = state;
            btnAddTreatmentStage.Enabled = state;
            btnOrthodonticInfo.Enabled = state;
            btnEdit.Enabled = state;
            btnQRCode.Enabled = state;

            #endregion

            tablePanelSpace.Visible = !state;
            if (!state)
            {
                // The space figures refresh each time the view switches to cloud.
                RefreshSpace();
            }
        }

        /// <summary>
        /// 刷新云存储空间
        /// </summary>
        private void RefreshSpace()
        {
            // Under Authority management no space refresh is done.
            if (config.AuthorityManagement == AuthorityManagementType.Authority)
            {
                return;
            }

            // refreshCloudSpaceFre is set inside the task and cleared when it completes or fails,
            // so a second call made while a refresh runs returns at once.
            if (refreshCloudSpaceFre)
            {
                return; //防止重复刷新
            }

            Task.Run(() =>
            {
                refreshCloudSpaceFre = true;
                try //异常不影响程序，仅仅刷新空间失败
                {
                    SurplusInfo sapceInfo = userCenter.GetSurplus(JurisdictionEnum.SpaceCharacteristic);
                    // The remote query runs on the worker. The label and progress bar are updated
                    // on the UI thread through BeginInvoke.
                    BeginInvoke(new Action(() =>
                    {
                        if (sapceInfo == null)
                        {
                            labelSpace.Text =
                                string.Format(I18N.I18N._("{0}G/{1}G"), 0,
                                    0);
                            // With no space info, the bar gets the same maximum as the unlimited
                            // case and shows zero.
                            progressBarSpace.Properties.Maximum = 9999 * 1024;
                            progressBarSpace.Position = 0;
                            return;
                        }

                        // Usage is divided by 1024 and cut, not rounded, to two decimals. Usage
                        // 2600 gives 2.5390625, then 253 hundredths, then 2.53.
                        double used = (int)(sapceInfo.Usage / (1024.0) * 100) / 100.0;
                        used = used < 0 ? 0 : used;
                        // Total is rounded to two decimals with midpoints away from zero. A Total
                        // of -1 is treated as unlimited and replaced by 9999*1024.
                        double total = Math.Round((float)sapceInfo.Total / 1024.0f, 2, MidpointRounding.AwayFromZero);
                        if (sapceInfo.Total == -1)
                        {
                            total = (9999.0 * 1024);
                        }

                        // Values above 9999 in the divided unit are shown divided by 1024 again
                        // with a T suffix. Used 2.53 against total 10 falls to the G/G branch.
                        if (used > 9999 && total > 9999)
                        {
                            labelSpace.Text =
                                string.Format(I18N.I18N._("{0}T/{1}T"),
                                    Math.Round((float)used / 1024.0f, 2, MidpointRounding.AwayFromZero),
                                    Math.Round((float)total / 1024.0f, 2, MidpointRounding.AwayFromZero));
                        }
                        else if (used > 9999 && total <= 9999)
                        {
                            labelSpace.Text =
                                string.Format(I18N.I18N._("{0}T/{1}G"),
                                    Math.Round((float)used / 1024.0f, 2, MidpointRounding.AwayFromZero), total);
                        }
                        else if (used <= 9999 && total <= 9999)
                        {
                            labelSpace.Text =
                                string.Format(I18N.I18N._("{0}G/{1}G"), used, total);
                        }
                        else if (used <= 9999 && total > 9999)
                        {
                            labelSpace.Text =
                                string.Format(I18N.I18N._("{0}G/{1}T"), used,
                                    Math.Round((float)total / 1024.0f, 2, MidpointRounding.AwayFromZero));
                        }

                        // Convert.ToInt32 rounds the doubles, so the bar works in whole units. The
                        // unlimited total gives a maximum of 10238976.
                        progressBarSpace.Properties.Maximum = Convert.ToInt32(total);
                        progressBarSpace.Position = Convert.ToInt32(used);
                    }));
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The flag is cleared so a later switch can try again.
                    logger.Error("刷新云空间失败，具体为：" + ex.Message);
                    refreshCloudSpaceFre = false;
                }
            }).GetAwaiter().OnCompleted(() => { refreshCloudSpaceFre = false; });
        }
        /// <summary>
        /// 判断选中的病例是否是上传中
        /// </summary>
        /// <returns></returns>
        public bool CheckSelectPatientUpload()
        {
            // True only when a patient is selected and its id is in UploadPatientIds.
            if (selectPatient != null && UploadPatientIds.Contains(selectPatient.Id))
            {
                return true;
            }

            return false;
        }


        #endregion

        private void beSearch_Closed(object sender, ClosedEventArgs e)
        {
            // The grid is rebound through Invoke on its own thread after the search popup closes.
            gridMain.Invoke(new Action(BindGridMain));
        }
    }
}
