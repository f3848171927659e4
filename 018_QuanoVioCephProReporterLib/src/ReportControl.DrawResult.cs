/*
 * Builds one cephalometric results section in the report's rich-edit document: a title line, then
 * a table with one row per measured item, sorted by category type and then by name. Each value is
 * checked against gender- and dentition-specific mean ± SD norms when they exist. Otherwise it is
 * checked against a single reference value, or, for string results, against the verdict of the
 * shared face-analysis helpers. An out-of-range row is colored and marked ↑ or ↓, and the
 * Comparison field of its matching entry in the ReportClinicalAnalysis singleton is updated. For
 * every image type except LLMH, the first column is merged into category blocks and a conclusion
 * paragraph is appended; for LLMH, that column is deleted instead.
 */
namespace QuanoVio.CephPro.ReporterLib
{
    using DevExpress.Data.Filtering;
    using DevExpress.Office.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Native;
    using DevExpress.XtraRichEdit.Commands;
    using QuanoVio.CephNex.Common;
    using QuanoVio.CephNex.EntityVO;
    using QuanoVio.CephPro.Config;
    using QuanoVio.CephPro.Entity;
    using QuanoVio.CephPro.Entity.MeasurementMethods;
    using QuanoVio.CephPro.Entity.PatientManage;
    using QuanoVio.CephPro.ReporterLib;
    using QuanoVio.I18N;
    using QuanoVio.Interface;
    using NLog;
    using O2S.Components.PDFRender4NET;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    /// <summary>
    /// 报告 Control
    /// </summary>
    public partial class ReportControl : XtraUserControl
    {
        /// <summary>
        /// 绘制分析结果报表
        /// </summary>
        public void DrawResult(List<CephClinicalFeature> features, Dictionary<string, float> ItemResultDict, Dictionary<string, string> ItemResultDictStr, Dictionary<string, ItemVO> ItemDict, int m_dentalagetype, int gender, string recordName, ImageTypeEnum? imageType)
        {
            try
            {
                // Only the counts are checked. When both result sets are empty, the method returns
                // before BeginUpdate, so the document is left untouched. A null dictionary throws
                // instead, and the outer catch logs it.
                if (ItemResultDict.Count <= 0 && ItemResultDictStr.Count <= 0)
                {
                    Console.WriteLine(I18N._("ItemResultDict 数量为0，保存失败"));
                    return;
                }
                // Each numeric or string result gets one table row, and Create below adds one more
                // for the header. For example, 20 numeric and 2 string results give 22 data rows
                // and a 23-row table. The loop below writes one row per ItemDict entry, so
                // ItemDict is expected to hold exactly the items named in the two result
                // dictionaries.
                var rowNumber = ItemResultDict.Count + ItemResultDictStr.Count;
                // num drives all the column arithmetic: the table starts with 2*num+2 = 14 columns
                // (16 for LLMH), and the merges below are positioned from it.
                var num = 6;
                var reorderReferenceList = new List<ItemVO>() { };

                #region 分析相关
                // Copies each clinical feature's Type onto the ItemVO with the same Name. This
                // changes the caller's ItemVO objects in place. Items with no matching feature
                // keep their existing Type.
                foreach (KeyValuePair<string, ItemVO> item in ItemDict)
                {
                    CephClinicalFeature temp = features.Find(d => d.Name == item.Value.Name);
                    if (temp != null)
                    {
                        item.Value.Type = temp.Type;
                    }
                }
                // This ordering fixes the row order. It also makes items of one category adjacent,
                // and the column-0 merges further down depend on that.
                reorderReferenceList = ItemDict.Values.OrderBy(d => d.Type).ThenBy(d => d.NameStr).ToList();
                #endregion

                #region Word编辑
                Document document = this.richEdit_Report.Document;
                // Pairs with EndUpdate at the end of the try block, so all the insertions and
                // merges are applied as one batch.
                this.richEdit_Report.BeginUpdate();

                // The record name is appended at the end of the document as its own paragraph. A
                // further call therefore adds another title and table below this one rather than
                // replacing them.
                string content = recordName + Environment.NewLine;
                document.InsertText(document.Range.End, content);

                // For example, with num = 6 this gives 14 columns, or 16 for LLMH. The extra two
                // are absorbed by the LLMH-only merges, so both layouts end with the same cell
                // count per row.
                var template = num * 2 + 2;
                if (imageType == ImageTypeEnum.LLMH)
                {
                    template = num * 2 + 4;
                }

                // One header row plus one row per result. Data rows are addressed as m + 1 further
                // down.
                Table table = document.Tables.Create(document.Range.End, rowNumber + 1, template);
                table.BeginUpdate();

                for (int i = 0; i <= rowNumber; i++)
                {
                    // Each merge shrinks the row, so later indices refer to the cells left after
                    // earlier merges. With 14 columns: merging 1–2 leaves 13 cells, then merging
                    // cells 7..12 leaves 8. These are column 0 for the category, then name, mean,
                    // SD, reference, result, indicator and description in cells 1–7.
                    table.MergeCells(table.Cell(i, 2), table.Cell(i, 1));

                    // With 16 columns, the two extra merges remove two more cells. Merging 1–2,
                    // 4–5 and then 5–6 leaves 13 cells, and the later merge of 7..12 again leaves
                    // 8.
                    if (imageType == ImageTypeEnum.LLMH)
                    {
                        table.MergeCells(table.Cell(i, 5), table.Cell(i, 4));
                        table.MergeCells(table.Cell(i, 6), table.Cell(i, 5));
                    }

                    table.MergeCells(table.Cell(i, num * 2), table.Cell(i, num + 1));

                    // The whole row is set to left alignment first. The next call then overrides
                    // only cell 6, so the ↑/↓ indicator is centered and everything else stays
                    // left-aligned.
                    ParagraphProperties properties = document.BeginUpdateParagraphs(table.Rows[i].Range);
                    properties.Alignment = ParagraphAlignment.Left;
                    document.EndUpdateParagraphs(properties);
                    ParagraphProperties properties6 = document.BeginUpdateParagraphs(table.Cell(i, 6).Range);
                    properties6.Alignment = ParagraphAlignment.Center;
                    document.EndUpdateParagraphs(properties6);

                    // Cell 6, the indicator cell, is also centered vertically.
                    for (int j = 0; j < num; j++)
                    {
                        table.Cell(i, num).VerticalAlignment = TableCellVerticalAlignment.Center;
                    }
                    // Every row, header included, starts as 10-point black text. The data loop
                    // later recolors a whole row red or blue only when its value is flagged.
                    CharacterProperties properties2 = document.BeginUpdateCharacters(table.Rows[i].Range);
                    properties2.FontName = "微软雅黑";
                    properties2.FontSize = 10;
                    properties2.ForeColor = Color.Black;
                    document.EndUpdateCharacters(properties2);
                }
                // Styling and the header run after the merges, on the final eight-cell layout. Row
                // 0 is never written by the data loop, which starts at row 1.
                SetTableStyle(table);
                if (imageType == ImageTypeEnum.LLMH)
                {
                    DrawHeader(document, table, false);
                }
                else
                {
                    DrawHeader(document, table);
                }


                // Items whose NameStr is a key of the string-result dictionary take the special
                // path. All other items are read from the numeric dictionary, which must then
                // contain them.
                List<string> specialReportNames = ItemResultDictStr.Select(p => p.Key).ToList();

                // m is the item's position in the sorted list. Its table row is m + 1, because row
                // 0 is the header.
                int m = 0;
                foreach (var reItem in reorderReferenceList)
                {
                    bool needCompareNorm = true;
                    string resultIndicator = "";
                    string description = string.Empty;
                    // The special path gets a patient-specific interval for this gender and
                    // dentition type. The helper then returns the description for column 7, the
                    // reference text and the comparison code all at once.
                    if (specialReportNames.Contains(reItem.NameStr))
                    {
                        string interval = CephNex.Components.FaceAnalyseGeneral.GetPatientStandResult(reItem, gender, m_dentalagetype);
                        var itemResult = ItemResultDictStr[reItem.NameStr];
                        var referenceResult = string.Empty;
                        // GetClinicalSignificance sets this (out): 1 means above (red, ↑), 2
                        // means below (blue, ↓). It also returns the reference text shown in
                        // column 4.
                        var compResult = -1;
                        description = CephNex.Components.FaceAnalyseGeneral.GetClinicalSignificance(features, reItem.NameStr, interval, itemResult, out referenceResult, out compResult);
                        // The reference text is stored back on the ItemDict entry and read again
                        // when column 4 is filled below.
                        ItemDict[reItem.NameStr].Reference = referenceResult;
                        if (compResult == 1)
                        {
                            CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                            properties3.FontName = "微软雅黑";
                            properties3.FontSize = 10;
                            properties3.ForeColor = Color.Red;
                            document.EndUpdateCharacters(properties3);
                            resultIndicator = "↑";
                        }
                        else if (compResult == 2)
                        {
                            CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                            properties3.FontName = "微软雅黑";
                            properties3.FontSize = 10;
                            properties3.ForeColor = Color.Blue;
                            document.EndUpdateCharacters(properties3);
                            resultIndicator = "↓";
                        }
                        else
                        {
                            // Any other code, including the initial -1, sets the row back to black
                            // and leaves the indicator empty.
                            CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                            properties3.FontName = "微软雅黑";
                            properties3.FontSize = 10;
                            properties3.ForeColor = Color.Black;
                            document.EndUpdateCharacters(properties3);
                        }
                    }
                    else
                    {
                        // This entry lives in the shared singleton, and the conclusion section
                        // below reads the same objects. Its Comparison is written only when the
                        // value is flagged; an in-range value leaves whatever Comparison it
                        // already had. FirstOrDefault yields null when no analysis is defined for
                        // the item, and then nothing is recorded.
                        var m_FeaturesAnalysis = ReportClinicalAnalysis.Instance.FeaturesAnalyses.FirstOrDefault(p => p.ItemName == reItem.NameStr);
                        #region 分析
                        // Dentition type 1 reads the T-suffixed norm fields. Every other value
                        // reads the plain fields in the else branch.
                        if (m_dentalagetype == 1)           // 替牙列期
                        {
                            float mean = 0;
                            float sd = 0;
                            bool isFind = false;
                            // Gender 0 uses the general norms, 1 the Male fields and 2 the Female
                            // fields. Any other gender value finds no pair, so the
                            // single-reference check below is used instead. Convert.ToSingle
                            // parses with the current culture. A non-numeric string throws, ending
                            // the whole table through the outer catch.
                            switch (gender)
                            {
                                case 0:
                                    if (!string.IsNullOrEmpty(reItem.MeanT) && !string.IsNullOrEmpty(reItem.SdT))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.MeanT);
                                        sd = Convert.ToSingle(reItem.SdT);
                                    }
                                    break;
                                case 1:
                                    if (!string.IsNullOrEmpty(reItem.MeanTMale) && !string.IsNullOrEmpty(reItem.SdTMale))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.MeanTMale);
                                        sd = Convert.ToSingle(reItem.SdTMale);
                                    }
                                    break;
                                case 2:
                                    if (!string.IsNullOrEmpty(reItem.MeanTFemale) && !string.IsNullOrEmpty(reItem.SdTFemale))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.MeanTFemale);
                                        sd = Convert.ToSingle(reItem.SdTFemale);
                                    }
                                    break;
                            }

