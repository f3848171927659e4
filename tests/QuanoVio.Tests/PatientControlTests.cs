using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility.ChnChar;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The patient tab (044 PatientControl) in a window as the main window hosts it, signed
    /// in to the server stand-in, on new SQLite files in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class PatientControlTests : LocalDatabaseTest
    {
        private readonly GlobalConfig config;
        private readonly Form host = new Form { Size = new Size(1400, 900), StartPosition = FormStartPosition.Manual };
        private PatientControl control;

        public PatientControlTests(ServerFixture server)
        {
            GlobalConfig.ResetGlobalConfig();
            server.UseAsGateway();
            typeof(PatientControl).GetField("baseUri", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl);
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            config = GlobalConfig.GetInstance(false);
            config.AuthorityManagement = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            config.NetworkAvailable = false;
            // What the main window has set up by then: the signed-in user and the file library.
            var password = Md5Helper.Md5By32(ServerFixture.Password);
            var login = HttpHelper.Instance.LoginNew(ServerFixture.UserName, password);
            Assert.True(login.Success, login.Error?.message);
            config.CurrentNexUser = new NexuserVO { UserId = login.ResultInfo, UserName = ServerFixture.UserName, Password = password };
            GlobalVariable.CerphNexUserId = login.ResultInfo;
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = "tordavan", LibraryType = 0 };
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            PatientControl.selectPatient = null;
            base.Dispose();
        }

        private static T Ok<T>(Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        private T Field<T>(string name) =>
            (T)typeof(PatientControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(control);

        private void Call(string method, params object[] args) =>
            typeof(PatientControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(control, args);

        private BandedGridView Grid => Field<BandedGridView>("bandedGridMain");

        private List<string> Shown => Enumerable.Range(0, Grid.RowCount).Select(i => ((PatientVO)Grid.GetRow(i)).PatientName).ToList();

        private static void Wait(Func<bool> done) => ShownWindows.Until(done, 10);

        /// <summary>The tab in the main window's page, shown, its first page of patients listed.</summary>
        private void Open(int rows)
        {
            control = new PatientControl { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            host.Show();
            Wait(() => Grid.RowCount >= rows);
        }

        private void Select(string name)
        {
            Grid.FocusedRowHandle = Shown.IndexOf(name);
            Wait(() => PatientControl.selectPatient?.PatientName == name);
        }

        // Acts on the next form of type T shown (a dialog, or a message box), from inside its modal loop.
        private void OnForm<T>(Action<T> act) where T : Form =>
            ShownWindows.OnShown(act, f => f != host && f.Modal && f.DialogResult == DialogResult.None);

        // Answers the next message box with the given button.
        private void Answer(DialogResult answer) => OnForm<Form>(box =>
            box.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick());

        /// <summary>A patient as imports make one: its initials and pinyin kept for the search.</summary>
        private string NewPatient(string code, string name) => Ok(PatientService.CreatePatient(new PatientVO
        {
            Code = code, PatientName = name, Sex = 1, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12),
            Keyword = PinyinHelper.ConvertToFirstSpell(name), SName = PinyinHelper.ConvertToPinyin(name)
        }));

        private string NewStage(string patientId, string name, int phase) =>
            Ok(StageService.CreateRecord(new StageVO { PatientId = patientId, Name = name, StageType = phase, VisitTime = DateTime.Today }));

        /// <summary>A picture in a folder of the test's own.</summary>
        private string Png(string dir, string name)
        {
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, dir)).FullName, name);
            using (var bitmap = new Bitmap(40, 30))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>An image of the stage, its file in the patient's folder.</summary>
        private FileInfoVO NewImage(string patientId, string stageId, string name)
        {
            var path = Png(Path.Combine("Images", patientId), name);
            var id = Ok(FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patientId, StageId = stageId, Path = path, Filename = name, Thumbnail = path, Md5 = "md5-" + name,
                Type = (int)ImageTypeEnum.Ceph, Expand = "PNG", PhotingTime = DateTime.Now, Createtime = DateTime.Now, FileIpsExpansionVO = new FileIpsExpansionVO()
            }, false));
            return Ok(FileInfoService.GetImageById(id));
        }

        [Fact]
        public void ListsPatientsPageByPage()
        {
            for (int i = 0; i < 35; i++) NewPatient("P" + i.ToString("00"), "患者" + i.ToString("00"));
            Open(30);
            // Newest first, one page of 30; the last row shown asks for the next page.
            Assert.Equal(30, Grid.RowCount);
            Assert.Equal("患者34", Shown[0]);
            Grid.FocusedRowHandle = 29;
            Wait(() => Grid.RowCount == 35);
            Assert.Equal(35, Shown.Distinct().Count());
            Assert.Equal("患者00", Shown.Last());
        }

        [Fact]
        public void SearchesByNameCodeAndInitials()
        {
            NewPatient("A-100", "张三");
            NewPatient("A-200", "李四");
            NewPatient("B-300", "王五");
            Open(3);
            var search = Field<PopupContainerEdit>("beSearch");
            foreach (var (text, found) in new[] { ("李四", "李四"), ("B-300", "王五"), ("zs", "张三") })
            {
                search.Text = text;
                Call("beSearch_Properties_KeyPress", null, new KeyPressEventArgs('\r'));
                Wait(() => Grid.RowCount == 1 && Shown[0] == found);
                Assert.Equal(new[] { found }, Shown);
            }
            // An emptied search lists everyone again.
            search.Text = "";
            Wait(() => Grid.RowCount == 3);
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void ShowsTheSelectedPatientsStagesAndFiles()
        {
            var other = NewPatient("A-1", "李四");
            var id = NewPatient("A-2", "张三");
            NewStage(id, "治疗前", 1);
            var image = NewImage(id, NewStage(id, "治疗中", 2), "ceph.png");
            NewImage(other, NewStage(other, "治疗前", 1), "other.png");
            Open(2);
            Select("张三");
            Wait(() => Field<List<StageVO>>("recordList").Count == 2 && Field<FlowLayoutPanel>("flpMainContainer").Controls.OfType<UcMainFileImageEditor>().Any(e => e.CephProImage?.Id == image.Id));
            Assert.Equal("A-2", Field<LabelControl>("labelUID").Text);
            // The stages latest phase first, the first one's files shown.
            Assert.Equal(new[] { "治疗中", "治疗前" }, Field<List<StageVO>>("recordList").Select(s => s.Name));
            Assert.Equal(new[] { image.Id }, Field<FlowLayoutPanel>("flpMainContainer").Controls.OfType<UcMainFileImageEditor>().Where(e => e.CephProImage != null).Select(e => e.CephProImage.Id));
        }

        [Fact]
        public void TheHeadersEditButtonOpensTheSelectedPatientsEditWindow()
        {
            NewPatient("A-2", "张三");
            Open(1);
            Select("张三");
            string editing = null;
            OnForm<FrmPatientInfoEdit>(edit =>
            {
                editing = edit.Controls.Find("txtCode", true)[0].Text;
                edit.Close();
            });
            // A click of the mouse on the button beside the patient's name.
            UserMouse.Click(Field<SimpleButton>("btnEdit"));
            Wait(() => editing != null);
            Assert.Equal("A-2", editing);
        }

        [Fact]
        public void QrCodeFlyoutShowsTheSelectedPatientsCodeOnTheScreen()
        {
            NewPatient("A-2", "张三");
            Open(1);
            Select("张三");
            // The mouse left resting on the QR button hovers it (btnQRCode_MouseHover).
            UserMouse.Click(Field<SimpleButton>("btnQRCode"));
            using (var flyout = Field<FrmQRCode>("frmQRCode"))
            {
                var code = flyout.Controls.OfType<BarCodeControl>().Single();
                string read = null;
                // What the X server shows of the flyout, as a phone's camera reads it.
                Wait(() =>
                {
                    if (!code.Visible) return false;
                    using (var screen = new Bitmap(code.Width, code.Height))
                    {
                        using (var graphics = Graphics.FromImage(screen)) graphics.CopyFromScreen(code.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                        return (read = new ZXing.BarcodeReader().Decode(screen)?.Text) != null;
                    }
                });
                Assert.Equal("A-2", read);
            }
        }

        [Fact]
        public void DeletesPatientsWithTheirRecordsAndFiles()
        {
            var kept = NewPatient("A-1", "李四");
            var id = NewPatient("A-2", "张三");
            var image = NewImage(id, NewStage(id, "治疗前", 1), "ceph.png");
            config.SystemConfig.DeletOriginal = true;
            Open(2);
            Select("张三");
            // The Delete key in the patient list.
            Field<DevExpress.XtraGrid.GridControl>("gridMain").Focus();
            Wait(() => Grid.IsFocusedView);
            Answer(DialogResult.OK);
            control.DoDeletePatient();
            Wait(() => Grid.RowCount == 1);
            Assert.Equal(new[] { "李四" }, Shown);
            Assert.Null(PatientService.GetPatientById(id).ResultInfo);
            Assert.Empty(StageService.GetRecords(id).ResultInfo);
            Assert.False(File.Exists(image.Path));
            Assert.NotNull(PatientService.GetPatientById(kept).ResultInfo);
        }

        [Fact]
        public void ACancelledDeleteKeepsThePatientSelected()
        {
            var id = NewPatient("A-2", "张三");
            Open(1);
            Select("张三");
            Field<DevExpress.XtraGrid.GridControl>("gridMain").Focus();
            Wait(() => Grid.IsFocusedView);
            Answer(DialogResult.Cancel);
            control.DoDeletePatient();
            Assert.Equal(id, PatientControl.selectPatient?.Id);
        }

        [Fact]
        public void TheQrCodeButtonIsShownAgainWhenTheRestrictedModeEnds()
        {
            Open(0);
            config.AuthorityManagement = AuthorityManagementType.AuthorityMax;
            control.SetAuthorityManagement();
            config.AuthorityManagement = AuthorityManagementType.TordaVan;
            control.SetAuthorityManagement();
            Assert.True(Field<SimpleButton>("btnQRCode").Visible);
        }

        [Fact]
        public void ExportsAPatientsDocumentsToAFolder()
        {
            var id = NewPatient("A-2", "张三");
            NewImage(id, NewStage(id, "治疗前", 1), "ceph.png");
            Open(1);
            Select("张三");
            var target = Directory.CreateDirectory(Path.Combine(folder, "export")).FullName;
            // The folder chosen in the folder dialog (Mono's: its form's owner is the dialog), then the message.
            var dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            OnForm<Form>(dialog =>
            {
                var browser = (FolderBrowserDialog)dialogForm.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(browser, target);
                dialog.DialogResult = DialogResult.OK;
                Answer(DialogResult.OK);
            });
            Call("BarBtnExportRecord_ItemClick", null, null);
            var exported = Directory.GetFiles(target, "*", SearchOption.AllDirectories);
            Assert.Contains(exported, f => Path.GetFileName(f) == "ceph.png" && f.Contains("张三_A-2"));
        }

        [Fact]
        public void FolderImportFilesACtSeriesAndARawVolumeAs3dDataAndAnOtImageAsAPicture()
        {
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "Images");
            var source = Path.Combine(folder, "source");
            ScanData.Series(Path.Combine(source, "ct"), "1.2.3", 3);
            ScanData.Series(Path.Combine(source, "ot"), "1.2.4", 1, "OT");
            ScanData.Raw(Path.Combine(source, "raw"), QuanoVio.Interface.DataType.ScsDpc.GeneralScanType.CTScan, 2);
            Open(0);

            ImportFolder(source);

            var files = Ok(FileInfoService.GetImagesByPatientID(Ok(PatientService.GetPatientByCode("P001")).Single().Id));
            Assert.Equal(3, files.Count);
            var ct = files.Single(f => f.Expand == "CT");
            Assert.Equal((int)FileGroup.DCM, ct.FileGroup);
            Assert.True(ct.FileIpsExpansionVO.Is3d);
            Assert.True(Directory.GetFiles(ct.Path, "*.dcm").Length == 3 && File.Exists(ct.Thumbnail));
            var raw = files.Single(f => f.FileGroup == (int)FileGroup.Raw);
            Assert.True(raw.FileIpsExpansionVO.Is3d);
            Assert.True(File.Exists(Path.Combine(raw.Path, "header.xml")));
            var picture = files.Single(f => f.Id != ct.Id && f.Id != raw.Id);
            Assert.False(picture.FileIpsExpansionVO.Is3d);
            Assert.Equal((int)FileGroup.DCM, picture.FileGroup);
        }

        [Fact]
        public void ImportingAFolderAgainFilesItUnderThePatientTheFirstImportMade()
        {
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "Images");
            var source = Path.Combine(folder, "source");
            var header = Path.Combine(ScanData.Raw(Path.Combine(source, "raw"), QuanoVio.Interface.DataType.ScsDpc.GeneralScanType.CTScan, 2), "header.xml");
            // A UID with a dot, which the import stores as "P-001".
            File.WriteAllText(header, File.ReadAllText(header).Replace(">P001<", ">P.001<"));
            Open(0);
            ImportFolder(source);
            ImportFolder(source);
            Assert.Single(Ok(PatientService.GetPatientByCode("P-001")));
        }

        /// <summary>The folder import (btnLoadDatafromXmls) of the folder given.</summary>
        private void ImportFolder(string source)
        {
            // The organisation the patients are filed under, then the folder (Mono's dialog, shown again
            // on a later import: its form's owner is the dialog).
            var dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            OnForm<FrmChoiseOrganInfo>(organ =>
            {
                typeof(FrmChoiseOrganInfo).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(organ, new object[] { null, EventArgs.Empty });
                ShownWindows.OnShown<Form>(dialog =>
                {
                    var browser = (FolderBrowserDialog)dialogForm.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(browser, source);
                    dialog.DialogResult = DialogResult.OK;
                }, f => f.GetType() == dialogForm && f.Modal);
            });
            control.btnLoadDatafromXmls_Click(null, EventArgs.Empty);
        }

        [Fact]
        public void ADicomCtSeriesAddedOnAStageIsFiledAs3dDataWithItsThumbnail()
        {
            var id = NewPatient("P001", "张三");
            NewStage(id, "治疗前", 1);
            Open(1);
            Select("张三");
            Wait(() => Field<List<StageVO>>("recordList")?.Count == 1);
            var ct = ScanData.Series(Path.Combine(folder, "ct"), "1.2.3", 3);

            Call("ImportImageDataHandle", new List<string> { Path.Combine(ct, "1.dcm") });

            var file = Ok(FileInfoService.GetImagesByPatientID(id)).Single();
            Assert.True(file.FileIpsExpansionVO.Is3d);
            Assert.Equal(ct, file.Path);
            Assert.Equal(Path.Combine(ct, "thumbnail.jpg"), file.Thumbnail);
            Assert.True(File.Exists(file.Thumbnail));
        }

        [Fact]
        public void ImportedDataJoinsThePatientOfItsIdAsImportedOrAsTyped()
        {
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "Images");
            var typed = NewPatient("Q.7", "李四");
            Open(1);
            // The description an acquisition program hands over (the import deletes it once read).
            void Import(string uid)
            {
                var xml = Path.Combine(folder, "info.xml");
                File.WriteAllText(xml, $"<OrthodonticsInfo><PatientID>{uid}</PatientID><Name>张三</Name><Gender>M</Gender><Age>12</Age>"
                    + $"<bCephLateral>true</bCephLateral><CephLateralPath>{Png("source", "ceph.png")}</CephLateralPath></OrthodonticsInfo>");
                control.ImportData(xml);
            }
            // A new patient's code holds "-" for the dot; the second import finds it by that code.
            Import("P.001");
            Import("P.001");
            var patient = Ok(PatientService.GetPatientByCode("P-001")).Single();
            Assert.Equal(2, Ok(FileInfoService.GetImagesByPatientID(patient.Id)).Count);
            // A patient entered by hand keeps the code as typed.
            Import("Q.7");
            Assert.Empty(Ok(PatientService.GetPatientByCode("Q-7")));
            Assert.Single(Ok(FileInfoService.GetImagesByPatientID(typed)));
        }

        [Fact]
        public void ShowsTheCloudSpaceOfAnUnpaidUser()
        {
            Open(0);
            var label = Field<LabelControl>("labelSpace");
            label.Text = "";
            Call("RefreshSpace");
            Wait(() => label.Text != "");
            // The member service answers unpaid: no space.
            Assert.Equal("0G/0G", label.Text);
            Assert.Equal(0, Field<ProgressBarControl>("progressBarSpace").Position);
        }

        [Fact]
        public void HandsTheSelectedPatientToTheHost()
        {
            NewPatient("A-1", "李四");
            var id = NewPatient("A-2", "张三");
            var image = NewImage(id, NewStage(id, "治疗前", 1), "ceph.png");
            Open(2);
            PatientVO report = null, opened = null;
            string overlapped = null;
            List<FileInfoVO> files = null;
            control.OpenReportAction = p => report = p;
            control.OverlappingAction = p => overlapped = p;
            control.OpenImageAction = (p, f) => { opened = p; files = f; };
            Select("张三");
            Call("BtnOpenReport_Click", null, EventArgs.Empty);
            Call("btnOverlapping_Click", null, EventArgs.Empty);
            Assert.Equal(id, report?.Id);
            Assert.Equal(id, overlapped);
            UcMainFileImageEditor editor = null;
            Wait(() => (editor = Field<FlowLayoutPanel>("flpMainContainer").Controls.OfType<UcMainFileImageEditor>().FirstOrDefault(e => e.CephProImage?.Id == image.Id)) != null);
            typeof(UcMainFileImageEditor).GetMethod("UcMainFileImageEditor_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(editor, new object[] { editor, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
            // The viewer gets the patient with the clicked image's stage holding only that image.
            Assert.Equal(id, opened?.Id);
            Assert.Equal(new[] { image.Id }, opened.Records.Single().Images.Select(i => i.Id));
        }
    }
}
