/*
 * Builds a multi-stage PowerPoint summary for the selected treatment stages. GeneratePPT first
 * disposes any earlier PPtOperater. If the stage picker holds at least one stage it calls
 * GenerateN; otherwise it calls Generate0. GenerateN walks the Summary/PPT/Multiple/Item entries
 * of positionDocument, where each entry describes a template slide by Page, with optional
 * StageIndex, FilterGroups, Tag and Position children. It fills each slide with check information,
 * images or measurement tables fetched through FileInfoService. Slides that cannot be filled are
 * collected and deleted only at the end, and page numbers are shifted by a running total of the
 * lines values that AddTable reports.
 */
#region 引用命名空间

using DevExpress.XtraEditors;
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
#endregion

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        #region 查询被选择的选项

        /// <summary>
        /// Expects every object to be a StageVO, because the LINQ Cast throws otherwise. Works on
        /// the form's shared pptOperater, pptPatientInfoDic, medicalRows, positionDocument and
        /// currentPatient, and leaves the filled presentation in pptOperater.
        /// </summary>
        private void GenerateN(List<object> objs)
        {
            // A fresh operator is created for each run, and GeneratePPT has already disposed the
            // previous one.
            pptOperater = new PPtOperater(false);
            var recordIDs = new List<string>();
            // Holds template page numbers to delete. Deletion waits until the end, so page numbers
            // stay valid while the loop is still filling slides.
            var removeSlideNodes = new List<int>();
            var slideElements = positionDocument.Element("Summary").Element("PPT").Element("Multiple").Elements("Item");
            string checkInfoText = "";
            // Stages are ordered by type, then by visit time. recordIDs is built in this same
            // order, so a slide's StageIndex addresses both recordIDs and stageInfoList. For
            // example, StageIndex 0 is the earliest visit of the lowest stage type.
            List<StageVO> stageInfoList = objs.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();
            foreach (StageVO stage in stageInfoList)
            {
                recordIDs.Add(stage.Id);
                // Each stage adds one line made of its phase description, its visit date as
                // yyyy/MM/dd and its check info, ended by a carriage return that Trim later strips
                // from the last line.
                checkInfoText += $"{PhaseExtend.GetPhaseDescription((PhaseEnum)stage.StageType.Value)}{stage.VisitTime:yyyy/MM/dd}:{stage.CheckInfo}\r";
            }

            if (chkInformation.Checked)
            {
                // Compares the check text's rows plus the rows already used by patient data
                // against 11. If the sum is larger, slide 2's heading and placeholder are blanked
                // and the check info moves to slide 3; otherwise it stays on slide 2 and slide 3
                // is dropped. For example, medicalRows 8 plus 4 check rows gives 12, so slide 3 is
                // used.
                if (GetMedicalRow(checkInfoText) + medicalRows > 11)
                {
                    // Mapping the heading text to an empty value removes the label from slide 2
                    // together with the emptied placeholder.
                    pptPatientInfoDic["检查信息：\r"] = "";
                    pptPatientInfoDic["{checkinfo}"] = "";
                    pptOperater.ReplaceText(2, pptPatientInfoDic);
                    // Slide 3 gets only the check info placeholder filled, with the trailing
                    // carriage return trimmed.
                    pptOperater.ReplaceText(3, new Dictionary<string, string>() { { "{checkinfo}", checkInfoText.Trim('\r') } });
                }
                else
                {
                    pptPatientInfoDic["{checkinfo}"] = checkInfoText.Trim('\r');
                    pptOperater.ReplaceText(2, pptPatientInfoDic);

                    // Slide 3 is queued for deletion because everything fitted on slide 2.
                    removeSlideNodes.Add(3);
                }
            }
            else
            {
                // When information is not ticked, both information slides are dropped.
                removeSlideNodes.Add(2);
                removeSlideNodes.Add(3);
            }

            // Names of the ticked content groups, later matched against each slide's FilterGroups
            // list.
            List<string> checkedGroups = new List<string>();
            if (chkCompare.Checked)
            {
                checkedGroups.Add("Compare");
            }
            if (chkMeasuring.Checked)
            {
                checkedGroups.Add("Analyse");
            }
            checkedGroups = checkedGroups.OrderBy(x => x).ToList();


            List<FileInfoVO> files = new List<FileInfoVO>();
            // Fetches all images for every selected stage in one call; the loop below only filters
            // this list. On failure a message is shown and generation stops before any slide is
            // deleted.
            Result<List<FileInfoVO>> getImagesResultEntity = FileInfoService.GetImagesByStageIds(recordIDs);
            if (getImagesResultEntity.Success)
            {
                files = getImagesResultEntity.ResultInfo ?? new List<FileInfoVO>();
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("根据阶段批量查询图像信息失败，具体为：" + getImagesResultEntity.Error.message), I18N.I18N._("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Custom files are matched by comparing Type with the enum value's GetHashCode, the
            // same type comparison used throughout this method.
            List<FileInfoVO> CustomFiles = files.FindAll(p => p.Type == ImageTypeEnum.CustomFile.GetHashCode());
            List<FileIpsExpansion> ipsFileInfos = new List<FileIpsExpansion>();
            if (CustomFiles != null && CustomFiles.Count > 0)
            {
                // Extension records for all custom files are loaded once for the CBCT_Groups
                // slides. If the call fails or returns nothing, the list stays empty and those
                // slides are removed.
                Result<List<FileIpsExpansion>> ipsResult = FileInfoService.GetIpsFilesInfos(CustomFiles.Select(t => t.Id).ToList());
                if (ipsResult.Success && ipsResult.ResultInfo.Count > 0)
                {
                    ipsFileInfos = ipsResult.ResultInfo;
                }
            }

            // Running offset added to every template page number. Each AddTable adds its out value
            // lines to it, so later pages are addressed at Page plus the total so far. For
            // example, Page 7 after tables that reported 1 and 2 becomes page 10.
            int pageReviseArithmetic = 0;
            foreach (XElement slide in slideElements)
            {
                int pageTmp = Convert.ToInt32(slide.Attribute("Page").Value) + pageReviseArithmetic;
                // A StageIndex of -1 marks a slide not bound to one stage: either page 2 or a
                // cross-stage comparison slide.
                int stageIndex = slide.Attributes().Any(t => t.Name == "StageIndex") ? Convert.ToInt32(slide.Attribute("StageIndex").Value) : -1;
                bool noData = true;
                List<string> groups = new List<string>();
                // A stage slide whose index has no matching selected stage is dropped. With two
                // stages selected, StageIndex 2 gives 3 > 2, so the slide is removed.
                if (stageIndex != -1 && stageIndex + 1 > recordIDs.Count)
                {
                    removeSlideNodes.Add(pageTmp);
                    continue;
                }
                // Non-stage slides other than page 2 compare stages, so they are kept only when
                // Compare is ticked and at least two stages are selected.
                if (stageIndex == -1 && pageTmp != 2)
                {
                    if (!chkCompare.Checked)
                    {
                        removeSlideNodes.Add(pageTmp);
                        continue;
                    }
                    else
                    {
                        if (recordIDs.Count <= 1)
                        {
                            removeSlideNodes.Add(pageTmp);
                            continue;
                        }
                    }
                }
                // A slide with FilterGroups is kept only when every group it names is ticked. For
                // example, "Analyse,Compare" with only Analyse ticked is removed.
                if (slide.Attributes().Any(t => t.Name == "FilterGroups"))
                {
                    if (checkedGroups.Count == 0)
                    {
                        removeSlideNodes.Add(pageTmp);
                        continue;
                    }
                    // The comma-separated names are compared as written, so surrounding spaces
                    // would stop a match.
                    groups = slide.Attribute("FilterGroups").Value.Split(',').OrderBy(x => x).ToList();

                    if (!groups.All(t => checkedGroups.Any(p => p == t)))
                    {
                        removeSlideNodes.Add(pageTmp);
                        continue;
                    }
                }
                FileIpsExpansion ipsFileInfo = null;

                // A per-stage analysis slide takes its image type from the ContentType of its
                // Table position and needs at least one such image in that stage. First throws if
                // the slide has no Table position.
                if (groups.Contains("Analyse") && stageIndex != -1)
                {
                    XElement tmpPoisitionElement = slide.Elements("Position").First(t => t.Attribute("ImageType").Value == "Table");
                    ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), tmpPoisitionElement.Attribute("ContentType").Value);
                    // Restricts the search to images of that type belonging to this slide's stage.
                    List<FileInfoVO> analyseFile = files.FindAll(p => p.Type == imageType.GetHashCode() && p.StageId == recordIDs[stageIndex]);
                    if (analyseFile.Count <= 0)
                    {
                        removeSlideNodes.Add(pageTmp);
                        continue;
                    }

                    // Uses the newest image by PhotingTime, whose extension record supplies the
                    // measurement history. If the lookup fails or is empty, ipsFileInfo stays null
                    // and the slide's Table positions are skipped later. A record with a blank
                    // HistoryPath removes the slide.
                    string fileId = analyseFile.OrderByDescending(t => t.PhotingTime).First().Id;
                    Result<List<FileIpsExpansion>> ipsResult2 = FileInfoService.GetIpsFilesInfos(new List<string>() { fileId });
                    if (ipsResult2.Success && ipsResult2.ResultInfo.Count > 0)
                    {
                        ipsFileInfo = ipsResult2.ResultInfo.First();
                        if (string.IsNullOrWhiteSpace(ipsFileInfo.HistoryPath))
                        {
                            removeSlideNodes.Add(pageTmp);
                            continue;
                        }
                    }
                }

                if (stageIndex != -1)
                {
                    // The stage's phase name replaces {stage} on this slide. The StageVO is looked
                    // up by Id taken from recordIDs.
                    string stage = PhaseExtend.GetPhaseDescription((PhaseEnum)stageInfoList.Find(t => t.Id == recordIDs[stageIndex]).StageType.Value);
                    pptOperater.ReplaceText(pageTmp, new Dictionary<string, string>() { { "{stage}", stage } });
                }

                // Page 2 takes only the first file of its ImageType across all selected stages
                // (else of its ReplaceImageTypes, where the position names one), placed at the
                // slide's first Position.
                if (pageTmp == 2)
                {
                    XElement positionElement = slide.Elements("Position").First();
                    ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), positionElement.Attribute("ImageType").Value);
                    List<FileInfoVO> fileInfos = files.FindAll(p => p.Type == imageType.GetHashCode());
                    if ((fileInfos == null || fileInfos.Count <= 0) && positionElement.Attribute("ReplaceImageTypes") != null)
                    {
                        ImageTypeEnum replaceImageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), positionElement.Attribute("ReplaceImageTypes").Value);
                        fileInfos = files.FindAll(p => p.Type == replaceImageType.GetHashCode());
                    }
                    if (fileInfos != null && fileInfos.Count > 0)
                    {
                        ImagePosition position = new ImagePosition()
                        {
                            X = Convert.ToSingle(positionElement.Attribute("X").Value),
                            Y = Convert.ToSingle(positionElement.Attribute("Y").Value),
                            Width = Convert.ToSingle(positionElement.Attribute("Width").Value),
                            Height = Convert.ToSingle(positionElement.Attribute("Height").Value),
                        };
                        fileInfos = new List<FileInfoVO> { fileInfos.First() };
                        // The stage list passed to InsertImage holds only the stage of the chosen
                        // file.
                        InsertImage(position, positionElement.Attribute("IsHorizontal").Value == "true", new List<string>() { fileInfos.First().StageId }, pageTmp, imageType, fileInfos);
                    }
                }
                else
                {
                    if (slide.Attributes().Any(t => t.Name == "Tag"))
                    {
                        string tag = slide.Attribute("Tag").Value;
                        // Renders the stage's stored MessureResult, a JSON object of string keys
                        // to string values, as a two-column item and result table. A blank result
                        // removes the slide.
                        if (tag == "STLAnalyse")//常规STL结果
                        {
                            // stageInfoList and recordIDs share one order, so stageIndex picks the
                            // same stage here.
                            string messureResult = stageInfoList[stageIndex].MessureResult;

                            if (string.IsNullOrWhiteSpace(messureResult))
                            {
                                removeSlideNodes.Add(pageTmp);
                                continue;
                            }

                            DataTable mt = DictionaryToDataTable(JsonConvert.DeserializeObject<Dictionary<string, string>>(messureResult), "messureItem", "messureValue", "测量项目", "测量结果");
                            List<TableColumnStyle> tableColumnStyles = new List<TableColumnStyle>
                            {
                                new TableColumnStyle(){ ColumnIndex=0,ColumnWidth=130,IsMergeSameValue=false},
                                 new TableColumnStyle(){ ColumnIndex=1,ColumnWidth=580,IsMergeSameValue=false},
                            };
                            XElement positionElement = slide.Elements("Position").First();
                            ImagePosition position = new ImagePosition()
                            {
                                X = Convert.ToSingle(positionElement.Attribute("X").Value),
                                Y = Convert.ToSingle(positionElement.Attribute("Y").Value),
                                Width = Convert.ToSingle(positionElement.Attribute("Width").Value),
                                Height = Convert.ToSingle(positionElement.Attribute("Height").Value),
                            };
                            // Passes only the X and Y of the first position. The reported lines
                            // value shifts all later pages.
                            pptOperater.AddTable(pageTmp, position.X, position.Y, mt, out int lines, tableColumnStyles, null, 12, 14);
                            pageReviseArithmetic += lines;
                            noData = false;
                            continue;
                        }
                        else if (tag == "CBCT_Groups")//CBCT检查图像结果
                        {
                            // With no custom-file extension records for any stage, the slide
                            // cannot be filled.
                            if (ipsFileInfos.Count <= 0)
                            {
                                removeSlideNodes.Add(pageTmp);
                                continue;
                            }
                            List<string> currStageFileIds = files.Where(t => t.Type == ImageTypeEnum.CustomFile.GetHashCode() && t.StageId == recordIDs[stageIndex]).Select(t => t.Id).ToList();
                            // Keeps this stage's custom files whose extension ScreenType is from
                            // 12 to 34 except 30.
                            List<FileIpsExpansion> stageIpsFiles = ipsFileInfos.Where(t => t.ScreenType > 11 && t.ScreenType <= 34 && t.ScreenType != 30 && currStageFileIds.Contains(t.FileId)).ToList();
                            if (stageIpsFiles.Count <= 0)
                            {
                                removeSlideNodes.Add(pageTmp);
                                continue;
                            }
                            // Newest Createtime comes first, so the newest files take the earliest
                            // positions.
                            stageIpsFiles = stageIpsFiles.OrderByDescending(t => t.Createtime).ToList();
                            List<XElement> positionEles = slide.Elements("Position").ToList();
                            // Images fill positions in order and stop when either runs out. For
                            // example, 5 files and 3 positions place the 3 newest.
                            int picCount = stageIpsFiles.Count <= positionEles.Count ? stageIpsFiles.Count : positionEles.Count;
                            for (int j = 0; j < picCount; j++)
                            {
                                XElement positionEle = positionEles[j];
                                ImagePosition position = new ImagePosition()
                                {
                                    X = Convert.ToSingle(positionEle.Attribute("X").Value),
                                    Y = Convert.ToSingle(positionEle.Attribute("Y").Value),
                                    Width = Convert.ToSingle(positionEle.Attribute("Width").Value),
                                    Height = Convert.ToSingle(positionEle.Attribute("Height").Value),
                                };
                                // The FileInfoVO is found again by the extension's FileId.
                                List<FileInfoVO> fileInfos = new List<FileInfoVO> { files.FirstOrDefault(t => t.Id == stageIpsFiles[j].FileId) };
                                InsertImage(position, positionEle.Attribute("IsHorizontal").Value == "true", new List<string>() { recordIDs[stageIndex] }, pageTmp, ImageTypeEnum.CustomFile, fileInfos);
                            }
                            noData = false;
                            continue;
                        }
                        else if (tag == "Overlay")
                        {
                            // Overlay images belong to the patient, not to a stage. The newest is
                            // inserted, and InsertOverlayImage receives the current page offset
                            // rather than pageTmp.
                            Result<List<FileInfoVO>> result = FileInfoService.GetOverlayFiles(currentPatient.Id);
                            if (result.Success && result.ResultInfo.Count > 0)
                            {
                                InsertOverlayImage(slide, result.ResultInfo.OrderByDescending(t => t.Createtime).First(), pageReviseArithmetic);
                                noData = false;
                                continue;
                            }
                            removeSlideNodes.Add(pageTmp);
                            continue;

                        }
                    }
                    // On generic slides each Position is filled independently, and the slide
                    // survives if any one of them receives content.
                    foreach (XElement positionElement in slide.Elements("Position"))
                    {
                        string imgType = positionElement.Attribute("ImageType").Value;
                        // Stage-bound positions draw only from that stage; the else branch below
                        // handles cross-stage slides.
                        if (stageIndex != -1)
                        {
                            ImagePosition position = new ImagePosition()
                            {
                                X = Convert.ToSingle(positionElement.Attribute("X").Value),
                                Y = Convert.ToSingle(positionElement.Attribute("Y").Value),
                                Width = Convert.ToSingle(positionElement.Attribute("Width").Value),
                                Height = Convert.ToSingle(positionElement.Attribute("Height").Value),
                            };
                            if (imgType == "Table")
                            {
                                string contentType = positionElement.Attribute("ContentType").Value;
                                // A Table position depends on the extension record found in the
                                // Analyse step; without it the position stays empty.
                                if (ipsFileInfo == null)
                                {
                                    continue;
                                }
                                // Builds the measurement data from the stage name, the record's
                                // last method id and history path, and the patient's dental age
                                // and sex. DentalAge and Sex must have values, since Nullable
                                // Value throws on null.
                                MeasurementData messureItemsData = GetMeasurementItemData(stageInfoList[stageIndex].Name, ipsFileInfo.LastMethodId, ipsFileInfo.HistoryPath, currentPatient.DentalAge.Value, currentPatient.Sex.Value);
                                List<ItemMesureResult> itemDataList = MeasurementDataParse(messureItemsData);

                                if (itemDataList == null || itemDataList.Count <= 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Maps result properties to column headings. ShowFlag gets an
                                    // empty heading.
                                    var dict = new Dictionary<string, string>
                                    {
                                        { "ItemClass","分类" },
                                        { "ItemName","测量项目" },
                                        { "MesureValue","测量值" },
                                        { "ReferenceValue","参考值" },
                                        { "ShowFlag","" },
                                        { "ClinicalSignificance","临床意义" }
                                    };
                                    // TextColor is left out of the table and used only for row
                                    // colouring below.
                                    DataTable dt1 = ListToDataTable(itemDataList, new List<string> { "TextColor" }, dict);

                                    List<TableRowStyle> tableRowStyles = new List<TableRowStyle>();
                                    // Rows with a non-blank ShowFlag are coloured with their
                                    // TextColor. Data row r is styled at index r + 1, leaving
                                    // index 0 to the heading row.
                                    for (int r = 0; r < itemDataList.Count; r++)
                                    {
                                        if (!string.IsNullOrWhiteSpace(itemDataList[r].ShowFlag))
                                        {
                                            tableRowStyles.Add(new TableRowStyle()
                                            {
                                                RowIndex = r + 1,
                                                RowColor = itemDataList[r].TextColor
                                            });
                                        }
                                    }

                                    List<TableColumnStyle> tableColumnStyles = null;
                                    // Face tables drop their first column and get five widths.
                                    // LateralHead tables keep six columns and merge equal values
                                    // in the first. Any other content type passes no column
                                    // styles.
                                    if (contentType == "Face")
                                    {
                                        dt1.Columns.RemoveAt(0);
                                        tableColumnStyles = new List<TableColumnStyle>
                                        {
                                            new TableColumnStyle(){ ColumnIndex=0,ColumnWidth=65,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=1,ColumnWidth=80,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=2,ColumnWidth=110,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=3,ColumnWidth=30,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=4,ColumnWidth=160,IsMergeSameValue=false},
                                        };
                                    }
                                    else if (contentType == "LateralHead")
                                    {
                                        tableColumnStyles = new List<TableColumnStyle>
                                        {
                                            new TableColumnStyle(){ ColumnIndex=0,ColumnWidth=55,IsMergeSameValue=true},
                                             new TableColumnStyle(){ ColumnIndex=1,ColumnWidth=75,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=2,ColumnWidth=70,IsMergeSameValue=false },
                                             new TableColumnStyle(){ ColumnIndex=3,ColumnWidth=95,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=4,ColumnWidth=30,IsMergeSameValue=false},
                                             new TableColumnStyle(){ ColumnIndex=5,ColumnWidth=225,IsMergeSameValue=false},
                                        };
                                    }
                                    // The table's lines value joins the running page offset, like
                                    // the STL table's.
                                    pptOperater.AddTable(pageTmp, position.X, position.Y, dt1, out int lines, tableColumnStyles, tableRowStyles, 12, 14);
                                    pageReviseArithmetic += lines;
                                    noData = false;
                                }
                            }
                            else if (!imgType.Contains("Custom"))
                            {
                                ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), imgType);
                                // Only the first file of this type in the stage is used.
                                FileInfoVO fileInfoVo = files.FirstOrDefault(p => p.Type == imageType.GetHashCode() && p.StageId == recordIDs[stageIndex]);

                                if (fileInfoVo != null)
                                {
                                    List<FileInfoVO> fileInfos = new List<FileInfoVO> { fileInfoVo };
                                    InsertImage(position, positionElement.Attribute("IsHorizontal").Value == "true", new List<string>() { recordIDs[stageIndex] }, pageTmp, imageType, fileInfos);
                                    noData = false;
                                }
                            }
                        }

                        else if (imgType != "Table" && !imgType.Contains("Custom"))
                        {
                            // Cross-stage positions gather the first file of the type from each
                            // stage in stage order, skipping stages without one, and pass all
                            // stage ids to InsertImage.
                            ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), positionElement.Attribute("ImageType").Value);
                            List<FileInfoVO> fileInfos = new List<FileInfoVO>();
                            recordIDs.ForEach(stageId =>
                            {
                                FileInfoVO fileInfoVO = files.FirstOrDefault(p => p.Type == imageType.GetHashCode() && p.StageId == stageId);
                                if (fileInfoVO != null)
                                {
                                    fileInfos.Add(fileInfoVO);
                                }
                            });
                            if (fileInfos.Count > 0)
                            {
                                ImagePosition position = new ImagePosition()
                                {
                                    X = Convert.ToSingle(positionElement.Attribute("X").Value),
                                    Y = Convert.ToSingle(positionElement.Attribute("Y").Value),
                                    Width = Convert.ToSingle(positionElement.Attribute("Width").Value),
                                    Height = Convert.ToSingle(positionElement.Attribute("Height").Value),
                                };
                                InsertImage(position, positionElement.Attribute("IsHorizontal").Value == "true", recordIDs, pageTmp, imageType, fileInfos);
                                noData = false;
                            }
                        }

                    }
                    // A slide none of whose positions received content is dropped.
                    if (noData)
                    {
                        removeSlideNodes.Add(pageTmp);
                    }
                }
            }

            if (removeSlideNodes.Count > 0)
            {
                // Deleting from the highest page down keeps the lower page numbers still in the
                // list valid.
                removeSlideNodes.OrderByDescending(p => p).ToList().ForEach(p => pptOperater.DeleteSlide(p));
            }
        }



        #endregion

        /// <summary>
        ///     根据选择的选项具体生成PPT报告
        /// </summary>
        private void GeneratePPT()
        {
            // Releases the presentation from any earlier run before a new one is built.
            if (pptOperater != null)
            {
                pptOperater.Dispose();
            }
            // The stage picker's EditValue is read as a list of objects. A null, non-list or empty
            // value falls back to Generate0.
            List<object> objs = ccbStage.EditValue as List<object>;
            if (objs != null && objs.Count > 0)
            {
                GenerateN(objs);
            }
            else
            {
                Generate0();
            }
        }

    }
}
