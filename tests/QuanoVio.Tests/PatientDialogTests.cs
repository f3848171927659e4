using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.UtilityTool.SignalR;
using Newtonsoft.Json.Linq;
using QuanoVio.Interface.DataType.Database;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The dialogs of the patient tab (044), opened as the tab opens them, on new SQLite
    /// files and an image folder in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class PatientDialogTests : LocalDatabaseTest
    {
        private readonly ServerFixture server;
        private readonly GlobalConfig config;
        private readonly bool autoUpload;
        private PatientVO patient;

        public PatientDialogTests(ServerFixture server)
        {
            this.server = server;
            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance(false);
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "Images");
            config.SystemConfig.CultureLanguage = CultureLanguageEnum.Chinese;
            config.NetworkAvailable = false;
            // No automatic upload after an import: the tests' patients are on this machine only.
            autoUpload = config.SystemConfig.IsAutoSyncUpload;
            config.SystemConfig.IsAutoSyncUpload = false;
            // The file library the main window has set up by then (the server stand-in).
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = "tordavan", LibraryType = 0 };
            patient = NewPatient("P001", "张三");
        }

        public override void Dispose()
        {
            // An import's last step (the grid refresh and the upload check) is posted to the message loop: it runs
            // here, on this test's forms and patient, not in a later test.
            Wait(() => false, 500);
            server.SetMember(ServerFixture.UserId, null);
            // A member left signed in would have the next test's import sorted (and asked about) too.
            if (UserCenterHelper.Instance.IsMember) UserCenterHelper.Instance.Init();
            // The hub connection is the program's one: left closed for the next user.
            SignalRHelper.GetInstrance().connection?.StopAsync().Wait();
            config.SystemConfig.IsAutoSyncUpload = autoUpload;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            base.Dispose();
        }

        private static T Ok<T>(Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static object Call(object owner, string method, params object[] args)
        {
            var type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null) type = type.BaseType;
            return type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(owner, args);
        }

        private static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        // Acts on the next form of type T shown (a dialog, or a message box), from inside its modal loop.
        private static void OnForm<T>(Action<T> act) where T : Form =>
            ShownWindows.OnShown(act, f => f.Modal && f.DialogResult == DialogResult.None && !(f is TelteRel.LvProgressBar));

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static void Wait(Func<bool> done, int ms = 10000) => ShownWindows.Until(done, ms / 1000.0);

        private PatientVO NewPatient(string code, string name, bool synchronised = false)
        {
            var id = Ok(PatientService.CreatePatient(new PatientVO
            {
                Code = code, PatientName = name, Sex = 1, IsSynchro = synchronised, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12)
            }));
            return Ok(PatientService.GetPatientById(id));
        }

        private string Png(string name, int width = 60, int height = 40)
        {
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "source")).FullName, name);
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>The stage dialog on the patient, shown, as the tab's add-stage button opens it.</summary>
        private FrmAddTreatmentStageNew OpenStages(string stageId = "")
        {
            var form = new FrmAddTreatmentStageNew(patient, false, stageId);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Signed in to the server stand-in as the main window signs in, with the network up.</summary>
        private string SignIn()
        {
            server.UseAsGateway();
            // The gateway address the dialogs read from the program's settings.
            typeof(FrmMovePatient).GetField("baseUri", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl);
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            config.NetworkAvailable = true;
            config.AuthorityManagement = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            var password = Md5Helper.Md5By32(ServerFixture.Password);
            var login = HttpHelper.Instance.LoginNew(ServerFixture.UserName, password);
            Assert.True(login.Success, login.Error?.message);
            config.CurrentNexUser = new NexuserVO { UserId = login.ResultInfo, UserName = ServerFixture.UserName, Password = password };
            GlobalVariable.CerphNexUserId = login.ResultInfo;
            return login.ResultInfo;
        }

        /// <summary>A CT series of one study (8x8 slices) in its own folder, as a scanner writes it.</summary>
        private string DicomSeries(string folderName, string study, int slices) => ScanData.Series(Path.Combine(folder, "source", folderName), study, slices);

        /// <summary>A lateral cephalogram as raw data with its header.xml in its own folder.</summary>
        private string RawCeph(string folderName) => ScanData.Raw(Path.Combine(folder, "source", folderName), QuanoVio.Interface.DataType.ScsDpc.GeneralScanType.CephLateral, 1);

        /// <summary>The tags of the tag form, by their group's name.</summary>
        private static IEnumerable<UcLabelOpe> Tags(FrmPatientLabelOpe form, string group) =>
            Field<FlowLayoutPanel>(form, "flpContainer").Controls.OfType<UcLabelSetting>().Single(g => g.Visible && g.TextGroupInput.Text == group)
                .FlpContainer.Controls.OfType<UcLabelOpe>().Where(t => t.Visible);

        private static void ClickControl(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Rows the cloud holds, as sync has uploaded them.</summary>
        private void Cloud(string table, JObject row)
        {
            using (var web = new System.Net.WebClient())
            {
                web.Headers[System.Net.HttpRequestHeader.Authorization] = "Bearer " + server.Token();
                web.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(server.BaseUrl + "syncApi/CephNEXClientSyncService/SyncClientToClud",
                    new JObject { ["cloudAddDatas"] = new JObject { [table] = new JArray(row).ToString() } }.ToString());
            }
        }

        /// <summary>The move dialog on a patient of the tab's list, confirmed: the patient's records go to the one of that code.</summary>
        private FrmMovePatient Move(PatientVO from, string toCode)
        {
            var form = new FrmMovePatient(from);
            form.Show();
            Field<TextEdit>(form, "txtPatientID").Text = toCode;
            OnForm<Form>(box => box.Controls.OfType<Button>().First(b => b.Text == DialogResult.Yes.ToString()).PerformClick());
            Click(form, "btnOK_Click");
            return form;
        }

        private static List<ControlPhaseRecord> Cards(FrmAddTreatmentStageNew form) => Field<List<ControlPhaseRecord>>(form, "controlList");

        private string NewStage(string name, DateTime visit) =>
            Ok(StageService.CreateRecord(new StageVO { PatientId = patient.Id, Name = name, StageType = 0, VisitTime = visit, CheckInfo = "", Remark = "" }));

        /// <summary>A picture of the stage, its file and thumbnail in the patient's folder.</summary>
        private FileInfoVO NewImage(string stageId, string name, ImageTypeEnum type, int width = 60, int height = 40)
        {
            var path = Png(name, width, height);
            var id = Ok(FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patient.Id, StageId = stageId, Path = path, Filename = name, Thumbnail = path, Md5 = QuanoVio.CephPro.Utility.ImageUtils.GetHashString(path),
                Type = (int)type, Expand = ".png", FileGroup = 0, PhotingTime = DateTime.Now, Createtime = DateTime.Now, FileIpsExpansionVO = new FileIpsExpansionVO()
            }, false));
            return Ok(FileInfoService.GetImageById(id));
        }

        private static void PerformClick(DevExpress.XtraBars.BarItem item) =>
            typeof(DevExpress.XtraBars.BarItem).GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null);

        /// <summary>The item of a sub-menu of a popup menu that matches.</summary>
        private static DevExpress.XtraBars.BarItem MenuItem(DevExpress.XtraBars.PopupMenu menu, string subMenu, Func<DevExpress.XtraBars.BarItem, bool> match) =>
            menu.ItemLinks.Select(l => l.Item).OfType<DevExpress.XtraBars.BarSubItem>().Single(i => i.Caption == I18N.I18N._(subMenu))
                .ItemLinks.Select(l => l.Item).First(match);

        /// <summary>A file's tile on the tab's main view, as the tab makes it for a file only on this machine.</summary>
        private UcMainFileImageEditor MainTile(FileInfoVO image)
        {
            var types = Ok(DictTypeService.GetDicTypes());
            image.FileInfoStatus = 1;
            var tile = new UcMainFileImageEditor(image, types.Find(p => p.Key == image.Type), types, patient, false, new QuanoVio.CephPro.CloudStore.CloudFileTransfer(), false);
            var host = new Form { Size = new Size(400, 400) };
            host.Controls.Add(tile);
            host.Show();
            Application.DoEvents();
            return tile;
        }

        [Fact]
        public void StageIsAddedGivenPhaseDateAndCheckInfoAndDeleted()
        {
            var form = OpenStages();
            Click(form, "btnCreateTreatmentStage_Click");
            var stage = Ok(StageService.GetRecords(patient.Id)).Single();
            var card = Cards(form)[0];

            card.cbePhase.Text = I18N.I18N._("治疗中");
            card.deCheckTime.DateTime = new DateTime(2021, 3, 5);
            OnForm<FrmCheckInfo>(info =>
            {
                Field<RadioGroup>(info, "rgFaceType").SelectedIndex = 0;
                Click(info, "btnSave_Click");
            });
            Click(form, "btnAddCheckInfoDetails_Click");

            stage = Ok(StageService.GetRecords(patient.Id)).Single();
            Assert.Equal((int)PhaseEnum.Middle, stage.StageType);
            Assert.Equal("2021-03-05", stage.Name);
            Assert.Equal(new DateTime(2021, 3, 5), stage.VisitTime);
            Assert.False(string.IsNullOrEmpty(stage.CheckInfo));
            Assert.Equal(stage.CheckInfo, Field<LabelControl>(form, "labelCheckInfo").Text);

            Call(form, "PeClose_Click", Cards(form)[0].peClose, EventArgs.Empty);
            Assert.Empty(Ok(StageService.GetRecords(patient.Id)));
            Assert.Empty(Cards(form));
        }

        [Fact]
        public void TheRemarkOfTheSelectedStageIsNotSavedIntoAnotherWhenItIsDeleted()
        {
            NewStage("2023-03-05", new DateTime(2023, 3, 5));
            NewStage("2022-03-05", new DateTime(2022, 3, 5));
            var form = OpenStages(NewStage("2021-03-05", new DateTime(2021, 3, 5)));
            Field<MemoEdit>(form, "mmeRemark").Text = "extraction planned";

            // The selected stage is the last card (stages run newest first); it has no images, so no question.
            Call(form, "PeClose_Click", Cards(form)[2].peClose, EventArgs.Empty);
            form.Close();

            Assert.DoesNotContain(Ok(StageService.GetRecords(patient.Id)), s => s.Remark == "extraction planned");
        }

        [Fact]
        public void AFutureStageDateIsRefusedAndTheStageKeepsItsDate()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var form = OpenStages(stageId);
            var date = Cards(form)[0].deCheckTime;
            // The user clicks into the stage's date, whose editor holds the stage's name, and gives a date to come.
            UserMouse.Click(date);
            ShownWindows.Until(() => date.ContainsFocus);
            var said = new List<string>();
            using (var boxes = new Timer { Interval = 20 })
            {
                boxes.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
                    {
                        said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                boxes.Start();
                date.DateTime = DateTime.Today.AddDays(3);
            }

            Assert.Equal(new[] { I18N.I18N._("治疗阶段日期不可晚于当前时间") }, said);
            Assert.Equal(new DateTime(2021, 3, 5), date.DateTime);
            var stage = Ok(StageService.GetRecordById(stageId));
            Assert.Equal("2021-03-05", stage.Name);
            Assert.Equal(new DateTime(2021, 3, 5), stage.VisitTime);
        }

        [Fact]
        public void TwoImagesImportedIntoAStageAreCopiedWithThumbnailsAndRecords()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var form = OpenStages(stageId);
            var sources = new[] { Png("front.png"), Png("side.png", 80, 40) };

            // The stage's import tile, first on the stage's page, hands on the files chosen.
            Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First().ImportDataInfo(sources.ToList());

            var images = Ok(FileInfoService.GetImagesByRecordID(stageId)).OrderBy(i => i.Filename).ToList();
            Assert.Equal(new[] { "front.png", "side.png" }, images.Select(i => i.Filename));
            var copies = Path.Combine(config.SystemConfig.ServerImagePath, "张三P001", "image");
            foreach (var (image, source) in images.Zip(sources, (i, s) => (i, s)))
            {
                Assert.Equal(Path.Combine(copies, image.Filename), image.Path);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(image.Path));
                Assert.Equal(QuanoVio.CephPro.Utility.ImageUtils.GetHashString(source), image.Md5);
                Assert.StartsWith(Path.Combine(config.SystemConfig.ServerImagePath, "张三P001", "thumbnail"), image.Thumbnail);
                Assert.True(File.Exists(image.Thumbnail));
                Assert.Equal((int)ImageTypeEnum.Uncategorized, image.Type);
            }
        }

        [Fact]
        public void AnUnsortedImageWithoutItsExpansionRowIsDeletedFromTheStageDialog()
        {
            var image = NewImage("", "loose.png", ImageTypeEnum.Uncategorized);
            // A file whose expansion row is missing: its record reads back without one.
            new QuanoVio.CephNex.SqlSuagr.DataBaseContext().DB.Deleteable<TordaVan.Entity.FileIpsExpansion>().Where(e => e.FileId == image.Id).ExecuteCommand();
            var form = OpenStages();
            Field<DevExpress.XtraGrid.Views.Tile.TileView>(form, "tileViewImage").FocusedRowHandle = 0;
            OnForm<Form>(box => box.Controls.OfType<Button>().First(b => b.Text == DialogResult.Yes.ToString()).PerformClick());

            // What the Delete key in the unsorted images does.
            Call(form, "DeleteUncateImage");

            Assert.Empty(Ok(FileInfoService.GetUncategorizedImages(patient.Id)));
            Assert.Empty((List<FileInfoVO>)Field<DevExpress.XtraGrid.GridControl>(form, "gridImage").DataSource);
        }

        [Fact]
        public void TheProgressClosesAndTheErrorIsShownWhenAnImportIntoAStageFails()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var form = OpenStages(stageId);
            var photo = Png("front.png");
            // A model the dialog offers (*.stl) that has no picture to make a thumbnail from.
            var model = Path.Combine(folder, "source", "arch.stl");
            File.WriteAllText(model, "solid arch\nendsolid arch\n");
            var left = false;
            string said = null;
            OnForm<Form>(box => { said = box.Text; box.Controls.OfType<Button>().First(b => b.Text == DialogResult.OK.ToString()).PerformClick(); });
            using (var watchdog = new Timer { Interval = 10000 })
            {
                // A progress still open after 10 s is left open for good: closed here so the test ends.
                watchdog.Tick += (s, e) =>
                {
                    watchdog.Stop();
                    foreach (var bar in Application.OpenForms.OfType<TelteRel.LvProgressBar>().ToList()) { left = true; bar.ToBeClosed = true; }
                };
                watchdog.Start();
                Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First().ImportDataInfo(new List<string> { model, photo });
            }

            Assert.False(left, "the progress stayed open");
            Wait(() => said != null, 5000);
            Assert.Equal(I18N.I18N._("提示"), said);
        }

        [Fact]
        public void FileTypeAndStageAreChangedFromItsTile()
        {
            var first = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var second = NewStage("2022-03-05", new DateTime(2022, 3, 5));
            var image = NewImage(first, "face.png", ImageTypeEnum.AI_Unclassified);
            var tile = MainTile(image);
            var rightClick = new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0);
            Call(tile, "UcMainFileImageEditor_MouseDown", tile, rightClick);
            var menu = Field<DevExpress.XtraBars.PopupMenu>(tile, "ppmCateDelete");

            PerformClick(MenuItem(menu, "修改类型", i => (i.Tag as DictTypeVO)?.Key == (int)ImageTypeEnum.正貌照));
            Assert.Equal((int)ImageTypeEnum.正貌照, Ok(FileInfoService.GetImageById(image.Id)).Type);

            Call(tile, "UcMainFileImageEditor_MouseDown", tile, rightClick);
            string refreshed = null;
            tile.RefreshUpdateStageHandler += stageId => refreshed = stageId;
            PerformClick(MenuItem(menu, "修改阶段", i => i.Name == second));
            Assert.Equal(second, Ok(FileInfoService.GetImageById(image.Id)).StageId);
            Assert.Equal(second, refreshed);
            Assert.Empty(Ok(FileInfoService.GetImagesByRecordID(first)));
        }

        [Fact]
        public void FileWithoutAnExtensionGetsATileWithItsThumbnail()
        {
            var image = NewImage(NewStage("2021-03-05", new DateTime(2021, 3, 5)), "scan", ImageTypeEnum.AI_Unclassified);
            image.Expand = null;

            Assert.Equal(new Size(60, 40), MainTile(image).BackgroundImage.Size);
        }

        [Fact]
        public void FileIsDeletedFromItsTileOnceConfirmed()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var image = NewImage(stageId, "face.png", ImageTypeEnum.正貌照);
            var tile = MainTile(image);

            OnForm<Form>(box => box.Controls.OfType<Button>().First(b => b.Text == DialogResult.OK.ToString()).PerformClick());
            Call(tile, "barBtnDeleteImage_ItemClick", null, null);

            Assert.False(tile.Visible);
            Assert.Empty(Ok(FileInfoService.GetImagesByRecordID(stageId)));
        }

        [Fact]
        public void ImageIsMosaickedInTheImageEditorOfItsStage()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var image = NewImage(stageId, "photo.png", ImageTypeEnum.Face, 400, 300);
            var form = OpenStages(stageId);
            var tile = Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First(t => t.CephProImage?.Id == image.Id);

            OnForm<QuanoVio.CephPro.Utility.ImageTool.MosaicForm2>(mosaic =>
            {
                var panel = Field<Control>(mosaic, "imgpanel");
                Field<Button>(mosaic, "btn_Mosaic").PerformClick();
                foreach (var (method, at) in new[] { ("OnMouseDown", new Point(panel.Width / 2, panel.Height / 2)), ("OnMouseUp", new Point(panel.Width / 2 + 40, panel.Height / 2 + 30)) })
                    typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                Field<Button>(mosaic, "btn_Save").PerformClick();
            });
            // The editor's command "打码" opens the mosaic window on the image.
            OnForm<DevExpress.XtraEditors.ImageEditor.ImageEditorDialogForm>(editor =>
                All(editor).OfType<SimpleButton>().First(b => b.ToolTip == "打码").PerformClick());
            var picture = Field<PictureEdit>(tile, "pictureEdit");
            Call(tile, "pictureEdit_MouseDoubleClick", picture, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));

            var stored = Ok(FileInfoService.GetImageById(image.Id));
            Assert.True(stored.IsMosaic);
            Assert.True(File.Exists(stored.LocalMosaicPath));
            Assert.True(File.Exists(stored.LocalMosaicThumbnail));
            Assert.StartsWith(Path.Combine(config.SystemConfig.ServerImagePath, "张三P001"), stored.LocalMosaicPath);
            // The picture itself stays as it was.
            Assert.Equal(image.Md5, QuanoVio.CephPro.Utility.ImageUtils.GetHashString(image.Path));
            Assert.NotEqual(image.Md5, QuanoVio.CephPro.Utility.ImageUtils.GetHashString(stored.LocalMosaicPath));
        }

        // The stage dialog of a new patient's stage, opened by a member with the sorting right
        // and sorting through the stand-in's classifier at the given path.
        private FrmAddTreatmentStageNew OpenStagesAsSortingMember(string classifier, out string userId)
        {
            System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
            userId = SignIn();
            patient = NewPatient("P002", "李四");
            // The sorting is a member's right: this test's own member, with it.
            server.SetMember(userId, JObject.FromObject(new
            {
                id = "member-1", memberName = "Pro", expirationTime = DateTime.Now.AddDays(30),
                permissionInfoVOs = new[] { new { id = "p-sort", permissionKey = (int)JurisdictionEnum.勾选存储, permissionName = "勾选存储", isEnable = true, expansionInfoVOs = new object[0] } }
            }));
            UserCenterHelper.Instance.Init();
            // The main window's connection to the hub the answers come through, as this user.
            SignalRHelper.GetInstrance().connection?.StopAsync().Wait();
            SignalRHelper.GetInstrance().Connect(server.BaseUrl + "socket?userId=" + userId);
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var form = OpenStages(stageId);
            typeof(FrmAddTreatmentStageNew).GetField("classifyServiceAddress", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, server.BaseUrl + classifier);
            return form;
        }

        // The stage dialog with two pictures imported and sent to a classifier that answers only
        // when told, its sending stopped.
        private FrmAddTreatmentStageNew ImportTwoPicturesSortedLater(out string userId)
        {
            var form = OpenStagesAsSortingMember("ai/later", out userId);
            Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First().ImportDataInfo(new List<string> { Png("ceph.png", 400, 300), Png("side.png", 400, 300) });
            // The sending goes on after the import's progress has closed.
            Wait(() => Field<System.Timers.Timer>(form, "timer") != null);
            Field<System.Timers.Timer>(form, "timer").Stop();
            return form;
        }

        [Fact]
        public void ImportedImageIsClassifiedThroughTheAiService()
        {
            var form = OpenStagesAsSortingMember("ai/classify", out _);
            Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First().ImportDataInfo(new List<string> { Png("ceph.png", 400, 300) });

            var image = Ok(FileInfoService.GetImagesByPatientID(patient.Id)).Single();
            // A landscape picture is a cephalogram to the stand-in.
            Wait(() => Ok(FileInfoService.GetImageById(image.Id)).Type != (int)ImageTypeEnum.Uncategorized, 5000);
            Field<System.Timers.Timer>(form, "timer").Stop();
            Assert.Equal((int)ImageTypeEnum.CEPH, Ok(FileInfoService.GetImageById(image.Id)).Type);
            Assert.Equal(new[] { image.Id }, Field<List<string>>(form, "callBackDatas"));
        }

        [Fact]
        public void ClassifierAnswersArrivingAfterTheStageDialogClosedAreAllStored()
        {
            // A classifier that answers only after the dialog is closed.
            var form = ImportTwoPicturesSortedLater(out var userId);
            form.Close();

            var images = Ok(FileInfoService.GetImagesByPatientID(patient.Id));
            var refreshed = new List<object>();
            MessageCenter.Messenger.Register(refreshed, "RefreshFileType", m => { lock (refreshed) refreshed.Add(m); });
            foreach (var image in images)
                server.Push("socket", userId, "message", new JObject { ["QueryString"] = "recId=" + image.Id + "&AiType=classifyCephNEX", ["Result"] = "{\"type\":14,\"FlipFlag\":false}" }.ToString());

            Wait(() => images.All(i => Ok(FileInfoService.GetImageById(i.Id)).Type == (int)ImageTypeEnum.CEPH), 5000);
            Assert.Equal(2, images.Count);
            Assert.All(images, i => Assert.Equal((int)ImageTypeEnum.CEPH, Ok(FileInfoService.GetImageById(i.Id)).Type));
            Wait(() => refreshed.Count == 2, 5000);
            Assert.Equal(images.Select(i => (object)i.Id).OrderBy(i => i), refreshed.OrderBy(i => i));
        }

        [Fact]
        public void TheUnsortedImageChosenIsDeletedThoughASortingAnswerReordersTheListWhileAsked()
        {
            // Two pictures left unsorted as their stage is removed and its images kept.
            var form = ImportTwoPicturesSortedLater(out var userId);
            OnForm<QuanoVio.CephPro.PatientDataControl.Bonus.FrmDeletePhaseConfirm>(confirm => Field<SimpleButton>(confirm, "btnDeleteOnly").PerformClick());
            Call(form, "PeClose_Click", Cards(form)[0].peClose, EventArgs.Empty);
            var tiles = Field<DevExpress.XtraGrid.Views.Tile.TileView>(form, "tileViewImage");
            Assert.Equal(2, tiles.RowCount);
            tiles.FocusedRowHandle = 0;
            var chosen = (FileInfoVO)tiles.GetRow(0);
            var other = (FileInfoVO)tiles.GetRow(1);
            // While the question is open the other picture's answer comes: a cephalogram, which
            // the unsorted list puts first.
            OnForm<Form>(box =>
            {
                server.Push("socket", userId, "message", new JObject { ["QueryString"] = "recId=" + other.Id + "&AiType=classifyCephNEX", ["Result"] = "{\"type\":14,\"FlipFlag\":false}" }.ToString());
                Wait(() => Ok(FileInfoService.GetImageById(other.Id)).Type == (int)ImageTypeEnum.CEPH, 5000);
                box.Controls.OfType<Button>().First(b => b.Text == DialogResult.Yes.ToString()).PerformClick();
            });

            // What the Delete key in the unsorted images does.
            Call(form, "DeleteUncateImage");

            Assert.Equal(new[] { other.Id }, Ok(FileInfoService.GetUncategorizedImages(patient.Id)).Select(i => i.Id));
        }

        [Fact]
        public void DicomSeriesAndRawDataAreImportedIntoAStage()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var form = OpenStages(stageId);
            var ct = DicomSeries("ct", "1.2.3", 3);
            var ceph = RawCeph("ceph");
            var tile = Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First();

            // One file chosen stands for its whole series or raw data set.
            tile.ImportDataInfo(new List<string> { Path.Combine(ct, "1.dcm"), Path.Combine(ct, "2.dcm") });
            tile = Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First();
            tile.ImportDataInfo(new List<string> { Path.Combine(ceph, "single.raw") });

            var images = Ok(FileInfoService.GetImagesByPatientID(patient.Id));
            Assert.Equal(2, images.Count);
            var volume = images.Single(i => i.FileGroup == (int)FileGroup.DCM);
            Assert.Equal(ct, volume.Path);
            Assert.True(volume.FileIpsExpansionVO.Is3d);
            Assert.Equal(new DateTime(2021, 3, 5, 10, 15, 30), volume.PhotingTime);
            Assert.True(File.Exists(volume.Thumbnail));
            var raw = images.Single(i => i.FileGroup == (int)FileGroup.Raw);
            Assert.Equal(Path.Combine(ceph, "single.raw"), raw.Path);
            Assert.True(File.Exists(raw.Thumbnail));
            Assert.Equal(images.Select(i => i.Id).OrderBy(i => i), Ok(FileInfoService.GetImagesByRecordID(stageId)).Select(i => i.Id).OrderBy(i => i));
        }

        [Fact]
        public void AnotherPatientsSeriesIsImportedOnlyWhenTheQuestionAskedOverTheProgressIsAnsweredYes()
        {
            patient = NewPatient("P002", "李四");
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var ct = DicomSeries("ct", "1.2.3", 3);
            var seen = new List<string>();
            foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                // The dialog as the tab opens it, modally; the question comes from the import's worker.
                OnForm<FrmAddTreatmentStageNew>(form =>
                {
                    ShownWindows.OnShown<Form>(box =>
                    {
                        seen.Add(answer + (box.InvokeRequired ? " asked on the worker" : ""));
                        box.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick();
                    }, f => f.Visible && f.Text == I18N.I18N._("警告"));
                    Field<FlowLayoutPanel>(form, "flpAll").Controls.OfType<UcPictureEditor>().First().ImportDataInfo(new List<string> { Path.Combine(ct, "1.dcm") });
                    seen.Add(form.Enabled && !Application.OpenForms.OfType<TelteRel.LvProgressBar>().Any() ? "progress closed" : "progress open");
                    form.Close();
                });
                new FrmAddTreatmentStageNew(patient, false, stageId).ShowDialog();
            }

            Assert.Equal(new[] { "No", "progress closed", "Yes", "progress closed" }, seen);
            Assert.True(Ok(FileInfoService.GetImagesByPatientID(patient.Id)).Single().FileIpsExpansionVO.Is3d);
        }

        [Fact]
        public void FolderScanFindsEachStudyOnceAndRawHeadersButNotTheFoldersLeftOut()
        {
            DicomSeries("ct", "1.2.3", 3);
            DicomSeries("ct2", "1.2.3", 2);
            DicomSeries("other", "1.2.4", 1);
            RawCeph("ceph");
            var done = new List<double>();

            var items = DataManager.LoadDataItem(Path.Combine(folder, "source"), done.Add, new List<string> { Path.Combine(folder, "source", "other") });

            Assert.Equal(new[] { FileGroup.Raw, FileGroup.DCM }, items.Select(i => i.DataType).ToArray());
            Assert.Equal(Path.Combine(folder, "source", "ceph", "single.raw"), items[0].DataImageHeader.PatientInfo.ImageDir);
            Assert.Equal(LvDataType.Slice, items[0].DataImageHeader.DataType);
            Assert.Equal("CT", items[1].FileExpand);
            Assert.Equal("P001", items[1].DataImageHeader.PatientInfo.PatientUID);
            Assert.True(File.Exists(Path.Combine(folder, "source", "ceph", "thumbnail.jpg")));
            Assert.Equal(1.0, done.Last());
        }

        [Fact]
        public void TagGroupAndTagAreCreatedAndThePatientTaggedAndUntagged()
        {
            // The tab's "+添加标签" button on a patient without tags.
            var form = new FrmPatientLabelOpe(new List<TagVO>(), patient);
            form.Show();
            Application.DoEvents();
            Click(form, "lblSaveAndEdit_Click");
            OnForm<FrmCreateLabelGroup>(group =>
            {
                group.txtGroupName.Text = "错颌类型";
                Click(group, "btnOK_Click");
            });
            Click(form, "btnCreateGroup_Click");
            Application.DoEvents();
            var text = Tags(form, "错颌类型").Single().pnlContainer.Controls.OfType<TextEdit>().Single();
            text.Text = "开颌";
            Click(form, "lblSaveAndEdit_Click");
            Application.DoEvents();
            var group = Ok(TagTypeService.GetDicLabelGroups()).Single(g => g.Text == "错颌类型");
            var tag = Ok(TagService.GetDicLabelsByGroupId(group.Id)).Single();
            Assert.Equal("开颌", tag.Text);

            ClickControl(Tags(form, "错颌类型").Single().pnlContainer.Controls.OfType<LabelControl>().Single());
            Click(form, "btnSure_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { tag.Id }, Ok(PatientTagsService.GetPatientLabelsByPtId(patient.Id)).Select(t => t.TagId));

            // The tab's "修改" button on the patient's tags.
            form = new FrmPatientLabelOpe(Ok(TagService.GetDicLabelsByIdList(new List<string> { tag.Id })), patient);
            form.Show();
            Application.DoEvents();
            var chosen = Tags(form, "错颌类型").Single();
            Assert.True(chosen.ChoiseData);
            ClickControl(chosen.pnlContainer.Controls.OfType<LabelControl>().Single());
            Click(form, "btnSure_Click");
            Assert.Empty(Ok(PatientTagsService.GetPatientLabelsByPtId(patient.Id)));
            Assert.Single(Ok(TagService.GetDicLabelsByGroupId(group.Id)));
        }

        [Fact]
        public void PatientsStageIsMovedToAnotherPatientOfTheSameName()
        {
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            var image = NewImage(stageId, "face.png", ImageTypeEnum.正貌照);
            var other = NewPatient("P009", "张三");
            patient.CloudState = 1;

            Assert.Equal(DialogResult.OK, Move(patient, "P009").DialogResult);

            Assert.Equal(new[] { stageId }, Ok(StageService.GetRecords(other.Id)).Select(s => s.Id));
            Assert.Empty(Ok(StageService.GetRecords(patient.Id)));
            Assert.Equal(new[] { image.Id }, Ok(FileInfoService.GetImagesByPatientID(other.Id)).Select(i => i.Id));
        }

        [Fact]
        public void SynchronisedPatientsAreMergedInTheCloudAndHere()
        {
            SignIn();
            var from = NewPatient("P011", "王五", true);
            var to = NewPatient("P012", "王五", true);
            foreach (var p in new[] { from, to })
            {
                Cloud("patient", new JObject { ["id"] = p.Id, ["code"] = p.Code, ["is_delete"] = 0 });
            }
            var cloudStage = Guid.NewGuid().ToString("N");
            Cloud("stage", new JObject { ["id"] = cloudStage, ["patient_id"] = from.Id, ["is_delete"] = 0 });
            patient = from;
            var stageId = NewStage("2021-03-05", new DateTime(2021, 3, 5));
            from = Ok(PatientService.GetPatientById(from.Id));
            from.CloudState = 0;

            Assert.Equal(DialogResult.OK, Move(from, "P012").DialogResult);

            Assert.Equal(new[] { stageId }, Ok(StageService.GetRecords(to.Id)).Select(s => s.Id));
            var cloud = (JObject)server.Stored("tables");
            Assert.Equal(1, (int)cloud["patient"][from.Id]["is_delete"]);
            Assert.Equal(to.Id, (string)cloud["stage"][cloudStage]["patient_id"]);
        }

        [Fact]
        public void PatientIsCreatedOnlyWithANameAndEdited()
        {
            // The tab's new-patient button.
            var form = new FrmPatientInfo();
            form.Show();
            Field<TextEdit>(form, "txtCode").Text = "P100";
            string refusal = null;
            OnForm<Form>(box => { refusal = box.Controls.OfType<Label>().FirstOrDefault()?.Text ?? box.Text; box.Close(); });
            Click(form, "btnOK_Click");
            Assert.NotNull(refusal);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal(0, Ok(PatientService.GetPatientCount("P100")));

            Field<TextEdit>(form, "txtName").Text = "李小龙";
            Field<ComboBoxEdit>(form, "cmbSex").SelectedIndex = 1;
            Field<DateEdit>(form, "deBirthday").DateTime = DateTime.Today.AddYears(-10).AddDays(-1);
            Field<TextEdit>(form, "txtTel").Text = "13900000000";
            Click(form, "btnOK_Click");
            Assert.Equal(DialogResult.Yes, form.DialogResult);
            var created = Ok(PatientService.GetPatientByCode("P100")).Single();
            Assert.Equal("李小龙", created.PatientName);
            Assert.Equal((int)PatientGender.Female, created.Sex);
            Assert.Equal(DateTime.Today.AddYears(-10).AddDays(-1), created.Birthday);
            Assert.Equal(10, created.Age);
            Assert.Equal("13900000000", created.Tel);
            Assert.Equal("LXL", created.Keyword.ToUpper());
            Assert.Equal(GlobalVariable.CerphNexUserId, created.MajorDoctorId);

            // The tab's edit button on that patient.
            var edit = new FrmPatientInfoEdit(created);
            edit.Show();
            Assert.Equal("李小龙", Field<TextEdit>(edit, "txtName").Text);
            Field<TextEdit>(edit, "txtName").Text = "李龙";
            Click(edit, "btnOK_Click");
            Assert.Equal(DialogResult.Yes, edit.DialogResult);
            Assert.True(edit.IsDbSave);
            var edited = Ok(PatientService.GetPatientById(created.Id));
            Assert.Equal("李龙", edited.PatientName);
            Assert.Equal("P100", edited.Code);
            Assert.Equal("LL", edited.Keyword.ToUpper());
        }
    }
}
