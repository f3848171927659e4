/*
 * Fills case-summary slide decks through Aspose.Slides. Each instance wraps one Presentation. It
 * is built either from one of six templates, embedded as resources, cached by the static
 * constructor and chosen by single or multiple layout and the configured language, or from an
 * existing .pptx on disk. Callers then replace placeholder text and pictures, add pictures or
 * tables that spill over onto cloned slides, save in a chosen format and dispose. Page arguments
 * are 1-based slide numbers, and when the file constructor declines a path the presentation stays
 * null and most methods return without effect.
 */
using Aspose.Slides;
using Aspose.Slides.Export;
using QuanoVio.CephPro.Config;
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class PPtOperater : IDisposable
    {
        /// <summary>
        /// The template bytes are loaded once per process by the static constructor and shared by
        /// every instance; each instance builds its own Presentation from them.
        /// </summary>
        private static readonly byte[] caseSummaryTemplateEnSingle = null;
        private static readonly byte[] caseSummaryTemplateTcSingle = null;
        private static readonly byte[] caseSummaryTemplateSingle = null;
        private static readonly byte[] caseSummaryTemplateEn = null;
        private static readonly byte[] caseSummaryTemplateTc = null;
        private static readonly byte[] caseSummaryTemplate = null;

        static PPtOperater()
        {
            caseSummaryTemplateEnSingle = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplateEn_Single;
            caseSummaryTemplateTcSingle = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplateTc_Single;
            caseSummaryTemplateSingle = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplate_Single;
            caseSummaryTemplateEn = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplateEn;
            caseSummaryTemplateTc = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplateTc;
            caseSummaryTemplate = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CaseSummaryTemplate;
        }

        private readonly Presentation presentation;
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 新建PPT
        /// </summary>
        /// <param name="single">true：单张病例摘要模板 false：多张病例摘要模板</param>
        public PPtOperater(bool single)
        {
            // Any language other than TC or EN, SC included, selects the unsuffixed template; the
            // same rule holds for the single and multiple sets.
            byte[] tempate = null;
            if (single)
            {
                switch (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage)
                {
                    case CultureLanguageEnum.TC:
                        tempate = caseSummaryTemplateTcSingle;
                        break;
                    case CultureLanguageEnum.EN:
                        tempate = caseSummaryTemplateEnSingle;
                        break;
                    case CultureLanguageEnum.SC:
                    default:
                        tempate = caseSummaryTemplateSingle;
                        break;
                }

            }
            else
            {
                switch (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage)
                {
                    case CultureLanguageEnum.TC:
                        tempate = caseSummaryTemplateTc;
                        break;
                    case CultureLanguageEnum.EN:
                        tempate = caseSummaryTemplateEn;
                        break;
                    case CultureLanguageEnum.SC:
                    default:
                        tempate = caseSummaryTemplate;
                        break;
                }
            }

            using (Stream stream = new MemoryStream(tempate))
            {
                presentation = new Presentation(stream);
            }
        }

        /// <summary>
        /// 加载PPT
        /// </summary>
        /// <param name="pptFile"></param>
        public PPtOperater(string pptFile)
        {
            // Only an existing file whose extension is exactly ".pptx" is opened. The comparison
            // is case-sensitive, so "x.PPTX" or a .ppt file leaves presentation null instead of
            // throwing.
            if (File.Exists(pptFile) && Path.GetExtension(pptFile) == ".pptx")
            {
                // FileShare.ReadWrite lets the deck open even while another process still has it
                // open for reading or writing.
                using (Stream stream = new FileStream(pptFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    presentation = new Presentation(stream);
                }
            }
        }

        /// <summary>
        /// 获取幻灯片
        /// </summary>
        /// <returns></returns>
        public List<ISlide> GetSlides()
        {
            if (presentation != null)
            {
                // Returns a new list of the slides as they are at call time; null, not an empty
                // list, means no presentation was loaded.
                return presentation.Slides.ToList();
            }
            return null;
        }

        /// <summary>
        /// 删除幻灯片
        /// </summary>
        /// <param name="page"></param>
        public void DeleteSlide(int page)
        {
            if (presentation != null)
            {
                // page is 1-based, so DeleteSlide(1) removes the first slide and later slides move
                // down. Deleting several pages in ascending order therefore shifts the numbers of
                // those still to go.
                presentation.Slides.RemoveAt(page - 1);
            }
        }

        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="saveFormat"></param>
        /// <returns></returns>
        public string SaveAs(string savePath, SaveFormat saveFormat)
        {
            // An empty string means the deck was saved or there was nothing to save. On failure
            // the exception message is returned instead of thrown.
            var resultMessage = string.Empty;
            if (presentation != null)
            {
                try
                {
                    if (saveFormat == SaveFormat.Pdf)
                    {
                        PdfOptions pdfOptions = new PdfOptions();
                        //Set the resolution of all the images within Presentation to 200 DPI
                        pdfOptions.SufficientResolution = 200;
                        presentation.Save(savePath, SaveFormat.Pdf, pdfOptions);
                    }
                    else
                    {
                        presentation.Save(savePath, saveFormat);
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e, "保存失败");
                    resultMessage = e.Message;
                }
            }
            return resultMessage;
        }

        /// <summary>
        /// 向幻灯片中添加图片，图片大小与ppt模板图片位置保持一致
        /// </summary>
        /// <param name="page"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="image"></param>
        public void AddPicture(int page, float x, float y, float width, float height, Image image)
        {
            if (presentation != null)
            {
                try
                {
                    // The image is added to the presentation's image collection and framed at
                    // exactly the given position and size, with no fitting to its aspect ratio.
                    // Any exception is logged and not rethrown.
                    var slide = presentation.Slides[page - 1];
                    var iImage = presentation.Images.AddImage(image);
                    slide.Shapes.AddPictureFrame(ShapeType.Rectangle, x, y, width, height, iImage);
                }
                catch (Exception e)
                {
                    logger.Error(e, "向PPT中插入图片失败");
                }
            }
        }

        /// <summary>
        /// 修改文本
        /// </summary>
        /// <param name="page"></param>
        /// <param name="valuePairs"></param>
        public void ReplaceText(int page, Dictionary<string, string> valuePairs)
        {
            if (presentation != null)
            {
                try
                {
                    var slide = presentation.Slides[page - 1];
                    for (int i = 0; i < slide.Shapes.Count; i++)
                    {
                        var shape = slide.Shapes[i];
                        // Shapes are chosen by the exact runtime type name "AutoShape", so only
                        // that concrete class has its text replaced; tables are matched with an is
                        // test.
                        var shapeName = shape.GetType().Name;
                        if (shapeName == "AutoShape")
                        {
                            //文本
                            var autoShape = shape as AutoShape;
                            if (autoShape.TextFrame != null)
                            {
                                var textFrame = autoShape.TextFrame;
                                // Each key is replaced in turn, in the dictionary's enumeration
                                // order, so a value containing a later key is replaced again. An
                                // empty value becomes a single space: "Age: {age}" with {age}
                                // mapped to "" gives "Age:  ".
                                textFrame.Text = valuePairs.Aggregate(textFrame.Text, (txt, next) => txt.Replace(next.Key, next.Value == "" ? " " : next.Value));
                            }
                        }
                        else if (shape is Table)
                        {
                            //表格
                            var table = ((Table)shape);
                            for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                            {
                                for (int columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
                                {
                                    // Aspose tables index cells as [column, row]; null cells are
                                    // skipped.
                                    var cell = table[columnIndex, rowIndex];
                                    if (cell == null)
                                    {
                                        continue;
                                    }
                                    var textFrame = cell.TextFrame;
                                    if (textFrame != null)
                                    {
                                        textFrame.Text = valuePairs.Aggregate(textFrame.Text, (txt, next) => txt.Replace(next.Key, next.Value == "" ? " " : next.Value));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // One try covers the whole slide, so the first failing shape stops replacement
                    // for all remaining shapes, and only this log entry records it.
                    logger.Error(e, "替换PPT中的文字失败");
                }
            }
        }

        /// <summary>
        /// 替换图片
        /// </summary>
        /// <param name="pptImagesPairs">(Name,CephPro)</param>
        public void ReplaceImage(Dictionary<string, Image> pptImagesPairs)
        {
            if (presentation != null)
            {
                try
                {
                    for (int i = 0; i < presentation.Slides.Count; i++)
                    {
                        var silde = presentation.Slides[i];
                        for (int j = 0; j < silde.Shapes.Count; j++)
                        {
                            var shape = silde.Shapes[j];
                            //此处仅替换占位图片
                            if ((shape as PictureFrame)?.PictureFormat?.Picture is not ISlidesPicture placeHolderPicture)
                            {
                                continue;
                            }
                            // Only the shape name is lowercased for the lookup, so dictionary keys
                            // must already be lowercase to match. A frame named "Frontal" matches
                            // the key "frontal" but never "Frontal".
                            if (!pptImagesPairs.Keys.Contains(shape.Name.ToLower()))
                            {
                                continue;
                            }
                            // Each match adds the image to the collection, swaps it into the
                            // existing frame, then shrinks and centres the frame to the image's
                            // aspect ratio through PictureFrame_Resize.
                            var iImage = presentation.Images.AddImage(pptImagesPairs[shape.Name.ToLower()]);
                            placeHolderPicture.Image = iImage;
                            PictureFrame_Resize(((PictureFrame)shape), iImage.Width, iImage.Height);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e, "替换PPT中的文字失败");
                }
            }
        }
                
        /// <summary>
        /// p = -1 searches every slide; any other value searches only slide p (1-based). Names
        /// compare case-insensitively on both sides, and a null img returns at once. This overload
        /// has no try/catch, so failures reach the caller.
        /// </summary>
        public void ReplaceImage(string name, Image img, int p = -1)
        {
            if (img == null)
            {
                return;
            }

            if (p != -1)
            {
                var silde = presentation.Slides[p - 1];
                for (int j = 0; j < silde.Shapes.Count; j++)
                {
                    var shape = silde.Shapes[j];
                    //此处仅替换占位图片
                    if ((shape as PictureFrame)?.PictureFormat?.Picture is not ISlidesPicture placeHolderPicture)
                    {
                        continue;
                    }
                    if (shape.Name.ToLower() != name.ToLower())
                    {
                        continue;
                    }
                    var iImage = presentation.Images.AddImage(img);
                    placeHolderPicture.Image = iImage;
                    PictureFrame_Resize(((PictureFrame)shape), iImage.Width, iImage.Height);
                }
            }
            else
            {
                // Across all slides the frame keeps its template size and position; only the
                // single-page branch refits it with PictureFrame_Resize.
                for (int i = 0; i < presentation.Slides.Count; i++)
                {
                    var silde = presentation.Slides[i];
                    for (int j = 0; j < silde.Shapes.Count; j++)
                    {
                        var shape = silde.Shapes[j];
                        //此处仅替换占位图片
                        if ((shape as PictureFrame)?.PictureFormat?.Picture is not ISlidesPicture placeHolderPicture)
                        {
                            continue;
                        }
                        if (shape.Name.ToLower() != name?.ToLower())
                        {
                            continue;
                        }
                        var iImage = presentation.Images.AddImage(img);
                        placeHolderPicture.Image = iImage;
                    }
                }
            }
        }

        /// <summary>
        /// Fits the frame inside its old box while keeping the image's aspect ratio. Both image
        /// sizes are divided by the larger of the width and height ratios (image over frame), and
        /// the frame moves by half the lost width and height to stay centred. Only ratios matter,
        /// so pixel and point units cancel. Example: frame 200×100 with image 800×800 gives ratios
        /// 4 and 8, scale 8, a 100×100 frame, X += 50 and Y += 0.
        /// </summary>
        private void PictureFrame_Resize(PictureFrame pictureFrame, float width, float height)
        {
            //计算源图片的宽高比和目标矩形的宽高比的倍数关系，用较大的倍数进行缩放
            float tempWidth = width / pictureFrame.Width;
            float tempHeight = height / pictureFrame.Height;
            float PicOldWidth = pictureFrame.Width;
            float PicOldHeight = pictureFrame.Height;
            float propValue = Math.Max(tempWidth, tempHeight);

            pictureFrame.Width = width / propValue;
            pictureFrame.Height = height / propValue;

            pictureFrame.X += (PicOldWidth - pictureFrame.Width) / 2;
            pictureFrame.Y += (PicOldHeight - pictureFrame.Height) / 2;
        }
        /// <summary>
        /// 添加表格页
        /// </summary>
        /// <param name="page"></param>
        /// <param name="x">左上角X位置</param>
        /// <param name="y">左上角Y位置</param>
        /// <param name="dataSource">表格数据</param>
        /// <param name="columnStyles">列设置</param>
        /// <param name="rowStyles">行设置</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="maxRowNum">每张幻灯片最大行数</param>
        public void AddTable(int page, float x, float y, DataTable dataSource, out int addSlideNum, List<TableColumnStyle> columnStyles, List<TableRowStyle> rowStyles = null, int fontSize = 12, int maxRowNum = 14)
        {
            // Stays 0 until the split is known; afterwards it reports how many copies of the
            // target slide were inserted after it to hold the overflow.
            addSlideNum = 0;
            if (presentation == null)
            {
                return;
            }
            try
            {
                var index = page - 1;
                var slide = presentation.Slides[index];
                columnStyles.OrderBy(t => t.ColumnIndex);
                rowStyles?.OrderBy(t => t.RowIndex);
                // Rows are cut into chunks of maxRowNum. SplitDataTable always appends a last
                // chunk, which is empty when the row count is an exact multiple, so that chunk is
                // dropped here unless it is the only one. Example: 28 rows with maxRowNum 14 give
                // 14, 14 and 0; the empty one goes and one slide is cloned. A table with 0 rows
                // keeps one empty chunk and yields a header-only table.
                List<DataTable> tables = SplitDataTable(dataSource, maxRowNum);
                if (tables.Count > 1 && tables[tables.Count - 1].Rows.Count == 0)
                {
                    tables.RemoveAt(tables.Count - 1);
                }
                addSlideNum = tables.Count - 1;
                //向上插入幻灯片
                for (var k = 0; k < addSlideNum; k++)
                {
                    // Every clone is inserted straight after the target slide before any table is
                    // drawn. Each is therefore a copy of the untouched slide, and together they
                    // fill positions page+1, page+2 and so on.
                    presentation.Slides.InsertClone(page, slide);
                }
                //求得表格宽度参数
                var tableColumnWidths = new List<double>();
                // One width per style, in the order columnStyles is supplied, so the slide table
                // has as many columns as there are styles. A DataTable with more columns makes the
                // header loop fail, and the error is only logged.
                foreach (var columnStyle in columnStyles)
                {
                    tableColumnWidths.Add(columnStyle.ColumnWidth);
                }
                for (int i = 0; i < tables.Count; i++)
                {
                    //求得表格高度参数
                    var table = tables[i];
                    var tableRowHeights = new List<double>();
                    // The extra row holds the header, so a 14-row chunk gets 15 rows, each given
                    // height 20.
                    for (var k = 0; k < table.Rows.Count + 1; k++)
                    {
                        tableRowHeights.Add(20);
                    }
                    var mainTable = slide.Shapes.AddTable(x, y, tableColumnWidths.ToArray(), tableRowHeights.ToArray());
                    mainTable.FirstRow = true;
                    //设置表格字体、高亮行
                    for (var row = 0; row < mainTable.Rows.Count; row++)
                    {
                        for (var column = 0; column < mainTable.Columns.Count; column++)
                        {
                            // Font size and row colour are set on each cell's first text portion
                            // before the header and data text are written.
                            var cell = mainTable[column, row].TextFrame.Paragraphs[0].Portions[0];
                            cell.PortionFormat.FontHeight = fontSize;
                            //隔行换色
                            if (rowStyles != null && rowStyles.Count > 0)
                            {
                                // RowIndex counts across chunks, with each chunk's header as row
                                // 0. Row r of chunk i matches RowIndex i*maxRowNum + r, so row 3
                                // of the second chunk with maxRowNum 14 matches 17. The fill
                                // belongs to the text portion, so it colours the text, not the
                                // cell background.
                                var rowStyleIndexTmp = i * maxRowNum + row;
                                var rowStyle = rowStyles.FirstOrDefault(t => t.RowIndex == rowStyleIndexTmp);
                                if (rowStyle != null)
                                {
                                    cell.PortionFormat.FillFormat.FillType = FillType.Solid;
                                    cell.PortionFormat.FillFormat.SolidFillColor.Color = rowStyle.RowColor;
                                }
                            }
                        }
                    }
                    //设置表头
                    for (var column = 0; column < table.Columns.Count; column++)
                    {
                        // Header text comes from each DataColumn's Caption, which ADO.NET defaults
                        // to the column name.
                        mainTable[column, 0].TextFrame.Text = table.Columns[column].Caption;
                    }
                    //填充数据
                    for (var row = 0; row < table.Rows.Count; row++)
                    {
                        for (var column = 0; column < table.Columns.Count; column++)
                        {
                            // Values are written with ToString, so DBNull cells show as empty
                            // text.
                            mainTable[column, row + 1].TextFrame.Text = table.Rows[row][column].ToString();
                        }
                    }
                    // The ColumnIndex of each merging style names the same column in both the
                    // DataTable and the slide table.
                    var mergeColumns = columnStyles.Where(t => t.IsMergeSameValue).Select(t => t.ColumnIndex).ToList();
                    if (mergeColumns != null && mergeColumns.Count > 0)
                    {
                        foreach (var mergeColumn in mergeColumns)
                        {
                            var isFirstRow = true;
                            string lastColumnValue = null;
                            List<int> mergeColumnIndexs = new List<int>();
                            for (var row = 0; row < table.Rows.Count; row++)
                            {
                                var rowIndex = row + 1;
                                // Values compare after Trim, so "A" and "A " count as equal.
                                // Consecutive equal values form a run: each row after the first
                                // loses its text, and the run is merged when the value changes or
                                // the chunk ends. Example: A, A, B merges rows 1–2 and leaves B
                                // alone. Runs never reach into the next chunk's slide.
                                var thisRowValueTmp = table.Rows[row][mergeColumn].ToString().Trim();
                                if (isFirstRow)  //如果是第一行
                                {
                                    lastColumnValue = thisRowValueTmp;
                                    isFirstRow = false;
                                    mergeColumnIndexs.Add(rowIndex);
                                }
                                else
                                {
                                    if (lastColumnValue == thisRowValueTmp)
                                    {
                                        mergeColumnIndexs.Add(rowIndex);
                                        if (mergeColumnIndexs.Count > 1)
                                        {
                                            mainTable[mergeColumn, rowIndex].TextFrame.Text = "";
                                        }
                                    }
                                    else if (lastColumnValue != thisRowValueTmp)
                                    {
                                        if (mergeColumnIndexs.Count > 1)
                                        {
                                            mainTable.MergeCells(mainTable[mergeColumn, mergeColumnIndexs.First()], mainTable[mergeColumn, mergeColumnIndexs.Last()], false);
                                        }
                                        mergeColumnIndexs.Clear();
                                        lastColumnValue = thisRowValueTmp;
                                        mergeColumnIndexs.Add(rowIndex);
                                    }
                                }
                            }
                            if (mergeColumnIndexs.Count > 1)
                            {
                                mainTable.MergeCells(mainTable[mergeColumn, mergeColumnIndexs.First()], mainTable[mergeColumn, mergeColumnIndexs.Last()], false);
                            }
                        }
                    }
                    // Moves on to the next clone for the following chunk; index walks the
                    // consecutive slides inserted after the original.
                    if (i < tables.Count - 1)
                    {
                        slide = presentation.Slides[++index];
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only logged. Clones already inserted stay in the deck, and
                // addSlideNum still counts them.
                logger.Error(e, "向PPT中插入表格失败");
            }
        }

        /// <summary>
        /// Clone copies columns and constraints but no rows. Each chunk is a fresh clone, and rows
        /// are copied value by value by column name.
        /// </summary>
        public static List<DataTable> SplitDataTable(DataTable table, int maxRowsPerTable)
        {
            List<DataTable> tables = new List<DataTable>();
            DataTable tempTable = new DataTable();
            // 复制表结构
            tempTable = table.Clone();

            int rowCount = 0;

            // 分割表格
            foreach (DataRow row in table.Rows)
            {
                // 添加行到新表格
                DataRow newRow = tempTable.NewRow();
                foreach (DataColumn col in table.Columns)
                {
                    newRow[col.ColumnName] = row[col.ColumnName];
                }
                tempTable.Rows.Add(newRow);

                rowCount++;

                // 如果达到最大行数，则将新表格添加到集合中
                if (rowCount >= maxRowsPerTable)
                {
                    // A full chunk is stored and a new empty clone started. With maxRowsPerTable
                    // at 0 or less the check passes after every row, so each row ends up in its
                    // own chunk.
                    tables.Add(tempTable);
                    tempTable = table.Clone();
                    rowCount = 0;
                }
            }

            // 添加最后一个表格
            tables.Add(tempTable);

            // The trailing chunk is added even when empty, so the list is never empty: 0 rows give
            // one empty table, and 14 rows with a limit of 14 give one full table and one empty
            // one.
            return tables;
        }

        /// <summary>
        /// Releases the wrapped presentation when one was loaded; with a null presentation nothing
        /// happens.
        /// </summary>
        public void Dispose()
        {
            presentation?.Dispose();
        }
    }

    public class ImagePosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>
    /// ColumnWidth, in list order, sets the slide table's column widths. ColumnIndex together with
    /// IsMergeSameValue marks a column whose equal neighbouring values AddTable merges.
    /// </summary>
    public class TableColumnStyle
    {
        /// <summary>
        /// 矩阵下标
        /// </summary>
        public int ColumnIndex { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public double ColumnWidth { get; set; }
        /// <summary>
        /// 是否列值相同进行合并
        /// </summary>
        public bool IsMergeSameValue { get; set; }

        /// <summary>
        /// 占用的矩阵数量
        /// </summary>
        public int ColumnSpan { get; set; } = 1;
    }

    /// <summary>
    /// AddTable matches RowIndex against the chunk number times maxRowNum plus the row within the
    /// chunk, counting the header as row 0; RowColor colours that row's text.
    /// </summary>
    public class TableRowStyle
    {
        /// <summary>
        /// 矩阵下标
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// 字体颜色
        /// </summary>
        public System.Drawing.Color RowColor { get; set; }
    }
}
