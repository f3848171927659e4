using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.API.Native;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.ReporterLib;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.Interface.DataType.Database;
using TordaVan.Entity;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The report tab (018) as the main window uses it, on new SQLite files and report folder in a temp folder.</summary>
    public class ReportTests : LocalDatabaseTest
    {
        private readonly GlobalConfig config;
        private readonly ReportControl control;
        private readonly Form host = new Form { Size = new Size(1200, 800) };
        private readonly string patientId, stageId;

        public ReportTests()
        {
            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance();
            config.SystemConfig.ReportSavePath = folder;
            config.SystemConfig.SetLanguage = true;
            config.SystemConfig.CultureLanguage = CultureLanguageEnum.Chinese;
            config.SystemConfig.UseClinical = false;
            config.IpsConfig.LastMethodID = "steiner";

            patientId = Ok(PatientService.CreatePatient(new PatientVO
            {
                Code = "P001", PatientName = "张三", Sex = 1, DentalAge = 1, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12)
            }));
            stageId = Ok(StageService.CreateRecord(new StageVO { PatientId = patientId, Name = "Start", StageType = 1, VisitTime = DateTime.Today }));

            control = new ReportControl { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            host.Show();
            Application.DoEvents();
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            base.Dispose();
        }

        private static T Ok<T>(Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        private T Field<T>(string name) =>
            (T)typeof(ReportControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

        private Document Doc => Field<Document>("document");

        private string HeaderText
        {
            get
            {
                var header = Doc.Sections[0].BeginUpdateHeader();
                return header.GetText(header.Range);
            }
        }

        private void Click(string item)
        {
            typeof(BarItem).GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<BarItem>(item), null);
            Application.DoEvents();
        }

        private void DoubleClickTile(string handler, int row) =>
            typeof(ReportControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { null, new TileViewItemClickEventArgs(new TileViewItem(row)) });

        // Acts on the next form of type T shown (a dialog, or a message box), from inside its modal loop.
        private void OnForm<T>(Action<T> act) where T : Form =>
            ShownWindows.OnShown(act, f => f != host && !(f is TelteRel.From.LvWaitForm) && f.DialogResult == DialogResult.None);

        // Answers the next message box with the given button.
        private void Answer(DialogResult answer) => OnForm<Form>(box =>
            box.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick());

        private string Png(string name)
        {
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(40, 30))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private string NewFile(ImageTypeEnum type, string stage, string name, string historyPath = "")
        {
            string path = Png(name);
            return Ok(FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patientId, StageId = stage, Path = path, Filename = name, Thumbnail = path, Md5 = "md5-" + name, Type = (int)type, PhotingTime = DateTime.Now,
                Createtime = DateTime.Now, FileIpsExpansionVO = new FileIpsExpansionVO { HistoryPath = historyPath }
            }, false));
        }

        private PatientVO Patient => Ok(PatientService.GetPatientById(patientId));

        // The host's measurement of SNA on a traced visit: 86.5° against 82 ± 3.5 for a boy in the mixed dentition.
        private static MeasurementData Measured() => new MeasurementData
        {
            Features = new List<CephClinicalFeature> { new CephClinicalFeature { Name = "SNA", Type = 0, NormalDescription = "正常", AboveDescription = "上颌前突", BelowDescription = "上颌后缩" } },
            ItemResultDict = new Dictionary<string, float> { ["SNA"] = 86.5f },
            ItemResultDictStr = new Dictionary<string, string>(),
            ItemDict = new Dictionary<string, ItemVO> { ["SNA"] = new ItemVO { NameStr = "SNA", MeanTMale = "82", SdTMale = "3.5", Reference = "82" } }
        };

        private class DictSeed : DataBaseContext<DictCommon>
        {
            public void Add(string key, string name) =>
                DB.Insertable(new DictCommon { Id = key, Key = key, Name = name, Value = key, Index = 0, IsDelete = 0, GroupCode = "analysis", GroupName = "analysis" }).ExecuteCommand();
        }

        [Fact]
        public void RefreshReportListsTheVisitsReportsAndScreenshotsUnderThePatientsBlankReport()
        {
            string report = NewFile(ImageTypeEnum.Report, stageId, "old.jpg");
            string shot = NewFile(ImageTypeEnum.Screenshot, stageId, "shot.png");
            NewFile(ImageTypeEnum.CephImage, stageId, "ceph.png");

            control.RefreshReport(Patient);

            Assert.Equal(new[] { "0", stageId }, Field<List<RecordDisplay>>("recordList").Select(r => r.Key));
            Assert.Equal(new[] { report }, ((List<ReportImage>)Field<GridControl>("ReportGrid").DataSource).Select(r => r.ImageUid));
            Assert.Equal(new[] { shot }, ((List<ReportImage>)Field<GridControl>("ImageGrid").DataSource).Select(r => r.ImageUid));
            Assert.Contains("姓名：张三", HeaderText);
            Assert.Contains("病历号：P001", HeaderText);
        }

        [Fact]
        public void ReportBuiltAfterTracingHoldsTheScreenshotTheAnalysisAndTheMeasurementTable()
        {
            string history = Path.Combine(folder, "history.xml");
            string ceph = NewFile(ImageTypeEnum.CephImage, stageId, "ceph.png", history);
            Ok(IpsCephMeasureService.SaveMeasureData(new IpsCephAnalysis { Id = "a1", FileId = ceph, MeasureType = 1, Sna = "sna2", Anb = "anb2" }));
            new DictSeed().Add("sna2", "上颌前突");
            new DictSeed().Add("anb2", "骨性II类");
            var asked = new List<object>();
            control.GetMeasurementItemData = (record, method, path, age, sex) => { asked.AddRange(new object[] { record, method, path }); return Measured(); };

            control.RefreshReport(Patient);
            using (var shot = new Bitmap(300, 200))
            {
                control.AutoCreateTemplate(patientId, stageId, ImageTypeEnum.CephImage, shot, ceph);
            }

            var screenshot = Doc.Shapes.Single(s => s.Name.StartsWith("CephScreenShoot"));
            Assert.Equal(ShapeType.Picture, screenshot.Type);
            Assert.Contains("上颌前突", Doc.Text);
            Assert.Contains("骨性II类", Doc.Text);
            Assert.DoesNotContain("{", Doc.Text);
            // The table of the host's measurement: the item, its norm, the value over it and the feature's note.
            var table = Doc.Tables[Doc.Tables.Count - 1];
            Assert.Equal(new[] { "SNA", "82", "3.5", "86.50", "↑", "上颌前突" },
                new[] { 1, 2, 3, 5, 6, 7 }.Select(c => Doc.GetText(table[1, c].Range).Trim()));
            string visit = Field<List<RecordDisplay>>("recordList")[1].Value;
            Assert.Equal(new object[] { visit, "steiner", history }, asked);
            Assert.Contains(visit, Doc.Text);
            Assert.Contains("姓名：张三", HeaderText);
        }

        [Fact]
        public void SavedReportIsWordPdfAndThumbnailOnRecordAndOpensAgainWithItsText()
        {
            control.RefreshReport(Patient);
            Doc.InsertText(Doc.Range.End, "Class II division 1");

            OnForm<Form>(box => box.Close());
            Click("barButtonSave");

            var saved = Ok(FileInfoService.GetReports(patientId)).Single();
            string reportFolder = Path.Combine(folder, "张三P001", "Report");
            Assert.Equal(Path.Combine(reportFolder, saved.Id + ".docx"), saved.Path);
            Assert.Equal(MD5Helper.MD5File(saved.Path), saved.Md5);
            // The PDF holds the header's Chinese labels and the patient's name as text.
            using (var pdf = Docnet.Core.DocLib.Instance.GetDocReader(Path.Combine(reportFolder, saved.Id + ".pdf"), new Docnet.Core.Models.PageDimensions(1.0)))
            using (var page = pdf.GetPageReader(0))
                Assert.Contains("姓名：张三", page.GetText());
            // The thumbnail is the PDF's first page drawn by PDFTranImgHelp at Definition.Two (112 dpi): an A4 page 926 pixels wide.
            using (var thumbnail = Image.FromFile(saved.Thumbnail))
            {
                Assert.Equal(926, thumbnail.Width);
            }

            var reopened = new ReportControl();
            reopened.RefreshReport(Patient);
            typeof(ReportControl).GetMethod("TileViewReport_ItemDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(reopened, new object[] { null, new TileViewItemClickEventArgs(new TileViewItem(0)) });
            var document = (Document)typeof(ReportControl).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reopened);
            Assert.Contains("Class II division 1", document.Text);
            Assert.Equal(saved.Id, document.CustomProperties["ImageID"]);
        }

        [Fact]
        public void ASecondSaveRewritesTheSameReportAndItsHash()
        {
            control.RefreshReport(Patient);
            OnForm<Form>(box => box.Close());
            Click("barButtonSave");
            var first = Ok(FileInfoService.GetReports(patientId)).Single();

            Doc.InsertText(Doc.Range.End, "Follow-up in six months");
            OnForm<Form>(box => box.Close());
            Click("barButtonSave");

            var second = Ok(FileInfoService.GetReports(patientId)).Single();
            Assert.Equal(first.Id, second.Id);
            Assert.NotEqual(first.Md5, second.Md5);
            Assert.Equal(MD5Helper.MD5File(second.Path), second.Md5);
        }

        [Fact]
        public void MeasurementTableOfTheChosenVisitAndMethodIsAddedAndTheChoiceKept()
        {
            string history = Path.Combine(folder, "history.xml");
            NewFile(ImageTypeEnum.CephImage, stageId, "ceph.png", history);
            var asked = new List<object>();
            control.GetMeasurementEvenHandler = isFace => new Dictionary<string, string> { ["Steiner"] = "steiner" };
            control.GetMeasurementItemData = (record, method, path, age, sex) => { asked.AddRange(new object[] { record, method, path }); return Measured(); };
            control.RefreshReport(Patient);

            OnForm<MeasurementForm>(form =>
            {
                form.NeedGraphic = false;
                form.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Name == "btnOK").PerformClick();
            });
            Click("barButtonMethod");

            string visit = Field<List<RecordDisplay>>("recordList")[1].Value;
            Assert.Equal(new object[] { visit, "steiner", history }, asked);
            var table = Doc.Tables[Doc.Tables.Count - 1];
            Assert.Equal("86.50", Doc.GetText(table[1, 5].Range).Trim());
            Assert.True(config.SystemConfig.UseClinical);
        }

        [Fact]
        public void AnItemWithOnlyAReferenceValueShowsItOnceInTheMeasurementTable()
        {
            NewFile(ImageTypeEnum.CephImage, stageId, "ceph.png", Path.Combine(folder, "history.xml"));
            var measured = Measured();
            // No mean and SD for the patient: the reference value is the item's only norm.
            measured.ItemDict["SNA"] = new ItemVO { NameStr = "SNA", Reference = "82" };
            control.GetMeasurementEvenHandler = isFace => new Dictionary<string, string> { ["Steiner"] = "steiner" };
            control.GetMeasurementItemData = (record, method, path, age, sex) => measured;
            control.RefreshReport(Patient);

            OnForm<MeasurementForm>(form =>
            {
                form.NeedGraphic = false;
                form.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Name == "btnOK").PerformClick();
            });
            Click("barButtonMethod");

            var table = Doc.Tables[Doc.Tables.Count - 1];
            Assert.Equal("82", Doc.GetText(table[1, 4].Range).Trim());
        }

        [Fact]
        public void ExcelExportHandsTheVisitMethodAndFileToTheHost()
        {
            string history = Path.Combine(folder, "history.xml");
            NewFile(ImageTypeEnum.CephImage, stageId, "ceph.png", history);
            string excel = Path.Combine(folder, "steiner.xlsx");
            var asked = new List<object>();
            control.GetMeasurementEvenHandler = isFace => new Dictionary<string, string> { ["Steiner"] = "steiner" };
            control.ExportMeasurementEvenHandler = (name, record, method, path, age, file, sex, clinical) =>
            {
                asked.AddRange(new object[] { name, record, method, path, file, clinical });
                return true;
            };
            control.RefreshReport(Patient);

            OnForm<ExportExcelForm>(form =>
            {
                form.ExcelPath = excel;
                OnForm<Form>(box => box.Close());
                form.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Name == "btnOK").PerformClick();
            });
            Click("barButtonExcel");

            string visit = Field<List<RecordDisplay>>("recordList")[1].Value;
            Assert.Equal(new object[] { "张三", visit, "steiner", history, excel, true }, asked);
        }

        [Fact]
        public void DeletedReportAndScreenshotLeaveTheListsAndTheScreenshotsFile()
        {
            NewFile(ImageTypeEnum.Report, stageId, "old.jpg");
            NewFile(ImageTypeEnum.Screenshot, stageId, "shot.png");
            control.RefreshReport(Patient);

            Field<TileView>("tileViewReport").FocusedRowHandle = 0;
            Answer(DialogResult.Yes);
            Click("btnReportDelete");
            Field<TileView>("tileViewImage").FocusedRowHandle = 0;
            Answer(DialogResult.Yes);
            Click("btnImageDelete");

            Assert.Empty(Ok(FileInfoService.GetReports(patientId)));
            Assert.Empty(Ok(FileInfoService.GetScreenshots(patientId)));
            Assert.Null(Field<GridControl>("ReportGrid").DataSource);
            Assert.Null(Field<GridControl>("ImageGrid").DataSource);
            Assert.False(File.Exists(Path.Combine(folder, "shot.png")));
        }

        [Fact]
        public void DoubleClickedScreenshotGoesIntoTheReportAndASecondDoubleClickTakesItOut()
        {
            string shot = NewFile(ImageTypeEnum.Screenshot, stageId, "shot.png");
            control.RefreshReport(Patient);

            DoubleClickTile("TileView1_ItemDoubleClick", 0);
            Assert.Equal(ShapeType.Picture, Doc.Shapes.Single(s => s.Name == shot).Type);
            DoubleClickTile("TileView1_ItemDoubleClick", 0);
            Assert.DoesNotContain(Doc.Shapes, s => s.Name == shot);
        }

        [Fact]
        public void PrintPreviewShowsTheReportsPagesAndCloses()
        {
            control.RefreshReport(Patient);
            int pages = -1;
            OnForm<CustomPrintPreviewFormEx>(form =>
            {
                pages = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.Count;
                Assert.Equal(new[] { true, true, false, false, false, false, false }, form.RibbonControl.Pages[0].Groups.Select(g => g.Visible));
                form.Close();
            });
            Click("barButtonPreview");

            Assert.Equal(1, pages);
        }

        [Fact]
        public void BlackPageTurnsTheReportsTextAndHeaderWhite()
        {
            control.RefreshReport(Patient);
            Doc.InsertText(Doc.Range.End, "Class I");

            // What the page colour item runs once a colour is picked: the command of the control's factory.
            var command = Field<RichEditControl>("richEdit_Report").GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.ChangePageColor);
            var state = command.CreateDefaultCommandUIState();
            state.EditValue = Color.Black;
            command.ForceExecute(state);

            var saved = new MemoryStream();
            Doc.SaveDocument(saved, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
            using (var docx = new ZipArchive(saved))
            {
                foreach (var part in new[] { "word/document.xml", "word/header1.xml" })
                    using (var reader = new StreamReader(docx.GetEntry(part).Open()))
                        Assert.Contains("<w:color w:val=\"FFFFFF\" />", reader.ReadToEnd());
            }
        }

        [Fact]
        public void ReportExportsAreOfferedToMembersWithTheReportExportRightOnly()
        {
            var userCenter = UserCenterHelper.Instance;
            var mode = UserCenterHelper.jurisdictionManagementType;
            try
            {
                UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
                userCenter.IsMember = false;
                control.SetPermission();
                Assert.False(Field<BarItem>("barButtonExcel").Enabled);
                Assert.False(Field<BarItem>("fileSaveAsItem1").Enabled);

                userCenter.IsMember = true;
                UserCenterHelper.DoctorJurisdictions.Add(JurisdictionEnum.ReportExport);
                control.SetPermission();
                Assert.True(Field<BarItem>("barButtonExcel").Enabled);
                Assert.True(Field<BarItem>("fileSaveAsItem1").Enabled);
            }
            finally
            {
                UserCenterHelper.jurisdictionManagementType = mode;
                userCenter.IsMember = false;
                UserCenterHelper.DoctorJurisdictions.Remove(JurisdictionEnum.ReportExport);
            }
        }
    }
}
