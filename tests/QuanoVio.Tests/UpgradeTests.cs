using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using Dicom;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Extension;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using SqlSugar;
using TordaVan.Entity;
using Xunit;
using Record = TordaVan.Entity.Record;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The upgrade console (015) run as a user would, with the signed-in user's id and token: the
    /// old install (CephNEX: CephPro.db and MeasurementMethod.db in the old schema, image files) and
    /// the new one (TordaVan: its databases as the program's first start makes them) registered
    /// under HKLM\SOFTWARE\QuanoVio, and its gateway the server stand-in.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class UpgradeTests : IDisposable
    {
        private readonly ServerFixture server;
        private readonly string root = SeparatePrograms.TempDir();
        private readonly string oldInstall, newInstall, console, photo, series;
        // The server stand-in is shared by the tests: patient ids of their own.
        private readonly string p1 = "p1-" + Guid.NewGuid().ToString("N"), p2 = "p2-" + Guid.NewGuid().ToString("N");

        public UpgradeTests(ServerFixture server)
        {
            this.server = server;
            oldInstall = Path.Combine(root, "CephNEX");
            newInstall = Path.Combine(root, "TordaVan");
            photo = Path.Combine(oldInstall, "QuanoVioCephDatas", "P001", "ceph.png");
            series = Path.Combine(oldInstall, "QuanoVioCephDatas", "P002", "CT");
            console = Path.Combine(SeparatePrograms.CopyTo("CephProUpgradeConsole", Path.Combine(root, "CephProUpgradeConsole")), "CephProUpgradeConsole.exe");
            Register("CephNEX", Path.Combine(oldInstall, "CephNEX.exe"));
            Register("TordaVan", Path.Combine(newInstall, "TordaVan.exe"));
            OldInstall();

            // The new install's databases, made by the program's data layer as on its first start.
            Directory.CreateDirectory(newInstall);
            AppDomain.CurrentDomain.SetData("DataDirectory", newInstall + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            GlobalVariable.CerphNexUserId = ServerFixture.UserId;
            Assert.True(PatientService.GetPatientDatas().Success);
            Assert.True(UsersService.GetUsers().Success);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuanoVio\CephNEX", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuanoVio\TordaVan", false);
            Directory.Delete(root, true);
        }

        private static void Register(string product, string path)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\QuanoVio\" + product))
                key.SetValue("Path", path);
        }

        /// <summary>Two patients, a visit, a photo with its thumbnail, a CT series, an import and a method.</summary>
        private void OldInstall()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(photo));
            using (var bitmap = new Bitmap(64, 48)) bitmap.Save(photo, ImageFormat.Png);
            File.Copy(photo, photo + ".thumb.png");
            Directory.CreateDirectory(series);
            var dataset = new DicomDataset();
            dataset.Add(DicomTag.SOPClassUID, DicomUID.CTImageStorage.UID);
            dataset.Add(DicomTag.SOPInstanceUID, "1.2.3.4.1");
            dataset.Add(DicomTag.SeriesInstanceUID, "1.2.3.4");
            new DicomFile(dataset).Save(Path.Combine(series, "1.dcm"));

            Old("CephPro.db", new[] { typeof(LvUsers), typeof(LvRoles), typeof(ControlInputRecord), typeof(ThumbnailCache), typeof(OldLvIpsConfig),
                typeof(OldLvSystemConfig), typeof(OldImportRecord), typeof(OldPatient), typeof(Record), typeof(TordaVan.Entity.Image) },
                new OldPatient { Id = p1, Code = "P001", Name = "张三", TagsStr = "[\"1\"]", FirstVisitTime = DateTime.Today },
                new OldPatient { Id = p2, Code = "P002", Name = "李四", TagsStr = "[]", FirstVisitTime = DateTime.Today },
                new Record { Id = "r1", PatientID = p1, CreateTime = new DateTime(2023, 5, 6), VisitTime = new DateTime(2023, 5, 6), CoveringLength = "2.5" },
                new TordaVan.Entity.Image { Id = "i1", PatientID = p1, RecordID = "r1", ImagePath = photo, Thumbnail = photo + ".thumb.png", DataType = 1, ImageType = 11, CreateTime = DateTime.Now },
                new TordaVan.Entity.Image { Id = "i2", PatientID = p2, ImagePath = Path.Combine(series, "1.dcm"), DataType = 2, CreateTime = DateTime.Now },
                new OldImportRecord { Id = 1, Path = series, PatientName = "李四", ImageNumber = 1, Status = 1 });
            Old("MeasurementMethod.db", new[] { typeof(OldMethod), typeof(OldItem), typeof(OldPoint), typeof(OldMethodToItem), typeof(OldItemToPoint), typeof(OldPointToPoint) },
                new OldMethod { Id = "m1", Name = "Downs" },
                new OldItem { Id = "it1", Name = "SNA" },
                new OldPoint { Id = "pt1", Name = "S" },
                new OldMethodToItem { Id = "mi1", MethodID = "m1", ItemID = "it1" },
                new OldItemToPoint { Id = "ip1", ItemID = "it1", PointID = "pt1" });
        }

        /// <summary>An old database with the old entities' tables and the given rows (text left unset is empty).</summary>
        private void Old(string file, Type[] tables, params object[] rows)
        {
            var db = new SqlSugarClient(new ConnectionConfig { ConnectionString = "Data Source=" + Path.Combine(oldInstall, file), DbType = DbType.Sqlite, IsAutoCloseConnection = true });
            db.CodeFirst.InitTables(tables);
            foreach (var row in rows)
            {
                foreach (var text in row.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(row) == null))
                    text.SetValue(row, "");
                db.Insertable((dynamic)row).ExecuteCommand();
            }
        }

        private void Gateway(string address)
        {
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = console + ".config" }, ConfigurationUserLevel.None);
            config.AppSettings.Settings["GatewayAddress"].Value = address;
            config.Save();
        }

        private string Progress(string key) => new IniFile(Path.Combine(root, "CephProUpgradeConsole", "settings.ini")).IniReadValue("CephProUpgrade", key);

        /// <summary>Rows the cloud holds, as sync uploads them.</summary>
        private void Cloud(string table, JObject row)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.Authorization] = "Bearer " + server.Token();
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(server.BaseUrl + "syncApi/CephNEXClientSyncService/SyncClientToClud",
                    new JObject { ["cloudAddDatas"] = new JObject { [table] = new JArray(row).ToString() } }.ToString());
            }
        }

        private int Upgrade() => SeparatePrograms.Run(console, ServerFixture.UserId, server.Token());

        [Fact]
        public void UpgradesTheOldInstallsPatientsImagesAndMethodsIntoTheNewDatabases()
        {
            Gateway(server.BaseUrl);

            Assert.Equal(0, Upgrade());

            var patient = PatientService.GetPatientAndRecord(p1).ResultInfo;
            Assert.Equal("张三", patient.PatientName);
            Assert.Equal("r1", patient.Records.Single().Id);
            var image = FileInfoService.GetImagesByRecordID("r1").ResultInfo.Single();
            Assert.Equal(Path.Combine(newInstall, "QuanoVioCephDatas", "P001", "ceph.png"), image.Path);
            Assert.Equal(ImageUtils.GetHashString(photo), ImageUtils.GetHashString(image.Path));
            var ct = FileInfoService.GetImagesByPatientID(p2).ResultInfo.Single();
            Assert.Equal(Path.Combine(newInstall, "QuanoVioCephDatas", "P002", "CT"), ct.Path);
            Assert.Equal("1.2.3.4", ct.Md5);
            Assert.Equal("SNA", MethodService.GetMethodDetailsById("m1").ResultInfo.Items.Single().Name);
            Assert.Equal("李四", ImportRecordService.GetImportRecords(new SearchImportRecordParameter { Staus = StatusEnum.AllStatus }).ResultInfo.Single().PatientName);

            Assert.Equal("true", Progress("UpdateStatus"));
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\QuanoVio\CephNEX"))
                Assert.Equal(Path.Combine(newInstall, "TordaVan.exe"), key.GetValue("Path"));
        }

        [Fact]
        public void APatientWithoutTagsIsUpgradedWithItsAvatarCopied()
        {
            Gateway(server.BaseUrl);
            var p3 = "p3-" + Guid.NewGuid().ToString("N");
            var avatar = Path.Combine(oldInstall, "Avatars", "p3.png");
            Directory.CreateDirectory(Path.GetDirectoryName(avatar));
            File.Copy(photo, avatar);
            Old("CephPro.db", new[] { typeof(OldPatient) }, new OldPatient { Id = p3, Code = "P003", Name = "王五", AvatarPath = avatar, FirstVisitTime = DateTime.Today });

            Assert.Equal(0, Upgrade());

            var copied = PatientService.GetPatientById(p3).ResultInfo.Avatar;
            Assert.Equal(Path.Combine(newInstall, "Avatars", "p3.png"), copied);
            Assert.Equal(ImageUtils.GetHashString(avatar), ImageUtils.GetHashString(copied));
        }

        [Fact]
        public void AStoppedUpgradeResumesFromTheStepItStoppedAt()
        {
            Gateway("http://127.0.0.1:1/");

            Assert.Equal(1, Upgrade());
            Assert.Equal("19", Progress("TableIndex"));
            Assert.Equal("张三", PatientService.GetPatientAndRecord(p1).ResultInfo.PatientName);

            Gateway(server.BaseUrl);
            Assert.Equal(0, Upgrade());
            Assert.Equal("", Progress("TableIndex"));
            Assert.Single(PatientService.GetPatientByCode("P001", "").ResultInfo);
        }

        [Fact]
        public void PatientsTheCloudHoldsTakeItsOwnerAndLinkIdsAndAreMarkedSynced()
        {
            Gateway(server.BaseUrl);
            Cloud("patient", new JObject { ["id"] = p1, ["create_user_id"] = "d0c70002", ["is_delete"] = 0 });
            Cloud("doctor_patient", new JObject { ["id"] = "dp-" + p1, ["patient_id"] = p1, ["user_id"] = "d0c70002", ["is_delete"] = 0 });

            Assert.Equal(0, Upgrade());

            Assert.False(PatientService.GetPatientById(p2).ResultInfo.IsSynchro);
            Assert.Null(PatientService.GetPatientById(p1).ResultInfo);
            GlobalVariable.CerphNexUserId = "d0c70002";
            var patient = PatientService.GetPatientById(p1).ResultInfo;
            Assert.Equal("d0c70002", patient.CreateUserId);
            Assert.True(patient.IsSynchro);
            var db = new SqlSugarClient(new ConnectionConfig { ConnectionString = "Data Source=" + Path.Combine(newInstall, "CephNexDb.db"), DbType = DbType.Sqlite, IsAutoCloseConnection = true });
            Assert.Equal("dp-" + p1, db.Queryable<DoctorPatient>().Where(d => d.PatientId == p1).ToList().Single().Id);
        }
    }
}
