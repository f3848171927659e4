/*
 * Builds a case-summary Word document from an XML layout (positionDocument's Summary/Word section)
 * and the stages picked in ccbStage. The selected stages are sorted, and their images and
 * measurement records are fetched once up front. Each layout Item is then placed by its Paragraph
 * attribute, shifted by the paragraphs that earlier inserted tables have added, and is filtered by
 * stage count, the ticked checkboxes and its Tag. Items sharing a DelTag are tracked together: a
 * tag that never receives content has its template paragraphs deleted at the end, highest index
 * first, before the placeholder text is replaced.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.UtilityTool;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SFileInfo = System.IO.FileInfo;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 病例总结导出窗体
    /// </summary>
    public partial class SummaryExportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fills wordOperater from the layout in a single pass. With no stage selected it only
        /// deletes the stage-related template block and replaces patient text; otherwise it inserts
        /// images and tables item by item and then removes the sections that stayed empty.
        /// </summary>
        private void GenerateWordNew()
        {
            List<string> checkedGroups;
            // Clearing the shared lists and reloading wordOperater lets the form run a new export
            // on a fresh template without leftovers from the previous one.
            toBeInserted.Clear();
            paragraphs.Clear();
            wordOperater.Load("");


            List<string> recordIDs = new List<string>();
            List<int> deleteParagraphs = new List<int>();
            // Items are handled in document order, and that order matters: offsets and DelTag
            // state built from earlier items change how later ones are placed or skipped.
            IEnumerable<XElement> xElements = positionDocument.Element("Summary").Element("Word").Elements("Item");

            string patientInfoStr = "";

            // Maps each DelTag to whether its section is still empty. True means nothing was
            // inserted yet, so its paragraphs are deleted at the end; an insert sets it to false.
            Dictionary<string, bool> delTagDic = new Dictionary<string, bool>();

            // Placeholder keys {stage0}, {stage1}, … in sorted stage order, each mapped to that
            // stage's LocalPhase text; they are replaced after the deletions.
            Dictionary<string, string> localPhaseDic = new Dictionary<string, string>();

            // Running total of the paragraphs added by inserted tables. Template Paragraph numbers
            // refer to the unmodified template, so this offset is added to keep later positions
            // correct. Image inserts do not change it.
            int currentInsertParagraphIndex = 0;

            // Holds the value of currentInsertParagraphIndex at the moment each DelTag was first
            // seen, so GetDelParagraph can shift that tag's DelGroup range by the same amount.
            Dictionary<string, int> delTagAddParagraphDic = new Dictionary<string, int>();

            List<object> ccbDataSource = ccbStage.EditValue as List<object>;
            if (ccbDataSource != null && ccbDataSource.Count > 0)
            {
                // Sorting by StageType and then VisitTime fixes the meaning of StageIndex in the
                // layout: StageIndex 0 is the first stage in this order, and recordIDs, stages and
                // the {stageN} keys all share this indexing.
                List<StageVO> stages = ccbDataSource.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();
                foreach (StageVO item in stages)
                {
                    recordIDs.Add(item.Id);
                    // Each stage adds a line of phase description, visit date as yyyy/MM/dd, a
                    // colon and CheckInfo, ending in \r. The trailing \r is trimmed before the
                    // text goes into {checkinfo}.
                    patientInfoStr += string.Format("{0}{1:yyyy/MM/dd}:{2}\r", PhaseExtend.GetPhaseDescription((PhaseEnum)item.StageType.Value), item.VisitTime, item.CheckInfo);

                    // recordIDs.Count - 1 is the index of the stage just added, so the first stage
                    // gets {stage0}.
                    localPhaseDic.Add("{stage" + (recordIDs.Count - 1).ToString() + "}", item.LocalPhase);
                }

                List<FileInfoVO> allStageImages = new List<FileInfoVO>();
                // Loads the images of all selected stages in one call. Later lookups filter this
                // list by Type and StageId instead of querying again.
                Result<List<FileInfoVO>> imageResult = FileInfoService.GetImagesByStageIds(recordIDs, null);
                if (imageResult.Success)
                {
                    allStageImages = imageResult.ResultInfo ?? new List<FileInfoVO>();
                }
                else
                {
                    // A failed image query stops the export before anything is inserted or
                    // deleted, and the template stays loaded but unchanged.
                    XtraMessageBox.Show(I18N.I18N._("根据阶段批量查询图像信息失败，具体为：" + imageResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Groups named in FilterGroups: Compare comes from chkCompare and Analyse from
                // chkMeasuring. The list is sorted so it compares cleanly with an item's sorted
                // groups.
                checkedGroups = new List<string>();
                if (chkCompare.Checked)
                {
                    checkedGroups.Add("Compare");
                }
                if (chkMeasuring.Checked)
                {
                    checkedGroups.Add("Analyse");
                }
                checkedGroups = checkedGroups.OrderBy(x => x).ToList();

                if (chkInformation.Checked)
                {
                    // With basic information ticked, {checkinfo} gets the stage lines. Otherwise
                    // template paragraphs 1–7 are queued for deletion, and those indexes are not
                    // shifted by currentInsertParagraphIndex.
                    wordPatientPairs["{checkinfo}"] = patientInfoStr.Trim('\r');
                }
                else
                {
                    deleteParagraphs.AddRange(new List<int> { 1, 2, 3, 4, 5, 6, 7 });
                }

                // Custom-type images are the candidates for CBCT_Groups. Their IPS records are
                // fetched once here, and allIpsFiles stays empty if the call fails or returns
                // nothing.
                List<FileInfoVO> overlayImags = allStageImages.FindAll(p => p.Type == ImageTypeEnum.Custom.GetHashCode());

                List<FileIpsExpansion> allIpsFiles = new List<FileIpsExpansion>();
                if (overlayImags != null && overlayImags.Count > 0)
                {
                    Result<List<FileIpsExpansion>> ipsResult = FileInfoService.GetIpsFilesInfos(overlayImags.Select(t => t.Id).ToList());
                    if (ipsResult.Success && ipsResult.ResultInfo.Count > 0)
                    {
                        allIpsFiles = ipsResult.ResultInfo;
                    }
                }

                foreach (XElement itemEl in xElements)
                {
                    // Example: Paragraph="12" after one table added 3 paragraphs gives
                    // startPagraphIndex 15.
                    int startPagraphIndex = Convert.ToInt32(itemEl.Attribute("Paragraph").Value) + currentInsertParagraphIndex;
                    // A missing StageIndex yields -1, meaning the item spans all stages, as
                    // comparison images do.
                    int stageIndex = itemEl.Attributes().Any(t => t.Name == "StageIndex") ? Convert.ToInt32(itemEl.Attribute("StageIndex").Value) : -1;
                    List<string> currentfilterGroups = new List<string>();
                    string delTag = itemEl.Attribute("DelTag").Value;
                    // The first item with a given DelTag records the current offset and marks the
                    // section empty. A later item with the same tag runs only if an earlier one
                    // already inserted something; while the tag is still true, it is skipped.
                    if (!delTagDic.ContainsKey(delTag))
                    {
                        delTagAddParagraphDic.Add(delTag, currentInsertParagraphIndex);
                        delTagDic.Add(delTag, true);
                    }
                    else
                    {
                        if (delTagDic[delTag])
                        {
                            continue;
                        }
                    }
                    float imageHeight = 0;
                    float imageWidth = 0;
                    // Stage items need their stage to exist: with 2 stages, StageIndex 2 fails
                    // because 3 > 2. Stage-less items need Compare ticked and at least two stages.
                    if ((stageIndex == -1 || (stageIndex + 1) <= recordIDs.Count) && (stageIndex != -1 || (chkCompare.Checked && recordIDs.Count > 1)))
                    {
                        #region 根据选择的条件进行筛选

                        if (itemEl.Attributes().Any(t => t.Name == "FilterGroups"))
                        {

                            // An item that names FilterGroups is dropped when no group is ticked.
                            // Otherwise every group it lists must be ticked: "Analyse,Compare"
                            // needs both checkboxes.
                            if (checkedGroups.Count == 0)
                            {
                                continue;
                            }

                            currentfilterGroups = itemEl.Attribute("FilterGroups").Value.Split(',').OrderBy(x => x).ToList();

                            if (!currentfilterGroups.All(t => checkedGroups.Any(p => p == t)))
                            {
                                continue;
                            }
                        }

                        FileIpsExpansion ipsFile = null;
                        // For an analysis item of one stage, the first Position's ContentType
                        // picks the image type. The newest image of that type for the stage, by
                        // PhotingTime, supplies the IPS record used later for the measurement
                        // table.
                        if (currentfilterGroups.Contains("Analyse") && stageIndex != -1)
                        {
                            XElement postionXE = itemEl.Elements("Position").First();
                            ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), postionXE.Attribute("ContentType").Value);
                            List<FileInfoVO> currentOverlayImages = allStageImages
                                .FindAll(p => p.Type == imageType.GetHashCode() && p.StageId == recordIDs[stageIndex]);
                            if (currentOverlayImages.Count <= 0)
                            {
                                continue;
                            }
                            // An IPS record with an empty HistoryPath skips the whole item. If the
                            // IPS query itself fails, ipsFile stays null and only the Table
                            // positions are skipped further down.
                            string currentOverLayImageID = currentOverlayImages.OrderByDescending(t => t.PhotingTime).First().Id;
                            Result<List<FileIpsExpansion>> ipsResult = FileInfoService.GetIpsFilesInfos(new List<string> { currentOverLayImageID });
                            if (ipsResult.Success && ipsResult.ResultInfo.Count > 0)
                            {
                                ipsFile = ipsResult.ResultInfo.First();
                                if (string.IsNullOrWhiteSpace(ipsFile.HistoryPath))
                                {
                                    continue;
                                }
                            }
                        }

                        if (itemEl.Attributes().Any(t => t.Name == "Tag"))
                        {
                            string currentTag = itemEl.Attribute("Tag").Value;
                            #region
                            if (currentTag == "STLAnalyse")
                            {
                                // STLAnalyse reads the stage's stored measurement JSON, a flat
                                // string-to-string object. An empty value leaves the section
                                // empty.
                                string measurementResult = stages[stageIndex].MessureResult;

                                if (string.IsNullOrWhiteSpace(measurementResult))
                                {
                                    continue;
                                }

                                Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(measurementResult);

                                // Builds a two-column table of item and value; the column styles
                                // widen them to span 2 and 7 grid columns.
                                DataTable table = DictionaryToDataTable(dic, "messureItem", "messureValue", "测量项目", "测量结果");
                                List<TableColumnStyle> columnStyles = new List<TableColumnStyle>
                                {
                                   new TableColumnStyle{ ColumnIndex = 0,IsMergeSameValue = false, ColumnSpan = 2 },
                                   new TableColumnStyle{ ColumnIndex = 1,IsMergeSameValue = false, ColumnSpan = 7 }
                                };
                                // AddTable reports in index how many paragraphs the table took up.
                                // Adding that to the running offset keeps every later Paragraph
                                // position aligned.
                                wordOperater.AddTable(startPagraphIndex, table, out int index, columnStyles, null);
                                currentInsertParagraphIndex += index;
                                // The table counts as content, so this DelTag's paragraphs are
                                // kept. The continue skips the generic Position loop for this
                                // item.
                                delTagDic[delTag] = false;
                                continue;
                            }
                            else if (currentTag == "CBCT_Groups")
                            {
                                if (allIpsFiles.Count <= 0)
                                {
                                    continue;
                                }
                                // The stage's Custom image ids restrict the preloaded IPS records
                                // to this stage.
                                List<string> currStageFileIds = allStageImages.Where(t => t.Type == ImageTypeEnum.Custom.GetHashCode() && t.StageId == recordIDs[stageIndex]).Select(t => t.Id).ToList();
                                // Keeps ScreenType values from 12 through 34, leaving out 30, then
                                // orders them newest first by Createtime.
                                List<FileIpsExpansion> stageCustomIps = allIpsFiles.Where(t => t.ScreenType > 11 && t.ScreenType <= 34 && t.ScreenType != 30 && currStageFileIds.Contains(t.FileId)).ToList();
                                if (stageCustomIps.Count <= 0)
                                {
                                    continue;
                                }
                                stageCustomIps = stageCustomIps.OrderByDescending(t => t.Createtime).ToList();
                                List<XElement> positions = itemEl.Elements("Position").ToList();
                                // Inserts as many images as there are both records and Position
                                // slots. For example, 5 records and 4 positions give 4 images,
                                // placed in position order.
                                int insertCount = stageCustomIps.Count <= positions.Count ? stageCustomIps.Count : positions.Count;
                                for (int i = 0; i < insertCount; i++)
                                {
                                    XElement currentPosition = positions[i];
                                    ImagePosition imagePosition = new ImagePosition
                                    {
                                        Width = Convert.ToSingle(currentPosition.Attribute("Width").Value),
                                        Height = Convert.ToSingle(currentPosition.Attribute("Height").Value)
                                    };
                                    List<FileInfoVO> CurrentImages = new List<FileInfoVO> { allStageImages.FirstOrDefault(t => t.Id == stageCustomIps[i].FileId) };
                                    InsertWordImage(imagePosition, currentPosition.Attribute("IsHorizontal").Value == "true", new List<string> { recordIDs[stageIndex] }, startPagraphIndex, ImageTypeEnum.Custom, CurrentImages, ref imageHeight, ref imageWidth);
                                    // After the third image (i == 2), the remaining images go into
                                    // the next paragraph. Only this item's start index moves; the
                                    // shared offset does not.
                                    if (i == 2) startPagraphIndex++;
                                }
                                delTagDic[delTag] = false;
                                continue;
                            }
                            else if (currentTag == "Overlay")
                            {
                                // Overlay takes the patient's newest overlay file by Createtime
                                // and passes the raw offset; InsertWordOverlayImage resolves the
                                // position from itemEl.
                                Result<List<FileInfoVO>> overlayResult = FileInfoService.GetOverlayFiles(currentPatient.Id);
                                if (!overlayResult.Success || overlayResult.ResultInfo.Count <= 0)
                                {
                                    continue;
                                }
                                InsertWordOverlayImage(itemEl, overlayResult.ResultInfo.OrderByDescending(t => t.Createtime).First(), currentInsertParagraphIndex);
                                delTagDic[delTag] = false;
                                continue;
                            }
                            else if (currentTag == "stageTitle")
                            {
                                // A stage title always keeps its section. Unlike the other tags it
                                // does not continue, so its Position elements are still processed
                                // below.
                                delTagDic[delTag] = false;
                            }
                            #endregion
                        }

                        // Handles the item's Position elements. Types containing "Custom" are not
                        // inserted here, and neither are Table positions of stage-less items.
                        foreach (XElement positionXE in itemEl.Elements("Position"))
                        {
                            string imageType = positionXE.Attribute("ImageType").Value;

                            if (stageIndex != -1)
                            {

                                // The Table position needs the IPS record found in the Analyse
                                // step. Measurements are computed from its method and history path
                                // with the patient's dental age and sex.
                                if (imageType == "Table")
                                {
                                    string contentType = positionXE.Attribute("ContentType").Value;
                                    if (ipsFile == null)
                                    {
                                        continue;
                                    }
                                    MeasurementData measurementResultData = GetMeasurementItemData(stages[stageIndex].Name, ipsFile.LastMethodId, ipsFile.HistoryPath, currentPatient.DentalAge.Value, currentPatient.Sex.Value);
                                    List<ItemMesureResult> quanoVioResult = MeasurementDataParse(measurementResultData);
                                    if (quanoVioResult != null && quanoVioResult.Count > 0)
                                    {
                                        Dictionary<string, string> dic = new Dictionary<string, string>
                                        {
                                            {"ItemClass","分类"},
                                            {"ItemName","测量项目"},
                                            {"MesureValue","测量值"},
                                            {"ReferenceValue","参考值"},
                                            {"ShowFlag",""},
                                            {"ClinicalSignificance","临床意义"}
                                        };
                                        // Columns are renamed through dic to Chinese headers, and
                                        // TextColor is left out.
                                        DataTable table = ListToDataTable(quanoVioResult, new List<string> { "TextColor" }, dic);
                                        List<TableRowStyle> tableRowStyles = new List<TableRowStyle>();
                                        // Rows with a ShowFlag are coloured with their TextColor.
                                        // RowIndex is i + 1 because row 0 of the Word table is the
                                        // header.
                                        for (int i = 0; i < quanoVioResult.Count; i++)
                                        {
                                            if (!string.IsNullOrWhiteSpace(quanoVioResult[i].ShowFlag))
                                            {
                                                tableRowStyles.Add(new TableRowStyle
                                                {
                                                    RowIndex = i + 1,
                                                    RowColor = quanoVioResult[i].TextColor
                                                });
                                            }
                                        }
                                        List<TableColumnStyle> columnStyles = null;
                                        // Face tables drop the first DataTable column and use five
                                        // styled columns. LateralHead keeps it and merges equal
                                        // values in column 0. Any other ContentType passes null
                                        // styles.
                                        if (contentType == "Face")
                                        {
                                            columnStyles = new List<TableColumnStyle>
                                            {
                                               new TableColumnStyle{ ColumnIndex = 0, ColumnWidth= 65, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 1, ColumnWidth= 80, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 2, ColumnWidth= 110, IsMergeSameValue = false, ColumnSpan = 2 },
                                               new TableColumnStyle{ ColumnIndex = 3, ColumnWidth= 30, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 4, ColumnWidth= 160, IsMergeSameValue = false, ColumnSpan = 2 }
                                            };
                                            table.Columns.RemoveAt(0);
                                        }
                                        else if (contentType == "LateralHead")
                                        {
                                            columnStyles = new List<TableColumnStyle>
                                            {
                                               new TableColumnStyle{ ColumnIndex = 0, ColumnWidth= 55, IsMergeSameValue = true },
                                               new TableColumnStyle{ ColumnIndex = 1, ColumnWidth= 75, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 2, ColumnWidth= 70, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 3, ColumnWidth= 95, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 4, ColumnWidth= 30, IsMergeSameValue = false },
                                               new TableColumnStyle{ ColumnIndex = 5, ColumnWidth= 225, IsMergeSameValue = false, ColumnSpan = 2 }
                                            };
                                        }
                                        // As with STLAnalyse, the paragraphs the table adds are
                                        // added to the offset for later items.
                                        wordOperater.AddTable(startPagraphIndex, table, out int index, columnStyles, tableRowStyles);
                                        currentInsertParagraphIndex += index;
                                        delTagDic[delTag] = false;
                                    }
                                }
                                else if (!imageType.Contains("Custom"))
                                {
                                    ImageTypeEnum ImageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), positionXE.Attribute("ImageType").Value);
                                    // For one stage, only the first stored image of the position's
                                    // type is used. If there is none, the position is left empty
                                    // and the DelTag is unchanged.
                                    FileInfoVO currentImage = allStageImages.FirstOrDefault(p => p.Type == ImageType.GetHashCode() && p.StageId == recordIDs[stageIndex]);
                                    if (currentImage != null)
                                    {
                                        ImagePosition imagePosition = new ImagePosition
                                        {
                                            Width = Convert.ToSingle(positionXE.Attribute("Width").Value),
                                            Height = Convert.ToSingle(positionXE.Attribute("Height").Value)
                                        };
                                        InsertWordImage(imagePosition, positionXE.Attribute("IsHorizontal").Value == "true", new List<string> { recordIDs[stageIndex] }, startPagraphIndex, ImageType, new List<FileInfoVO> { currentImage }, ref imageHeight, ref imageWidth);
                                        delTagDic[delTag] = false;
                                    }
                                }
                            }
                            else
                            {
                                // A stage-less position gathers that image type from every
                                // selected stage and passes all recordIDs, so one insert can place
                                // the images side by side for comparison.
                                if (imageType != "Table" && !imageType.Contains("Custom"))
                                {
                                    ImageTypeEnum ImageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), positionXE.Attribute("ImageType").Value);
                                    List<FileInfoVO> currentImages = allStageImages.FindAll(p => p.Type == ImageType.GetHashCode());
                                    if (currentImages != null && currentImages.Count != 0)
                                    {
                                        ImagePosition imagePosition = new ImagePosition
                                        {
                                            Width = Convert.ToSingle(positionXE.Attribute("Width").Value),
                                            Height = Convert.ToSingle(positionXE.Attribute("Height").Value)
                                        };
                                        InsertWordImage(imagePosition, positionXE.Attribute("IsHorizontal").Value == "true", recordIDs, startPagraphIndex, ImageType, currentImages, ref imageHeight, ref imageWidth);
                                        delTagDic[delTag] = false;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

                // Sections whose DelTag is still true are added to the deletions. Deleting runs
                // before text replacement, so placeholders inside removed paragraphs never need
                // values.
                deleteParagraphs.AddRange(GetDelParagraph(delTagDic, delTagAddParagraphDic));
                DeleteParagraph(deleteParagraphs);
                wordOperater.ReplaceText(wordPatientPairs);
                if (localPhaseDic.Count > 0)
                {
                    // Replaces {stageN} placeholders only when stages exist; this branch always
                    // has at least one.
                    wordOperater.ReplaceText(localPhaseDic);
                }
            }
            else
            {
                // With no stage selected, deletes from three paragraphs before the first item
                // through one after the last. For example, first 10 and last 40 remove 7 through
                // 41; this relies on the first and last Items holding the smallest and largest
                // Paragraph.
                int end = Convert.ToInt32(xElements.Last().Attribute("Paragraph").Value);
                int start = Convert.ToInt32(xElements.First().Attribute("Paragraph").Value);
                List<int> patientPagraph = new List<int>();
                for (int i = start - 3; i < end + 2; i++)
                {
                    patientPagraph.Add(i);
                }
                deleteParagraphs.AddRange(patientPagraph);
                DeleteParagraph(deleteParagraphs);
                wordOperater.ReplaceText(wordPatientPairs);
            }
        }

        /// <summary>
        /// Turns each still-empty DelTag into the paragraph indexes to delete. The tag's DelGroup
        /// start/end pair is shifted by the offset recorded when the tag was first seen.
        /// </summary>
        private List<int> GetDelParagraph(Dictionary<string, bool> delTagDic, Dictionary<string, int> delTagAddParagraphDic)
        {
            List<int> paragraphs = new List<int>();
            if (delTagDic == null || delTagDic.Count <= 0)
            {
                return paragraphs;
            }
            IEnumerable<XElement> delGroups = positionDocument.Element("Summary").Element("Word").Element("DelParagraph").Elements("DelGroup");
            foreach (KeyValuePair<string, bool> delTagKV in delTagDic)
            {
                if (delTagKV.Value)
                {
                    // First throws when no DelGroup carries this DelTag, so every DelTag used on
                    // an Item needs a matching DelGroup.
                    XElement delTagXE = delGroups.First(t => t.Attribute("DelTag").Value == delTagKV.Key);
                    int addParagraph = delTagAddParagraphDic[delTagKV.Key];
                    int start = int.Parse(delTagXE.Attribute("start").Value) + addParagraph;
                    int end = int.Parse(delTagXE.Attribute("end").Value) + addParagraph;
                    // Example: start 5, end 7 and offset 2 become 7 and 9. Range(6, 3) then yields
                    // 6, 7 and 8, one below each shifted number.
                    paragraphs.AddRange(Enumerable.Range(start - 1, end - start + 1));
                }
            }
            // Distinct removes overlaps between groups, so the same paragraph is not deleted twice
            // and a neighbour is not lost.
            paragraphs = paragraphs.Distinct().ToList();
            return paragraphs;
        }

        /// <summary>
        /// Deletes the given paragraph indexes from wordOperater, then empties the caller's list.
        /// </summary>
        private void DeleteParagraph(List<int> deleteParagraphs)
        {
            if (deleteParagraphs.Count > 0)
            {
                // Deleting from the highest index down keeps the lower indexes valid, since
                // removing a paragraph renumbers only those after it.
                deleteParagraphs.OrderByDescending(p => p).ToList().ForEach(p => wordOperater.DeleteParagraphs(p));
                deleteParagraphs.Clear();
            }
        }
    }
}
