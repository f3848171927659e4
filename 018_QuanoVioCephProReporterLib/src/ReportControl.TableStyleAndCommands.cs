/*
 * Adds to the report control the pieces that build and style the measurement table, map an
 * analysis result to its text, and handle report-level commands: preview, image export,
 * permission-based export, the undo reset and the save prompt on close. Table code writes through
 * the shared document and rich-edit fields, and the localized text depends on the configured
 * culture. ObjectAssignment is a standalone reflection helper that copies same-named properties
 * between two objects.
 */
using DevExpress.Office.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.API.Native;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.Interface.DataType.Database;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib
{
    public partial class ReportControl : XtraUserControl
    {
        /// <summary>
        /// Writes the header texts into row 0 at columns 0 to 7, so the table must have at least
        /// eight columns. When isDrawClassify is false, cell 0 is left empty. Column 6 always gets
        /// empty text.
        /// </summary>
        private void DrawHeader(Document document, Table table, bool isDrawClassify = true)
        {
            if (isDrawClassify)
                document.InsertText(table[0, 0].Range.Start, I18N.I18N._("分类"));
            document.InsertText(table[0, 1].Range.Start, I18N.I18N._("项目名"));
            document.InsertText(table[0, 2].Range.Start, I18N.I18N._("均值"));
            // English uses the literal "SD" rather than the translated text; every other language
            // goes through the translator.
            document.InsertText(table[0, 3].Range.Start, config.SystemConfig.CultureLanguage == CultureLanguageEnum.En ? "SD" : I18N.I18N._("标准差"));
            document.InsertText(table[0, 4].Range.Start, I18N.I18N._("参考值"));
            document.InsertText(table[0, 5].Range.Start, config.SystemConfig.CultureLanguage == CultureLanguageEnum.En ? "Value" : I18N.I18N._("测量值"));
            document.InsertText(table[0, 6].Range.Start, "");
            document.InsertText(table[0, 7].Range.Start, I18N.I18N._("临床意义"));
        }

        /// <summary>
        /// 设置表格样式
        /// </summary>
        private void SetTableStyle(Table table)
        {
            // A fixed layout keeps column widths as set rather than letting cell content resize
            // them.
            table.TableLayout = TableLayoutType.Fixed;
            // All outer and inner borders share the same light gray. Only the inner borders get an
            // explicit thickness and single-line style.
            table.Borders.Top.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.Bottom.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.Left.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.Right.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.InsideHorizontalBorder.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.InsideVerticalBorder.LineColor = Color.FromArgb(204, 204, 204);
            table.Borders.InsideHorizontalBorder.LineThickness = 0.5f;
            table.Borders.InsideHorizontalBorder.LineStyle = TableBorderLineStyle.Single;
            table.Borders.InsideVerticalBorder.LineThickness = 0.5f;
            table.Borders.InsideVerticalBorder.LineStyle = TableBorderLineStyle.Single;
            // A hundredth of an inch is converted to document units for the left padding.
            table.LeftPadding = Units.InchesToDocumentsF(0.01f);
        }

        /// <summary>
        /// 设置合并单元格样式
        /// </summary>
        private void SetMergeCellStyle(Table table, int i, int j)
        {
            // This uses the control's document field rather than the table's, so the table must
            // belong to that document. BeginUpdateCharacters must be paired with
            // EndUpdateCharacters for the font changes to be applied.
            CharacterProperties cp = document.BeginUpdateCharacters(table.Cell(i, j).Range);
            cp.FontName = "微软雅黑";
            cp.FontSize = 10;
            cp.ForeColor = Color.Black;
            document.EndUpdateCharacters(cp);
            table.Cell(i, j).VerticalAlignment = TableCellVerticalAlignment.Center;
        }

        /// <summary>
        /// 获取DescStr
        /// </summary>
        private string GetDescStr(FeaturesAnalysis featuresAnalysis)
        {
            // Each recognized comparison looks up the text stored under the same key in
            // AnalysisDict. Any other value yields an empty string.
            switch (featuresAnalysis.Comparison)
            {
                case ComparisonEnum.Above: return featuresAnalysis.AnalysisDict[ComparisonEnum.Above];
                case ComparisonEnum.Below: return featuresAnalysis.AnalysisDict[ComparisonEnum.Below];
                case ComparisonEnum.Normal: return featuresAnalysis.AnalysisDict[ComparisonEnum.Normal];
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 刷新Undo栈
        /// </summary>
        public void RefreshUndo()
        {
            // undoClear is set elsewhere. After one clear the flag is reset, so later calls do
            // nothing until it is set again.
            if (undoClear)
            {
                richEdit_Report.ClearUndo();
                undoClear = false;
            }
        }

        /// <summary>
        /// 登录后按当前用户的会员权限开放报告导出（另存为、导出Excel）
        /// </summary>
        public void SetPermission()
        {
            // The same permission result drives both the Save As item and the Excel export button.
            bool canExport = UserCenterHelper.Instance.CheckJurisdiction(true, JurisdictionEnum.ReportExport, false);
            fileSaveAsItem1.Enabled = canExport;
            barButtonExcel.Enabled = canExport;
        }

        /// <summary>
        /// 报告的功能区只在报告页显示
        /// </summary>
        public void SetRibbonControl(bool isReportPage)
        {
            ribbonControl.Visible = isReportPage;
        }

        /// <summary>
        /// 程序关闭时，当前报告有未保存的修改则询问是否保存
        /// </summary>
        public void FormClose()
        {
            // The prompt appears only when a patient is loaded and the content has changed.
            // Answering No, or having no changes, closes without saving.
            if (currentPatient != null && contentChange && XtraMessageBox.Show(I18N.I18N._("是否保存当前报告？"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SaveReport();
            }
        }

        /// <summary>
        /// 预览事件
        /// </summary>
        private void BarButtonPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            var printForm = new CustomPrintPreviewFormEx();
            // The dialog is shown inside both using blocks, so the printing system and link stay
            // alive while the preview is open. They are disposed only after the dialog closes.
            using (DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem())
            {
                using (DevExpress.XtraPrinting.PrintableComponentLink reportLink = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem))
                {
                    reportLink.Component = richEdit_Report;
                    // Renders the current rich-edit content into pages before the preview form
                    // receives the printing system.
                    reportLink.CreateDocument();
                    printForm.PrintingSystem = printingSystem;
                    printForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 获取语言
        /// </summary>
        private CultureLanguageEnum GetLanguage()
        {
            CultureLanguageEnum language;
            // An explicit language setting wins. Otherwise the current culture name must match
            // exactly, so "zh-TW" or "zh-HK" fall through to English.
            if (config.SystemConfig.SetLanguage)
            {
                language = config.SystemConfig.CultureLanguage;
            }
            else
            {
                //查看默认语言
                if (CultureInfo.CurrentCulture.ToString().Equals("zh-CN"))
                    language = CultureLanguageEnum.Chs;
                else if (CultureInfo.CurrentCulture.ToString().Equals("zh-Hant"))
                    language = CultureLanguageEnum.Cht;
                else
                    language = CultureLanguageEnum.En;
            }
            return language;
        }


        /// <summary>
        /// 另存为
        /// </summary>
        private void BtnImageSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (imageSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The focused tile row is taken as the image to save.
                ReportImage imageModel = tileViewImage.GetFocusedRow() as ReportImage;
                ImageFormat imageFormat;
                // FilterIndex is 1-based: 1 maps to JPEG, 2 to BMP, 3 to PNG, and anything else to
                // JPEG. The chosen file name is used as typed, whatever its extension.
                switch (imageSaveFileDialog.FilterIndex)
                {
                    case 1:
                        imageFormat = ImageFormat.Jpeg;
                        break;

                    case 2:
                        imageFormat = ImageFormat.Bmp;
                        break;

                    case 3:
                        imageFormat = ImageFormat.Png;
                        break;

                    default:
                        imageFormat = ImageFormat.Jpeg;
                        break;
                }
                imageModel.Screenshot.Save(imageSaveFileDialog.FileName, imageFormat);
            }
        }

        /// <summary>
        /// The property lists come from the generic type arguments, not the runtime types. Passing
        /// objects through base-type variables therefore copies only the base type's properties.
        /// </summary>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj)
            where T : class
            where U : class
        {
            try
            {
                Type source = typeof(T);
                Type target = typeof(U);

                var sourceProperties = source.GetProperties();
                var targetProperties = target.GetProperties();

                foreach (var property in sourceProperties)
                {
                    // A property is copied only if the target has one with the same name, other
                    // than ItemTypeStr. Property types are not compared, so a mismatch raises an
                    // exception inside the loop.
                    if (targetProperties.Where(i => i.Name == property.Name && i.Name != "ItemTypeStr").Count() > 0)
                    {
                        var value = property.GetValue(sourceObj, null);
                        targetProperties.First(i => i.Name == property.Name).SetValue(targetObj, value, null);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on explicit disposal, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
