/*
 * Saves the report being edited, sets up its lookup of patient records, fills template
 * placeholders and lets tile-view screenshots be placed in the document. A save writes the
 * rich-edit document as a DOCX file, exports a PDF next to it and makes a JPEG thumbnail from its
 * first page. currentImage decides whether a save creates a new file record or overwrites the
 * existing one, and contentChange records whether there are unsaved edits. Placeholder filling
 * opens the header, footer or body for update, replaces the tokens with patient and configuration
 * values, then closes that same part. Screenshots come from the tile view by double-click or drag
 * and are inserted as named floating pictures.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.UI;
using DevExpress.XtraSplashScreen;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephPro.ReporterLib.Printer;
using QuanoVio.I18N;
using TelteRel.From;
using NLog;
using Newtonsoft.Json;
using O2S.Components.PDFRender4NET;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib
{
    public partial class ReportControl : XtraUserControl
    {
        /// <summary>
        /// Builds the record lookup for the current patient and does nothing when no patient is
        /// open. Key "0" is the first entry and stands for all records. Stages follow newest first,
        /// each labelled with its phase description and visit date, e.g. "phase(yyyy-MM-dd)", and
        /// each keeps its StageVO in Data.
        /// </summary>
        private void SetLookUpEdit()
        {
            if (currentPatient != null)
            {
                recordList.Clear();
                recordList.Add(new RecordDisplay() { Key = "0", Value = I18N.I18N._("全部") });
                // With no records the list holds only the all entry, and the DataSource, member
                // and ItemIndex lines below are skipped.
                if (currentPatient.Records == null)
                {
                    return;
                }

                foreach (StageVO record in currentPatient.Records.OrderByDescending(r => r.VisitTime))
                {
                    recordList.Add(new RecordDisplay()
                    {
                        Key = record.Id,
                        Value = $"{((PhaseEnum)record.StageType).GetPhaseDescription()}({record.VisitTime:yyyy-MM-dd})",
                        Data = record
                    });
                }

                lueRecord.Properties.DataSource = recordList;
                lueRecord.Properties.DisplayMember = "Value";
                lueRecord.Properties.KeyMember = "Key";
                // Index 0 is the all entry because it is added before the sorted stages.
                lueRecord.ItemIndex = 0;
            }
        }

        /// <summary>
        /// Save button handler; it shows a message when no patient is open and reloads the report
        /// list after a successful save.
        /// </summary>
        private void BarButtonSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentPatient == null)
            {
                XtraMessageBox.Show(I18N.I18N._("未打开任何患者数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Saves only when no report file exists yet or the content has changed since the last
            // save; otherwise the click does nothing and shows no message.
            if (currentImage == null || contentChange)
            {
                if (SaveReport())
                {
                    GetReportList();
                    XtraMessageBox.Show(I18N.I18N._("报告保存成功"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Returns true only when the DOCX was written and its record was either created or
        /// updated. Sets currentImage on the first successful save, so later saves overwrite that
        /// file and do not make a new one.
        /// </summary>
        private bool SaveReport()
        {
            bool flg = false;
            if (currentPatient != null)
            {
                // A null currentImage means this report has never been saved, so a new id, folder
                // and file record are made.
                if (currentImage == null)
                {
                    // Folder is ReportSavePath/<PatientName + Code>/Report, e.g. name "Li" and
                    // code "A01" give .../LiA01/Report.
                    string saveFolder = Path.Combine(config.SystemConfig.ReportSavePath, currentPatient.PatientName + currentPatient.Code, "Report");
                    var reportId = SnowIdHelper.SnowId;
                    // The DOCX, PDF and thumbnail all take the new id as their file name, so they
                    // sit side by side as {id}.docx, {id}.pdf and {id}.jpg.
                    FileInfoVO newReport = new FileInfoVO()
                    {
                        Id = reportId,
                        Createtime = DateTime.Now,
                        DataSource = DataSourceEnum.Update.GetHashCode().ToString(),
                        Filename = $@"{reportId}.docx",
                        Path = Path.Combine(saveFolder, $@"{reportId}.docx"),
                        FileGroup = FileGroup.ReporterWord.GetHashCode(),
                        Type = ImageTypeEnum.WordDOCX.GetHashCode(),
                        Expand = Path.GetExtension($@"{reportId}.docx"),
                        FileIpsExpansionVO = new FileIpsExpansionVO()
                        {
                            HistoryPath = string.Empty,
                            Is3d = false
                        },
                        PatientId = currentPatient.Id,
                        Thumbnail = Path.Combine(saveFolder, $@"{reportId}.jpg"),
                    };
                    // Cleared first so custom properties left from an earlier report are not
                    // written into this one.
                    document.CustomProperties.Clear();
                    document.CustomProperties.Add("PatientName", currentPatient.PatientName);
                    document.CustomProperties.Add("PatientID", currentPatient.Id);
                    document.CustomProperties.Add("Gender", currentPatient.GenderStr);
                    document.CustomProperties.Add("ImageID", newReport.Id);
                    // The folder must exist before SaveDocument and the PDF export write into it.
                    if (!Directory.Exists(saveFolder))
                    {
                        Directory.CreateDirectory(saveFolder);
                    }
                    SplashScreenManager.ShowForm(typeof(LvWaitForm));
                    SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                    SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在保存..."));
                    try
                    {
                        // SaveDocument runs inside the try, so a failed write is logged and
                        // returns false, and the finally block still closes the wait form.
                        document.SaveDocument(newReport.Path, DocumentFormat.OpenXml);

                        var pdfPath = Path.Combine(saveFolder, $@"{reportId}.pdf");
                        // A failed PDF export only skips the thumbnail; SaveAsPdf has already
                        // shown a message, and the DOCX save continues.
                        if (SaveAsPdf(pdfPath))
                        {
                            //只做一寸转换成图片，做缩略图 
                            PDFTranImgHelp.ConvertPDF2Image(pdfPath, saveFolder, newReport.Id + "", 1, 1, ImageFormat.Jpeg, Definition.Two);
                        }
                        // The hash is taken after writing, so it matches the file on disk.
                        newReport.Md5 = MD5Helper.MD5File(newReport.Path);
                        // If the record cannot be created, currentImage stays null and the next
                        // save starts again with a fresh id.
                        if (InsertReport(newReport))
                        {
                            currentImage = newReport;
                            flg = true;
                        }
                        else
                        {
                            XtraMessageBox.Show(I18N.I18N._("保存报告失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Error("保存报告信息出现异常SaveReport()，具体为：" + exception.Message);
                        return false;
                    }
                    finally
                    {
                        SplashScreenManager.CloseForm();
                    }
                }
                else
                {
                    // Existing report: it is overwritten in place under its stored path and id.
                    SplashScreenManager.ShowForm(typeof(LvWaitForm));
                    SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                    SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在保存..."));
                    try
                    {
                        document.SaveDocument(currentImage.Path, DocumentFormat.OpenXml);
                        // The PDF path is the stored path with its "docx" text replaced by "pdf".
                        var pdfPath = currentImage.Path.Replace("docx", "pdf");
                        if (SaveAsPdf(pdfPath))
                        {
                            //只做一寸转换成图片，做缩略图 
                            PDFTranImgHelp.ConvertPDF2Image(pdfPath, Path.GetDirectoryName(currentImage.Path), currentImage.Id + "", 1, 1, ImageFormat.Jpeg, Definition.Two);
                        }
                        currentImage.Md5 = MD5Helper.MD5File(currentImage.Path);
                        // The file is already on disk at this point, so a failed record update is
                        // only logged and shown, and the save still counts as successful.
                        var rs = FileInfoService.UpdateFileTypeAndMd5(currentImage);
                        if (!rs.Success)
                        {
                            logger.Error("保存报告信息成功，更新MD5值失败，具体为：" + rs.Error.message);
                            XtraMessageBox.Show(I18N.I18N._("保存报告信息成功，更新MD5值失败，具体为：" + rs.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Error("保存文件出现异常,具体为：" + exception.Message);
                        // The type is compared exactly, so only a plain IOException gets the sync
                        // message; any other exception, including subclasses of IOException, just
                        // returns false after logging.
                        if (exception.GetType() == typeof(IOException))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._("文件正在云同步进行中，请稍后重试。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return false;
                    }
                    finally
                    {
                        SplashScreenManager.CloseForm();
                    }
                    // Reached only when no exception was thrown, whatever the MD5 update returned.
                    flg = true;
                }
                // contentChange is cleared only on success, so a failed save can be retried from
                // the Save button.
                if (flg == true)
                {
                    contentChange = false;
                }
            }
            return flg;
        }

        /// <summary>
        /// Save As handler; it only proposes a file name of the form
        /// "&lt;PatientName&gt;_&lt;title&gt;&lt;yyMMddHHmmss&gt;". A file that already has a name
        /// keeps its directory and extension, and only its base name is replaced.
        /// </summary>
        private void FileSaveAsItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(richEdit_Report.Options.DocumentSaveOptions.CurrentFileName))
            {
                richEdit_Report.Options.DocumentSaveOptions.DefaultFileName = $@"{currentPatient.PatientName}_{I18N.I18N._("检查报告单")}{DateTime.Now:yyMMddHHmmss}";
            }
            else
            {
                string path = Path.GetDirectoryName(richEdit_Report.Options.DocumentSaveOptions.CurrentFileName);
                string ext = Path.GetExtension(richEdit_Report.Options.DocumentSaveOptions.CurrentFileName);
                richEdit_Report.Options.DocumentSaveOptions.CurrentFileName = Path.Combine(path, $@"{currentPatient.PatientName}_{I18N.I18N._("检查报告单")}{DateTime.Now:yyMMddHHmmss}{ext}");
            }
        }

        /// <summary>
        /// Creates the file record; the result is true only when the service returns a non-empty
        /// ResultInfo. Exceptions are logged and give false, because flg is never set to true.
        /// </summary>
        private bool InsertReport(FileInfoVO newReport)
        {
            bool flg = false;
            try
            {
                // IsAutoSyncUpload from the configuration is passed along with the record.
                return !string.IsNullOrEmpty(FileInfoService.CreateImage(newReport, config.SystemConfig.IsAutoSyncUpload).ResultInfo);
            }
            catch (Exception exception)
            {
                logger.Error(exception, "插入报告失败");
            }
            return flg;
        }

        /// <summary>
        /// Exports the editor content to pdfPath; returns false after logging and showing the error
        /// when any step fails.
        /// </summary>
        private bool SaveAsPdf(string pdfPath)
        {
            bool flg = false;
            try
            {
                PdfExportOptions options = new PdfExportOptions();
                options.DocumentOptions.Author = "QuanoVio";
                // Uncompressed output with medium JPEG quality for embedded images; the author
                // metadata is fixed.
                options.Compressed = false;
                options.ImageQuality = PdfJpegImageQuality.Medium;
                byte[] bytes = null;
                // The PDF is built in memory first and then copied to a byte array, so the file is
                // only opened once the export has finished.
                using (Stream pdfMemory = new MemoryStream())
                {
                    richEdit_Report.ExportToPdf(pdfMemory, options);
                    using (BinaryReader br = new BinaryReader(pdfMemory, Encoding.UTF8))
                    {
                        // Reset to the start, since the export leaves the stream position at its
                        // end.
                        pdfMemory.Position = 0;
                        bytes = br.ReadBytes((int)pdfMemory.Length);
                    }
                    pdfMemory.Close();
                }
                // FileMode.Create overwrites an existing PDF, which is what repeated saves of the
                // same report rely on.
                using (FileStream fs = new FileStream(pdfPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8))
                    {
                        bw.Write(bytes, 0, bytes.Length);
                        bw.Flush();
                    }
                    fs.Close();
                }
                flg = true;
            }
            catch (Exception exception)
            {
                logger.Error(exception, "保存为Pdf失败");
                XtraMessageBox.Show(I18N.I18N._("保存Pdf文件失败，具体为：" + exception.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return flg;
        }

        #region 占位符替换

        /// <summary>
        /// Returns null when the file is missing. A Bitmap copy is returned because an Image made
        /// by Image.FromStream needs its stream to stay open, and this stream is closed before
        /// returning.
        /// </summary>
        private static System.Drawing.Bitmap ReadImageFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            FileStream fs = System.IO.File.OpenRead(path); //OpenRead
            int filelength = (int)fs.Length;
            Byte[] image = new Byte[filelength];
            fs.Read(image, 0, filelength);
            fs.Position = 0;
            System.Drawing.Image result = System.Drawing.Image.FromStream(fs);
            System.Drawing.Bitmap copy = new System.Drawing.Bitmap(result);
            fs.Close();
            return copy;
        }

        /// <summary>
        /// Replaces the {…} tokens in one part of the first section, or in all three for All. Each
        /// case opens its part with a Begin call, and the matching End call comes after the
        /// replacements. Errors are only logged.
        /// </summary>
        private void SetPlaceholderInfo(PatientVO patient, ReplacementPositionEnum position)
        {
            try
            {
                Section section = document.Sections[0];
                SubDocument subDocument;
                switch (position)
                {
                    case ReplacementPositionEnum.Header:
                        // Header only: the configured hospital logo is inserted as a floating
                        // picture before the tokens are replaced.
                        subDocument = section.BeginUpdateHeader(HeaderFooterType.Primary);
                        string logoPath = config.SystemConfigCeph.ReportLogoPath;
                        if (!string.IsNullOrEmpty(logoPath) && File.Exists(logoPath))
                        {
                            System.Drawing.Image image = ReadImageFile(logoPath);
                            Shape floatLogoShape = subDocument.Shapes.InsertPicture(subDocument.Range.Start, image);
                            floatLogoShape.Name = "hosptialLogo";
                            // Scaled to 70 units of height with the aspect kept, e.g. a 350 px
                            // tall logo gets 0.2 on both axes.
                            float scale = 70f / image.Height;
                            floatLogoShape.ScaleX = floatLogoShape.ScaleY = scale;
                            floatLogoShape.TextWrapping = TextWrappingType.BehindText;
                            floatLogoShape.LockAspectRatio = true;
                            // Placed behind the text at a fixed offset from the header start.
                            floatLogoShape.Offset = new PointF(80, 25);
                        }
                        break;
                    case ReplacementPositionEnum.Footer:
                        subDocument = section.BeginUpdateFooter(HeaderFooterType.Primary);
                        break;
                    case ReplacementPositionEnum.Body:
                        subDocument = document.Range.BeginUpdateDocument();
                        break;
                    // Runs the method once per part and returns, so the shared replacement code
                    // below never runs for All itself.
                    case ReplacementPositionEnum.All:
                        SetPlaceholderInfo(patient, ReplacementPositionEnum.Header);
                        SetPlaceholderInfo(patient, ReplacementPositionEnum.Footer);
                        SetPlaceholderInfo(patient, ReplacementPositionEnum.Body);
                        return;
                    // Unknown positions leave the document unchanged.
                    default:
                        return;
                }

                string hospitalName = config.SystemConfigCeph.HospitalName;
                string reportTitle = config.SystemConfigCeph.ReportTitle;
                string hospitalText = hospitalName;
                // A long name and title pair puts a line break after the hospital name, e.g. 12 +
                // 10 = 22 characters is over 20, so the title moves to its own line.
                if (!string.IsNullOrEmpty(hospitalName) && !string.IsNullOrEmpty(reportTitle) && hospitalName.Length + reportTitle.Length > 20)
                {
                    hospitalText = hospitalName + "\r\n";
                }
                subDocument.ReplaceAll("{hospital}", hospitalText, SearchOptions.CaseSensitive);
                // An empty configured title falls back to the localized default report title.
                subDocument.ReplaceAll("{title}", string.IsNullOrEmpty(reportTitle) ? I18N.I18N._("检查报告单") : reportTitle, SearchOptions.CaseSensitive);
                subDocument.ReplaceAll("{name}", patient.PatientName, SearchOptions.CaseSensitive);
                subDocument.ReplaceAll("{gender}", patient.GenderStr, SearchOptions.CaseSensitive);
                // Ages below zero leave the token empty.
                subDocument.ReplaceAll("{age}", patient.Age > -1 ? patient.Age.ToString() : "", SearchOptions.CaseSensitive);
                subDocument.ReplaceAll("{uid}", patient.Code, SearchOptions.CaseSensitive);
                subDocument.ReplaceAll("{doctor}", patient.MajorDoctorName ?? "", SearchOptions.CaseSensitive);
                // The registration time is converted to a date and printed as yyyy-MM-dd.
                subDocument.ReplaceAll("{checktime}", Convert.ToDateTime(patient.Tegistrationtime).ToString("yyyy-MM-dd"), SearchOptions.CaseSensitive);

                // Closes exactly the part that the first switch opened.
                switch (position)
                {
                    case ReplacementPositionEnum.Header:
                        section.EndUpdateHeader(subDocument);
                        break;
                    case ReplacementPositionEnum.Footer:
                        section.EndUpdateFooter(subDocument);
                        break;
                    case ReplacementPositionEnum.Body:
                        document.Range.EndUpdateDocument(subDocument);
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.Error("报告替换占位符对应信息发生异常,具体为：" + ex.Message);
            }
        }

        #endregion

        #region TileView 拖拽处理

        /// <summary>
        /// Double-click toggles a screenshot: it is inserted when no shape carries its ImageUid as
        /// name, and that shape is deleted when one does. ImageUid works as the shape name, so each
        /// screenshot appears at most once.
        /// </summary>
        private void TileView1_ItemDoubleClick(object sender, TileViewItemClickEventArgs e)
        {
            ReportImage row = tileViewImage.GetRow(e.Item.RowHandle) as ReportImage;
            if (row != null)
            {
                Image image = row.Screenshot;
                string imageName = row.ImageUid;
                if (document.Shapes.Count == 0 || !document.Shapes.Any(s => s.Name == imageName))
                {
                    // Inserted at the caret, behind the text, positioned relative to the left and
                    // top margins.
                    var shape = document.Shapes.InsertPicture(document.Selection.Start, image);
                    shape.Name = imageName;
                    float scale = GetScale(image);
                    shape.ScaleX = shape.ScaleY = scale;
                    shape.TextWrapping = TextWrappingType.BehindText;
                    shape.RelativeHorizontalPosition = ShapeRelativeHorizontalPosition.LeftMargin;
                    shape.RelativeVerticalPosition = ShapeRelativeVerticalPosition.TopMargin;
                    shape.LockAspectRatio = true;
                    // The offset grows by 30 units on both axes with each shape in the document,
                    // so repeated inserts cascade and do not stack exactly.
                    shape.Offset = new PointF(240 + 30 * document.Shapes.Count, 500 + 30 * document.Shapes.Count);
                    if (document.Shapes.Count > 0)
                    {
                        // One above the current highest ZOrder puts the new picture in front of
                        // the other shapes.
                        shape.ZOrder = document.Shapes.Max(s => s.ZOrder) + 1;
                    }
                    if (editPageHeaderItem1.Enabled)
                    {
                        document.Selection = shape.Range;
                    }
                }
                else if (document.Shapes.Count > 0)
                {
                    DocumentRange shapeRange = document.Shapes.First(s => s.Name == imageName).Range;
                    document.Delete(shapeRange);
                }
            }
        }

        /// <summary>
        /// Remembers where a left-button press landed on a valid tile; MouseMove uses it to decide
        /// whether a drag has started.
        /// </summary>
        private void TileView1_MouseDown(object sender, MouseEventArgs e)
        {
            TileViewHitInfo hitInfo = tileViewImage.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle >= 0 && e.Button == MouseButtons.Left)
            {
                downHitInfo_Image = hitInfo;
            }
        }

        /// <summary>
        /// A drag starts only once the cursor leaves a DragSize box centred on the press point. For
        /// example, a 4x4 DragSize at (100,50) gives a box from (98,48) to (102,52).
        /// </summary>
        private void TileView1_MouseMove(object sender, MouseEventArgs e)
        {
            TileView view = sender as TileView;
            if (e.Button == MouseButtons.Left && downHitInfo_Image != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(downHitInfo_Image.HitPoint.X - dragSize.Width / 2, downHitInfo_Image.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    object data = tileViewImage.GetRow(downHitInfo_Image.RowHandle);
                    DragDropData dragData = new DragDropData();
                    // The grid is sent as Sender, and RichEdit_Report_DragDrop picks its handling
                    // by that control's Name.
                    dragData.Sender = ImageGrid;
                    dragData.Data = data;
                    view.GridControl.DoDragDrop(dragData, DragDropEffects.Move);
                    // Cleared so a single press starts at most one drag, and marked handled so the
                    // tile view does not also act on the move.
                    downHitInfo_Image = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        /// <summary>
        /// Focuses the editor and accepts only DragDropData payloads, as Move; any other data
        /// leaves the effect unchanged.
        /// </summary>
        private void RichEdit_Report_DragOver(object sender, DragEventArgs e)
        {
            richEdit_Report.Select();
            if (e.Data.GetDataPresent(typeof(DragDropData)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Inserts a dragged screenshot at the caret, with the cursor's screen position used as its
        /// page-relative offset. Unlike double-click, dropping an image that is already in the
        /// document does nothing. Errors are shown in a message box.
        /// </summary>
        private void RichEdit_Report_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point screenPoint = Cursor.Position;
                var dragData = e.Data.GetData(typeof(DragDropData)) as DragDropData;
                if (dragData != null)
                {
                    // Only drags from the control named "ImageGrid" are handled; any other sender
                    // is ignored.
                    switch (dragData.Sender.Name)
                    {
                        case "ImageGrid":
                            ReportImage reportImage = dragData.Data as ReportImage;
                            Image image = reportImage.Screenshot;
                            string imageName = reportImage.ImageUid;
                            if (document.Shapes.Count == 0 || !document.Shapes.Any(s => s.Name == imageName))
                            {
                                var shape = document.Shapes.InsertPicture(document.Selection.Start, image);
                                shape.Name = imageName;
                                float scale = GetScale(image);
                                shape.ScaleX = shape.ScaleY = scale;
                                shape.TextWrapping = TextWrappingType.BehindText;
                                shape.RelativeHorizontalPosition = ShapeRelativeHorizontalPosition.Page;
                                shape.RelativeVerticalPosition = ShapeRelativeVerticalPosition.Page;
                                shape.LockAspectRatio = true;
                                // Cursor.Position is in screen coordinates and is used unchanged
                                // as the offset from the page origin.
                                shape.Offset = new PointF(screenPoint.X, screenPoint.Y);
                                if (document.Shapes.Count > 0)
                                {
                                    shape.ZOrder = document.Shapes.Max(s => s.ZOrder) + 1;
                                }
                                if (editPageHeaderItem1.Enabled)
                                {
                                    document.Selection = shape.Range;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a scale that only shrinks pictures. Wider-than-tall images are limited to a
        /// sixth of the page width; all others, square ones included, to an eighth of the page
        /// height. For example, a 1200-wide page allows width 200, so a 400×300 image gets 0.5,
        /// while a 100×80 image keeps 1.
        /// </summary>
        private float GetScale(Image image)
        {
            float scale = 1;
            SectionPage page = document.Sections[0].Page;
            if (image.Width > image.Height)
            {
                float limitWidth = page.Width / 6;
                if (image.Width > limitWidth)
                {
                    scale = limitWidth / image.Width;
                }
            }
            else
            {
                float limitHeight = page.Height / 8;
                if (image.Height > limitHeight)
                {
                    scale = limitHeight / image.Height;
                }
            }
            return scale;
        }

        /// <summary>
        /// Inserts a text box of 240×100 at (100,430) with a transparent fill and no visible
        /// border. The box is selected after it is made, and its text is set to size 11.
        /// </summary>
        private void InsterTextButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SubDocument subDocument = document.Selection.BeginUpdateDocument();
            Shape shape = subDocument.Shapes.InsertTextBox(subDocument.Range.Start);
            shape.Size = new SizeF(240, 100);
            shape.Offset = new PointF(100, 430);
            shape.Fill.Color = Color.Transparent;
            shape.Line.Color = Color.Transparent;
            shape.Line.Thickness = 0;
            // The update opened on the selection must be closed before the selection is replaced
            // below.
            document.Selection.EndUpdateDocument(subDocument);

            //设置文本框值属性
            document.Selection = shape.Range;
            SubDocument subDoc = shape.ShapeFormat.TextBox.Document;
            CharacterProperties cp = subDoc.BeginUpdateCharacters(subDoc.Range);
            cp.FontSize = 11;
            subDoc.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// Picking a different record in the lookup reloads the image tiles.
        /// </summary>
        private void LueRecord_Properties_EditValueChanged(object sender, EventArgs e)
        {
            GetImageList();
        }

        #endregion
    }
}
