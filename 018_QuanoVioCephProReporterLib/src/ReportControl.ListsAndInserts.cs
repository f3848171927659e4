/*
 * Lists the selected patient's screenshots and saved reports, deletes them, switches which report
 * is open in the rich editor, and adds cephalometric measurement content to that document.
 * FileInfoService supplies the rows, which are wrapped in ReportImage and bound to tile views; a
 * double-click loads the chosen report's file and records it in currentImage. The contentChange
 * flag tracks unsaved edits between switches. The measurement and Excel buttons keep only the
 * records that have a traced image, show a dialog, then call host-supplied handlers that build the
 * image, table data or export for currentPatient.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.UI;
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.I18N;
using Newtonsoft.Json;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using params_ = QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 报告控件
    /// </summary>
    public partial class ReportControl : XtraUserControl
    {
        /// <summary>
        /// Signature for a host-supplied callback that renders a measurement image from a record
        /// name, method id, history path, dental age and sex; needGraphic defaults to true and
        /// imagePath to null.
        /// </summary>
        public delegate Image GetMeasurementImageDelegate(string recordName, string methodID, string historyPath, int dentalAge, int sex, bool needGraphic = true, string imagePath = null);

        /// <summary>
        /// Signature for a host-supplied callback that returns the available measurement methods as
        /// string pairs; the flag picks the face-analysis set, and the result is handed to the
        /// dialogs as MethodDict.
        /// </summary>
        public delegate Dictionary<string, string> GetMeasurementDelegate(bool isFaceAnalyse);

        #region 加载报告

        /// <summary>
        /// Refills the screenshot grid from the record picker: an index above 0 means one record is
        /// chosen and its Key is used, index 0 loads every screenshot of the patient, and any other
        /// index, such as -1 with nothing selected, leaves the list null.
        /// </summary>
        private void GetImageList()
        {
            IEnumerable<FileInfoVO> imageList = null;
            if (lueRecord.ItemIndex > 0)
            {
                imageList = FileInfoService.GetScreenshotsByRecordID((lueRecord.EditValue as RecordDisplay).Key).ResultInfo;
            }
            else if (lueRecord.ItemIndex == 0)
            {
                imageList = FileInfoService.GetScreenshots(currentPatient.Id).ResultInfo;
            }
            // A null or empty result binds null rather than an empty list, so the grid shows no
            // rows.
            if (imageList != null && imageList.Count() > 0)
            {
                // Each screenshot is wrapped in a ReportImage, with true passed to the
                // constructor.
                bindingList = imageList.Select((FileInfoVO s) => new ReportImage(s, true)).ToList();
            }
            else
            {
                bindingList = null;
            }
            ImageGrid.DataSource = bindingList;
        }

        #endregion 加载报告
        #region 报告事件

        /// <summary>
        /// Opens the report context menu at the cursor; its delete item then acts on the focused
        /// tile, not on the clicked one.
        /// </summary>
        private void TileViewReport_ItemRightClick(object sender, TileViewItemClickEventArgs e)
        {
            popupMenuReport.ShowPopup(MousePosition);
        }

        private void BtnReportDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteReport();
        }

        /// <summary>
        /// The Delete key goes through the same confirmation and delete path as the context-menu
        /// item.
        /// </summary>
        private void ReportGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteReport();
            }
        }

        #endregion 报告事件

        #region 报告方法

        /// <summary>
        /// Deletes the focused report only when the focused row is a ReportImage and the user
        /// answers Yes; any other row type, or No, does nothing.
        /// </summary>
        private void DeleteReport()
        {
            if (tileViewReport.GetFocusedRow() is ReportImage report && XtraMessageBox.Show(I18N.I18N._("是否删除该报告？"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // When the report being deleted is the one open in the editor, the editor gets a
                // fresh empty document and currentImage is cleared. This happens before the
                // service call, so it stays that way whatever the service returns.
                if (currentImage != null && report.ImageUid == currentImage.Id)
                {
                    richEdit_Report.CreateNewDocument(false);
                    currentImage = null;
                }
                if (FileInfoService.DeleteImage(report.ImageUid).ResultInfo)
                {
                    // On success the report list is reloaded, so the removed tile disappears.
                    GetReportList();
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("删除该报告失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #endregion 报告方法

        #region 截图事件

        private void TileView1_ItemRightClick(object sender, TileViewItemClickEventArgs e)
        {
            popupMenuImage.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Deletes the focused screenshot after confirmation: first its database entry, then the
        /// grid is refreshed, then the image file is removed from disk.
        /// </summary>
        private void BtnImageDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(I18N.I18N._("是否删除该截图？"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var report = tileViewImage.GetFocusedRow() as ReportImage;
                // The file path is taken before the service call and the refresh, because
                // GetImageList replaces the bound list that holds this row.
                var path = report.CephImage.Path;
                if (FileInfoService.DeleteImage(report.ImageUid).ResultInfo)
                {
                    GetImageList();
                    // The disk file is deleted only after the service reports success, so a failed
                    // delete leaves both the entry and the file in place.
                    File.Delete(path);
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("删除截图失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #endregion 截图事件

        /// <summary>
        /// Opens a report in the editor, but only when it differs from the one already open;
        /// double-clicking the current report changes nothing.
        /// </summary>
        private void TileViewReport_ItemDoubleClick(object sender, TileViewItemClickEventArgs e)
        {
            var report = tileViewReport.GetRow(e.Item.RowHandle) as ReportImage;
            if (currentImage == null || currentImage.Id != report.ImageUid)
            {
                // With unsaved edits the user may save first. If saving fails, the method returns
                // and the old report stays open. Answering No discards the edits and switches
                // anyway.
                if (contentChange)
                {
                    if (XtraMessageBox.Show(I18N.I18N._("是否保存当前报告？"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (!SaveReport())
                        {
                            XtraMessageBox.Show(I18N.I18N._("保存当前报告失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // After a successful save the list is reloaded so it shows the saved
                        // state.
                        GetReportList();
                    }
                }
                // Loads the report file into the document and makes it the current image before
                // the flags are reset.
                document.LoadDocument(report.CephImage.Path);
                currentImage = report.CephImage;
                // Clearing the undo stack keeps undo from reaching back into the previous report's
                // content.
                richEdit_Report.ClearUndo();
                contentChange = false;
                autoReport = false;
            }
        }

        /// <summary>
        /// Sets contentChange only while the editor reports Modified. It never clears the flag; the
        /// double-click handler does that when a new report is loaded.
        /// </summary>
        private void ContentChanged(object sender, EventArgs e)
        {
            if (richEdit_Report.Modified)
            {
                contentChange = true;
            }
        }

        /// <summary>
        /// Opens the measurement dialog for the current patient and inserts the result into the
        /// report. It stops with a message if no patient is selected, the patient has no treatment
        /// stages, or no stage has been traced.
        /// </summary>
        private void BarButtonMethod_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentPatient == null)
            {
                XtraMessageBox.Show(I18N.I18N._("未选中任何患者"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MeasurementForm measurementForm = new MeasurementForm();
            // A missing record id is passed as an empty string, never null.
            measurementForm.CurrentRecordID = CurrentRecordID ?? "";

            // If no handler is attached, MethodDict is null.
            var methodDict = GetMeasurementEvenHandler?.Invoke(isFaceAnalyse);

            measurementForm.MethodDict = methodDict;

            if (recordList != null)
            {
                List<RecordDisplay> recordSimpleList = new List<RecordDisplay>();
                // A record is kept only if its history contains an image of type 记录_ips. That
                // image is added to the record's own Images list, and this is the same object held
                // in recordList.
                foreach (var record in recordList)
                {
                    var list = FileInfoService.GetHistoryImage(record.Key).ResultInfo;
                    FileInfoVO graduatedImage = list.Find((FileInfoVO p) => p.Type == (int)ImageTypeEnum.记录_ips);
                    if (graduatedImage != null)
                    {
                        record.Data.Images.Add(graduatedImage);
                        recordSimpleList.Add(record);
                    }
                }
                // An empty filtered list means no stage has been traced yet, so the dialog is
                // never shown.
                if (recordSimpleList.Count == 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("没有已描点的治疗阶段"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                measurementForm.RecordList = recordSimpleList;
                if (measurementForm.ShowDialog(this) == DialogResult.OK)
                {
                    // UseClinical is stored as the inverse of NeedGraphic and saved only when the
                    // two are equal. For example, NeedGraphic true with UseClinical true sets
                    // UseClinical to false and saves, while NeedGraphic true with UseClinical
                    // false writes nothing.
                    if (config.SystemConfig.UseClinical == measurementForm.NeedGraphic)
                    {
                        config.SystemConfig.UseClinical = !measurementForm.NeedGraphic;
                        config.Save();
                    }
                    InsertMeasurementImage(measurementForm.CurrentRecordName, measurementForm.CurrentMethodID, measurementForm.CurrentHistoryPath, measurementForm.NeedGraphic);
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("该患者不包含任何治疗阶段"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same flow as the measurement button, but the dialog chooses an Excel path and the result
        /// is exported through ExportMeasurementEvenHandler instead of being inserted.
        /// </summary>
        private void BarButtonExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentPatient == null)
            {
                XtraMessageBox.Show(I18N.I18N._("未选中任何患者"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ExportExcelForm exportExcelForm = new ExportExcelForm();
            exportExcelForm.CurrentRecordID = CurrentRecordID ?? "";

            var methodDict = GetMeasurementEvenHandler?.Invoke(isFaceAnalyse);

            exportExcelForm.MethodDict = methodDict;

            if (recordList != null)
            {
                List<RecordDisplay> recordSimpleList = new List<RecordDisplay>();
                foreach (RecordDisplay item in recordList)
                {
                    var list = FileInfoService.GetHistoryImage(item.Key).ResultInfo;
                    FileInfoVO graduatedImage = new FileInfoVO();
                    // Face analysis keeps records that have a 记录_3Dmodel image; otherwise the
                    // 记录_ips image is required, as in the measurement button.
                    if (isFaceAnalyse)
                    {
                        graduatedImage = list.Find((FileInfoVO p) => p.Type == (int)ImageTypeEnum.记录_3Dmodel);
                    }
                    else
                    {
                        graduatedImage = list.Find((FileInfoVO p) => p.Type == (int)ImageTypeEnum.记录_ips);
                    }
                    if (graduatedImage != null)
                    {
                        item.Data.Images.Add(graduatedImage);
                        recordSimpleList.Add(item);
                    }
                }
                if (recordSimpleList.Count == 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("没有已描点的治疗阶段"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                exportExcelForm.RecordList = recordSimpleList;
                if (exportExcelForm.ShowDialog(this) == DialogResult.OK)
                {
                    // A negative dental age stops the export. A null age is then replaced by 1 and
                    // written back onto currentPatient, and a null sex is sent as 0.
                    if (currentPatient.DentalAge != null && currentPatient.DentalAge < 0)
                    {
                        XtraMessageBox.Show(I18N.I18N._("请维护患者年龄"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    int sex = currentPatient.Sex == null ? 0 : Convert.ToInt32(currentPatient.Sex);
                    if (currentPatient.DentalAge == null)
                    {
                        currentPatient.DentalAge = 1;
                    }

                    // Without an attached handler isSuccess is null, and the check below treats
                    // that as failure.
                    var isSuccess = ExportMeasurementEvenHandler?.Invoke(currentPatient.PatientName, exportExcelForm.CurrentRecordName, exportExcelForm.CurrentMethodID, exportExcelForm.CurrentHistoryPath, Convert.ToInt32(currentPatient.DentalAge), exportExcelForm.ExcelPath, sex, exportExcelForm.NeedGraphic);

                    if (isSuccess == true)
                    {
                        XtraMessageBox.Show(I18N.I18N._("导出成功"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        XtraMessageBox.Show(I18N.I18N._("导出失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("该患者不包含任何治疗阶段"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 可视化报告新增法则
        /// </summary>
        /// <param name="fileId"></param>
        private void InsertCephAnalysisResult(string fileId)
        {
            // A negative dental age shows the warning here, but the placeholder replacement below
            // still runs.
            if (currentPatient.DentalAge != null && currentPatient.DentalAge < 0)
            {
                XtraMessageBox.Show(I18N.I18N._("请维护患者年龄"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // On success, each of the eight case-sensitive placeholders such as {SNA} or {LI-NB}
            // is replaced with the dictionary Name looked up from the matching code. A blank or
            // missing code removes the placeholder instead. Only exact matches are replaced, so
            // {sna} would stay in the text.
            var newAnalysisData = IpsCephMeasureService.QueryNewAnalysisData(fileId);
            if (newAnalysisData.Success)
            {
                // This works on richEdit_Report.Document, not on the document field used by the
                // other insert and load methods.
                Document document = richEdit_Report.Document;
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.Sna))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.Sna);
                    document.ReplaceAll("{SNA}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{SNA}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.Snb))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.Snb);
                    document.ReplaceAll("{SNB}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{SNB}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.Anb))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.Anb);
                    document.ReplaceAll("{ANB}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{ANB}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.SnGogn))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.SnGogn);
                    document.ReplaceAll("{SN-GoGn}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{SN-GoGn}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.UiSn))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.UiSn);
                    document.ReplaceAll("{UI-SN}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{UI-SN}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.Impa))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.Impa);
                    document.ReplaceAll("{IMPA}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{IMPA}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.UiNa))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.UiNa);
                    document.ReplaceAll("{UI-NA}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{UI-NA}", "", SearchOptions.CaseSensitive);
                }
                if (!string.IsNullOrEmpty(newAnalysisData.ResultInfo?.LiNb))
                {
                    var dictData = DictCommonService.QueryDictData(newAnalysisData.ResultInfo?.LiNb);
                    document.ReplaceAll("{LI-NB}", dictData.ResultInfo.Name, SearchOptions.CaseSensitive);
                }
                else
                {
                    document.ReplaceAll("{LI-NB}", "", SearchOptions.CaseSensitive);
                }
            }
            else
            {
                // When the query fails, all eight placeholders are removed, so no raw tokens are
                // left in the report.
                Document document = richEdit_Report.Document;
                document.ReplaceAll("{SNA}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{SNB}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{ANB}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{SN-GoGn}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{UI-SN}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{IMPA}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{UI-NA}", "", SearchOptions.CaseSensitive);
                document.ReplaceAll("{LI-NB}", "", SearchOptions.CaseSensitive);
            }
        }

        /// <summary>
        /// 在当前光标处插入测量表
        /// </summary>
        /// <param name="recordName"></param>
        /// <param name="methodID"></param>
        private void InsertMeasurementImage(string recordName, string methodID, string historyPath, bool needGraphic = true, ImageTypeEnum? imageType = null)
        {
            // A negative dental age stops the insert. A null age becomes 1, and that value is
            // written back onto currentPatient.
            if (currentPatient.DentalAge != null && currentPatient.DentalAge < 0)
            {
                XtraMessageBox.Show(I18N.I18N._("请维护患者年龄"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A null sex is passed to the handlers as 0.
            int sex = currentPatient.Sex == null ? 0 : Convert.ToInt32(currentPatient.Sex);
            if (currentPatient.DentalAge == null)
            {
                currentPatient.DentalAge = 1;
            }

            // The graphic path inserts a rendered picture. The other path passes table data to
            // DrawResult.
            if (needGraphic)
            {
                var image = GetMeasurementImageEvenHandler?.Invoke(recordName, methodID, historyPath, Convert.ToInt32(currentPatient.DentalAge), sex, needGraphic);

                // A null image means the method needs points that are not traced yet, so the user
                // is asked to choose another method.
                if (image == null)
                {
                    XtraMessageBox.Show(I18N.I18N._("该方法包含测量点未描迹，请重新选择"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The picture goes at the end of the document's range.
                Shape shape = document.Shapes.InsertPicture(document.Range.End, image);
                // Pictures taller than 3225 are scaled down evenly to that height. For example, a
                // height of 6450 gives a ratio of 0.5 on both axes, and with the aspect ratio
                // locked the proportions stay the same if it is resized later.
                if (shape.Height > 3225f)
                {
                    float scaleRatio = 3225f / shape.Height;
                    shape.ScaleX = (shape.ScaleY = scaleRatio);
                }
                shape.TextWrapping = TextWrappingType.Inline;
                shape.HorizontalAlignment = ShapeHorizontalAlignment.Center;
                shape.LockAspectRatio = true;
                if (document.Shapes.Count() > 0)
                {
                    // Setting the z-order one above the current maximum puts the new picture in
                    // front of every existing shape.
                    shape.ZOrder = document.Shapes.Max((Shape s) => s.ZOrder) + 1;
                }
                // The selection moves to the new picture only while the page-header edit item is
                // enabled.
                if (editPageHeaderItem1.Enabled)
                {
                    document.Selection = shape.Range;
                }
            }
            else
            {
                // The table path takes its data from GetMeasurementItemData; a null result shows
                // the same untraced-points message.
                var measurementData = GetMeasurementItemData?.Invoke(recordName, methodID, historyPath, Convert.ToInt32(currentPatient.DentalAge), sex);
                if (measurementData == null)
                {
                    XtraMessageBox.Show(I18N.I18N._("该方法包含测量点未描迹，请重新选择"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // DrawResult receives the features, both result dictionaries, the item dictionary,
                // age, sex, record name and the optional image type to build the table.
                DrawResult(measurementData.Features, measurementData.ItemResultDict, measurementData.ItemResultDictStr, measurementData.ItemDict, Convert.ToInt32(currentPatient.DentalAge), sex, recordName, imageType);
            }
        }
    }
}