                            if (isFind)
                            {
                                // Once a mean/SD pair is found, the reference comparison is
                                // skipped, even when the value turns out to be within range.
                                needCompareNorm = false;
                                // The bounds are exclusive. With mean 82 and SD 3.5, the band is
                                // 78.5–85.5: 78.4 is flagged blue ↓, while exactly 78.5 or 85.5
                                // stays black with no indicator.
                                if (ItemResultDict[reItem.NameStr] < (mean - sd))
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Blue;
                                    document.EndUpdateCharacters(properties3);

                                    resultIndicator = "↓";

                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Below;
                                    }
                                }
                                else if (ItemResultDict[reItem.NameStr] > (mean + sd))
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Red;
                                    document.EndUpdateCharacters(properties3);

                                    resultIndicator = "↑";

                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Above;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same selection as above, but with the plain norm fields used for all
                            // dentition types other than 1.
                            float mean = 0;
                            float sd = 0;
                            bool isFind = false;
                            switch (gender)
                            {
                                case 0:
                                    if (!string.IsNullOrEmpty(reItem.Mean) && !string.IsNullOrEmpty(reItem.Sd))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.Mean);
                                        sd = Convert.ToSingle(reItem.Sd);
                                    }
                                    break;
                                case 1:
                                    if (!string.IsNullOrEmpty(reItem.MeanMale) && !string.IsNullOrEmpty(reItem.SdMale))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.MeanMale);
                                        sd = Convert.ToSingle(reItem.SdMale);
                                    }
                                    break;
                                case 2:
                                    if (!string.IsNullOrEmpty(reItem.MeanFemale) && !string.IsNullOrEmpty(reItem.SdFemale))
                                    {
                                        isFind = true;
                                        mean = Convert.ToSingle(reItem.MeanFemale);
                                        sd = Convert.ToSingle(reItem.SdFemale);
                                    }
                                    break;
                            }
                            if (isFind)
                            {
                                // Same exclusive mean ± SD test and coloring as in the
                                // dentition-type-1 branch.
                                needCompareNorm = false;
                                if (ItemResultDict[reItem.NameStr] < (mean - sd))
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Blue;
                                    document.EndUpdateCharacters(properties3);

                                    resultIndicator = "↓";

                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Below;
                                    }
                                }
                                else if (ItemResultDict[reItem.NameStr] > (mean + sd))
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Red;
                                    document.EndUpdateCharacters(properties3);
                                    resultIndicator = "↑";
                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Above;
                                    }
                                }
                            }
                        }
                        // 标准差没有比较参考区间
                        if (needCompareNorm)
                        {
                            // 看是否需要比较标准范围
                            if (!string.IsNullOrEmpty(reItem.Reference))
                            {
                                // The 0.01 tolerance stops rounding noise from flagging a value
                                // equal to the reference. With reference 90: 90.005 gives diff
                                // 0.005 and no flag, while 89.98 gives diff -0.02 and is marked ↓.
                                // A Reference string that is not a number throws here and is
                                // caught at the end.
                                var diff = ItemResultDict[reItem.NameStr] - Convert.ToSingle(reItem.Reference);
                                if (diff < -0.01f)
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Blue;
                                    document.EndUpdateCharacters(properties3);

                                    resultIndicator = "↓";
                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Below;
                                    }
                                }
                                else if (diff > 0.01f)
                                {
                                    CharacterProperties properties3 = document.BeginUpdateCharacters(table.Rows[m + 1].Range);
                                    properties3.FontName = "微软雅黑";
                                    properties3.FontSize = 10;
                                    properties3.ForeColor = Color.Red;
                                    document.EndUpdateCharacters(properties3);
                                    resultIndicator = "↑";

                                    if (m_FeaturesAnalysis != null)
                                    {
                                        m_FeaturesAnalysis.Comparison = ComparisonEnum.Above;
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                    // Each insertion targets the start of a cell that is still empty, so the cells
                    // are filled one by one: name, norms, reference, result, indicator,
                    // description.
                    document.InsertText(table[m + 1, 1].Range.Start, reItem.NameStr);

                    // The norm columns repeat the same gender and dental-age selection as above.
                    // If a mean and SD pair exists, it goes into columns 2 and 3. The reference
                    // value is written to column 4 once, after the switch, for every item.
                    if (m_dentalagetype == 1)
                    {
                        switch (gender)
                        {
                            case 0:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].MeanT) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].SdT))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].MeanT.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].SdT.ToString());
                                }
                                break;
                            case 1:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].MeanTMale) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].SdTMale))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].MeanTMale.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].SdTMale.ToString());
                                }
                                break;
                            case 2:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].MeanTFemale) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].SdTFemale))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].MeanTFemale.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].SdTFemale.ToString());
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (gender)
                        {
                            case 0:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].Mean) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].Sd))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].Mean.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].Sd.ToString());
                                }
                                break;
                            case 1:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].MeanMale) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].SdMale))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].MeanMale.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].SdMale.ToString());
                                }
                                break;
                            case 2:
                                if (!string.IsNullOrEmpty(ItemDict[reItem.NameStr].MeanFemale) && !string.IsNullOrEmpty(ItemDict[reItem.NameStr].SdFemale))
                                {
                                    document.InsertText(table[m + 1, 2].Range.Start, ItemDict[reItem.NameStr].MeanFemale.ToString());
                                    document.InsertText(table[m + 1, 3].Range.Start, ItemDict[reItem.NameStr].SdFemale.ToString());
                                }
                                break;
                        }
                    }

                    // Special items always have Reference set from the helper's out value above.
                    // Ordinary items may have none, since the code only tests it with
                    // IsNullOrEmpty, so that branch uses the null-conditional call.
                    if (specialReportNames.Contains(reItem.NameStr))
                    {
                        document.InsertText(table[m + 1, 4].Range.Start, ItemDict[reItem.NameStr].Reference.ToString());
                    }
                    else
                    {
                        document.InsertText(table[m + 1, 4].Range.Start, ItemDict[reItem.NameStr].Reference?.ToString());
                    }

                    if (specialReportNames.Contains(reItem.NameStr))
                    {
                        // The string result does not implement IFormattable, so the F specifier is
                        // ignored and the text is inserted unchanged.
                        document.InsertText(table[m + 1, 5].Range.Start, string.Format("{0:F}", ItemResultDictStr[reItem.NameStr]));
                    }
                    else
                    {
                        // Numeric results get fixed-point format with the culture's default
                        // decimal count, normally two. For example, 81.456 becomes "81.46".
                        document.InsertText(table[m + 1, 5].Range.Start, string.Format("{0:F}", ItemResultDict[reItem.NameStr]));
                    }



                    // The indicator is an empty string for an in-range value or for a special item
                    // with a neutral verdict.
                    document.InsertText(table[m + 1, 6].Range.Start, resultIndicator);

                    if (specialReportNames.Contains(reItem.NameStr))
                    {
                        document.InsertText(table[m + 1, 7].Range.Start, description);
                    }
                    else
                    {
                        // Ordinary items take their description from the clinical feature with the
                        // same name. The Below or Above text is used according to the indicator,
                        // and the Normal text otherwise. Without a matching feature, column 7
                        // stays empty.
                        var repeatRangeDesc = features.Find(d => d.Name == reItem.NameStr);
                        if (repeatRangeDesc != null)
                        {
                            var description1 = repeatRangeDesc.NormalDescription;
                            if (resultIndicator == "↓")
                            {
                                description1 = repeatRangeDesc.BelowDescription;
                            }
                            else if (resultIndicator == "↑")
                            {
                                description1 = repeatRangeDesc.AboveDescription;
                            }
                            document.InsertText(table[m + 1, 7].Range.Start, description1);
                        }
                    }

                    // Rows for even m (table rows 1, 3, 5, …) get a light grey band. Only cells
                    // 1–7 are shaded; column 0 is left out.
                    if (m % 2 == 0)
                    {
                        for (int c = 1; c < 8; c++)
                        {
                            table.Cell(m + 1, c).BackgroundColor = Color.FromArgb(238, 238, 238);
                        }
                    }

                    // m advances once per sorted item, so it always matches the table row minus
                    // one.
                    m++;
                }
                // Only this layout keeps column 0. It is merged into one labelled block per
                // category and followed by a written conclusion.
                if (imageType != ImageTypeEnum.LLMH)
                {

                    // Only the last skeletal index is needed, because the skeletal block is always
                    // merged from row 1. That block is only correct when skeletal items sort first
                    // by Type.
                    int lastGroupBoneIndex = reorderReferenceList.FindLastIndex(d => d.Type == (int)ReportCategoryEnum.Skeletal);


                    int firstGroupTeethIndex = reorderReferenceList.FindIndex(d => d.Type == (int)ReportCategoryEnum.Dental);
                    int lastGroupTeethIndex = reorderReferenceList.FindLastIndex(d => d.Type == (int)ReportCategoryEnum.Dental);


                    int firstGroupSoftIndex = reorderReferenceList.FindIndex(d => d.Type == (int)ReportCategoryEnum.SoftTissue);
                    int lastGroupSoftIndex = reorderReferenceList.FindLastIndex(d => d.Type == (int)ReportCategoryEnum.SoftTissue);

                    bool boneFlag = false, teethFlag = false, softFlag = false;

                    // FindIndex and FindLastIndex return -1 when a category is absent. This test
                    // holds when soft-tissue items exist and no dental items come after them. With
                    // no soft-tissue items, -1 > lastGroupTeethIndex is false, since that index is
                    // at least -1.
                    if (lastGroupSoftIndex > lastGroupTeethIndex)
                    {
                        table.MergeCells(table.Cell(lastGroupSoftIndex + 1, 0), table.Cell(firstGroupSoftIndex + 1, 0));
                        softFlag = true;
                    }

                    // Same test for the dental block against the skeletal block. The index + 1
                    // terms convert list positions into table rows.
                    if (lastGroupTeethIndex > lastGroupBoneIndex)
                    {
                        table.MergeCells(table.Cell(lastGroupTeethIndex + 1, 0), table.Cell(firstGroupTeethIndex + 1, 0));
                        teethFlag = true;
                    }

                    // For example, with sorted types [S, S, S, D, D, T], the skeletal block covers
                    // rows 1–3, the dental block rows 4–5 and the soft-tissue block row 6.
                    if (lastGroupBoneIndex > -1)
                    {
                        table.MergeCells(table.Cell(lastGroupBoneIndex + 1, 0), table.Cell(1, 0));
                        boneFlag = true;
                    }

                    // Each label is written into the first row of its merged block. Whichever
                    // category comes first gets row 1, which is why the dental and soft-tissue
                    // cases also handle row 1 in the branches below.
                    if (boneFlag)
                    {
                        SetMergeCellStyle(table, 1, 0);
                        document.InsertText(table[1, 0].Range.Start, I18N._("骨性"));
                        if (teethFlag)
                        {
                            SetMergeCellStyle(table, firstGroupTeethIndex + 1, 0);
                            document.InsertText(table[firstGroupTeethIndex + 1, 0].Range.Start, I18N._("牙性"));
                            if (softFlag)
                            {
                                SetMergeCellStyle(table, firstGroupSoftIndex + 1, 0);
                                document.InsertText(table[firstGroupSoftIndex + 1, 0].Range.Start, I18N._("软组织"));
                            }
                        }
                        else
                        {
                            if (softFlag)
                            {
                                SetMergeCellStyle(table, firstGroupSoftIndex + 1, 0);
                                document.InsertText(table[firstGroupSoftIndex + 1, 0].Range.Start, I18N._("软组织"));
                            }
                        }
                    }
                    else if (teethFlag)
                    {
                        // No skeletal items, so the dental block starts at row 1 and its label
                        // goes there.
                        SetMergeCellStyle(table, 1, 0);
                        document.InsertText(table[1, 0].Range.Start, I18N._("牙性"));
                        if (softFlag)
                        {
                            SetMergeCellStyle(table, firstGroupSoftIndex + 1, 0);
                            document.InsertText(table[firstGroupSoftIndex + 1, 0].Range.Start, I18N._("软组织"));
                        }
                    }
                    else
                    {
                        // Only soft-tissue items matched a category, so their label takes row 1.
                        if (softFlag)
                        {
                            SetMergeCellStyle(table, 1, 0);
                            document.InsertText(table[1, 0].Range.Start, I18N._("软组织"));
                        }

                    }
                    #region 存储结论
                    // Each summary starts with its category label and a full-width colon.
                    // Descriptions are appended with ';' separators.
                    String bonestr = I18N._("骨性") + "：";
                    String teethstr = I18N._("牙性") + "：";
                    String softstr = I18N._("软组织") + "：";

                    List<FeaturesAnalysis> featuresAnalyses = new List<FeaturesAnalysis>();
                    ReportClinicalAnalysis.Instance.FeaturesAnalyses.ForEach(f =>
                    {
                        FeaturesAnalysis fc = f.Clone();
                        featuresAnalyses.Add(fc);
                    });
                    // This is the same list object, not a copy. The RemoveAll calls below shrink
                    // reorderReferenceList itself, which is not read again afterwards.
                    List<ItemVO> lsttemp = reorderReferenceList;
                    // SubType values 1–4 feed the skeletal summary, 5–10 the dental one (next
                    // loop) and 11–13 the soft-tissue one (last loop).
                    for (int i = 1; i < 5; i++)
                    {
                        ClinicalManifestationsEnum thisEnum = (ClinicalManifestationsEnum)i;
                        var tempAnalyses = ReportClinicalAnalysis.Instance.FeaturesAnalyses.Where(f => f.SubType == thisEnum).ToList();

                        for (int j = 0; j < tempAnalyses.Count(); j++)
                        {
                            // Once an analysis finds its item, RemoveAll deletes every item named
                            // by any analysis of the same SubType. So each SubType contributes at
                            // most one description: that of the first analysis, in
                            // FeaturesAnalyses order, whose item is still present. This holds even
                            // when GetDescStr returns empty, and a removed item cannot be used by
                            // a later SubType either.
                            var find = lsttemp.Find(item => item.Name == tempAnalyses[j].ItemName);
                            if (find != null)
                            {
                                var temp = GetDescStr(tempAnalyses[j]);
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    bonestr += temp + ";";
                                }

                                lsttemp.RemoveAll(item => tempAnalyses.Exists(p => p.ItemName == item.Name));
                            }
                        }
                    }

                    // Dental summary. It follows the same first-match-per-SubType rule, using the
                    // items the skeletal pass left.
                    for (int i = 5; i < 11; i++)
                    {
                        ClinicalManifestationsEnum thisEnum = (ClinicalManifestationsEnum)i;
                        var tempAnalyses = ReportClinicalAnalysis.Instance.FeaturesAnalyses.Where(f => f.SubType == thisEnum).ToList();

                        for (int j = 0; j < tempAnalyses.Count(); j++)
                        {
                            var find = lsttemp.Find(item => item.Name == tempAnalyses[j].ItemName);
                            if (find != null)
                            {
                                var temp = GetDescStr(tempAnalyses[j]);
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    teethstr += temp + ";";
                                }

                                lsttemp.RemoveAll(item => tempAnalyses.Exists(p => p.ItemName == item.Name));
                            }
                        }
                    }

                    // Soft-tissue summary, built from whatever items both earlier passes left.
                    for (int i = 11; i < 14; i++)
                    {
                        ClinicalManifestationsEnum thisEnum = (ClinicalManifestationsEnum)i;
                        var tempAnalyses = ReportClinicalAnalysis.Instance.FeaturesAnalyses.Where(f => f.SubType == thisEnum).ToList();

                        for (int j = 0; j < tempAnalyses.Count(); j++)
                        {
                            var find = lsttemp.Find(item => item.Name == tempAnalyses[j].ItemName);
                            if (find != null)
                            {
                                var temp = GetDescStr(tempAnalyses[j]);
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    softstr += temp + ";";
                                }

                                lsttemp.RemoveAll(item => tempAnalyses.Exists(p => p.ItemName == item.Name));
                            }

                        }
                    }
                    #endregion

                    // Trim(';') drops the trailing separator, so "label：A;B;" becomes "label：A;B".
                    // A category with no descriptions prints just its label and colon. The
                    // paragraph goes after the table, and each line starts with two spaces.
                    document.InsertText(document.Range.End, I18N._("分析结果") + "：\r\n  " + bonestr.Trim(';') + "\r\n  " + teethstr.Trim(';') + "\r\n  " + softstr.Trim(';') + "\r\n");

                }
                else
                {
                    // LLMH has no category column. Deleting cell 0 in every row, header included,
                    // leaves seven cells per row, and the name ends up in the first cell.
                    for (var i = 0; i <= rowNumber; i++)
                    {
                        table.Cell(i, 0).Delete();
                    }
                }

                // The table's update is closed before the control's, in the reverse order of the
                // two BeginUpdate calls.
                table.EndUpdate();
                this.richEdit_Report.EndUpdate();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing dictionary key or an unparsable norm string, is
                // logged with its message only and not rethrown, so the method returns normally.
                logger.Error("绘制临床表现出现异常DrawResult具体为：" + ex.Message);
            }
        }
    }
}
