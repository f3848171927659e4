/*
 * Builds a patient case-summary export as a PowerPoint, PDF or Word document, working against a
 * template whose layout is described by the positionDocument XML. The constructor stores the
 * patient, creates and localizes the controls, and makes sure the mosaic cache folder exists.
 * BindingData then reads the last-used format and folder from the XML "Summary/PPT" node. It fills
 * the stage checklist and builds the placeholder dictionaries for the PPT and Word outputs.
 * GenerateWord walks the "Summary/Word/Item" entries, inserts comparison and measurement images,
 * collects template paragraphs to drop, deletes them and replaces placeholders. GenerateWord
 * relies on wordPatientPairs, which BindingData fills only when the patient and its Records are
 * non-null.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPdfViewer;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis.Common;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.I18N;
using MessageCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        #region 私有变量
        readonly PdfViewer pdfViewer = new PdfViewer();
        private readonly PatientVO currentPatient = null;
        private PPtOperater pptOperater = null;
        private readonly WordOperater wordOperater = new WordOperater();
        private AlgorithmDispatchHelper algorithmDispatchHelper = new AlgorithmDispatchHelper();

        /// <summary>
        /// Both addresses are read once per form instance; AppSettings yields null for a key
        /// missing from the configuration file.
        /// </summary>
        private string headMersureServiceAddress = ConfigurationManager.AppSettings["AutoPointServiceAddress"];
        private string faceAnalyseServiceAddress = ConfigurationManager.AppSettings["FaceAnalyseAutoPointServiceAddress"];

        private readonly List<SummaryInfo> valuePairs = new List<SummaryInfo>();
        /// <summary>
        /// Starts at 1 and is recomputed in BindingData as the sum of GetMedicalRow over the tag
        /// list and the three history texts.
        /// </summary>
        private int medicalRows = 1;
        /// <summary>
        /// toBeInserted and paragraphs are cleared at the start of every GenerateWord call, so
        /// nothing carries over between generations.
        /// </summary>
        private readonly Dictionary<int, List<string>> toBeInserted = new Dictionary<int, List<string>>();
        private readonly List<int> paragraphs = new List<int>();

        /// <summary>
        /// Keys are literal template tokens such as "{name}" or "{age}", mapped to the text that
        /// replaces them; BindingData builds both dictionaries.
        /// </summary>
        private Dictionary<string, string> pptPatientInfoDic;
        private Dictionary<string, Image> pptImagesPairs;
        private Dictionary<string, string> wordPatientPairs;

        private string currentWatermark = string.Empty;
        private bool isLoad = false;

        /// <summary>
        /// Lists ten photo types: face, tooth and body views.
        /// </summary>
        List<ImageTypeEnum> faceImages = new List<ImageTypeEnum>() { ImageTypeEnum.FaceDecompress, ImageTypeEnum.FaceFlash, ImageTypeEnum.FaceSide, ImageTypeEnum.ToothDecompress, ImageTypeEnum.ToothFlash, ImageTypeEnum.ToothSide, ImageTypeEnum.FacePlane, ImageTypeEnum.ToothPlane, ImageTypeEnum.Body, ImageTypeEnum.BodySide };
        private bool subscribe = true;
        readonly List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> checkedItems = new List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>();
        private int checkedCount = 3;
        private int currentFormatIndex = -1;
        /// <summary>
        /// 关于获取测量图像的事件
        /// </summary>
        public GetMeasurementImageDelegate GetMeasurementImageEvenHandler;

        public Func<string, string, string, int, int, MeasurementData> GetMeasurementItemData;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.GroupControl groupPreview;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.SimpleButton btnWatermark;
        private DevExpress.XtraEditors.TextEdit txtWatermark;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.TextEdit txtSavePath;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ccbStage;
        private DevExpress.XtraEditors.RadioGroup rdgFormat;
        private DevExpress.XtraEditors.CheckEdit chkWatermark;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkMeasuring;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkCompare;
        private DevExpress.XtraEditors.CheckEdit chkInformation;
        private DevExpress.XtraEditors.CheckEdit chkMosaic;
        private DevExpress.XtraEditors.RadioGroup rdgMosaic;
        #endregion

        #region 构造
        /// <summary>
        /// The patient is stored before the controls are built. A Stopwatch times
        /// InitializeComponent plus localization and writes the milliseconds to the console.
        /// </summary>
        public SummaryExportForm(PatientVO patient)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            this.currentPatient = patient;
            //初始化组件
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the designer controls, which
            // do not exist before that call.
            DesignerI18N();//多语言

            stopwatch.Stop();
            Console.WriteLine(string.Format("控件加载耗时：{0}", stopwatch.ElapsedMilliseconds));

            // Creates the mosaic cache folder on first use so later writes into it do not fail on
            // a missing directory.
            if (!Directory.Exists(CacheMosaicImagePath))
            {
                Directory.CreateDirectory(CacheMosaicImagePath);
            }
        }

        /// <summary>
        /// 多语言设置
        /// </summary>
        private void DesignerI18N() {
            this.btnBrowse.Text = I18N.I18N._("浏览");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.btnOK.Text = I18N.I18N._("导出");
            this.groupPreview.Text = I18N.I18N._("预览");

            chkCompare.Properties.Caption = I18N.I18N._("图像对比");
            chkInformation.Properties.Caption = I18N.I18N._("基本信息");
            chkMeasuring.Properties.Caption = I18N.I18N._("测量结果");
            chkWatermark.Properties.Caption = I18N.I18N._("水印文字");

            labelControl1.Text = I18N.I18N._("显示内容：");
            labelControl3.Text = I18N.I18N._("治疗阶段：");
            labelControl4.Text = I18N.I18N._("格式：");
            labelControl5.Text = I18N.I18N._("存储路径：");

            this.Text = I18N.I18N._("导出病例总结");

            // Item order defines the format index used elsewhere: 0 is .pptx, 1 is .pdf, 2 is
            // .docx, matching the switch in BindingData.
            this.rdgFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, I18N.I18N._("PowerPoint演示文稿") + "(*.pptx)", true, null, "pptRadio"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, I18N.I18N._("PDF文件") + "(*.pdf)", true, null, "pdfRadio"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, I18N.I18N._("Word文档") + "(*.docx)", true, null, "wordRadio") });

        }
        #endregion
        #region 绑定数据
        private void BindingData()
        {
            // The stored index is parsed with Convert.ToInt32, so a non-numeric value throws. For
            // an index other than 0–2, no case below matches, fileName stays empty and the path
            // shows only the folder.
            rdgFormat.SelectedIndex = Convert.ToInt32(positionDocument.Element("Summary").Element("PPT").Element("LastFormatIndex").Value);
            //设置PPT默认保存目录
            string fileName = string.Empty;
            switch (rdgFormat.SelectedIndex)
            {
                case 0:
                    fileName = currentPatient.PatientName + I18N.I18N._("病例总结") + ".pptx"; break;
                case 1:
                    fileName = currentPatient.PatientName + I18N.I18N._("病例总结") + ".pdf"; break;
                case 2:
                    fileName = currentPatient.PatientName + I18N.I18N._("病例总结") + ".docx"; break;
            }
            // An empty LastSavePath falls back to the configured ServerImagePath as the folder for
            // the proposed file name.
            if (!string.IsNullOrEmpty(positionDocument.Element("Summary").Element("PPT").Element("LastSavePath").Value))
            {
                txtSavePath.Text = Path.Combine(positionDocument.Element("Summary").Element("PPT").Element("LastSavePath").Value, fileName);
            }
            else
            {
                txtSavePath.Text = Path.Combine(config.SystemConfig.ServerImagePath, fileName);
            }

            if (currentPatient != null
                && currentPatient.Records != null)
            {
                //获取阶段信息
                int i = 1;
                ccbStage.Properties.Items.Clear();
                // Without any records there is nothing to compare or measure. Those options are
                // cleared and disabled, watermarking is disabled, and the stage list stays empty.
                if (currentPatient.Records.Count == 0)
                {
                    chkCompare.Checked = false;
                    chkCompare.Enabled = false;
                    chkMeasuring.Checked = false;
                    chkMeasuring.Enabled = false;
                    chkWatermark.Enabled = false;
                }
                else
                {
                    foreach (StageVO item in currentPatient.Records)
                    {
                        CheckState checkState = CheckState.Unchecked;
                        if (i == 1 || i == currentPatient.Records.Count)
                        {
                            checkState = CheckState.Checked;
                        }
                        // Each item carries the StageVO itself as its value, so ccbStage.EditValue
                        // later yields StageVO objects. The text is the phase description followed
                        // by the visit date as yyyy/MM/dd in parentheses; StageType.Value throws
                        // if StageType is null.
                        ccbStage.Properties.Items.Add(item, string.Format("{0}({1:yyyy/MM/dd})", PhaseExtend.GetPhaseDescription((PhaseEnum)item.StageType.Value), item.VisitTime), checkState, enabled: true);
                        i++;
                    }
                }
                var labelsResult = PatientTagsService.GetPatientLabelsByPtId(currentPatient.Id);
                // A failed tag query only shows the error text; binding continues with an empty
                // tag list, since a null ResultInfo becomes an empty list.
                if (!labelsResult.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(labelsResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                var labels = labelsResult.ResultInfo?.Select(p => p.TagName).ToList() ?? new List<string>();

                // The tags are joined with "、", the same way as the PPT "{complaint}" value, so
                // the row estimate matches the text that will be shown.
                medicalRows = this.GetMedicalRow(string.Join("、", labels.ToList())) + this.GetMedicalRow(currentPatient.MedicalHistory) + this.GetMedicalRow(currentPatient.Allergies) + this.GetMedicalRow(currentPatient.FamilyMedical);

                bool checkIfHasAge = currentPatient.Age > 0;
                // A null DentalAge is written back onto the patient as 1. Both dictionaries map 1
                // to the first dentition label and any other value to the second.
                if (currentPatient.DentalAge == null)
                {
                    currentPatient.DentalAge = 1;
                }
                // For PPT, an age of 10 or more is written as is, and ages 1–9 get a trailing
                // space (7 becomes "7 "). An age of 0 or less becomes a single space. Null history
                // texts become empty strings, and "{checkinfo}" is filled later.
                this.pptPatientInfoDic = new Dictionary<string, string>
                {
                    { "{name}",currentPatient.PatientName },
                    {"{age}", checkIfHasAge
                        ?  currentPatient.Age >= 10
                            ? $"{currentPatient.Age}"
                            : $"{currentPatient.Age} " : " "},
                    {"{dentalage}",currentPatient.DentalAge==1? I18N.I18N._("替牙期") : I18N.I18N._("恒牙期")},
                    {"{gender}", currentPatient.GenderStr },
                    {"{complaint}",string.Join("、",labels.ToList()) },
                    {"{medicalhistory}", currentPatient.MedicalHistory ?? ""},
                    {"{allergies}", currentPatient.Allergies ?? ""},
                    {"{familymedical}", currentPatient.FamilyMedical ?? ""},
                    {"{checkinfo}","" }
                };

                // The Word variant writes "0" for a non-positive age, turns null history texts
                // into a single space, and has no "{complaint}" entry, so tags are not substituted
                // in Word output.
                this.wordPatientPairs = new Dictionary<string, string>
                {
                    { "{name}",currentPatient.PatientName },
                    {"{age}", checkIfHasAge ? $"{currentPatient.Age}" : "0" },
                    {"{gender}", currentPatient.GenderStr },
                    {"{dentalage}",   currentPatient.DentalAge==1? I18N.I18N._("替牙期") : I18N.I18N._("恒牙期") },
                    {"{medicalhistory}",currentPatient.MedicalHistory ?? " " },
                    {"{allergies}", currentPatient.Allergies ?? " "},
                    {"{familymedical}", currentPatient.FamilyMedical ?? " "},
                    {"{checkinfo}","" }
                };
            }
        }
        #endregion
        #region 插入Word数据
        /// <summary>
        /// Fills the Word template for the checked stages. Comparison slots and the final
        /// measurement slot either receive images or have their paragraph indices queued for
        /// deletion. Deletion and placeholder replacement happen at the end.
        /// </summary>
        private void GenerateWord()
        {
            toBeInserted.Clear();
            paragraphs.Clear();

            wordOperater.Load(string.Empty);
            // sourceStageIds keeps the sorted order, while Insert(0) builds destinationStageIds in
            // reverse, newest-sorted stage first; vertical and horizontal layouts use different
            // orders.
            List<string> sourceStageIds = new List<string>();
            List<string> destinationStageIds = new List<string>();
            string checkItemInfo = "";
            List<int> paragraphsToBeDeleted = new List<int>();
            // Each Item has a Paragraph attribute and Position children. Every Item whose
            // paragraph is below the last Item's is an image-comparison slot; the last Item is the
            // measurement slot.
            IEnumerable<XElement> wordParagraphsInfo = positionDocument.Element("Summary").Element("Word").Elements("Item");
            // When no stage is checked, EditValue does not yield a non-empty List<object>, and the
            // else branch removes the whole image section.
            if (ccbStage.EditValue is List<object> list && list.Count > 0)
            {
                // Stages are sorted by phase, then by visit date, so two visits in the same phase
                // appear in chronological order.
                List<StageVO> stages = list.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();
                foreach (StageVO stage in stages)
                {
                    sourceStageIds.Add(stage.Id);
                    destinationStageIds.Insert(0, stage.Id);
                    // Each stage adds one line of phase, date and CheckInfo ending in "\r"; the
                    // final "\r" is trimmed before substitution.
                    checkItemInfo += string.Format("{0}{1:yyyy/MM/dd}:{2}\r", PhaseExtend.GetPhaseDescription((PhaseEnum)stage.StageType.Value), stage.VisitTime, stage.CheckInfo);
                }
                if (chkCompare.Checked)
                {
                    //查图片
                    List<FileInfoVO> ptImageInfos = new List<FileInfoVO>();
                    // On a failed image query, the method returns before any deletion or
                    // placeholder replacement.
                    var imageResult = FileInfoService.GetImagesByStageIds(sourceStageIds);
                    if (!imageResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._("根据阶段批量查询图像信息失败，具体为：" + imageResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    ptImageInfos = imageResult.ResultInfo ?? new List<FileInfoVO>();

                    foreach (XElement element in wordParagraphsInfo)
                    {
                        int startParagraph = Convert.ToInt32(element.Attribute("Paragraph").Value);
                        if (startParagraph < Convert.ToInt32(wordParagraphsInfo.Last().Attribute("Paragraph").Value))
                        {
                            bool noImage = true;
                            float width = 0f;
                            float height = 0f;

                            // The first Position's IsHorizontal decides the layout of the whole
                            // slot. In the vertical layout, every position is inserted even
                            // without photos.
                            if (element.Elements("Position").First().Attribute("IsHorizontal").Value == "false")
                            {
                                foreach (XElement item in element.Elements("Position"))
                                {
                                    ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), item.Attribute("ImageType").Value);
                                    // Images are matched by numeric type; GetHashCode on an
                                    // int-backed enum returns its underlying value.
                                    List<FileInfoVO> itemImages = ptImageInfos.FindAll(p => p.Type == imageType.GetHashCode());
                                    if (itemImages != null && itemImages.Count > 0)
                                    {
                                        noImage = false;
                                    }
                                    // Without real images, one placeholder FileInfoVO per selected
                                    // stage, carrying only Type and StageId, keeps the per-stage
                                    // rows aligned.
                                    if (itemImages == null || itemImages.Count == 0)
                                    {
                                        itemImages = new List<FileInfoVO>();
                                        sourceStageIds.ForEach(o =>
                                        {
                                            FileInfoVO i = new FileInfoVO()
                                            {
                                                Type = imageType.GetHashCode(),
                                                StageId = o
                                            };
                                            itemImages.Add(i);
                                        });
                                    }
                                    ImagePosition imagePosition = new ImagePosition() { Width = Convert.ToSingle(item.Attribute("Width").Value), Height = Convert.ToSingle(item.Attribute("Height").Value) };

                                    InsertWordImage(imagePosition, item.Attribute("IsHorizontal").Value == "true", sourceStageIds, startParagraph, imageType, itemImages, ref width, ref height);
                                }
                                if (!noImage)
                                {
                                    // Rows beyond the selected stage count are dropped, up to the
                                    // number of distinct phases. With 2 stages and 5 phases,
                                    // start+2 to start+4 are queued.
                                    for (var i = sourceStageIds.Count; i < Enum.GetValues(typeof(PhaseEnum)).Cast<PhaseEnum>().Distinct().Count(); i++)
                                    {
                                        paragraphsToBeDeleted.Add(startParagraph + i);
                                    }
                                }

                            }
                            else
                            {
                                // The horizontal layout inserts only positions that have images,
                                // in destinationStageIds order.
                                foreach (XElement item in element.Elements("Position"))
                                {
                                    ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), item.Attribute("ImageType").Value);
                                    List<FileInfoVO> itemImages = ptImageInfos.FindAll(p => p.Type == imageType.GetHashCode());
                                    if (itemImages != null && itemImages.Count > 0)
                                    {
                                        ImagePosition imagePosition = new ImagePosition() { Width = Convert.ToSingle(item.Attribute("Width").Value), Height = Convert.ToSingle(item.Attribute("Height").Value) };
                                        InsertWordImage(imagePosition, item.Attribute("IsHorizontal").Value == "true", destinationStageIds, startParagraph, imageType, itemImages, ref width, ref height);
                                        // FacePlaneDynamic occupies an extra paragraph. Advancing
                                        // startParagraph shifts later positions, and the noImage
                                        // deletion range, down by one.
                                        if (imageType == ImageTypeEnum.FacePlaneDynamic)
                                        {
                                            startParagraph++;
                                        }
                                        noImage = false;
                                    }
                                }
                            }
                            // An empty slot removes the three paragraphs around it; with start 20,
                            // that is 19, 20 and 21. A vertical slot adds 22 and 23. A horizontal
                            // FacePlaneDynamic slot adds 22.
                            if (noImage)
                            {
                                paragraphsToBeDeleted.AddRange(new List<int> { startParagraph - 1, startParagraph, startParagraph + 1 });
                                if (element.Elements("Position").First().Attribute("IsHorizontal").Value == "false")
                                {
                                    paragraphsToBeDeleted.AddRange(new List<int> { startParagraph + 2, startParagraph + 3 });
                                }
                                else if ((ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), element.Elements("Position").First().Attribute("ImageType").Value) == ImageTypeEnum.FacePlaneDynamic)
                                {
                                    paragraphsToBeDeleted.Add(startParagraph + 2);
                                }
                            }
                        }
                        else
                        {
                            // The measurement slot uses a FaceFrontAnalysis image built from the
                            // stages. If none comes back, the slot's three paragraphs are queued
                            // for deletion and the loop moves on.
                            if (chkMeasuring.Checked)
                            {
                                var measurementImage = GetMeasurementImage(stages, ImageTypeEnum.FaceFrontAnalysis);
                                if (measurementImage == null)
                                {
                                    paragraphsToBeDeleted.AddRange(new List<int> { startParagraph - 1, startParagraph, startParagraph + 1 });
                                    continue;
                                }
                                else
                                {
                                    InsertWordMeasurementImage(element, measurementImage);
                                }
                            }
                            else
                            {
                                paragraphsToBeDeleted.AddRange(new List<int> { startParagraph - 1, startParagraph, startParagraph + 1 });
                            }
                        }
                    }
                }
                else
                {

                    // Without comparison, every paragraph from three before the first Item up to
                    // lastParagraph-2 is removed. With first 10 and last 30, that is 7 through 28,
                    // which leaves 29–31 for the measurement block.
                    int lastParagraph = Convert.ToInt32(wordParagraphsInfo.Last().Attribute("Paragraph").Value);
                    int firstParagraph = Convert.ToInt32(wordParagraphsInfo.First().Attribute("Paragraph").Value);
                    List<int> obsoleteParagraphs = new List<int>();
                    for (int i = firstParagraph - 3; i < lastParagraph - 1; i++)
                    {
                        obsoleteParagraphs.Add(i);
                    }
                    paragraphsToBeDeleted.AddRange(obsoleteParagraphs);
                    if (chkMeasuring.Checked)
                    {
                        var measurementImage = GetMeasurementImage(stages, ImageTypeEnum.FaceFrontAnalysis);
                        if (measurementImage == null)
                        {
                            paragraphsToBeDeleted.AddRange(new List<int> { lastParagraph - 1, lastParagraph, lastParagraph + 1 });
                        }
                        else
                        {
                            InsertWordMeasurementImage(wordParagraphsInfo.Last(), measurementImage);
                        }
                    }
                    else
                    {
                        paragraphsToBeDeleted.AddRange(new List<int> { lastParagraph - 1, lastParagraph, lastParagraph + 1 });
                    }
                }
                // The deletion list is applied once here, before the information section is
                // handled.
                DeleteParagraph(paragraphsToBeDeleted);
                if (chkInformation.Checked)
                {
                    // "{checkinfo}" gets the stage lines only when basic information is shown;
                    // otherwise no placeholders are replaced at all.
                    wordPatientPairs["{checkinfo}"] = checkItemInfo.Trim('\r');
                    wordOperater.ReplaceText(wordPatientPairs);
                }
                else
                {
                    // Paragraphs 1–7 hold the basic-information block in the template and are
                    // appended to the accumulated list.
                    paragraphsToBeDeleted.AddRange(new List<int> { 1, 2, 3, 4, 5, 6, 7 });
                }
                // Runs DeleteParagraph a second time with the whole accumulated list, which now
                // also holds 1–7 when basic information is unchecked.
                DeleteParagraph(paragraphsToBeDeleted);
            }
            else
            {
                // With no stage checked, the range extends to lastParagraph+1 and covers the
                // measurement block too. With first 10 and last 30, paragraphs 7 through 31 go.
                // Placeholders are still replaced, whatever chkInformation says.
                int lastParagraph = Convert.ToInt32(wordParagraphsInfo.Last().Attribute("Paragraph").Value);
                int firstParagraph = Convert.ToInt32(wordParagraphsInfo.First().Attribute("Paragraph").Value);
                List<int> obsoleteParagraphs = new List<int>();
                for (int i = firstParagraph - 3; i < lastParagraph + 2; i++)
                {
                    obsoleteParagraphs.Add(i);
                }
                paragraphsToBeDeleted.AddRange(obsoleteParagraphs);
                DeleteParagraph(paragraphsToBeDeleted);
                wordOperater.ReplaceText(wordPatientPairs);
            }
        }
        #endregion
    }

}
