using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.Util;
using System.Windows.Forms;
using Newtonsoft.Json;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.Components.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using TordaVan.Common.Result;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The shared components of 004: stages and images of a patient (on new SQLite files), the face
    /// analysis norms and the paging control.</summary>
    public class ComponentsTests : LocalDatabaseTest
    {
        public ComponentsTests()
        {
            // In a test's app domain Mono's System.Web, reading its encoder settings on the first
            // query string it parses, puts a web configuration in place of the domain's own; the
            // default encoder needs no settings.
            HttpEncoder.Current = HttpEncoder.Default;
        }

        private static string NewPatient() =>
            PatientService.CreatePatient(new PatientVO { Code = "P001", PatientName = "Li Lei", Tegistrationtime = DateTime.Today }).ResultInfo;

        [Fact]
        public void TreatmentStageOfADateIsFoundOrCreated()
        {
            var patientId = NewPatient();
            var first = PatientInfoGeneral.GetTreatmentStage(new DateTime(2024, 3, 1), patientId);
            Assert.Equal("2024-03-01", first.Name);
            Assert.Equal((int)PhaseEnum.未确定, first.StageType);

            Assert.Equal(first.Id, PatientInfoGeneral.GetTreatmentStage(new DateTime(2024, 3, 1), patientId).Id);

            var later = PatientInfoGeneral.GetTreatmentStage(new DateTime(2024, 9, 1), patientId);
            Assert.NotEqual(first.Id, later.Id);
            Assert.Equal((int)PhaseEnum.查看里程碑, later.StageType);
            Assert.Equal(2, StageService.GetRecordsByVisitTime(patientId).ResultInfo.Count());
        }

        [Fact]
        public void ClassifiedImageGetsItsTypeAndIsFlippedWithItsThumbnail()
        {
            var patientId = NewPatient();
            string path = Path.Combine(folder, "ceph.png"), thumbnail = Path.Combine(folder, "ceph_thumb.png");
            foreach (var file in new[] { path, thumbnail })
            {
                using (var image = new Bitmap(4, 2))
                {
                    image.SetPixel(0, 0, Color.Red);
                    image.Save(file, ImageFormat.Png);
                }
            }
            var id = FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patientId, Path = path, Thumbnail = thumbnail, Filename = "ceph.png", Md5 = ImageUtils.GetHashString(path),
                Type = (int)ImageTypeEnum.Unknown, FileIpsExpansionVO = new FileIpsExpansionVO()
            }, false).ResultInfo;
            var oldMd5 = ImageUtils.GetHashString(path);

            var reply = JsonConvert.SerializeObject(new AiResult { QueryString = "recId=" + id, Result = "{\"type\":14,\"FlipFlag\":true}" });
            var model = FileInfoGeneral.OperSignalRCallBackHandle(reply, out var flipped);
            Assert.True(flipped);
            var stored = FileInfoService.GetImageById(id).ResultInfo;
            Assert.Equal((int)ImageTypeEnum.CEPH, stored.Type);
            Assert.Equal("1", stored.FileRotate);
            Assert.NotEqual(oldMd5, stored.Md5);
            Assert.Equal(ImageUtils.GetHashString(path), stored.Md5);
            foreach (var file in new[] { path, thumbnail })
            {
                using (var image = ImageUtils.ReadImageFile(file))
                {
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(3, 0).ToArgb());
                }
            }

            Assert.Null(FileInfoGeneral.OperSignalRCallBackHandle(JsonConvert.SerializeObject(new AiResult { QueryString = "recId=" + id, Result = "{}" }), out flipped));
            Assert.False(flipped);
        }

        [Fact]
        public void FusionAnalyserIsStartedWithTheBeforeAndAfterCephalogramsOfThePatient()
        {
            var patientId = NewPatient();
            string NewImage(ImageTypeEnum type)
            {
                var path = Path.Combine(folder, type + ".png");
                File.WriteAllText(path, type.ToString());
                return FileInfoService.CreateImage(new FileInfoVO
                {
                    PatientId = patientId, Path = path, Thumbnail = path, Filename = type + ".png", Md5 = ImageUtils.GetHashString(path),
                    Type = (int)type, FileIpsExpansionVO = new FileIpsExpansionVO()
                }, false).ResultInfo;
            }
            var beforeId = NewImage(ImageTypeEnum.CEPHBEFORE);
            NewImage(ImageTypeEnum.CEPHAFTER);
            // The image as the patient's image list holds it.
            var images = FileInfoService.GetUncategorizedImages(patientId).ResultInfo;
            var before = images.Single(f => f.Id == beforeId);
            var after = images.Single(f => f.Id != beforeId);

            // The installed analyser, as its installer registers it: a script that keeps its argument.
            var analyser = Path.Combine(folder, "FusionAnalyser.sh");
            var received = Path.Combine(folder, "argument.txt");
            File.WriteAllText(analyser, "#!/bin/sh\necho \"$1\" > \"" + received + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + analyser).WaitForExit();
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\QuanoVio\FusionAnalyser"))
            {
                key.SetValue("Path", analyser);
            }
            try
            {
                FusionAnalyserGeneral.CallFusionAnalyser(before);
                for (int i = 0; i < 100 && !File.Exists(received); i++) System.Threading.Thread.Sleep(100);

                var json = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(received).Trim()));
                var paths = JsonConvert.DeserializeObject<FusionAnalyserPara<string, string>>(json);
                Assert.Equal(before.Path, paths.Before);
                Assert.Equal(after.Path, paths.After);
            }
            finally
            {
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuanoVio\FusionAnalyser", false);
            }
        }

        private static readonly List<CephClinicalFeature> Features = new List<CephClinicalFeature>
        {
            new CephClinicalFeature { Name = "小三庭", NormalDescription = "协调", AboveDescription = "偏长", BelowDescription = "偏短" },
            new CephClinicalFeature { Name = "大三庭", AboveNormalDescription = "上庭协调", BelowNormalDescription = "下庭协调", AboveDescription = "上庭短", BelowSuperDescription = "下庭长" },
            new CephClinicalFeature { Name = "面型", NormalDescription = "直面型", AboveDescription = "凸面型", AboveSuperDescription = "明显凸面型" },
        };

        private static string Judge(string item, string norm, string measured, out string shownNorm, out int flag) =>
            FaceAnalyseGeneral.GetClinicalSignificance(Features, item, norm, measured, out shownNorm, out flag);

        [Fact]
        public void MeasurementIsJudgedAgainstTheNormOfItsItem()
        {
            Assert.Equal("偏短", Judge("小三庭比例", "0.5±0.05", "0.40:1", out var shown, out var flag));
            Assert.Equal(2, flag);
            Assert.Equal("0.5±0.05", shown);
            Assert.Equal("协调", Judge("小三庭比例", "0.5±0.05", "0.52:1", out _, out flag));
            Assert.Equal(0, flag);
            Assert.Equal("偏长", Judge("小三庭比例", "0.5±0.05", "0.60:1", out _, out flag));
            Assert.Equal(1, flag);
        }

        [Fact]
        public void ThreeSectionRatioJudgesUpperAndLowerPartsAndIsNormalOnlyWhenBothAre()
        {
            Assert.Equal("上庭协调;下庭协调", Judge("大三庭", "1±0.05", "1.02:1:0.98", out var shown, out var flag));
            Assert.Equal(0, flag);
            Assert.Equal("1±0.05:1:1±0.05", shown);

            Assert.Equal("上庭短;下庭长", Judge("大三庭", "1±0.05", "0.90:1:1.20", out _, out flag));
            Assert.Equal(-1, flag);
        }

        [Fact]
        public void MissingNormFallsBackToTheBuiltInOneAndFarValuesGetTheStrongerText()
        {
            Assert.Equal("凸面型", Judge("面型角", null, "80%", out var shown, out var flag));
            Assert.Equal("85.95±1.95", shown);
            Assert.Equal(1, flag);
            Assert.Equal("明显凸面型", Judge("面型角", null, "70", out _, out flag));
            Assert.Equal(1, flag);
        }

        [Fact]
        public void UnreadableMeasurementGivesNoJudgement()
        {
            Assert.Equal(string.Empty, Judge("大三庭", "1±0.05", "1.02", out var shown, out var flag));
            Assert.Equal(-1, flag);
            Assert.Equal("1±0.05", shown);
        }

        [Fact]
        public void PatientNormIsTakenBySexAndDentitionWithTheGeneralNormAsFallback()
        {
            var item = new ItemVO { Mean = "80", Sd = "3", MeanT = "78", SdT = "2", MeanTMale = "81", SdTMale = "2.5" };

            Assert.Equal("81±2.5", FaceAnalyseGeneral.GetPatientStandResult(item, (int)PatientGender.Male, 1));
            Assert.Equal("81±2.5", item.Reference);
            Assert.Equal("78±2", FaceAnalyseGeneral.GetPatientStandResult(item, (int)PatientGender.Female, 1));
            Assert.Equal("80±3", FaceAnalyseGeneral.GetPatientStandResult(item, null, 0));
            Assert.Equal(new[] { "80", "3" }, FaceAnalyseGeneral.GetMeanAndSdFromStandResult("80±3"));
            Assert.Empty(FaceAnalyseGeneral.GetMeanAndSdFromStandResult("80"));
        }

        [Fact]
        public void PagingControlPagesAListAndStaysWithinItsPages()
        {
            var names = Enumerable.Range(1, 7).Select(i => "Patient " + i).ToList();
            var shown = new List<string>();
            using (var form = new Form())
            {
                var pager = new UcPageUpControl { PageInfo = new PageInfoHelper { PageSize = 3, PageCount = 3 } };
                pager.RereshDataSource += page =>
                {
                    shown = names.Skip((page.PageIndex - 1) * page.PageSize).Take(page.PageSize).ToList();
                    pager.BindPageInfo();
                };
                form.Controls.Add(pager);
                form.Show();
                var buttons = pager.Controls[0].Controls[0].Controls.OfType<Button>()
                    .Select(b => new { Button = b, Name = ((DevExpress.XtraEditors.NavigatorButtonBase)b.Tag).Tag as string })
                    .Where(b => b.Name != null).ToDictionary(b => b.Name, b => b.Button);

                buttons["next"].PerformClick();
                Assert.Equal(new[] { "Patient 4", "Patient 5", "Patient 6" }, shown);
                Assert.Contains(pager.Controls[0].Controls[0].Controls.OfType<Label>(), l => l.Text == "第 2 页 ,共 3 页");

                buttons["last"].PerformClick();
                buttons["next"].PerformClick();
                Assert.Equal(new[] { "Patient 7" }, shown);
                Assert.Equal(3, pager.PageInfo.PageIndex);

                buttons["first"].PerformClick();
                buttons["pre"].PerformClick();
                Assert.Equal(1, pager.PageInfo.PageIndex);
                Assert.Equal(names.Take(3), shown);
            }
        }
    }
}
