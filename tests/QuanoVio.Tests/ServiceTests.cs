using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.PatientManage;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The services of 021 as the screens call them, each test on new SQLite files in a temp folder.</summary>
    public class ServiceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "QuanoVioTests", Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            GlobalVariable.CerphNexUserId = "doctor1";
            GlobalVariable.CerphNexUserName = "Doctor One";
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Ok<T>(Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        [Fact]
        public void LocalUserSignsInWithTheSaltedPasswordAndIsEditedAndDeleted()
        {
            var user = new UsersVO { Account = "nurse", RealName = "Nurse", RoleId = "r1" };
            UserHelper.SetPassword(user, "secret");
            string id = Ok(UsersService.CreateUser(user));

            Assert.Equal(id, Ok(UsersService.CheckUser("nurse", "secret")).Id);
            Assert.Null(Ok(UsersService.CheckUser("nurse", "Secret")));

            var stored = Ok(UsersService.CheckUser("nurse"));
            stored.RealName = "Head Nurse";
            Assert.Equal(id, Ok(UsersService.UpdateUser(stored)));
            Assert.Equal("Head Nurse", Ok(UsersService.GetUsers()).Single().RealName);

            Assert.True(Ok(UsersService.DeleteUser(id)));
            Assert.False(Ok(UsersService.FindUser("nurse")));
        }

        [Fact]
        public void RolesAreCreatedListedRenamedAndDeleted()
        {
            string id = Ok(RolesLocalService.CreateRole(new RolesLocalVO { Name = "Assistant" }));
            var role = Ok(RolesLocalService.GetRoles()).Single();
            Assert.Equal(id, role.Id);

            role.Name = "Doctor";
            Assert.Equal(id, Ok(RolesLocalService.UpdateRole(role)));
            Assert.Equal("Doctor", Ok(RolesLocalService.GetRoles()).Single().Name);

            Assert.True(Ok(RolesLocalService.DeleteRole(id)));
            Assert.Empty(Ok(RolesLocalService.GetRoles()));
        }

        [Fact]
        public void KeptLoginIsOneRowHoldingTheLatestUser()
        {
            Assert.Null(Ok(NexuserService.GetLastLogin()));
            string id = Ok(NexuserService.KeepPassword(new NexuserVO { UserId = "u1", UserName = "first", Password = "p1", KeepPassword = true }));
            Assert.Equal(id, Ok(NexuserService.KeepPassword(new NexuserVO { UserId = "u2", UserName = "second", Password = "p2", KeepPassword = false })));

            var last = Ok(NexuserService.GetLastLogin());
            Assert.Equal(new object[] { id, "u2", "second", "p2", false }, new object[] { last.Id, last.UserId, last.UserName, last.Password, last.KeepPassword });
        }

        [Fact]
        public void MachineSettingsAreCreatedCachedUpdatedAndDeletedForTheSignedInUser()
        {
            Assert.Null(Ok(SystemConfigService.GetSystemConfig(true)));
            string id = Ok(SystemConfigService.CreateSystemConfig(new SystemConfigVO { ServerImagePath = folder, ReportTemplate = 2, AutoClassify = true }));

            var config = Ok(SystemConfigService.GetSystemConfig());
            Assert.Equal(new object[] { id, folder, 2, true }, new object[] { config.Id, config.ServerImagePath, config.ReportTemplate, config.AutoClassify });

            config.ReportTemplate = 3;
            Assert.Equal(id, Ok(SystemConfigService.UpdateSystemConfig(config)));
            Assert.Equal(3, Ok(SystemConfigService.GetSystemConfig()).ReportTemplate);

            GlobalVariable.CerphNexUserId = "doctor2";
            Assert.Null(Ok(SystemConfigService.GetSystemConfig(true)));
            GlobalVariable.CerphNexUserId = "doctor1";
            Assert.True(Ok(SystemConfigService.DeleteSystemConfig(id)));
            Assert.Null(Ok(SystemConfigService.GetSystemConfig(true)));
        }

        [Fact]
        public void ReportSettingsAreCreatedUpdatedTakenOverAtLoginAndDeleted()
        {
            Assert.Null(Ok(SystemConfigCephService.GetSystemConfig(true)));
            string id = Ok(SystemConfigCephService.CreateSystemConfig(new SystemConfigCephVO { HospitalName = "Clinic", ReportTitle = "Ceph report" }));

            var config = Ok(SystemConfigCephService.GetSystemConfig());
            Assert.Equal(new[] { id, "Clinic", "doctor1" }, new[] { config.Id, config.HospitalName, config.UserId });

            config.ReportTitle = "Analysis";
            Assert.Equal(id, Ok(SystemConfigCephService.UpdateSystemConfig(config)));
            Assert.Equal("Analysis", Ok(SystemConfigCephService.GetSystemConfig()).ReportTitle);

            GlobalVariable.CerphNexUserId = "doctor2";
            Assert.True(Ok(SystemConfigCephService.UpdateOperatorInfo()));
            config = Ok(SystemConfigCephService.GetSystemConfig());
            Assert.Equal(new[] { id, "Analysis", "doctor2", "doctor2" }, new[] { config.Id, config.ReportTitle, config.UserId, config.UpdateUserId });

            Assert.True(Ok(SystemConfigCephService.DeleteSystemConfig(id)));
            Assert.Null(Ok(SystemConfigCephService.GetSystemConfig()));
        }

        [Fact]
        public void ImageSettingsAndCurveTemplatesAreKeptPerUser()
        {
            Assert.Null(Ok(LvIpsConfigService.GetIpsConfig(true)));
            string id = Ok(LvIpsConfigService.CreateIpsConfig(new LvIpsConfigVO { Thickness = 5, Show3D = true }));

            var config = Ok(LvIpsConfigService.GetIpsConfig());
            Assert.Equal(new object[] { id, 5, true }, new object[] { config.Id, config.Thickness, config.Show3D });
            config.Thickness = 7;
            Assert.Equal(id, Ok(LvIpsConfigService.UpdateIpsConfig(config)));
            Assert.Equal(7, Ok(LvIpsConfigService.GetIpsConfig()).Thickness);

            Assert.True(Ok(LvIpsConfigService.SaveCurveTemplates(new List<int> { 5, 1, 3 })));
            Assert.Equal(new[] { 1, 3, 5 }, Ok(LvIpsConfigService.GetCurveTemplates()));
            Assert.Equal(7, Ok(LvIpsConfigService.GetIpsConfig()).Thickness);

            Assert.True(Ok(LvIpsConfigService.DeleteIpsConfig(id)));
            Assert.Null(Ok(LvIpsConfigService.GetIpsConfig()));
        }

        private static PatientVO NewPatient(string code, string name) => new PatientVO
        {
            Code = code, PatientName = name, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12)
        };

        private static SearchParameter AllPatients(string text = null, int pageSize = 20) => new SearchParameter
        {
            SearchText = text, ChoiseOrgan = "-1", StartTime = DateTime.Today.AddYears(-1), EndTime = DateTime.Today,
            LowerLimitAge = 0, UpperLimitAge = 125, PageIndex = 1, PageSize = pageSize
        };

        private static string NewStage(string patientId, string name) =>
            Ok(StageService.CreateRecord(new StageVO { PatientId = patientId, Name = name, StageType = 1, VisitTime = DateTime.Today }));

        /// <summary>Saves a file of the patient as the import and capture screens do: a real file on disk, its type, the stage it was taken in.</summary>
        private string NewImage(string patientId, string stageId, ImageTypeEnum type, string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, name);
            return Ok(FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patientId, StageId = stageId, Path = path, Filename = name, Thumbnail = path, Md5 = "md5-" + name,
                Type = (int)type, PhotingTime = DateTime.Now, FileIpsExpansionVO = new FileIpsExpansionVO()
            }, false));
        }

        [Fact]
        public void PatientsAreCreatedSearchedPagedUpdatedAndDeleted()
        {
            string zhang = Ok(PatientService.CreatePatient(NewPatient("P001", "张三")));
            Ok(PatientService.CreatePatient(NewPatient("P002", "李四")));
            Ok(PatientService.CreatePatient(NewPatient("P003", "张小明")));

            Assert.Equal(new[] { "P001", "P003" }, Ok(PatientService.GetPatientsInfo(AllPatients("张"), "")).Select(p => p.Code).OrderBy(c => c));
            Assert.Equal(3, Ok(PatientService.GetPatientCount(AllPatients())));
            var firstPage = Ok(PatientService.GetPatientsInfo(AllPatients(pageSize: 2), ""));
            var secondPage = Ok(PatientService.GetPatientsInfo(AllPatients(pageSize: 2), firstPage.Last().Id));
            Assert.Equal(new[] { "P001", "P002", "P003" }, firstPage.Concat(secondPage).Select(p => p.Code).OrderBy(c => c));

            var patient = Ok(PatientService.GetPatientById(zhang));
            Assert.Equal(12, patient.Age);
            patient.PatientName = "张三丰";
            Assert.Equal(zhang, Ok(PatientService.UpdatePatient(patient)));
            Assert.Equal("张三丰", Ok(PatientService.GetPatientById(zhang)).PatientName);

            Assert.True(Ok(PatientService.DeletePatient(zhang)));
            Assert.Null(Ok(PatientService.GetPatientById(zhang)));
            Assert.Equal(2, Ok(PatientService.GetPatientCount(AllPatients())));
        }

        [Fact]
        public void MergedPatientHandsItsVisitsImagesAndTagsToTheTarget()
        {
            string from = Ok(PatientService.CreatePatient(NewPatient("P001", "Old record")));
            string to = Ok(PatientService.CreatePatient(NewPatient("P002", "Kept record")));
            string stage = NewStage(from, "First visit");
            string image = NewImage(from, stage, ImageTypeEnum.LateralHead, "ceph.png");
            string group = Ok(TagTypeService.CreateDicLabelGroup(new TagTypeVO { Text = "Plan" }));
            Assert.True(Ok(TagTypeService.BatchSaveOrUpdate(new List<TagTypeVO>(), new List<TagVO> { new TagVO { Text = "Braces", TagsTypeId = group } })));
            string tag = Ok(TagService.GetDicLabelsByGroupId(group)).Single().Id;
            Assert.True(Ok(PatientTagsService.BatchSavePatientLabels(new List<PatientTagsVO> { new PatientTagsVO { PatientId = from, TagId = tag, TagTypeId = group } })));

            Assert.True(Ok(PatientService.MovePatient(from, to, false)));

            Assert.Null(Ok(PatientService.GetPatientById(from)));
            Assert.Equal(1, Ok(PatientService.GetPatientById(to)).SmergeState);
            Assert.Equal(stage, Ok(StageService.GetRecords(to)).Single().Id);
            Assert.Equal(image, Ok(FileInfoService.GetImagesByPatientID(to)).Single().Id);
            Assert.Equal(tag, Ok(PatientTagsService.GetPatientLabelsByPtId(to)).Single().TagId);
        }

        [Fact]
        public void VisitsAreCreatedRenamedAndDeletedAndAnImageMovesBetweenThem()
        {
            string patient = Ok(PatientService.CreatePatient(NewPatient("P001", "Patient")));
            string first = NewStage(patient, "Before");
            string second = NewStage(patient, "After");
            Assert.Contains("没有找到患者", StageService.CreateRecord(new StageVO { PatientId = "nobody", Name = "x", VisitTime = DateTime.Today }).Error.message);

            var stage = Ok(StageService.GetRecordById(first));
            stage.Name = "Start";
            Assert.Equal(first, Ok(StageService.UpdateRecord(stage)));
            Assert.Equal(new[] { "After", "Start" }, Ok(StageService.GetRecords(patient)).Select(s => s.Name).OrderBy(n => n));

            string image = NewImage(patient, first, ImageTypeEnum.LateralHead, "ceph.png");
            Assert.True(Ok(StageService.LateralXrayExists(first)));
            Assert.NotNull(Ok(StageFilesService.ChangeStageInfo(image, null, second, false)));
            Assert.False(Ok(StageService.LateralXrayExists(first)));
            Assert.True(Ok(StageService.LateralXrayExists(second)));

            Assert.True(Ok(StageFilesService.DeleteStageInfo(second)));
            Assert.Equal(image, Ok(FileInfoService.GetUncategorizedImages(patient)).Single().Id);
            Assert.True(Ok(StageService.DeleteRecord(second)));
            Assert.Equal("Start", Ok(StageService.GetRecords(patient)).Single().Name);
        }

        [Fact]
        public void ImagesAreSavedRetypedSortedIntoReportsAndScreenshotsAndDeleted()
        {
            string patient = Ok(PatientService.CreatePatient(NewPatient("P001", "Patient")));
            string stage = NewStage(patient, "Visit");
            string photo = NewImage(patient, stage, ImageTypeEnum.Uncategorized, "photo.jpg");
            string report = NewImage(patient, stage, ImageTypeEnum.Report, "report.pdf");
            string shot = NewImage(patient, null, ImageTypeEnum.Screenshot, "shot.png");

            var saved = Ok(FileInfoService.GetImageById(photo));
            Assert.Equal(new[] { stage, patient, "md5-photo.jpg" }, new[] { saved.StageId, saved.PatientId, saved.Md5 });
            Assert.Equal(new[] { report }, Ok(FileInfoService.GetReports(patient)).Select(f => f.Id));
            Assert.Equal(new[] { shot }, Ok(FileInfoService.GetScreenshots(patient)).Select(f => f.Id));

            saved.Type = (int)ImageTypeEnum.FaceSmile;
            saved.Md5 = "new-md5";
            Assert.True(Ok(FileInfoService.UpdateFileTypeAndMd5(saved)));
            saved = Ok(FileInfoService.GetImageById(photo));
            Assert.Equal(new object[] { (int)ImageTypeEnum.FaceSmile, "new-md5" }, new object[] { saved.Type, saved.Md5 });

            Assert.True(Ok(FileInfoService.DeleteImage(photo)));
            Assert.Null(Ok(FileInfoService.GetImageById(photo)));
            Assert.Equal(new[] { report, shot }, Ok(FileInfoService.GetImagesByPatientID(patient)).Select(f => f.Id).OrderBy(i => i == shot));
        }

        [Fact]
        public void LabelsAreAddedToAGroupGivenToAPatientAndDeletedWithThePatientsLabels()
        {
            string patient = Ok(PatientService.CreatePatient(NewPatient("P001", "Patient")));
            string group = Ok(TagTypeService.CreateDicLabelGroup(new TagTypeVO { Text = "Complaint" }));
            Assert.Equal(group, Ok(TagTypeService.GetDicLabelGroups()).Single().Id);

            Assert.True(Ok(TagTypeService.BatchSaveOrUpdate(new List<TagTypeVO>(), new List<TagVO>
            {
                new TagVO { Text = " Crowding ", TagsTypeId = group }, new TagVO { Text = "Overbite", TagsTypeId = group }
            })));
            var labels = Ok(TagService.GetDicLabelsByGroupId(group));
            Assert.Equal(new[] { "Crowding", "Overbite" }, labels.Select(l => l.Text).OrderBy(t => t));
            Assert.False(TagTypeService.BatchSaveOrUpdate(new List<TagTypeVO>(), new List<TagVO> { new TagVO { Text = "Crowding", TagsTypeId = group } }).Success);

            Assert.True(Ok(PatientTagsService.BatchSavePatientLabels(labels.Select(l => new PatientTagsVO { PatientId = patient, TagId = l.Id, TagTypeId = group }).ToList())));
            Assert.Equal(2, Ok(PatientTagsService.GetPatientLabelsByPtId(patient)).Count);

            Assert.True(Ok(TagService.DeleteLabelAndPatientLabels(labels[0].Id)));
            Assert.Equal(labels[1].Id, Ok(PatientTagsService.GetPatientLabelsByPtId(patient)).Single().TagId);
            Assert.True(Ok(TagTypeService.DeleteLabelGroupAndPatientLabels(group)));
            Assert.Empty(Ok(PatientTagsService.GetPatientLabelsByPtId(patient)));
            Assert.Empty(Ok(TagTypeService.GetDicLabelGroups()));
        }
    }
}
