/*
 * Turns a patient's cephalometric measurement data into report rows, and runs the summary export
 * dialog: previewing, saving and filing the generated PowerPoint, PDF or Word summary. Preview and
 * the OK button share a temporary folder. Each file there is named by GetFileName, a hash of the
 * chosen content options and format, so an export made with the same options as a preview copies
 * that file instead of rebuilding it. PDF previews are produced on a worker task that holds
 * pptLock. BtnOK_Click acquires the same lock before it looks for the temporary file, so an export
 * never reads a half-written preview. Saved files are also copied into a per-user, per-patient
 * folder and recorded by SaveSummaryReport, and closing the form stores the last folder and format
 * and deletes the temporary folder.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UtilityTool;
using TelteRel.From;
using NLog;
using Aspose.Slides.Export;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DialogResult = System.Windows.Forms.DialogResult;
using FileInfo = QuanoVio.CephNex.EntityVO.FileInfoVO;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        #region Methods

        /// <summary>
        /// Builds one row per measured item. Numeric results from ItemResultDict are compared with
        /// the norm for the patient's stage and sex, text results from ItemResultDictStr are graded
        /// by FaceAnalyseGeneral, and the rows are then sorted by class name. Returns null for null
        /// input, and also when anything inside throws: for example a duplicate feature name, an
        /// item key missing from ItemDict, a norm string that Convert.ToSingle cannot parse, or a
        /// patient with no DentalAge or Sex value. The exception is logged before null is returned.
        /// </summary>
        public List<ItemMesureResult> MeasurementDataParse(MeasurementData measurementData)
        {
            try
            {
                if (measurementData == null)
                {
                    return null;
                }

                // Both values are read through .Value, so a patient without a dental age or sex
                // sends the method into the catch, which returns null.
                int patientStage = currentPatient.DentalAge.Value;
                int patientSex = currentPatient.Sex.Value;

                Dictionary<string, float> measurementDict = measurementData.ItemResultDict;
                Dictionary<string, string> measurementDictStr = measurementData.ItemResultDictStr;
                Dictionary<string, ItemVO> itemDic = measurementData.ItemDict;
                Dictionary<string, CephClinicalFeature> itemFeatureDic = new Dictionary<string, CephClinicalFeature>();
                // Features are indexed by name so each result can find its clinical text.
                // Dictionary.Add throws on a repeated name, which ends the whole parse with null.
                measurementData.Features.ForEach(f => { itemFeatureDic.Add(f.Name, f); });

                List<ItemMesureResult> datas = new List<ItemMesureResult>();

                foreach (var itemResult in measurementDict)
                {
                    #region L

                    CephClinicalFeature feature;
                    // A missing feature leaves feature null; the row is still produced, only
                    // without clinical significance or class name.
                    itemFeatureDic.TryGetValue(itemResult.Key, out feature);

                    float meanValue = 0;
                    float sdValue = 0;
                    bool hasNorm = false;
                    Color color = Color.Black;
                    string clinicalSignificance = "";
                    string showFlag = "";
                    string className = "";
                    string referenceValue = "";
                    // Rounded to two decimals before the comparisons below, so the bounds are
                    // tested against the displayed value; for example, 78.496 becomes 78.5.
                    float value = (float) Math.Round(itemResult.Value, 2);

                    // Stage 1 selects the norms with the T suffix and every other stage uses the
                    // plain ones. Within each branch the sex picks the unisex, male or female
                    // pair. A sex value outside the three PatientGender cases, or a pair with
                    // either string empty, leaves hasNorm false.
                    if (patientStage == 1)
                    {
                        switch (patientSex)
                        {
                            case (int)PatientGender.Unknown:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].MeanT) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].SdT))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].MeanT);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].SdT);
                                }
                                break;

                            case (int)PatientGender.Male:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].MeanTMale) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].SdTMale))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].MeanTMale);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].SdTMale);
                                }
                                break;

                            case (int)PatientGender.Female:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].MeanTFemale) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].SdTFemale))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].MeanTFemale);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].SdTFemale);
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (patientSex)
                        {
                            case (int)PatientGender.Unknown:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].Mean) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].Sd))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].Mean);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].Sd);
                                }
                                break;

                            case (int)PatientGender.Male:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].MeanMale) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].SdMale))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].MeanMale);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].SdMale);
                                }
                                break;

                            case (int)PatientGender.Female:
                                if (!string.IsNullOrEmpty(itemDic[itemResult.Key].MeanFemale) &&
                                    !string.IsNullOrEmpty(itemDic[itemResult.Key].SdFemale))
                                {
                                    hasNorm = true;
                                    meanValue = Convert.ToSingle(itemDic[itemResult.Key].MeanFemale);
                                    sdValue = Convert.ToSingle(itemDic[itemResult.Key].SdFemale);
                                }
                                break;
                        }
                    }

                    // A result is low only when strictly below mean minus one SD, and high only
                    // when strictly above mean plus one SD; the bounds themselves count as normal.
                    // With mean 82 and SD 3.5, 78.4 is marked blue ↓, 78.5 and 85.5 are normal,
                    // and 85.6 is red ↑.
                    if (hasNorm)
                    {
                        if (value < meanValue - sdValue)
                        {
                            color = Color.Blue;
                            showFlag = "↓";
                            if (feature != null)
                            {
                                clinicalSignificance = feature.BelowDescription;
                            }
                        }
                        else if (value > meanValue + sdValue)
                        {
                            color = Color.Red;
                            showFlag = "↑";
                            if (feature != null)
                            {
                                clinicalSignificance = feature.AboveDescription;
                            }
                        }
                        else
                        {
                            if (feature != null)
                            {
                                clinicalSignificance = feature.NormalDescription;
                            }
                        }

                        // The class name is set only for items that have a norm, so a numeric item
                        // without one gets an empty class even when a feature exists. A Type
                        // outside the three categories also leaves it empty.
                        if (feature != null)
                        {
                            switch ((ReportCategoryEnum) feature.Type)
                            {
                                case ReportCategoryEnum.Skeletal:
                                    className = "骨性";
                                    break;

                                case ReportCategoryEnum.Dental:
                                    className = "牙性";
                                    break;

                                case ReportCategoryEnum.SoftTissue:
                                    className = "软组织";
                                    break;

                                default:
                                    break;
                            }
                        }

                        // Uses the floats' default formatting, so mean 82 and SD 3.5 give
                        // "82±3.5".
                        referenceValue = string.Format("{0}±{1}", meanValue, sdValue);
                    }

                    // Items without a norm are still added, in black, with an empty flag,
                    // reference and significance.
                    datas.Add(new ItemMesureResult()
                    {
                        ItemName = itemResult.Key,
                        ItemClass = className,
                        MesureValue = value.ToString(),
                        ReferenceValue = referenceValue,
                        ShowFlag = showFlag,
                        ClinicalSignificance = clinicalSignificance,
                        TextColor = color

                    });

                    #endregion L
                }

                // Text-valued results have no numeric norm. GetPatientStandResult derives a status
                // from the item definition, sex and stage. GetClinicalSignificance returns the
                // clinical text and passes back the reference value and a direction code through
                // its out parameters.
                foreach (var itemResult in measurementDictStr)
                {
                    CephClinicalFeature feature;
                    itemFeatureDic.TryGetValue(itemResult.Key, out feature);
                    // Indexing ItemDict throws for a key it lacks, which ends the whole parse in
                    // the catch.
                    string status = FaceAnalyseGeneral.GetPatientStandResult(itemDic[itemResult.Key], patientSex, patientStage);
                    string value = itemResult.Value;
                    string referenceValue = string.Empty;
                    int more = -1;
                    Color color = Color.Black;
                    string showFlag = "";
                    string className = "";

                    string clinicalSignificance = FaceAnalyseGeneral.GetClinicalSignificance(measurementData.Features, itemResult.Key, status, value, out referenceValue, out more);

                    // Direction code 1 marks a high result in red ↑ and code 2 a low one in blue
                    // ↓; any other code keeps black with no flag.
                    if (more == 1)
                    {
                        color = Color.Red;
                        showFlag = "↑";
                    }
                    else if (more == 2)
                    {
                        color = Color.Blue;
                        showFlag = "↓";
                    }

                    // Unlike the numeric loop, the class name here does not depend on a norm being
                    // present.
                    if (feature != null)
                    {
                        switch ((ReportCategoryEnum) feature.Type)
                        {
                            case ReportCategoryEnum.Skeletal:
                                className = "骨性";
                                break;

                            case ReportCategoryEnum.Dental:
                                className = "牙性";
                                break;

                            case ReportCategoryEnum.SoftTissue:
                                className = "软组织";
                                break;
                        }
                    }

                    datas.Add(new ItemMesureResult()
                    {
                        ItemName = itemResult.Key,
                        ItemClass = className,
                        MesureValue = value,
                        ReferenceValue = referenceValue,
                        ShowFlag = showFlag,
                        ClinicalSignificance = clinicalSignificance,
                        TextColor = color

                    });
                }

                // OrderBy on the class string is stable. Rows keep their insertion order within a
                // class, numeric items before text items, and rows with an empty class sort first.
                datas = datas.OrderBy(t => t.ItemClass).ToList();


                return datas;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "测量数据解析异常");
                return null;
            }
        }

        /// <summary>
        /// Creates one column per public property of T that is not named in ignoreFields. A
        /// Nullable property is unwrapped, so an int? property becomes an Int32 column, and a
        /// caption is taken from fieldToCapitionDic where the name is found. Each item becomes one
        /// row, with null property values stored as DBNull.Value.
        /// </summary>
        public static DataTable ListToDataTable<T>(IList<T> list, List<string> ignoreFields = null, Dictionary<string, string> fieldToCapitionDic = null)
        {
            DataTable dataTable = new DataTable();
            foreach (var propertyInfo in typeof(T).GetProperties())
            {
                if (null == ignoreFields || !ignoreFields.Contains(propertyInfo.Name))
                {
                    DataColumn dataColumn = new DataColumn
                    {
                        ColumnName = propertyInfo.Name,
                        DataType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType
                    };

                    string caption;
                    if (fieldToCapitionDic != null && fieldToCapitionDic.TryGetValue(propertyInfo.Name, out caption))
                    {
                        dataColumn.Caption = caption;
                    }

                    dataTable.Columns.Add(dataColumn);
                }
            }

            // 插入行
            foreach (var item in list)
            {
                var dataRow = dataTable.NewRow();
                // Properties are read again for each item through the same filter, so every cell
                // matches a column created above.
                foreach (var propertyInfo in typeof(T).GetProperties())
                {
                    if (null == ignoreFields || !ignoreFields.Contains(propertyInfo.Name))
                    {
                        dataRow[propertyInfo.Name] = propertyInfo.GetValue(item) ?? DBNull.Value;
                    }
                }

                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// Makes a two-column table named keyName and valueName, with one row per entry in the
        /// dictionary's enumeration order. A blank or whitespace caption becomes an empty string.
        /// keyName and valueName must differ, because DataColumnCollection rejects a duplicate
        /// column name.
        /// </summary>
        public static DataTable DictionaryToDataTable<ValueT>(Dictionary<string, ValueT> dict, string keyName, string valueName, string keyCaption = "", string valueCaption = "")
        {
            try
            {
                DataTable dataTable = new DataTable();
                DataColumn keyColumn = new DataColumn
                {
                    ColumnName = keyName,
                    Caption = string.IsNullOrWhiteSpace(keyCaption) ? "" : keyCaption
                };
                dataTable.Columns.Add(keyColumn);

                DataColumn valueColumn = new DataColumn
                {
                    ColumnName = valueName,
                    Caption = string.IsNullOrWhiteSpace(valueCaption) ? "" : valueCaption
                };
                dataTable.Columns.Add(valueColumn);

                // 插入行
                foreach (var item in dict)
                {
                    var dataRow = dataTable.NewRow();
                    dataRow[keyName] = item.Key;
                    dataRow[valueName] = item.Value;
                    dataTable.Rows.Add(dataRow);
                }

                return dataTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Private

        /// <summary>
        /// Held by the PDF preview worker for the whole PPT and PDF generation. BtnOK_Click takes
        /// it before checking for the temporary file, so an export waits for a preview still in
        /// progress.
        /// </summary>
        private readonly object pptLock = new object();

        /// <summary>
        /// Shows the selected format in groupPreview once Check(0) passes. Word is previewed
        /// directly as a .docx keyed by GetFileName(2). PowerPoint and PDF are both previewed as a
        /// PDF keyed by GetFileName(1), converted from a .pptx keyed by GetFileName(0), so a later
        /// export in either of those formats can reuse a temporary file. A temporary file that
        /// already exists is loaded instead of being regenerated.
        /// </summary>
        private void Preview(bool first)
        {
            if (Check(0))
            {
                // Removes the previous viewer before the new one is added, so only one control
                // fills the group.
                groupPreview.Controls.Clear();
                // The folder may not exist yet, and it is deleted as a whole when the form closes.
                if (!Directory.Exists(tempSavePath))
                {
                    Directory.CreateDirectory(tempSavePath);
                }

                if (rdgFormat.SelectedIndex == 2)
                {
                    string timeStamp = GetFileName(2);
                    string tempWord = Path.Combine(tempSavePath, timeStamp + ".docx");
                    // A .docx with this key was generated earlier with the same options, so it is
                    // only loaded.
                    if (File.Exists(tempWord))
                    {
                        wordOperater.Load(tempWord);
                    }
                    else
                    {
                        // The wait form is closed in finally, so a failed generation does not
                        // leave it on screen; the exception still reaches the caller.
                        try
                        {
                            SplashScreenManager.ShowForm(typeof(LvWaitForm));
                            SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                            SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在生成病例总结..."));
                            GenerateWordNew();
                            // Saved under the key so the OK button can copy this file instead of
                            // generating the document again.
                            wordOperater.SaveAs(tempWord, DocumentFormat.OpenXml);
                        }
                        finally
                        {
                            SplashScreenManager.CloseForm();
                        }
                    }

                    groupPreview.Controls.Add(wordOperater.WordRichEdit);
                    // The handler drops the context menu from the read-only preview.
                    wordOperater.WordRichEdit.PopupMenuShowing += richEditControl1_PopupMenuShowing;
                    wordOperater.WordRichEdit.Dock = DockStyle.Fill;
                    wordOperater.WordRichEdit.Options.HorizontalRuler.Visibility = RichEditRulerVisibility.Hidden;
                    wordOperater.WordRichEdit.Options.VerticalRuler.Visibility = RichEditRulerVisibility.Hidden;
                    wordOperater.WordRichEdit.ReadOnly = true;
                    // Forces the fit-to-page zoom so a whole page is visible inside the group.
                    var command = new FitToPageCommand(wordOperater.WordRichEdit);
                    command.ForceExecute(command.CreateDefaultCommandUIState());
                }
                else
                {
                    string timeStamp = GetFileName(1);

                    string tempPDF = Path.Combine(tempSavePath, timeStamp + ".pdf");

                    groupPreview.Controls.Add(pdfViewer);
                    pdfViewer.MenuManager.DisposeManager();
                    pdfViewer.Dock = DockStyle.Fill;
                    pdfViewer.Name = "pdfViewer";
                    pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
                    pdfViewer.ReadOnly = true;
                    pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.PageLevel;
                    // Generation runs on a worker task so the form stays responsive; only the
                    // final LoadDocument comes back through the continuation.
                    if (!File.Exists(tempPDF))
                    {
                        string tempPPTTimeStamp = GetFileName(0);
                        string tempPPT = Path.Combine(tempSavePath, tempPPTTimeStamp + ".pptx");
                        Task.Factory
                            .StartNew((() =>
                                        {
                                            // Taken inside the task, so BtnOK_Click, which waits
                                            // for the same lock, sees either no file or a finished
                                            // one.
                                            Monitor.Enter(pptLock);
                                            try
                                            {
                                                // The wait form is shown here only if none is open,
                                                // and it is closed in finally only if one is.
                                                if (SplashScreenManager.Default == null)
                                                {
                                                    SplashScreenManager.ShowForm(typeof(LvWaitForm));
                                                    SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                                                    SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在生成病例总结..."));
                                                }
                                                Stopwatch stopwatch = new Stopwatch();
                                                stopwatch.Start();
                                                GeneratePPT();
                                                stopwatch.Stop();
                                                Console.WriteLine(string.Format("生成ppt文件耗时：{0}", stopwatch.ElapsedMilliseconds));

                                                // The .pptx stays in the temporary folder, where a
                                                // later PowerPoint export finds it under the
                                                // GetFileName(0) key.
                                                pptOperater.SaveAs(tempPPT, SaveFormat.Pptx);
                                                try
                                                {
                                                    Stopwatch stopwatch1 = new Stopwatch();
                                                    stopwatch1.Start();

                                                    // The saved .pptx is converted with
                                                    // OfficePresentation first. If that throws, the
                                                    // error is logged and the presentation held by
                                                    // pptOperater is saved straight to PDF instead.
                                                    OfficePresentation pptOfficePresentation = new OfficePresentation(tempPPT);
                                                    pptOfficePresentation.SaveAsPdf(tempPDF);
                                                    stopwatch1.Stop();
                                                    Console.WriteLine(string.Format("生成pdf耗时：{0}", stopwatch1.ElapsedMilliseconds));
                                                }
                                                catch
                                                {
                                                    logger.Error("第一次生成PDF失败。");
                                                    pptOperater.SaveAs(tempPDF, SaveFormat.Pdf);
                                                }
                                            }
                                            finally
                                            {
                                                if (SplashScreenManager.Default != null)
                                                {
                                                    SplashScreenManager.CloseForm();
                                                }
                                                Monitor.Exit(pptLock);
                                            }
                                        })).GetAwaiter().OnCompleted(() =>
                                                                        {
                                                                            // The continuation runs once the task ends, even if
                                                                            // the task failed, so the file's existence decides
                                                                            // whether anything is shown. TaskAwaiter resumes on
                                                                            // the context captured when Preview ran, so the
                                                                            // viewer is used on the form's thread.
                                                                            if (File.Exists(tempPDF))
                                                                            {
                                                                                pdfViewer.LoadDocument(tempPDF);
                                                                            }

                                                                        });
                    }
                    else
                    {
                        // Reuses the PDF from an earlier preview made with the same options.
                        pdfViewer.LoadDocument(tempPDF);
                    }
                }
            }
        }

        private void richEditControl1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // A null menu stops the rich-edit control from showing its context menu.
            e.Menu = null;
        }

        /// <summary>
        /// Proposes the patient's name plus a fixed suffix, with the extension of the selected
        /// format, and limits the dialog to that file type. txtSavePath changes only when the user
        /// confirms.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            switch (rdgFormat.SelectedIndex)
            {
                case 0:
                    saveFileDialog1.FileName = currentPatient.PatientName + "病例总结.pptx";
                    saveFileDialog1.Filter = "PowerPoint|*.pptx";
                    break;

                case 1:
                    saveFileDialog1.FileName = currentPatient.PatientName + "病例总结.pdf";
                    saveFileDialog1.Filter = "PDF|*.pdf";
                    break;

                case 2:
                    saveFileDialog1.FileName = currentPatient.PatientName + "病例总结.docx";
                    saveFileDialog1.Filter = "Word|*.docx";
                    break;

                default:
                    break;
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSavePath.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Exports after the ReportExport permission check and Check(1) both pass. result stays
        /// empty on success; otherwise it holds the error text that is shown at the end. Each
        /// successful path also files a copy of the report through SaveSummaryReport.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (UserCenterHelper.Instance.CheckJurisdiction(true, JurisdictionEnum.ReportExport, true))
            {
                if (Check(1))
                {
                    // An existing destination is replaced only after the user agrees; File.Copy
                    // and the SaveAs calls below overwrite it.
                    if (File.Exists(txtSavePath.Text))
                    {
                        if (XtraMessageBox.Show((Path.GetFileName(txtSavePath.Text) + " " + I18N.I18N._("已存在。") + "\r\n" + I18N.I18N._("是否替换它？")), I18N.I18N._("提示"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                            DialogResult.No)
                        {
                            return;
                        }
                    }
                    string result = string.Empty;
                    if (rdgFormat.SelectedIndex == 2)
                    {
                        // Uses the same key that Preview uses for Word, so a previewed document is
                        // copied rather than rebuilt.
                        string timeStamp = GetFileName(rdgFormat.SelectedIndex);
                        string tempWord = Path.Combine(tempSavePath, timeStamp + ".docx");
                        if (File.Exists(tempWord))
                        {
                            try
                            {
                                File.Copy(tempWord, txtSavePath.Text, true);
                                // The temporary file is filed here, not the destination copy; both
                                // have the same content.
                                SaveSummaryReport(tempWord, out string errMsg);
                            }
                            catch (Exception ex)
                            {
                                result = ex.Message;
                            }
                        }
                        else
                        {
                            try
                            {
                                SplashScreenManager.ShowForm(typeof(LvWaitForm));
                                SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                                SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在生成病例总结..."));
                                GenerateWord();
                                // SaveAs reports failure with a non-empty string, which becomes
                                // result; the report is filed only when that string is empty.
                                result = wordOperater.SaveAs(txtSavePath.Text, DocumentFormat.OpenXml);
                                if (string.IsNullOrEmpty(result))
                                {
                                    SaveSummaryReport(txtSavePath.Text, out string errMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                result = ex.Message;
                            }
                            finally
                            {
                                SplashScreenManager.CloseForm();
                            }
                        }
                    }
                    else
                    {
                        string timeStamp = GetFileName(rdgFormat.SelectedIndex);

                        // For index 0 this is the .pptx key and for index 1 the .pdf key, the same
                        // keys Preview writes, so either format can reuse a PDF preview's output.
                        string tempFile = rdgFormat.SelectedIndex == 0
                                              ? Path.Combine(tempSavePath, timeStamp + ".pptx")
                                              : Path.Combine(tempSavePath, timeStamp + ".pdf");
                        // A preview made with the same options and format is copied to the
                        // destination instead of being regenerated, and is filed with the
                        // patient's records through SaveSummaryReport. A preview still being
                        // generated is waited for with this thread's messages handled, as its
                        // worker may show a message box through this thread; the button is off
                        // meanwhile, so a second click does not export twice.
                        btnOK.Enabled = false;
                        while (!Monitor.TryEnter(pptLock, 50))
                        {
                            Application.DoEvents();
                        }
                        btnOK.Enabled = true;
                        // Checked only after the lock is held, so a preview that finished while
                        // this thread waited is found.
                        if (File.Exists(tempFile))
                        {
                            try
                            {
                                File.Copy(tempFile, txtSavePath.Text, true);
                                SaveSummaryReport(tempFile, out string errMsg);
                            }
                            catch (Exception ex)
                            {
                                result = ex.Message;
                            }
                        }
                        else
                        {
                            try
                            {
                                SplashScreenManager.ShowForm(typeof(LvWaitForm));
                                SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                                SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在生成病例总结..."));
                                GeneratePPT();
                                if (rdgFormat.SelectedIndex == 0)
                                {
                                    result = pptOperater.SaveAs(txtSavePath.Text, SaveFormat.Pptx);
                                }
                                else
                                {
                                    try
                                    {
                                        // The folder may not exist when no preview was made, and
                                        // the intermediate .pptx needs it.
                                        if (!Directory.Exists(tempSavePath))
                                        {
                                            Directory.CreateDirectory(tempSavePath);
                                        }
                                        // A PDF export first saves a .pptx in the temporary folder
                                        // and converts it with OfficePresentation. If any step
                                        // throws, pptOperater's own PDF output is written to the
                                        // destination instead.
                                        string tempPPT = Path.Combine(tempSavePath, timeStamp + ".pptx");
                                        result = pptOperater.SaveAs(tempPPT, SaveFormat.Pptx);
                                        
                                        OfficePresentation pptOfficePresentation = new OfficePresentation(tempPPT);
                                        pptOfficePresentation.SaveAsPdf(txtSavePath.Text);
                                    }
                                    catch
                                    {
                                        result = pptOperater.SaveAs(txtSavePath.Text, SaveFormat.Pdf);
                                    }
                                }
                                if (string.IsNullOrEmpty(result))
                                {
                                    SaveSummaryReport(txtSavePath.Text, out string errMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                result = ex.Message;
                            }
                            finally
                            {
                                SplashScreenManager.CloseForm();
                            }
                        }
                        // Releases the lock taken by the polling loop above, before the result is
                        // reported.
                        Monitor.Exit(pptLock);
                    }

                    // On success, setting DialogResult to OK closes the form when it is shown
                    // modally. Explorer is then opened with the saved file selected, and a failure
                    // to start Explorer is ignored.
                    if (string.IsNullOrEmpty(result))
                    {
                        XtraMessageBox.Show(I18N.I18N._("病例总结保存成功"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                        try
                        {
                            Process.Start("Explorer", "/select,\"" + txtSavePath.Text + "\"");
                        }
                        catch
                        {
                        }
                        // Records one use of the export; while the network is unavailable, the
                        // ReportExport count in JurisdictionUsageNotNetWork is also increased.
                        UserCenterHelper.Instance.UpdateSurplus(3, 1f);
                        if (!config.NetworkAvailable)
                        {
                            UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.ReportExport]++;
                        }
                    }
                    else
                    {
                        // The error text comes from an exception message or from a SaveAs return
                        // value.
                        XtraMessageBox.Show(result, I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the exported file into SummaryReportPath\UserId\PatientId, named with the
        /// patient's name and a yyMMddHHmmss stamp, then records it through
        /// FileInfoService.CreateImage together with its MD5. Returns true once the copy has
        /// succeeded, even if the database call fails, in which case only errMsg reports it. An
        /// exception returns false with the exception text. Two saves within the same second get
        /// the same name, and the second copy overwrites the first.
        /// </summary>
        private bool SaveSummaryReport(string sourceFilePath, out string errMsg)
        {
            errMsg = "";
            try
            {
                var snowId = SnowIdHelper.SnowId;
                string targetDir = Path.Combine(SummaryReportPath, config.CurrentNexUser.UserId, currentPatient.Id);
                // The extension is taken from the source, so a .pptx, .pdf or .docx is filed with
                // its own type.
                string fileName = currentPatient.PatientName + DateTime.Now.ToString("yyMMddHHmmss") + Path.GetExtension(sourceFilePath);
                string targetFilePath = Path.Combine(targetDir, fileName);
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }

                File.Copy(sourceFilePath, targetFilePath, true);

                var fileInfo = new FileInfo
                {
                    Id = snowId,
                    Createtime = DateTime.Now,
                    DataSource = ((int)DataSourceEnum.IPS).ToString(),
                    Filename = fileName,
                    Path = targetFilePath,
                    Md5 = MD5Helper.MD5File(targetFilePath),
                    FileGroup = ((int)FileGroup.Summary),
                    Type = (int)ImageTypeEnum.ReportContent,
                    Expand = Path.GetExtension(targetFilePath),
                    FileIpsExpansionVO = new FileIpsExpansionVO { HistoryPath = string.Empty, Is3d = false },
                    PatientId = currentPatient.Id,
                    Thumbnail = "",
                };

                var ret = FileInfoService.CreateImage(fileInfo, true);
                if (!ret.Success)
                {
                    errMsg = "保存病例总结到数据库失败：" + ret.Error.message;
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = string.Format("保存病例总结到数据库失败：{0}", ex);
                return false;
            }
        }

        private void RdgFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // change is false only for a switch between indices 0 and 1. For example, 0→1 gives 0
            // + 1 = 1 and needs no new preview, because both formats show the same PDF, while 1→2
            // gives 3 and 2→0 gives 2.
            bool change = currentFormatIndex + rdgFormat.SelectedIndex > 1;
            currentFormatIndex = rdgFormat.SelectedIndex;
            // The extension of an entered save path follows the newly selected format.
            if (!string.IsNullOrEmpty(txtSavePath.Text))
            {
                switch (rdgFormat.SelectedIndex)
                {
                    case 0:
                        txtSavePath.EditValue = Path.ChangeExtension(txtSavePath.Text, ".pptx");
                        break;

                    case 1:
                        txtSavePath.EditValue = Path.ChangeExtension(txtSavePath.Text, ".pdf");
                        break;

                    case 2:
                        txtSavePath.EditValue = Path.ChangeExtension(txtSavePath.Text, ".docx");
                        break;

                    default:
                        break;
                }
            }
            // The preview is rebuilt only when isLoad is true and the previewed file type changes.
            if (isLoad && change)
            {
                Preview(true);
            }
        }

        /// <summary>
        /// With previewOrSave 0, only one of the three content boxes has to be ticked; with 1, a
        /// save path is also required. Each failure shows a single message and returns false, and
        /// the content check is reported first.
        /// </summary>
        private bool Check(int previewOrSave)
        {
            var result = true;

            if (!chkCompare.Checked
                && !chkInformation.Checked
                && !chkMeasuring.Checked)
            {
                XtraMessageBox.Show(I18N.I18N._("请选择至少一项显示内容"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = false;
            }
            else if (previewOrSave == 1 && string.IsNullOrEmpty(txtSavePath.Text))
            {
                XtraMessageBox.Show(I18N.I18N._("请选择病例总结的存储路径"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = false;
            }

            return result;
        }

        private void SummaryExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed first so the viewer lets go of its loaded file before the temporary folder is
            // deleted below.
            pdfViewer.CloseDocument();

            // The last folder is stored only when a path was entered, while the format index is
            // always stored; both are written to settingXML.
            if (!string.IsNullOrEmpty(txtSavePath.Text))
            {
                positionDocument.Element("Summary").Element("PPT").Element("LastSavePath").Value = Path.GetDirectoryName(txtSavePath.Text);
            }
            positionDocument.Element("Summary").Element("PPT").Element("LastFormatIndex").Value = rdgFormat.SelectedIndex.ToString();
            positionDocument.Save(settingXML);
            //删除临时文件
            try
            {
                // Failure to delete the temporary folder is ignored, so closing the form cannot
                // fail here.
                if (Directory.Exists(tempSavePath))
                {
                    Directory.Delete(tempSavePath, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a key from the options that change the generated content and hashes it into a
        /// fixed-length file name. For example, information and measuring ticked, compare not
        /// ticked, and watermark "Demo" give "1011Demo", followed by the mosaic digits, the
        /// selected stage ids and the format type. MD5 yields 16 bytes, which Base64 writes as 24
        /// characters ending in "==". '/' is replaced with '&amp;' because '/' cannot appear in a
        /// file name.
        /// </summary>
        private string GetFileName(int formatType)
        {
            // The watermark counts only when it is ticked and its text is not empty, and the text
            // is trimmed, so spaces around it do not change the key.
            bool useWatermark = chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text);
            var timeStamp = string.Format("{0}{1}{2}{3}",
                          chkInformation.Checked ? 1 : 0,
                          chkCompare.Checked ? 1 : 0,
                          chkMeasuring.Checked ? 1 : 0,
                          useWatermark ? "1" + txtWatermark.Text.Trim() : "0");
            // The mosaic checkbox and the mosaic index are concatenated, so mosaic ticked with
            // index 1 appends "11".
            timeStamp += string.Format("{0}{1}", chkMosaic.Checked ? 1 : 0, rdgMosaic.SelectedIndex);
            // Stages are sorted before their ids are appended, so the same selection in another
            // order gives the same key. An EditValue that is not a List<object> adds nothing.
            if (ccbStage.EditValue is List<object> listData)
            {
                foreach (var stage in listData.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.Name).ToList())
                {
                    timeStamp += stage.Id;
                }
            }
            // The format is part of the key, so the .pptx, .pdf and .docx made from one set of
            // options get different names.
            timeStamp += formatType;
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] b = Encoding.UTF8.GetBytes(timeStamp);
            byte[] md5dat = md5.ComputeHash(b);
            md5.Clear();
            return Convert.ToBase64String(md5dat).Replace('/', '&');
        }

        #endregion
        #endregion
    }
}
