using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Docnet.Core;
using Docnet.Core.Models;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The case summary (044 SummaryExportForm) of a patient with two stages, opened as the
    /// patient screen opens it, exported as Word, PowerPoint and PDF behind the user center's
    /// ReportExport right; the patient's QR code. Signed in to the server stand-in, on new SQLite
    /// files in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class SummaryExportTests : LocalDatabaseTest
    {
        private const string Name = "Lin Wei", Code = "QV-20240611";
        private const int Pptx = 0, Pdf = 1, Docx = 2;
        private readonly ServerFixture server;
        private readonly GlobalConfig config;
        private readonly string userId;
        private string patientId;

        public SummaryExportTests(ServerFixture server)
        {
            this.server = server;
            GlobalConfig.ResetGlobalConfig();
            server.UseAsGateway();
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            config = GlobalConfig.GetInstance(false);
            config.AuthorityManagement = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            config.NetworkAvailable = true;
            // The file library the start has read after the login (the server stand-in).
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = "tordavan", LibraryType = 0 };
            var password = Md5Helper.Md5By32(ServerFixture.Password);
            var login = HttpHelper.Instance.LoginNew(ServerFixture.UserName, password);
            Assert.True(login.Success, login.Error?.message);
            userId = login.ResultInfo;
            config.CurrentNexUser = new NexuserVO { UserId = userId, UserName = ServerFixture.UserName, Password = password };
            GlobalVariable.CerphNexUserId = userId;
            server.SetMember(userId, null);
            UserCenterHelper.Instance.Init();
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            server.SetMember(userId, null);
            UserCenterHelper.Instance.Init();
            base.Dispose();
        }

        /// <summary>The plan with the report export right (the test's own call makes the user a member).</summary>
        private void BecomeMember()
        {
            server.SetMember(userId, JObject.FromObject(new
            {
                id = "member-summary", memberName = "Pro", expirationTime = DateTime.Now.AddDays(30),
                permissionInfoVOs = new[] { new { id = "p-export", permissionKey = (int)JurisdictionEnum.ReportExport, permissionName = "报告导出", isEnable = true, expansionInfoVOs = new object[0] } }
            }));
            UserCenterHelper.Instance.Init();
        }

        /// <summary>A patient with a stage before and one after treatment, each with a frontal photo
        /// (red before, blue after) imported as the stage dialog saves it, thumbnail and all.</summary>
        private PatientVO Patient()
        {
            var created = PatientService.CreatePatient(new PatientVO
            {
                Code = Code, PatientName = Name, Sex = 1, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12)
            });
            Assert.True(created.Success, created.Error?.message);
            patientId = created.ResultInfo;
            Stage(PhaseEnum.Front, "before", DateTime.Today.AddMonths(-6), Color.Red);
            Stage(PhaseEnum.Back, "after", DateTime.Today, Color.Blue);
            // As the patient screen loads it for the summary (PatientControl.btnOrder_Click).
            return PatientService.GetPatientAndRecord(patientId, 1).ResultInfo;
        }

        private void Stage(PhaseEnum phase, string name, DateTime visit, Color color)
        {
            var stage = StageService.CreateRecord(new StageVO { PatientId = patientId, Name = name, StageType = (int)phase, VisitTime = visit, CheckInfo = "check " + name });
            Assert.True(stage.Success, stage.Error?.message);
            string path = Path.Combine(folder, name + ".png"), thumb = Path.Combine(folder, name + "_thumb.png");
            using (var picture = new Bitmap(120, 160))
            {
                using (var g = Graphics.FromImage(picture)) g.Clear(color);
                picture.Save(path, ImageFormat.Png);
            }
            ImageUtils.GetThumbnailImage(path, thumb);
            var image = FileInfoService.CreateImage(new FileInfoVO
            {
                Path = path, Filename = Path.GetFileName(path), Expand = ".png", Thumbnail = thumb, Type = (int)ImageTypeEnum.Face,
                FileGroup = (int)FileGroup.Unknown, DataSource = ((int)DataSourceEnum.ManualImport).ToString(), Createtime = visit, PhotingTime = visit,
                Md5 = ImageUtils.GetHashString(path), PatientId = patientId, StageId = stage.ResultInfo,
                FileIpsExpansionVO = new FileIpsExpansionVO { HistoryPath = string.Empty, Is3d = false }
            }, false);
            Assert.True(image.Success, image.Error?.message);
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>The temp file the form previews a format from (GetFileName's key).</summary>
        private static string Preview(SummaryExportForm form, int format, string extension) =>
            Path.Combine(Path.GetTempPath(), "CephSummary",
                (string)typeof(SummaryExportForm).GetMethod("GetFileName", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { format }) + extension);

        private static bool Previewed(SummaryExportForm form, int format) => format == Docx
            ? File.Exists(Preview(form, Docx, ".docx"))
            : File.Exists(Preview(form, Pdf, ".pdf")) && Field<DevExpress.XtraPdfViewer.PdfViewer>(form, "pdfViewer").DocumentFilePath != null;

        /// <summary>Opens the summary as the patient screen does (ShowDialog), waits for the preview of
        /// the format chosen, then runs the step inside the dialog; the texts of the dialogs it showed
        /// are returned (each closed at once).</summary>
        private List<string> Open(PatientVO patient, int format, Action<SummaryExportForm> step)
        {
            var texts = new List<string>();
            using (var form = new SummaryExportForm(patient))
            using (var dialogs = new Timer { Interval = 50 })
            using (var script = new Timer { Interval = 50 })
            {
                form.GetMeasurementImageEvenHandler = (record, method, history, age, sex, graphic) => null;
                form.GetMeasurementItemData = (record, method, history, age, sex) => null;
                dialogs.Tick += (s, e) =>
                {
                    foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f != form).ToList())
                    {
                        texts.Add(modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(modal) as string
                                  ?? string.Join(" ", All(modal).Select(c => c.Text)));
                        modal.Close();
                    }
                };
                var rdgFormat = Field<RadioGroup>(form, "rdgFormat");
                var until = DateTime.Now.AddSeconds(60);
                script.Tick += (s, e) =>
                {
                    if (!form.Visible || !Previewed(form, rdgFormat.SelectedIndex) && DateTime.Now < until) return;
                    if (rdgFormat.SelectedIndex != format) { rdgFormat.SelectedIndex = format; return; }
                    script.Stop();
                    try { step(form); }
                    finally { if (!form.IsDisposed && form.Visible) form.Close(); }
                };
                dialogs.Start();
                script.Start();
                form.ShowDialog();
            }
            return texts;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Exports to the path as the export button does, as a member.</summary>
        private List<string> Export(int format, string path)
        {
            BecomeMember();
            return Open(Patient(), format, form =>
            {
                Field<TextEdit>(form, "txtSavePath").Text = path;
                Field<SimpleButton>(form, "btnOK").PerformClick();
            });
        }

        /// <summary>The colours of the pictures a .docx or .pptx holds (their middle pixel).</summary>
        private static List<Color> Pictures(string package)
        {
            using (var zip = ZipFile.OpenRead(package))
                return zip.Entries.Where(e => e.FullName.Contains("media/")).Select(e =>
                {
                    using (var stream = e.Open())
                    using (var copy = new MemoryStream())
                    {
                        stream.CopyTo(copy);
                        using (var bitmap = new Bitmap(copy)) return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);
                    }
                }).ToList();
        }

        private static bool Reddish(Color c) => c.R > 180 && c.G < 80 && c.B < 80;
        private static bool Bluish(Color c) => c.B > 180 && c.R < 80 && c.G < 80;

        [Fact]
        public void WordSummaryHoldsTheNameAndBothStagesPictures()
        {
            var path = Path.Combine(folder, "summary.docx");
            var texts = Export(Docx, path);

            Assert.Contains("病例总结保存成功", texts);
            using (var zip = ZipFile.OpenRead(path))
            using (var reader = new StreamReader(zip.GetEntry("word/document.xml").Open()))
                Assert.Contains(Name, reader.ReadToEnd());
            var pictures = Pictures(path);
            Assert.Contains(pictures, Reddish);
            Assert.Contains(pictures, Bluish);
        }

        /// <summary>The Word summary's measurement table merges its category column: each run of equal
        /// rows becomes one cell showing the value once, and a row between two runs keeps its own.</summary>
        [Fact]
        public void WordTableMergesEachRunOfEqualCategoriesShowingItOnce()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("分类");
            table.Columns.Add("测量项目");
            foreach (var row in new[] { "骨性|SNA", "骨性|SNB", "牙性|U1-SN", "骨性|ANB" }) table.Rows.Add(row.Split('|'));
            var word = new WordOperater();
            word.AddTable(0, table, out _, new List<TableColumnStyle> { new TableColumnStyle { ColumnIndex = 0, IsMergeSameValue = true } });

            var document = word.WordRichEdit.Document;
            var cells = Enumerable.Range(1, 4).Select(r => document.GetText(document.Tables[0].Cell(r, 0).Range).Trim());
            Assert.Equal(new[] { "骨性", "", "牙性", "骨性" }, cells);
        }

        [Fact]
        public void PowerPointSummaryIsSavedByPPtOperaterAndOpensAgainWithTheNameAndPictures()
        {
            var path = Path.Combine(folder, "summary.pptx");
            Assert.Contains("病例总结保存成功", Export(Pptx, path));

            using (var reopened = new PPtOperater(path))
            {
                var texts = reopened.GetSlides().SelectMany(slide => Enumerable.Range(0, slide.Shapes.Count).Select(i => slide.Shapes[i]))
                    .OfType<Aspose.Slides.AutoShape>().Select(shape => shape.TextFrame?.Text ?? "").ToList();
                Assert.Contains(texts, text => text.Contains(Name) && text.Contains("check before") && text.Contains("check after"));
            }
            var pictures = Pictures(path);
            Assert.Contains(pictures, Reddish);
            Assert.Contains(pictures, Bluish);
        }

        [Fact]
        public void PdfSummaryIsMadeThroughPowerPointWithTheNameAndPictures()
        {
            var path = Path.Combine(folder, "summary.pdf");
            Assert.Contains("病例总结保存成功", Export(Pdf, path));

            using (var pdf = DocLib.Instance.GetDocReader(path, new PageDimensions(540, 960)))
            {
                var pages = Enumerable.Range(0, pdf.GetPageCount()).Select(i => pdf.GetPageReader(i)).ToList();
                Assert.Contains(pages, page => page.GetText().Contains("姓名：" + Name));
                var colors = pages.SelectMany(page =>
                {
                    var bgra = page.GetImage();
                    return Enumerable.Range(0, bgra.Length / 4).Select(i => Color.FromArgb(bgra[4 * i + 2], bgra[4 * i + 1], bgra[4 * i]));
                }).ToList();
                Assert.Contains(colors, Reddish);
                Assert.Contains(colors, Bluish);
                pages.ForEach(page => page.Dispose());
            }
        }

        [Fact]
        public void PreviewShowsTheSummaryOfTheCheckedStages()
        {
            string shown = null;
            int stages = 0, pages = 0;
            var patient = Patient();
            Open(patient, Docx, form =>
            {
                stages = (Field<CheckedComboBoxEdit>(form, "ccbStage").EditValue as List<object>).Count;
                var edit = (DevExpress.XtraRichEdit.RichEditControl)Field<GroupControl>(form, "groupPreview").Controls[0];
                shown = edit.Document.GetText(edit.Document.Range);
            });
            Assert.Equal(2, stages);
            Assert.Contains(Name, shown);
            Assert.Contains("check before", shown);

            // The PDF format previews the deck's pages (landscape, in the wide preview).
            Open(patient, Pdf, form => pages = Field<DevExpress.XtraPdfViewer.PdfViewer>(form, "pdfViewer").Controls[0].Controls.Count);
            Assert.True(pages > 1);
        }

        [Fact]
        public void ExportedSummaryIsRecordedWithThePatientsFiles()
        {
            Export(Docx, Path.Combine(folder, "recorded.docx"));

            var record = FileInfoService.GetImagesByPatientID(patientId).ResultInfo.Single(f => f.FileGroup == (int)FileGroup.Summary);
            Assert.Equal((int)ImageTypeEnum.ReportContent, record.Type);
            Assert.True(File.Exists(record.Path));
            Assert.StartsWith(Name, record.Filename);
        }

        [Fact]
        public void SummaryExportedWithAWatermarkNotYetPreviewedIsRecordedWithThePatientsFiles()
        {
            BecomeMember();
            var path = Path.Combine(folder, "watermarked.docx");
            Open(Patient(), Docx, form =>
            {
                // The watermark is typed but not applied, so no preview was made with it.
                Field<CheckEdit>(form, "chkWatermark").Checked = true;
                Field<TextEdit>(form, "txtWatermark").Text = "draft";
                Field<TextEdit>(form, "txtSavePath").Text = path;
                Field<SimpleButton>(form, "btnOK").PerformClick();
            });

            Assert.True(File.Exists(path));
            Assert.Single(FileInfoService.GetImagesByPatientID(patientId).ResultInfo, f => f.FileGroup == (int)FileGroup.Summary);
        }

        [Fact]
        public void ExportIsRefusedWithTheRenewalReminderUntilTheUserIsAMember()
        {
            var path = Path.Combine(folder, "refused.docx");
            var texts = Open(Patient(), Docx, form =>
            {
                Field<TextEdit>(form, "txtSavePath").Text = path;
                Field<SimpleButton>(form, "btnOK").PerformClick();
            });

            Assert.Contains(texts, t => t.Contains("您还未开通会员服务"));
            Assert.False(File.Exists(path));
            Assert.DoesNotContain(FileInfoService.GetImagesByPatientID(patientId).ResultInfo, f => f.FileGroup == (int)FileGroup.Summary);
        }

        [Fact]
        public void FormatChangeGivesASavePathTypedWithoutExtensionTheNewExtension()
        {
            var path = Path.Combine(folder, "summary");
            string changed = null;
            Open(Patient(), Pdf, form =>
            {
                var savePath = Field<TextEdit>(form, "txtSavePath");
                savePath.Text = path;
                Field<RadioGroup>(form, "rdgFormat").SelectedIndex = Pptx;
                changed = savePath.Text;
            });
            Assert.Equal(path + ".pptx", changed);
        }
    }
}
