using System;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Entity.PatientManage;
using TordaVan.Entity;
using FileInfo = TordaVan.Entity.FileInfo;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The DAOs of 003 on their DbContext (036), each test on new SQLite files in a temp folder.</summary>
    public class DataLayerTests : LocalDatabaseTest
    {
        private static Patient NewPatient(string code, string name = null) => new Patient
        {
            Code = code, PatientName = name ?? "Patient " + code, Tegistrationtime = DateTime.Today, Visittime = DateTime.Now, Age = 12
        };

        private static Stage NewStage(string id, string patientId) => new Stage
        {
            Id = id, PatientId = patientId, Name = "Visit " + id, VisitTime = DateTime.Now,
            CreateUserId = GlobalVariable.CerphNexUserId, UpdateUserId = GlobalVariable.CerphNexUserId
        };

        private static StageFiles NewLink(string id, string stageId, string fileId) => new StageFiles
        {
            Id = id, StageId = stageId, FileId = fileId, CreateUserId = "doctor1", UpdateUserId = "doctor1"
        };

        /// <summary>Saves a lateral X-ray of the patient linked to the stage, as an import does.</summary>
        private static void SaveLateralXray(FileInfoDao files, string fileId, string patientId, string stageId)
        {
            var file = new FileInfo
            {
                Id = fileId, Filename = fileId + ".dcm", Md5 = "md5" + fileId, Path = "images", Thumbnail = "thumbs",
                Type = (int)ImageTypeEnum.LATERAL_XRAY, CreateUserId = "doctor1", UpdateUserId = "doctor1"
            };
            var expansion = new FileIpsExpansion { Id = "ips" + fileId, FileId = fileId, CreateUserId = "doctor1", UpdateUserId = "doctor1" };
            var patientFile = new PatientFiles { Id = "pf" + fileId, PatientId = patientId, FileId = fileId, CreateUserId = "doctor1", UpdateUserId = "doctor1" };
            Assert.True(files.SaveFile(file, expansion, patientFile, NewLink("sf" + fileId, stageId, fileId), null));
        }

        [Fact]
        public void SavedPatientIsFoundThroughItsDoctorLink()
        {
            using (var patients = new PatientDao())
            {
                var patient = NewPatient("P001");
                Assert.True(patients.Save(patient));

                Assert.True(File.Exists(Path.Combine(folder, "CephNexDb.db")));
                Assert.Equal("Patient P001", patients.GetPatientById(patient.Id).PatientName);

                GlobalVariable.CerphNexUserId = "doctor2";
                Assert.Null(patients.GetPatientById(patient.Id));
            }
        }

        [Fact]
        public void UpdatePatientDateInfoSetsColumnsOfThatPatientOnly()
        {
            using (var patients = new PatientDao())
            {
                var first = NewPatient("P001");
                var second = NewPatient("P002");
                patients.Save(first);
                patients.Save(second);

                Assert.Equal(1, patients.UpdatePatientDateInfo(first.Id, "org1"));

                var updated = patients.GetPatientById(first.Id);
                Assert.Equal("org1", updated.OrgId);
                Assert.Equal("Doctor One", updated.MajorDoctorName);
                Assert.Null(patients.GetPatientById(second.Id).OrgId);
            }
        }

        [Fact]
        public void PatientSearchMatchesPartOfANameInAnyCaseAndPagesTheList()
        {
            using (var patients = new PatientDao())
            {
                patients.Save(NewPatient("P001", "Zhang San"));
                patients.Save(NewPatient("P002", "Li Si"));
                patients.Save(NewPatient("P003", "ZHANG Wu"));
                var search = new SearchParameter
                {
                    SearchText = "zhang", SkipCount = 0, PageSize = 10, StartTime = DateTime.Today.AddDays(-1), EndTime = DateTime.Today,
                    LowerLimitAge = 0, UpperLimitAge = 120
                };

                var found = patients.GetPatientsInfo(search);

                Assert.Equal(new[] { "P001", "P003" }, found.Select(p => p.Code).OrderBy(c => c));
                search.SearchText = null;
                search.SkipCount = 1;
                search.PageSize = 1;
                Assert.Single(patients.GetPatientsInfo(search));
            }
        }

        [Fact]
        public void StageWithALateralXrayIsFoundThroughItsFiles()
        {
            using (var stages = new StageDao())
            using (var files = new FileInfoDao())
            {
                stages.Save(NewStage("s1", "p1"));
                stages.Save(NewStage("s2", "p1"));
                SaveLateralXray(files, "f1", "p1", "s1");

                Assert.True(stages.LateralXrayExists("s1"));
                Assert.False(stages.LateralXrayExists("s2"));
            }
        }

        [Fact]
        public void ImagesWithoutAVisitAreThoseWithNoStageLink()
        {
            using (var stages = new StageDao())
            using (var files = new FileInfoDao())
            using (var links = new StageFilesDao())
            {
                stages.Save(NewStage("s1", "p1"));
                SaveLateralXray(files, "f1", "p1", "s1");
                SaveLateralXray(files, "f2", "p1", "s1");
                links.DeleteStageInfo("s1");
                SaveLateralXray(files, "f3", "p1", "s1");

                Assert.Equal(new[] { "f1", "f2" }, files.GetFileInfoWithNoStageByPatientId("p1").Select(f => f.Id).OrderBy(id => id));
            }
        }

        [Fact]
        public void DeletedImageAndStageAreGone()
        {
            using (var stages = new StageDao())
            using (var files = new FileInfoDao())
            {
                stages.Save(NewStage("s1", "p1"));
                SaveLateralXray(files, "f1", "p1", "s1");

                Assert.True(files.DeleteImage("f1"));
                Assert.False(stages.LateralXrayExists("s1"));
                Assert.Null(files.GetFileInfoById("f1"));

                Assert.Equal(1, stages.Delete("s1"));
                Assert.Null(stages.GetStageById("s1"));
            }
        }

        [Fact]
        public void FailedStageChangeRollsBackTheRemovedLink()
        {
            using (var stages = new StageDao())
            using (var files = new FileInfoDao())
            using (var links = new StageFilesDao())
            {
                stages.Save(NewStage("s1", "p1"));
                stages.Save(NewStage("s2", "p1"));
                SaveLateralXray(files, "f1", "p1", "s1");
                SaveLateralXray(files, "f2", "p1", "s2");

                // The new link takes the id of f2's link, so its insert fails after f1's link is deleted.
                Assert.ThrowsAny<Exception>(() => links.ChangeStageInfo("sff2", NewLink("new", "s2", "f1")));

                Assert.True(stages.LateralXrayExists("s1"));
                Assert.Equal("s1", files.GetFileInfoWithStageById("f1").StageId);
            }
        }

        [Fact]
        public void LastLoginIsTheLatestUpdatedLocalUser()
        {
            using (var users = new NexuserDao())
            {
                users.Save(new Nexuser { Id = "1", UserId = "u1", UserName = "old", Password = "x", Updatetime = DateTime.Now.AddDays(-1), CreateUserId = "u1", UpdateUserId = "u1" });
                users.Save(new Nexuser { Id = "2", UserId = "u2", UserName = "new", Password = "x", Updatetime = DateTime.Now, CreateUserId = "u2", UpdateUserId = "u2" });

                Assert.True(File.Exists(Path.Combine(folder, "CephNexLocalDb.db")));
                Assert.Equal("new", users.GetLastLogin().UserName);
            }
        }
    }
}
