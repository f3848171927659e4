/*
 * Builds a patient report in a DevExpress RichEdit document. A template is loaded from embedded
 * resource bytes, then the named placeholder shapes in it are swapped for patient images, screen
 * captures and a measurement image, and the text placeholders are filled from the patient.
 * SetTemplate and AutoCreateTemplate are the two entry paths, and both end by clearing
 * contentChange and setting undoClear so these edits are not treated as user edits. RefreshReport,
 * RefreshImageList and ClearReport track currentPatient and rebind the record, image and report
 * lists. They offer to save unsaved work before a different patient replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using NLog;
using System.IO;
using DevExpress.Office;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraSplashScreen;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DrawingPoint = System.Drawing.Point;
using Image = System.Drawing.Image;
using Bitmap = System.Drawing.Bitmap;

using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.ReporterLib.Properties;
using QuanoVio.Interface.DataType.Database;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;
using SizeF = System.Drawing.SizeF;

namespace QuanoVio.CephPro.ReporterLib
{
    using I18N = QuanoVio.I18N.I18N;

    public partial class ReportControl
    {
        #region Private

        #region LoadTemplate
        /// <summary>
        /// load模板
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="screenCaptureType"></param>
        private void LoadTemplate(List<FileInfoVO> imageList, ScreenCaptureType screenCaptureType)
        {
            // First, not FirstOrDefault: the template must contain a shape named exactly after the
            // capture type, or this throws InvalidOperationException before anything is changed.
            Shape picShape = document.Shapes.First((s) => s.Name == screenCaptureType.ToString());
            // Captures are matched on the enum's hash code against ScreenType, and only the first
            // match in the list is used.
            FileInfoVO picture = imageList.FirstOrDefault(i => i.FileIpsExpansionVO.ScreenType == screenCaptureType.GetHashCode());
            // With no matching capture, nothing is inserted, but the placeholder is still deleted
            // below, so an unfilled slot disappears from the report rather than showing the
            // template's dummy shape.
            if (picture != null)
            {
                Image cephImage;
                // Image.FromFile keeps the file open until the image is disposed, so the thumbnail
                // is copied into a new resized bitmap and the original is released at the end of
                // the using block.
                using (Image img = Image.FromFile(picture.Thumbnail, false))
                {
                    cephImage = this.ResizeImage(img);
                }

                // The picture is anchored where the placeholder starts and then takes over the
                // placeholder's size, wrapping and position, so it lands where the template
                // designer placed the slot.
                Shape psp = document.Shapes.InsertPicture(picShape.Range.Start, cephImage);
                float scale = this.GetPictrueScale(psp, picShape);
                // The picture shape is renamed to the file record's Id, so it no longer matches
                // any placeholder name and a later load will not treat it as a slot.
                psp.Name = picture.Id;
                psp.ScaleX = scale;
                psp.ScaleY = scale;
                psp.LockAspectRatio = true;
                psp.TextWrapping = picShape.TextWrapping;
                psp.Offset = picShape.Offset;
                psp.RelativeHorizontalPosition = picShape.RelativeHorizontalPosition;
                psp.RelativeVerticalPosition = picShape.RelativeVerticalPosition;
                psp.Offset = picShape.Offset;
            }

            // Removing the placeholder after the insert keeps its Range valid while its properties
            // are read above.
            document.Delete(picShape.Range);
        }

        /// <summary>
        /// load模板：按图像类型放入第index条记录的图像，占位图形名为类型名加index
        /// </summary>
        private void LoadTemplate(List<FileInfoVO> imageList, ImageTypeEnum imageType, string index)
        {
            // A type's other names parse to the same value, so "XrayFront1" also holds FrontHead.
            Shape picShape = document.Shapes.First((s) => s.Name != null && s.Name.EndsWith(index)
                && Enum.TryParse(s.Name.Substring(0, s.Name.Length - index.Length), out ImageTypeEnum type) && type == imageType);
            // The picture is matched on the file's Type against the enum's hash code. For example,
            // with index "2" and XrayLeft, the shape "XrayLeft2" is the slot and the first
            // XrayLeft file in imageList fills it. As with the capture overload, a missing slot
            // throws from First, and the slot is deleted even when no file matches.
            FileInfoVO picture = imageList.FirstOrDefault(i => i.Type == imageType.GetHashCode());
            if (picture != null)
            {
                Image cephImage;
                using (Image img = Image.FromFile(picture.Thumbnail, false))
                {
                    cephImage = this.ResizeImage(img);
                }
                // Same layout copy as the capture overload: fit inside the placeholder, then
                // inherit its wrapping, relative positions and offset.
                Shape psp = document.Shapes.InsertPicture(picShape.Range.Start, cephImage);
                float scale = this.GetPictrueScale(psp, picShape);
                psp.Name = picture.Id;
                psp.ScaleX = scale;
                psp.ScaleY = scale;
                psp.LockAspectRatio = true;
                psp.TextWrapping = picShape.TextWrapping;
                psp.RelativeHorizontalPosition = picShape.RelativeHorizontalPosition;
                psp.RelativeVerticalPosition = picShape.RelativeVerticalPosition;
                psp.Offset = picShape.Offset;
            }
            document.Delete(picShape.Range);
        }

        /// <summary>
        /// 缩小图像：长边不超过1600像素，返回新图像，原图可随即释放
        /// </summary>
        private Image ResizeImage(Image image)
        {
            // Only shrinks, never enlarges. A 4000x3000 image gives min(1, 1600/4000) = 0.4, so
            // 1600x1200. An 800x600 image gives scale 1 and is just copied at its own size.
            float scale = Math.Min(1f, 1600f / Math.Max(image.Width, image.Height));
            // Each side is clamped to at least 1 pixel, so a very thin image (for example 10000x2
            // scaled by 0.16 to 0.32) does not produce a zero-sized Bitmap.
            return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
        }

        /// <summary>
        /// 图像放入占位图形内（保持比例）的缩放比例
        /// </summary>
        private float GetPictrueScale(Shape picture, Shape placeholder)
        {
            // The scale is taken against the inserted picture's original size, not its current
            // size, so it is an absolute factor for ScaleX and ScaleY.
            SizeF size = picture.OriginalSize;
            // The smaller of the two ratios fits the whole picture inside the slot while keeping
            // proportions. For example, a 300x200 slot and a 600x300 picture give min(0.5, 0.667)
            // = 0.5, so the picture becomes 300x150.
            return Math.Min(placeholder.Width / size.Width, placeholder.Height / size.Height);
        }

        /// <summary>
        /// 加载测量图
        /// </summary>
        /// <param name="recordID"></param>
        private void LoadMeasurement(string recordID)
        {
            // Any shape whose name starts with "Measurement" counts as the slot. Inserted
            // measurement images are also named that way, so a later call finds the previous image
            // here and replaces it instead of adding a second one.
            Shape psp = document.Shapes.FirstOrDefault((s) => (s.Name != null&& s.Name.StartsWith("Measurement")));
            if (psp != null)
            {
                // Nothing is drawn without a current patient, a record in recordList with this key
                // and an XrayAnalysis history image. In those cases the slot is still deleted
                // below.
                if (currentPatient != null)
                {
                    var record = recordList.FirstOrDefault(r => r.Key==recordID);
                    if (record != null)
                    {
                        FileInfoVO info = FileInfoService.GetHistoryImage(recordID).ResultInfo.Find(p => p.Type == ImageTypeEnum.XrayAnalysis.GetHashCode());
                        if (info!=null)
                        {
                            int iSex;
                            // A missing sex is passed to the callback as 0.
                            if (currentPatient.Sex == null)
                            {
                                iSex = 0;
                            }
                            else
                            {
                                iSex = Convert.ToInt32(currentPatient.Sex);
                            }
                            // A missing dental age is written back as 1 on the shared
                            // currentPatient object itself, so the default stays for later calls
                            // too.
                            if (currentPatient.DentalAge == null)
                                currentPatient.DentalAge = 1;
                            // The image comes from the externally attached handler. With no
                            // handler attached, or when it returns null, nothing is inserted. The
                            // method id comes from the configuration's last-used method, not from
                            // the file.
                            Image img = GetMeasurementImageEvenHandler?.Invoke(record.Value, config.IpsConfig.LastMethodID, info.FileIpsExpansionVO.HistoryPath, Convert.ToInt32(currentPatient.DentalAge), iSex,false);
                            if (img != null)
                            {
                                Shape ps = document.Shapes.InsertPicture(psp.Range.Start, img);
                                // Tall images are scaled down so their height does not exceed
                                // 2905. For example, a height of 5810 gives scale 0.5 on both
                                // axes, keeping the aspect ratio.
                                if (ps.Height > 2905f)
                                {
                                    float scale = 2905f / ps.Height;
                                    ps.ScaleX = ps.ScaleY = scale;
                                }

                                // The minutes-seconds-milliseconds suffix makes the name differ
                                // from the slot's while keeping the "Measurement" prefix that the
                                // lookup above relies on.
                                ps.Name = $"Measurement{DateTime.Now:mmssfff}";
                                ps.TextWrapping = psp.TextWrapping;
                                ps.RelativeHorizontalPosition = psp.RelativeHorizontalPosition;
                                ps.RelativeVerticalPosition = psp.RelativeVerticalPosition;
                                ps.LockAspectRatio = true;
                                ps.Offset = psp.Offset;

                                if (document.Shapes.Count() > 0)
                                {
                                    // The new picture is placed one above the highest z-order
                                    // present, so it draws over every other shape.
                                    ps.ZOrder = document.Shapes.Max(s => s.ZOrder + 1);
                                }
                            }
                        }
                    }
                }
                // The slot is deleted after the insert, and also when no image could be produced.
                document.Delete(psp.Range);
            }
            else
            {
                if (currentPatient != null)
                {
                    var record = recordList.FirstOrDefault(r => r.Key == recordID);
                    if (record != null)
                    {
                        FileInfoVO info = FileInfoService.GetHistoryImage(recordID).ResultInfo.Find(p => p.Type == ImageTypeEnum.XrayAnalysis.GetHashCode());
                        if (info != null)
                        {
                            int iSex;
                            if (currentPatient.Sex == null)
                            {
                                iSex = 0;
                            }
                            else
                            {
                                iSex = Convert.ToInt32(currentPatient.Sex);
                            }
                            if (currentPatient.DentalAge == null)
                                currentPatient.DentalAge = 1;
                            Image img = GetMeasurementImageEvenHandler?.Invoke(record.Value, config.IpsConfig.LastMethodID, info.FileIpsExpansionVO.HistoryPath, Convert.ToInt32(currentPatient.DentalAge), iSex, false);
                            if (img != null)
                            {
                                // Without a slot the image is appended at the end of the document,
                                // centred, with top-and-bottom wrapping instead of inherited
                                // placeholder layout.
                                Shape ps = document.Shapes.InsertPicture(document.Range.End, img);
                                if (ps.Height > 2905f)
                                {
                                    float scale = 2905f / ps.Height;
                                    ps.ScaleX = ps.ScaleY = scale;
                                }

                                ps.Name = $"Measurement{DateTime.Now:mmssfff}";
                                //设置测量图片位置
                                ps.TextWrapping = TextWrappingType.TopAndBottom;
                                ps.HorizontalAlignment = ShapeHorizontalAlignment.Center;
                                ps.LockAspectRatio = true;
                                if (document.Shapes.Count() > 0)
                                {
                                    ps.ZOrder = document.Shapes.Max(s => s.ZOrder + 1);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Template
        /// <summary>
        /// 模板1
        /// </summary>
        /// <param name="recordID"></param>
        private void TemplateOne(string recordID)
        {
            // Template 1 fills one record: the routine screen capture slot and then the
            // measurement image for the same record.
            var dataList = FileInfoService.GetImagesByRecordID(recordID).ResultInfo;
            //正中位
            LoadTemplate(dataList, ScreenCaptureType.RoutineImage);
            //测量图
            LoadMeasurement(recordID);
        }

        /// <summary>
        /// Compares two records side by side. Slots suffixed "1" take the first record's images and
        /// slots suffixed "2" take the second's. Every listed slot must exist in the template,
        /// because each LoadTemplate call throws on a missing one. The routine capture and
        /// measurement come from the second record.
        /// </summary>
        private void TemplateTwo(string recordID1,string recordID2)
        {
            var data1 = FileInfoService.GetImagesByRecordID(recordID1).ResultInfo;
            List<FileInfoVO> data2;
            // When both ids are the same record, its image list is reused instead of being fetched
            // twice.
            if (recordID1 == recordID2)
            {
                data2 = data1;
            }
            else
            {
                data2 = FileInfoService.GetImagesByRecordID(recordID2).ResultInfo;
            }
            //左右
            LoadTemplate(data1, ImageTypeEnum.XrayLeft, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayLeft, "2");

            LoadTemplate(data1, ImageTypeEnum.XrayRight, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayRight, "2");

            LoadTemplate(data1, ImageTypeEnum.XrayFront, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayFront, "2");

            LoadTemplate(data1, ImageTypeEnum.Lateral, "1");
            LoadTemplate(data2, ImageTypeEnum.Lateral, "2");

            LoadTemplate(data1, ImageTypeEnum.Porr, "1");
            LoadTemplate(data2, ImageTypeEnum.Porr, "2");

            //正中位
            LoadTemplate(data2, ScreenCaptureType.RoutineImage);
            //测量图
            LoadMeasurement(recordID2);
        }

        /// <summary>
        /// Like TemplateTwo, plus analysis and profile slots for both records and a large face
        /// capture taken from the patient's screenshots. It reads currentPatient.Id, so it needs a
        /// current patient.
        /// </summary>
        private void TemplateThree(string recordID1, string recordID2)
        {
            var data1 = FileInfoService.GetImagesByRecordID(recordID1).ResultInfo;
            List<FileInfoVO> data2;
            // Screenshots belong to the patient rather than a record, so they are fetched once by
            // patient id.
            var screenshots = FileInfoService.GetScreenshots(currentPatient.Id).ResultInfo;
            if (recordID1 == recordID2)
            {
                data2 = data1;
            }
            else
            {
                data2 = FileInfoService.GetImagesByRecordID(recordID2).ResultInfo;
            }
            //左右
            LoadTemplate(data1, ImageTypeEnum.XrayLeft, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayLeft, "2");

            LoadTemplate(data1, ImageTypeEnum.XrayRight, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayRight, "2");

            LoadTemplate(data1, ImageTypeEnum.XrayFront, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayFront, "2");

            LoadTemplate(data1, ImageTypeEnum.Lateral, "1");
            LoadTemplate(data2, ImageTypeEnum.Lateral, "2");

            LoadTemplate(data1, ImageTypeEnum.Porr, "1");
            LoadTemplate(data2, ImageTypeEnum.Porr, "2");

            LoadTemplate(data1, ImageTypeEnum.XrayAnalysis, "1");
            LoadTemplate(data2, ImageTypeEnum.XrayAnalysis, "2");

            LoadTemplate(data1, ImageTypeEnum.Profile, "1");
            LoadTemplate(data2, ImageTypeEnum.Profile, "2");

            //正中位
            LoadTemplate(data2, ScreenCaptureType.RoutineImage);
            //大脸面像
            LoadTemplate(screenshots, ScreenCaptureType.HugeDense);
            //测量图
            LoadMeasurement(recordID2);
        }

        /// <summary>
        /// 加载模板（0：空白报告，1：单次记录，2、3：两次记录对比），填入当前患者信息
        /// </summary>
        private void SetTemplate(int templateIndex, string recordID1, string recordID2)
        {
            // Only templates 0 and 1 have separate simplified Chinese, traditional Chinese and
            // English versions. Any language other than the first two falls back to the English
            // one.
            CultureLanguageEnum cultureLanguage = GetLanguage();
            byte[] bytTemplate;
            switch (templateIndex)
            {
                case 1:
                    bytTemplate = cultureLanguage == CultureLanguageEnum.Simple ? Resources.Template1 : cultureLanguage == CultureLanguageEnum.Traditional ? Resources.Template1_TC : Resources.Template1_EN;
                    break;
                case 2:
                    bytTemplate = Resources.Template2;
                    break;
                case 3:
                    bytTemplate = Resources.Template3;
                    break;
                // Any index other than 1 to 3, including 0, loads the blank template and fills no
                // images.
                default:
                    bytTemplate = cultureLanguage == CultureLanguageEnum.Simple ? Resources.Template0 : cultureLanguage == CultureLanguageEnum.Traditional ? Resources.Template0_TC : Resources.Template0_EN;
                    break;
            }
            using (Stream stream = new MemoryStream(bytTemplate))
            {
                // Loading replaces the whole document, so any shapes or text from the previous
                // report are discarded before the slots are filled.
                document.LoadDocument(stream);
            }
            switch (templateIndex)
            {
                case 1:
                    TemplateOne(recordID1);
                    break;
                case 2:
                    TemplateTwo(recordID1, recordID2);
                    break;
                case 3:
                    TemplateThree(recordID1, recordID2);
                    break;
            }
            // Text placeholders are replaced only after the images, for both the UP and DOWN
            // positions, from currentPatient.
            SetPlaceholderInfo(currentPatient, ReplacementPositionEnum.UP);
            SetPlaceholderInfo(currentPatient, ReplacementPositionEnum.DOWN);
            // Flags are reset last, so the programmatic edits above are not counted as user
            // changes that would trigger the save prompt.
            contentChange = false;
            this.richEdit_Report.Modified = false;
            currentImage = null;
            this.SetUndoClear();
        }

        /// <summary>
        /// 下次进入报告页时清空Undo栈（见RefreshUndo）
        /// </summary>
        private void SetUndoClear()
        {
            // The flag is only set here; the stack is cleared where the flag is consumed.
            undoClear = true;
        }

        /// <summary>
        /// 模板1
        /// </summary>
        /// <param name="recordID"></param>
        public void AutoCreateTemplate(string patientID, string recordID,ImageTypeEnum imageType, Bitmap cephScreenShoot,string fileInfoId)
        {
            // Nothing happens when no patient is current.
            if (currentPatient != null)
            {
                if (currentPatient.Id != patientID)//切换患者
                {
                    // For another patient, the full record is loaded and the report refreshed.
                    // autoReport is set to false first, because RefreshReport may prompt to save.
                    QuanoVio.CephNex.EntityVO.PatientVO patient = PatientService.GetPatientAndRecord(patientID, 0).ResultInfo;
                    autoReport = false;
                    this.RefreshReport(patient);
                    // If RefreshReport kept the old patient (the load failed or saving was refused
                    // and failed), the automatic report is abandoned.
                    if (currentPatient.Id != patientID) return;
                }
                if (autoReport == false && contentChange == true)
                {
                    if(XtraMessageBox.Show(I18N._("是否保存当前报告？"),I18N._("提示"),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
                    {
                        // A failed save aborts the automatic report so the unsaved work is kept. A
                        // successful save refreshes the report list so the new report shows.
                        if (SaveReport() == false) return;
                        GetReportList();
                    }
                    else
                    {
                        contentChange = false;
                    }
                }

                autoReport = true;

                //加载报告模板
                byte[] bytTemplate;
                CultureLanguageEnum cultureLanguage = GetLanguage();//语言类型
                if(cultureLanguage==CultureLanguageEnum.Simple)
                    bytTemplate = Resources.Template1;
                else if(cultureLanguage==CultureLanguageEnum.Traditional)
                    bytTemplate = Resources.Template1_TC;
                else
                    bytTemplate = Resources.Template1_EN;
                using (Stream stream = new MemoryStream(bytTemplate))
                {
                    document.LoadDocument(stream);
                    // Each automatic build starts by requesting the measurement image; the flag is
                    // cleared once one is inserted.
                    whetherLoadMeasurement = true;
                    stream.Dispose();
                }

                // The wait form is always closed in finally, even when building the report throws.
                SplashScreenManager.ShowForm(typeof(TelteRel.From.LvWaitForm));
                SplashScreenManager.Default.SetWaitFormCaption(I18N._("请稍等"));
                SplashScreenManager.Default.SetWaitFormDescription(I18N._("正在加载..."));
                try
                {
                    //替换头像
                    Image img = ResizeImage(cephScreenShoot);
                    // As with other slots, a shape whose name starts with "CephScreenShoot" is the
                    // slot. The inserted image keeps that prefix, so repeated calls replace it.
                    Shape psp = document.Shapes.FirstOrDefault((s)=>(s.Name != null&&s.Name.StartsWith("CephScreenShoot")));
                    if (psp != null)
                    {
                        Shape ps = document.Shapes.InsertPicture(psp.Range.Start, img);
                        float scale = GetPictrueScale(ps,psp);
                        ps.Name = $"CephScreenShoot{DateTime.Now:mmssfff}";
                        ps.ScaleX = scale;
                        ps.ScaleY = scale;
                        ps.LockAspectRatio = true;

                        ps.TextWrapping = psp.TextWrapping;
                        ps.RelativeHorizontalPosition = psp.RelativeHorizontalPosition;
                        ps.RelativeVerticalPosition = psp.RelativeVerticalPosition;
                        ps.Offset = psp.Offset;

                        if (document.Shapes.Count() > 0)
                        {
                            ps.ZOrder = document.Shapes.Max(s => s.ZOrder + 1);
                        }

                        document.Delete(psp.Range);
                    }
                    else
                    {
                        Shape ps = document.Shapes.InsertPicture(document.Range.Start, img);
                        // Without a slot, the image is scaled to the first section's page width
                        // minus 200. For example, a page width of 2480 and an image width of 1600
                        // give (2480 - 200) / 1600 = 1.425. It is then offset by (100, 431) from
                        // the column and paragraph.
                        float scale = (this.document.Sections[0].Page.Width - 200f)/ps.OriginalSize.Width;
                        ps.Name = $"CephScreenShoot{DateTime.Now:mmssfff}";
                        ps.LockAspectRatio = true;
                        ps.ScaleX = scale;
                        ps.ScaleY = scale;
                        ps.TextWrapping = TextWrappingType.TopAndBottom;
                        ps.RelativeHorizontalPosition = ShapeRelativeHorizontalPosition.Column;
                        ps.RelativeVerticalPosition = ShapeRelativeVerticalPosition.Paragraph;
                        ps.Offset = new PointF(100f, 431f);

                        if (document.Shapes.Count() > 0)
                        {
                            ps.ZOrder = document.Shapes.Max(s => s.ZOrder + 1);
                        }
                        
                    }

                    // 如果没有内容，需要强制加载测量图
                    if (document.Text.Length == 0)
                    {
                        whetherLoadMeasurement = true;
                    }

                    //替换测量图
                    if (whetherLoadMeasurement==true)
                    {
                        var record = recordList.FirstOrDefault(r => r.Key == recordID);
                        if (record != null)
                        {
                            // The history image must match both the requested type and the exact
                            // file id, not just the first file of that type.
                            FileInfoVO info = FileInfoService.GetHistoryImage(recordID).ResultInfo.Find(p => p.Type == imageType.GetHashCode()&&p.Id== fileInfoId);
                            if (info != null)
                            {
                                string methodID = string.Empty;

                                // For an analysis image, the analysis results for that file are
                                // inserted and the configured last method is used. For XrayRight,
                                // the document's first table is removed and the file's own last
                                // method is used. Any other type gets an empty method id.
                                if (imageType == ImageTypeEnum.XrayAnalysis)
                                {
                                    InsertCephAnalysisResult(info.Id);
                                    methodID = config.IpsConfig.LastMethodID;
                                }
                                else if (imageType == ImageTypeEnum.XrayRight)
                                {
                                    if (this.document.Tables.Count > 0)
                                    {
                                        document.Delete(this.document.Tables[0].Range);
                                    }

                                    methodID = info.FileIpsExpansionVO.LastMethodId;
                                }

                                this.InsertMeasurementImage(record.Value, methodID, info.FileIpsExpansionVO.HistoryPath, false, imageType);
                                // Clearing the flag after a successful insert means a later
                                // automatic call loads the measurement only if the flag is set
                                // again.
                                whetherLoadMeasurement = false;
                            }
                            else if (imageType == ImageTypeEnum.XrayRight && this.document.Tables.Count > 0)
                            {
                                document.Delete(this.document.Tables[0].Range);
                            }

                        }
                    }

                    // Placeholders and flags are reset as in SetTemplate. If anything above
                    // throws, these steps are skipped and only the exception message is logged,
                    // leaving the partly built document.
                    SetPlaceholderInfo(currentPatient, ReplacementPositionEnum.UP);
                    SetPlaceholderInfo(currentPatient, ReplacementPositionEnum.DOWN);
                    contentChange = false;
                    this.richEdit_Report.Modified = false;
                    currentImage = null;
                    this.SetUndoClear();
                }
                catch (Exception ex)
                {
                    logger.Error("自动创建报告出现异常，方法为：AutoCreateTemplate，具体信息为：" + ex.Message);
                }
                finally
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        #endregion

        #endregion

        #region Either

        /// <summary>
        /// 刷新报告
        /// </summary>
        /// <param name="patient"></param>
        public void RefreshReport(QuanoVio.CephNex.EntityVO.PatientVO patient)
        {
            // Patients arriving from events carry no records, so the full patient is reloaded. On
            // a service failure, its message is shown and the current report is left untouched.
            if (patient!=null&&patient.Records == null)//监听过来的事件只含患者信息不包含所有记录，需要进一步读取
            {
                var result = PatientService.GetPatientAndRecord(patient.Id,0);//获取患者资料和拍摄记录
                if(result.Success==false)
                { 
                    XtraMessageBox.Show(I18N._(result.Error.message??""),I18N._("提示"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return;
                }
                patient = result.ResultInfo;
            }
            // A null patient is ignored while another patient is current.
            if (patient == null && currentPatient != null) return;
            // For the first patient or the same patient, the blank template is reloaded without a
            // save prompt and without reloading the image list, so unsaved edits to the same
            // patient's report are discarded.
            if (currentPatient == null||currentPatient.Id == patient.Id)
            {
                currentPatient = patient;
                //刷新记录列表
                SetLookUpEdit();
                //刷新报告列表
                this.GetReportList();
                //Undo相关
                this.SetTemplate(0, "", "");
            }
            else if (currentPatient.Id != patient.Id)//切换日期或患者
            {
                // Switching patients offers to save first. A failed save returns before
                // currentPatient changes, and AutoCreateTemplate checks for exactly that.
                // Declining discards the edits.
                if (contentChange == true)
                {
                    if (XtraMessageBox.Show(I18N._("是否保存当前报告？"), I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (SaveReport() == false) return;
                    }
                    else
                        contentChange = false;
                }
                currentPatient = patient;
                //刷新记录列表
                SetLookUpEdit();
                //获取患者图像列表
                GetImageList();
                //刷新报告列表
                this.GetReportList();
                //Undo相关
                this.SetTemplate(0, "", "");
            }
        }

        /// <summary>
        /// Reloads the image list only for the current patient. When a specific record is selected
        /// (index above 0), the reload happens only if the changed record is that one. With the
        /// first entry selected, any change for this patient triggers it. With nothing selected
        /// (index -1), or a non-empty index and an empty recordID, nothing happens.
        /// </summary>
        public void RefreshImageList(string patientID,string recordID)
        {
            if (currentPatient != null)
            {
                if (patientID == currentPatient.Id)
                {
                    if (this.lueRecord.ItemIndex > 0)
                    {
                        if (string.IsNullOrEmpty(recordID) == false)
                        {
                            RecordDisplay value = (lueRecord.EditValue as RecordDisplay);
                            if (recordID == value.Key)
                            {
                                GetImageList();
                            }
                        }
                    }
                    else if (this.lueRecord.ItemIndex == 0)
                    {
                        GetImageList();
                    }
                }
                else
                {
                    // A change for a different patient switches the report to that patient through
                    // RefreshReport, with its save prompt.
                    QuanoVio.CephNex.EntityVO.PatientVO patient = PatientService.GetPatientAndRecord(patientID, 0).ResultInfo;
                    this.RefreshReport(patient);
                }
            }
        }

        /// <summary>
        /// 关闭病例时关闭报告
        /// </summary>
        /// <param name="patientID"></param>
        public void ClearReport(string patientID)
        {
            // Control.Invoke runs the clearing on the UI thread and blocks the caller until it
            // finishes, so this can be called from a background event.
            this.Invoke(new Action(() =>
            {
                // Only closing the current patient's case clears the report. Closing any other
                // patient is ignored.
                if (currentPatient != null && currentPatient.Id == patientID)
                {
                    richEdit_Report.CreateNewDocument(false);
                    this.currentImage = null;
                    this.currentPatient = null;
                    if (reportList != null)
                        reportList.Clear();
                    if (bindingList != null)
                        bindingList.Clear();
                    if (recordList != null)
                        recordList.Clear();
                    // Unbinding the grids and the record lookup after clearing the lists stops
                    // them showing stale rows.
                    ReportGrid.DataSource = null;
                    ImageGrid.DataSource = null;
                    lueRecord.Properties.DataSource = null;
                }
            }));
        }

        #endregion

        #region Event

        /// <summary>
        /// Wraps the editor's command factory with a custom one that delegates to the original
        /// service. If the editor has no such service, the method returns early, and SetLookUpEdit
        /// is not called on load.
        /// </summary>
        private void ReportControl_Load(object sender, EventArgs e)
        {
            //拦截richedit默认的command factory服务，实现自定义命令
            var service = this.richEdit_Report.GetService<DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService>();
            if (service == null)
                return;
            this.richEdit_Report.RemoveService(typeof(DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService));
            this.richEdit_Report.AddService(typeof(DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService), new CustomRichEditCommandFactoryService(this.richEdit_Report, service));


            //刷新列表信息
            SetLookUpEdit();
        }

        #endregion

        /// <summary>
        /// 获取报告列表
        /// </summary>
        private void GetReportList()
        {
            // Does nothing without a current patient.
            if (currentPatient != null)
            {
                try
                {
                    var reports = FileInfoService.GetReports(currentPatient.Id).ResultInfo;
                    // An empty or null result sets the list to null, which clears the report grid
                    // instead of binding an empty list.
                    if (reports != null && reports.Count() > 0)
                    {
                        // Each stored report is wrapped in a ReportImage for display in the grid.
                        reportList = (from s in reports
                                      select new ReportImage(s, true)).ToList();
                    }
                    else
                    {
                        reportList = null;
                    }
                    ReportGrid.DataSource = reportList;
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and the grid keeps its previous data source.
                    logger.Error(ex, "获取报告列表失败");
                }
            }
        }
    }
}
