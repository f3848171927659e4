/*
 * Fills a report template held in a DevExpress rich-edit control and saves it. The constructor
 * loads the built-in template that matches the configured UI language. Callers then replace
 * placeholder text, insert pictures and tables at paragraph indexes, delete paragraphs, and
 * finally call SaveAs. Inserts and deletions shift later paragraphs, so the indexes a caller
 * passes depend on the order of earlier edits, which is why AddTable reports a count back. Most
 * failures inside the edit methods are logged rather than thrown, so a failed step leaves the
 * document partly edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Office.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.Interface.DataType.Database;
using NLog;


namespace QuanoVio.CephPro.PatientDataControl
{
    public class WordOperater
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The single document every method edits. WordRichEdit hands out this same instance, so
        /// changes made through it affect later calls.
        /// </summary>
        private readonly RichEditControl richEditControl = new RichEditControl();


        public WordOperater()
        {
            // The Simplified-Chinese template is the default. Only Traditional Chinese and English
            // select other resources; any other language falls back to the default.
            var bytes = Resources.CaseSummaryWord;
            switch (GlobalConfig.GetInstance().SystemConfig.CultureLanguage)
            {
                case CultureLanguageEnum.Traditional_Chinese:
                    bytes = Resources.CaseSummaryWordTc;
                    break;
                case CultureLanguageEnum.English:
                    bytes = Resources.CaseSummaryWordEn;
                    break;
            }
            using (var stream = new MemoryStream(bytes))
            {
                richEditControl.LoadDocument(stream);
            }
        }

        /// <summary>
        /// WordRichEdit
        /// </summary>
        public RichEditControl WordRichEdit
        {
            get { return richEditControl; }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="path">为空则为CaseSummaryWord资源文件</param>
        public bool Load(string path = "")
        {
            // Returns what LoadDocument reports. An empty or null path reloads the language
            // template and discards all edits, which resets a reused instance.
            var result = false;

            if (string.IsNullOrEmpty(path))
            {
                var bytes = Resources.CaseSummaryWord;
                switch (GlobalConfig.GetInstance().SystemConfig.CultureLanguage)
                {
                    case CultureLanguageEnum.Traditional_Chinese:
                        bytes = Resources.CaseSummaryWordTc;
                        break;
                    case CultureLanguageEnum.English:
                        bytes = Resources.CaseSummaryWordEn;
                        break;
                }
                using (var stream = new MemoryStream(bytes))
                {
                    result = richEditControl.LoadDocument(stream);
                }
            }
            else
            {
                result = richEditControl.LoadDocument(path);
            }

            return result;
        }

        /// <summary>
        /// 另存为Doc
        /// </summary>
        /// <param name="savePath"></param>
        public string SaveAs(string savePath, DocumentFormat saveFormat)
        {
            // Returns an empty string on success and the exception message on failure, so callers
            // test the result instead of catching.
            var result = string.Empty;
            try
            {
                richEditControl.SaveDocument(savePath, saveFormat);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "保存失败");
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 替换文字
        /// </summary>
        public void ReplaceText(Dictionary<string, string> valuePairs)
        {
            // Keys are replaced one after another in enumeration order with case-sensitive
            // matching. A value that contains a later key is therefore replaced again by that
            // later pass.
            try
            {
                foreach (KeyValuePair<string, string> valuePair in valuePairs)
                {
                    richEditControl.Document.ReplaceAll(valuePair.Key, valuePair.Value, SearchOptions.CaseSensitive);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "替换Word中的文字失败");
            }
        }

        /// <summary>
        /// 删除段落
        /// </summary>
        /// <param name="num"></param>
        public void DeleteParagraphs(int num)
        {
            // num is a zero-based paragraph index, and later paragraphs move up by one after the
            // deletion. An out-of-range index is caught and only logged.
            try
            {
                var paragraph = richEditControl.Document.Paragraphs[num];
                richEditControl.Document.Delete(paragraph.Range);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除段落失败");
            }
        }

        /// <summary>
        /// 插入图片 image
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="image"></param>
        public void AddPicture(int paragraph, float width, float height, System.Drawing.Image image)
        {
            // paragraph is one-based here, unlike in DeleteParagraphs and AddTable. This lookup
            // sits outside the try, so an out-of-range index throws to the caller instead of being
            // logged.
            var para = WordRichEdit.Document.Paragraphs[paragraph - 1];

            try
            {
                // The picture goes at the start of the paragraph, ahead of its existing text, and
                // is made inline so it flows with that text.
                var picture = WordRichEdit.Document.Shapes.InsertPicture(para.Range.Start, image);
                picture.TextWrapping = TextWrappingType.InLineWithText;
                picture.Size = new System.Drawing.SizeF(width, height);
                WordRichEdit.Document.InsertText(picture.Range.End, " "); // 插入图片以后在后面加一个空格
            }
            catch (Exception ex)
            {
                logger.Error(ex, "向Word中插入图片失败");
            }
        }


        /// <summary>
        /// 插入表格
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="dataSource"></param>
        /// <param name="addParagraph"></param>
        /// <param name="columnStyles"></param>
        public void AddTable(int paragraph, DataTable dataSource, out int addParagraph, List<TableColumnStyle> columnStyles = null, List<TableRowStyle> rowStyles = null)
        {
            // Builds a table at the start of a zero-based paragraph, with a caption row plus one
            // row per data row. addParagraph returns table rows × data columns: 3 rows and 4
            // columns give 4 × 4 = 16. It stays 0 when nothing is inserted, and a null or empty
            // source inserts nothing, not even the caption row.
            addParagraph = 0;

            if (dataSource == null || dataSource.Rows.Count <= 0) return;

            try
            {
                Document document = WordRichEdit.Document;
                var paragraphs = document.Paragraphs[paragraph];

                int rowNum = dataSource.Rows.Count;
                int columnNum = dataSource.Columns.Count;
                int tableRowNum = rowNum + 1;
                int tableColNum = columnNum;

                // Spanned columns widen the real table: with 4 data columns and one style spanning
                // 2, tableRealColNum is 4 + 1 = 5. If a spanning ColumnIndex is listed twice, the
                // dictionary Add throws and the outer catch logs it before any table is created.
                int tableRealColNum = columnNum;
                //列跨度
                Dictionary<int, int> columnSpans = new Dictionary<int, int>();
                columnStyles?.ForEach(t =>
                {
                    if (t.ColumnSpan > 1)
                    {
                        tableRealColNum += t.ColumnSpan - 1;//如果合并 多增加合并的列数
                        columnSpans.Add(t.ColumnIndex, t.ColumnSpan);
                    }
                });
                addParagraph = tableRowNum * columnNum;

                Dictionary<int, Dictionary<string, List<int>>> mergeColumns = new Dictionary<int, Dictionary<string, List<int>>>();
                Table table = document.Tables.Create(paragraphs.Range.Start, tableRowNum, tableRealColNum, AutoFitBehaviorType.AutoFitToWindow);
                SetTableStyle(table);

                for (int taleRowIndx = 0; taleRowIndx < tableRowNum; taleRowIndx++)
                {
                    for (int colIndx = 0; colIndx < tableColNum; colIndx++)
                    {
                        // Row 0 is the caption row, so shading falls on the caption row and on
                        // table rows 2, 4 and so on.
                        if (taleRowIndx % 2 == 0)
                        {
                            //如果是偶数行 则变色
                            table.Cell(taleRowIndx, colIndx).BackgroundColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        // A spanned column is merged across v cells in every row, caption row
                        // included, starting at its logical index.
                        if (columnSpans.TryGetValue(colIndx, out int v))
                        {
                            table.MergeCells(table.Cell(taleRowIndx, colIndx), table.Cell(taleRowIndx, colIndx + v - 1));
                        }
                    }

                    // The font is set for each whole row, and a matching TableRowStyle overrides
                    // only the colour. RowIndex counts table rows, so 0 is the caption row and
                    // data row i is RowIndex i + 1.
                    CharacterProperties cp = document.BeginUpdateCharacters(table.Rows[taleRowIndx].Range);
                    cp.FontName = "微软雅黑";
                    cp.FontSize = 10F;
                    cp.ForeColor = System.Drawing.Color.Black;
                    //设置行样式
                    if (rowStyles != null && rowStyles.Count > 0)
                    {
                        var rowStylesFirst = rowStyles.FirstOrDefault(t => t.RowIndex == taleRowIndx);
                        if (rowStylesFirst != null) cp.ForeColor = rowStylesFirst.RowColor;
                    }
                    document.EndUpdateCharacters(cp);
                }

                //合并列数据遍历
                if (columnStyles != null)
                {
                    for (int i = 0; i < columnStyles.Count; i++)
                    {
                        var column = columnStyles[i];
                        // Only columns flagged IsMergeSameValue collect row indexes below. A
                        // ColumnIndex flagged twice throws on Add, stopping the fill, and the
                        // outer handler catches it.
                        if (column.IsMergeSameValue) mergeColumns.Add(column.ColumnIndex, new Dictionary<string, List<int>>());
                    }
                }

                //填充列名
                for (int i = 0; i < columnNum; i++)
                {
                    // Captions go in row 0, so data rows start at table row 1.
                    document.InsertText(table[0, i].Range.Start, dataSource.Columns[i].Caption);
                }

                //填充数据
                for (int i = 0; i < rowNum; i++)
                {
                    int newRowIndex = i + 1;
                    for (int j = 0; j < columnNum; j++)
                    {
                        string value = dataSource.Rows[i][j].ToString();
                        document.InsertText(table[newRowIndex, j].Range.Start, value);

                        //合并列数据最初索引
                        if (mergeColumns.TryGetValue(j, out Dictionary<string, List<int>> indexValues))
                        {
                            // Equal values are grouped per column wherever they occur, not only in
                            // adjacent rows. Merging is done separately for each run of adjacent rows.
                            if (indexValues.TryGetValue(value, out List<int> indexs))
                            {
                                indexs.Add(newRowIndex);
                            }
                            else
                            {
                                indexValues.Add(value, new List<int> { newRowIndex });
                            }
                        }

                    }
                }
                //合并列数据
                foreach (KeyValuePair<int, Dictionary<string, List<int>>> columnMerge in mergeColumns)
                {
                    int columnMergeKey = columnMerge.Key;
                    Dictionary<string, List<int>> columnMergeValue = columnMerge.Value;
                    foreach (KeyValuePair<string, List<int>> columnMergeIndex in columnMergeValue)
                    {
                        List<int> rows = columnMergeIndex.Value;
                        // Runs of consecutive row indexes are found in place. For rows [1, 2, 4]
                        // the inner while moves r to 1, so rows 1–2 are merged, and row 4 then
                        // forms a run of its own.
                        for (int r = 0; r < rows.Count; r++)
                        {
                            int begin = rows[r];
                            while (r + 1 < rows.Count && rows[r + 1] == rows[r] + 1) r++;
                            int end = rows[r];
                            string mergeValue = columnMergeIndex.Key;
                            // A run of a single row needs no merge.
                            if (begin == end) continue;

                            //合并
                            table.MergeCells(table.Cell(begin, columnMergeKey), table.Cell(end, columnMergeKey));
                            // After merging, the cell holds the joined texts. It is emptied, the
                            // single value inserted and then the font is reapplied, because the merge
                            // loses row formatting.
                            document.Replace(table.Cell(begin, columnMergeKey).Range, string.Empty);
                            document.InsertText(table.Cell(begin, columnMergeKey).Range.Start, mergeValue);
                            CharacterProperties cp = document.BeginUpdateCharacters(table.Cell(begin, columnMergeKey).Range);
                            cp.FontName = "微软雅黑";
                            cp.FontSize = 10F;
                            cp.ForeColor = System.Drawing.Color.Black;
                            document.EndUpdateCharacters(cp);
                            //垂直中层对齐
                            table.Cell(begin, columnMergeKey).VerticalAlignment = TableCellVerticalAlignment.Center;

                            // The merged cell is set to white, replacing any stripe shading it
                            // carried from its first row.
                            table.Cell(begin, columnMergeKey).BackgroundColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "向Word中插入表格失败");
            }
        }

        /// <summary>
        /// Applies the shared look: automatic column widths, light grey borders outside and inside,
        /// 0.5-thick single inner lines, and a small left padding converted from inches to document
        /// units.
        /// </summary>
        private void SetTableStyle(Table table)
        {
            table.TableLayout = TableLayoutType.Autofit;    //表格自动伸缩，类似AutoSize

            //表格边框
            table.Borders.Top.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            table.Borders.Bottom.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            table.Borders.Left.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            table.Borders.Right.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            table.Borders.InsideHorizontalBorder.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            table.Borders.InsideVerticalBorder.LineColor = System.Drawing.Color.FromArgb(204, 204, 204);

            table.Borders.InsideHorizontalBorder.LineThickness = (float)0.5;   //设置内部横线粗度
            table.Borders.InsideHorizontalBorder.LineStyle = TableBorderLineStyle.Single;   //设置内部横线formstyle
            table.Borders.InsideVerticalBorder.LineThickness = (float)0.5;   //设置内部竖线粗度
            table.Borders.InsideVerticalBorder.LineStyle = TableBorderLineStyle.Single;   //设置内部竖线formstyle
            table.LeftPadding = Units.InchesToDocumentsF((float)0.01);
        }
    }
}
