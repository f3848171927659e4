using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.ImpSqlSugar.Sync;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility.ChnChar;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The services of 021 as the screens call them, each test on new SQLite files in a temp folder.</summary>
    public class ServiceTests : LocalDatabaseTest
    {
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

        [Fact]
        public void AGroupSentUnderItsOwnNameSavesTheLabelAddedToIt()
        {
            // The label screen sends a group whose name box was edited back to its name, with its labels.
            string group = Ok(TagTypeService.CreateDicLabelGroup(new TagTypeVO { Text = "Habits" }));
            Assert.True(Ok(TagTypeService.BatchSaveOrUpdate(new List<TagTypeVO>
            {
                new TagTypeVO { Id = group, Text = "Habits", DicLabels = new List<TagVO> { new TagVO { Text = "Thumb sucking", TagsTypeId = group } } }
            }, new List<TagVO>())));
            Assert.Equal(new[] { "Thumb sucking" }, Ok(TagService.GetDicLabelsByGroupId(group)).Select(l => l.Text));
        }

        [Fact]
        public void SeededImageTypesAndSmartVClassesFilterThePatientsImages()
        {
            var types = Ok(DictTypeService.GetDicTypes());
            Assert.Equal("侧位X线", types.Single(t => t.Key == (int)ImageTypeEnum.LateralHead).Value);
            Assert.Equal((int)ImageTypeGroupEnum.FacePicture, types.Single(t => t.Key == (int)ImageTypeEnum.FaceSmile).Group);
            var classes = Ok(DictTypeClassService.GetDicTypeClasssList());
            Assert.Equal((int)SmartVFileGroupType.Image, classes.First().Id);

            string patient = Ok(PatientService.CreatePatient(NewPatient("P001", "Patient")));
            string stage = NewStage(patient, "Visit");
            string ceph = NewImage(patient, stage, ImageTypeEnum.LateralHead, "ceph.png");
            string smile = NewImage(patient, stage, ImageTypeEnum.FaceSmile, "smile.jpg");

            Assert.Equal(new[] { ceph }, Ok(FileInfoService.GetFileInfoByPtIdAndSmartVType(patient, (int)SmartVFileGroupType.Head)).Select(f => f.Id));
            Assert.Equal(new[] { smile }, Ok(FileInfoService.GetFileInfoByPtIdAndSmartVType(patient, (int)SmartVFileGroupType.Image)).Select(f => f.Id));
        }

        [Fact]
        public void MethodItemAndPointsAreDefinedLinkedAndDeleted()
        {
            int ceph = (int)IprsBusinessType.Ceph;
            var s = new PointVO { BusinessType = ceph, NameStr = "S" };
            var n = new PointVO { BusinessType = ceph, NameStr = "N" };
            s.Id = Ok(PointService.CreatePoint(s));
            n.Id = Ok(PointService.CreatePoint(n));
            Assert.Equal("", Ok(PointService.CreatePoint(new PointVO { BusinessType = ceph, NameStr = "S" })));
            Assert.True(Ok(PointService.IsPointNameExist("N")));

            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { BusinessType = ceph, NameStr = "S-N", Points = new List<PointVO> { s, n } })));
            var item = Ok(ItemService.GetItems(ceph)).Single();
            Assert.Equal(new[] { "S", "N" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.Name));

            Assert.True(Ok(MethodService.CreateorUpdateMethod(new MethodVO { BusinessType = ceph, NameStr = "Steiner", Items = new List<ItemVO> { item } })));
            var method = Ok(MethodService.GetMethods(ceph)).Single();
            Assert.Equal(new[] { item.Id }, Ok(MethodService.GetItemList(method.Id)).Select(i => i.Id));
            Assert.Equal(1, Ok(ItemService.MethodCount(item.Id)));
            Assert.Equal(1, Ok(PointService.GetReferCount(s.Id)));

            Assert.True(Ok(MethodService.DeleteMethod(method.Id)));
            Assert.Empty(Ok(MethodService.GetMethods(ceph)));
            Assert.Equal(0, Ok(ItemService.MethodCount(item.Id)));
            Assert.True(Ok(ItemService.DeleteItem(item.Id)));
            Assert.Empty(Ok(ItemService.GetItems(ceph)));
            Assert.True(Ok(PointService.DeletePoint(s)));
            Assert.Equal(new[] { "N" }, Ok(PointService.GetPoints(ceph)).Select(p => p.Name));
        }

        [Fact]
        public void AnItemSavedAgainByNameKeepsOneLinkAPointAndLeavesAFaceItemOfThatNameAlone()
        {
            var s = new PointVO { BusinessType = 0, NameStr = "S" };
            var n = new PointVO { BusinessType = 0, NameStr = "N" };
            s.Id = Ok(PointService.CreatePoint(s));
            n.Id = Ok(PointService.CreatePoint(n));
            int face = (int)IprsBusinessType.FaceAnalyse;
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { BusinessType = face, NameStr = "S-N", Points = new List<PointVO> { s } })));

            // A general item, saved twice by name as an import of a methods file saves it.
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { NameStr = "S-N", Points = new List<PointVO> { s, n } })));
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { NameStr = "S-N", Points = new List<PointVO> { s, n } })));
            var item = Ok(ItemService.GetItems(0)).Single();
            Assert.Equal(new[] { "S", "N" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.Name));
            var faceItem = Ok(ItemService.GetItems(face)).Single();
            Assert.Equal(new[] { "S" }, Ok(ItemService.GetPointsList(faceItem.Id)).Select(p => p.Name));
        }

        [Fact]
        public void ComputedPointKeepsItsBasePointsWhenImportedAgainAndOnlyItsBasePointsAreReferred()
        {
            var bases = new[] { "Po", "Or", "Go", "Me" }.Select(n => new PointVO { Id = "id" + n, BusinessType = 0, NameStr = n }).ToList();
            foreach (var point in bases) Assert.True(Ok(PointService.ImportPoint(point)));
            var hc = new PointVO { Id = "idHC", BusinessType = 0, NameStr = "HC", IsCompute = true, Parent = bases };

            // The method manager's import of the same file, twice; then the parents bound again.
            Assert.True(Ok(PointService.ImportPoint(hc)));
            Assert.True(Ok(PointService.ImportPoint(hc)));
            Assert.Equal(new[] { "Po", "Or", "Go", "Me" }, Ok(PointService.GetParentPoints("idHC")).Select(p => p.Name));
            Ok(PointService.BindingPoints(hc));
            Assert.Equal(new[] { "Po", "Or", "Go", "Me" }, Ok(PointService.GetParentPoints("idHC")).Select(p => p.Name));

            Assert.Equal(0, Ok(PointService.GetReferCount("idHC")));
            Assert.Equal(1, Ok(PointService.GetReferCount("idGo")));
        }

        [Fact]
        public void ComputedPointIsLinkedToTheLiveBasePointAndNotToADeletedOneOfTheSameName()
        {
            var old = new PointVO { BusinessType = 0, NameStr = "Go" };
            old.Id = Ok(PointService.CreatePoint(old));
            Assert.True(Ok(PointService.DeletePoint(old)));
            var bases = new[] { "Po", "Or", "Go", "Me" }.Select(n => new PointVO { Id = "id" + n, BusinessType = 0, NameStr = n }).ToList();
            foreach (var point in bases) Assert.True(Ok(PointService.ImportPoint(point)));
            var hc = new PointVO { Id = "idHC", BusinessType = 0, NameStr = "HC", IsCompute = true, Parent = bases };

            Assert.True(Ok(PointService.ImportPoint(hc)));
            Assert.Equal(bases.Select(p => p.Id), Ok(PointService.GetParentPoints("idHC")).Select(p => p.Id));
            Assert.True(Ok(PointService.ImportPoint(hc)));
            Assert.Equal(bases.Select(p => p.Id), Ok(PointService.GetParentPoints("idHC")).Select(p => p.Id));
            Ok(PointService.BindingPoints(hc));
            Assert.Equal(bases.Select(p => p.Id), Ok(PointService.GetParentPoints("idHC")).Select(p => p.Id));
        }

        [Fact]
        public void ComputedPointImportedWithoutAnIdOrUnderAnotherIdIsLinkedToItsStoredPoint()
        {
            var bases = new[] { "Po", "Or", "Go", "Me" }.Select(n => new PointVO { Id = "id" + n, BusinessType = 0, NameStr = n }).ToList();
            foreach (var point in bases) Assert.True(Ok(PointService.ImportPoint(point)));

            Assert.True(Ok(PointService.ImportPoint(new PointVO { BusinessType = 0, NameStr = "HC", IsCompute = true, Parent = bases.Take(3).ToList() })));
            string id = Ok(PointService.GetPoints(0)).Single(p => p.Name == "HC").Id;
            Assert.Equal(new[] { "Po", "Or", "Go" }, Ok(PointService.GetParentPoints(id)).Select(p => p.Name));

            // The same point from a file that knows it under another id, now with a fourth base point.
            Assert.True(Ok(PointService.ImportPoint(new PointVO { Id = "fileHC", BusinessType = 0, NameStr = "HC", IsCompute = true, Parent = bases })));
            Assert.Equal(new[] { "Po", "Or", "Go", "Me" }, Ok(PointService.GetParentPoints(id)).Select(p => p.Name));
        }

        [Fact]
        public void DeletingAPointRenumbersTheItemAndComputedPointLinksAfterIt()
        {
            var bases = new[] { "A", "B", "C", "D" }.Select(n => new PointVO { Id = "id" + n, BusinessType = 0, NameStr = n }).ToList();
            foreach (var point in bases) Assert.True(Ok(PointService.ImportPoint(point)));
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { NameStr = "A-B-C-D", Points = bases })));
            string item = Ok(ItemService.GetItems(0)).Single().Id;
            Assert.True(Ok(PointService.ImportPoint(new PointVO { Id = "idX", BusinessType = 0, NameStr = "X", IsCompute = true, Parent = bases })));

            Assert.True(Ok(PointService.DeletePoint(bases[1])));
            Assert.Equal(new[] { 0, 1, 2 }, Ok(ItemService.GetItemRelations(item, false)).Select(r => r.Index));
            Assert.Equal(new[] { 0, 1, 2 }, Ok(PointService.GetPointRelations("idX")).Select(r => r.Index).OrderBy(i => i));
        }

        [Fact]
        public void ParentsOfAComputedPointLeaveOutABasePointDeletedAfterItsListWasRead()
        {
            var bases = new[] { "A", "B" }.Select(n => new PointVO { Id = "id" + n, BusinessType = 0, NameStr = n }).ToList();
            foreach (var point in bases) Assert.True(Ok(PointService.ImportPoint(point)));
            Assert.True(Ok(PointService.ImportPoint(new PointVO { Id = "idX", BusinessType = 0, NameStr = "X", IsCompute = true, Parent = bases.Take(1).ToList() })));

            // B deleted while an edit of X still lists it, which then adds it to X's base points.
            Assert.True(Ok(PointService.DeletePoint(bases[1])));
            Ok(PointService.BeParentAdd("idX", "idB"));
            Assert.Equal(new[] { "A" }, Ok(PointService.GetParentPoints("idX")).Select(p => p.Name));
            Assert.Equal("【A】 ", Ok(PointService.GetComputeChildNameListstring("idX")));
        }

        [Fact]
        public void PointAndItemDeletedAndImportedAgainFromTheirFileAreStoredAgain()
        {
            var a = new PointVO { Id = "idA", BusinessType = 0, NameStr = "A" };
            Assert.True(Ok(PointService.ImportPoint(a)));
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { Id = "idI", NameStr = "A-", Points = new List<PointVO> { a } })));
            Assert.True(Ok(ItemService.DeleteItem("idI")));
            Assert.True(Ok(PointService.DeletePoint(a)));

            // The same file imported again: the item takes the point as now stored.
            Assert.True(Ok(PointService.ImportPoint(a)));
            var points = Ok(PointService.GetPoints(0));
            Assert.Equal(new[] { "A" }, points.Select(p => p.Name));
            Assert.True(Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { Id = "idI", NameStr = "A-", Points = points })));
            Assert.Equal(new[] { "A" }, Ok(ItemService.GetPointsList(Ok(ItemService.GetItems(0)).Single().Id)).Select(p => p.Name));
        }

        [Fact]
        public void CephMeasurementIsStoredOncePerFileAndKindAndTheManualOnePrevails()
        {
            Assert.False(IpsCephMeasureService.QueryNewAnalysisData("f1").Success);
            Assert.Equal("成功", Ok(IpsCephMeasureService.SaveMeasureData(new IpsCephAnalysis { Id = "ai", FileId = "f1", MeasureType = 0, Sna = "80" })));
            Assert.Equal("80", Ok(IpsCephMeasureService.QueryNewAnalysisData("f1")).Sna);

            Ok(IpsCephMeasureService.SaveMeasureData(new IpsCephAnalysis { Id = "m1", FileId = "f1", MeasureType = 1, Sna = "82" }));
            Ok(IpsCephMeasureService.SaveMeasureData(new IpsCephAnalysis { Id = "m2", FileId = "f1", MeasureType = 1, Sna = "84", Snb = "79" }));

            var manual = Ok(IpsCephMeasureService.QueryNewAnalysisData("f1"));
            Assert.Equal(new[] { "m1", "84", "79" }, new[] { manual.Id, manual.Sna, manual.Snb });
            Assert.Equal("80", Ok(IpsCephMeasureService.QueryAIMeasureData("f1")).Sna);
        }

        [Fact]
        public void ThumbnailCacheKeepsTheFirstPathOfAnImage()
        {
            Assert.Null(Ok(ThumbnailCacheService.GetThumbnailCache("f1")));
            Assert.True(Ok(ThumbnailCacheService.InsertThumbnailCache(new ThumbnailCacheVO { FileId = "f1", LocalPath = "a.jpg" })));
            Assert.True(Ok(ThumbnailCacheService.InsertThumbnailCache(new ThumbnailCacheVO { FileId = "f1", LocalPath = "b.jpg" })));
            Assert.Equal("a.jpg", Ok(ThumbnailCacheService.GetThumbnailCache("f1")));
        }

        [Fact]
        public void InputHistoryKeepsTheLatestEntriesUpToItsCap()
        {
            Assert.True(Ok(ControlInputRecordService.SaveInputRecords("nurse", "remark", "first", 2)));
            Assert.True(Ok(ControlInputRecordService.SaveInputRecords("nurse", "remark", "second", 2)));
            Assert.True(Ok(ControlInputRecordService.SaveInputRecords("nurse", "remark", "first", 2)));
            Assert.True(Ok(ControlInputRecordService.SaveInputRecords("nurse", "remark", "third", 2)));
            Assert.Equal(new[] { "second", "third" }, Ok(ControlInputRecordService.GetInputRecords("nurse", "remark")).Select(r => r.RecordContent).OrderBy(c => c));

            Assert.True(Ok(ControlInputRecordService.DeleteInputRecord("nurse", "remark", "third")));
            Assert.Equal("second", Ok(ControlInputRecordService.GetInputRecords("nurse", "remark")).Single().RecordContent);
            Assert.False(ControlInputRecordService.SaveInputRecords("nurse", "remark", " ").Success);
        }

        [Fact]
        public void ImportRecordsAreListedByTimeAndStatus()
        {
            Ok(ImportRecordService.CreateImportRecord(new ImportRecordVO { Path = "/in/a", PatientName = "A", ImageNumber = "3", Loadtime = 100, Status = "1" }));
            Ok(ImportRecordService.CreateImportRecord(new ImportRecordVO { Path = "/in/b", PatientName = "B", ImageNumber = "1", Loadtime = 200, Status = "2" }));

            Assert.Equal(2, Ok(ImportRecordService.GetImportRecords(new SearchImportRecordParameter { Staus = StatusEnum.AllStatus })).Count());
            Assert.Equal("B", Ok(ImportRecordService.GetImportRecords(new SearchImportRecordParameter { Staus = StatusEnum.Failed })).Single().PatientName);
            Assert.Equal("A", Ok(ImportRecordService.GetImportRecords(new SearchImportRecordParameter { StartTime = 50, EndTime = 150, Staus = StatusEnum.AllStatus })).Single().PatientName);
        }

        [Fact]
        public void SyncedPatientRowsReadHereAreWrittenIntoAnotherInstallWithTheirSyncRecords()
        {
            var synced = NewPatient("P001", "Synced");
            synced.IsSynchro = true;
            string id = Ok(PatientService.CreatePatient(synced));
            Ok(PatientService.CreatePatient(NewPatient("P002", "Local only")));
            var tables = new List<DataTable>();
            var dao = new SyncGeneralDao();
            Assert.Equal(new[] { id }, dao.GetSyncPatientIds("doctor1"));
            foreach (string table in new[] { "patient", "doctor_patient" })
            {
                var rows = dao.GetDataTable(table, "doctor1", DateTime.MinValue, DateTime.Now.AddMinutes(1), true);
                rows.TableName = table;
                tables.Add(rows);
            }

            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(folder, "other") + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            Assert.Null(Ok(PatientService.GetPatientById(id)));
            var record = new TableSyncRecord { Id = "r1", UserId = "doctor1", TableName = "patient", SyncTime = DateTime.Now, CreateUserId = "doctor1", UpdateUserId = "doctor1" };
            // As DataSync does, the sync record DAO (which makes the local tables) exists before the rows arrive.
            using (var records = new TableSyncRecordDao())
            {
                dao = new SyncGeneralDao();
                Assert.True(dao.HandleLocalSyncData(tables, new List<DataTable>(), new List<string>(), new List<TableSyncRecord> { record }, new List<FileSyncRecord>(),
                    new List<string>(), DateTime.Now, "doctor1", new List<string>(), out _, new List<string>(), new List<string>()));
                Assert.Equal(new[] { id }, dao.GetSyncPatientIds("doctor1"));
                Assert.Equal("patient", records.GetSyncRecordByUserId("doctor1").Single().TableName);
            }
            Assert.Equal("Synced", Ok(PatientService.GetPatientById(id)).PatientName);
        }

        [Fact]
        public void PatientSearchFiltersByInitialsLabelAgeSyncStateAndDoctor()
        {
            var zhang = NewPatient("P001", "张三");
            zhang.Keyword = PinyinHelper.ConvertToFirstSpell(zhang.PatientName);
            string zhangId = Ok(PatientService.CreatePatient(zhang));
            var li = NewPatient("P002", "李四");
            li.Birthday = DateTime.Today.AddYears(-30);
            li.IsSynchro = true;
            Ok(PatientService.CreatePatient(li));
            GlobalVariable.CerphNexUserId = "doctor2";
            Ok(PatientService.CreatePatient(NewPatient("P003", "张三")));
            GlobalVariable.CerphNexUserId = "doctor1";
            string group = Ok(TagTypeService.CreateDicLabelGroup(new TagTypeVO { Text = "Plan" }));
            Ok(TagTypeService.BatchSaveOrUpdate(new List<TagTypeVO>(), new List<TagVO> { new TagVO { Text = "Braces", TagsTypeId = group } }));
            string tag = Ok(TagService.GetDicLabelsByGroupId(group)).Single().Id;
            Ok(PatientTagsService.BatchSavePatientLabels(new List<PatientTagsVO> { new PatientTagsVO { PatientId = zhangId, TagId = tag, TagTypeId = group } }));

            Assert.Equal(new[] { "P001" }, Ok(PatientService.GetPatientsInfo(AllPatients("zs"), "")).Select(p => p.Code));
            Assert.Equal(new[] { "P001" }, Ok(PatientService.GetPatientsInfo(AllPatients("Braces"), "")).Select(p => p.Code));
            var tagged = AllPatients();
            tagged.TagStrs = new List<string> { tag };
            Assert.Equal(new[] { "P001" }, Ok(PatientService.GetPatientsInfo(tagged, "")).Select(p => p.Code));
            var adults = AllPatients();
            adults.LowerLimitAge = 18;
            Assert.Equal(new[] { "P002" }, Ok(PatientService.GetPatientsInfo(adults, "")).Select(p => p.Code));
            var later = AllPatients();
            later.StartTime = DateTime.Today.AddDays(1);
            later.EndTime = DateTime.Today.AddDays(2);
            Assert.Empty(Ok(PatientService.GetPatientsInfo(later, "")));
            var synced = AllPatients();
            synced.IsSync = true;
            Assert.Equal(new[] { 2, 1 }, new[] { Ok(PatientService.GetPatientCount(AllPatients())), Ok(PatientService.GetPatientCount(synced)) });
        }

        [Fact]
        public void TwoDatabaseCreateQueuesThePatientForSyncAndRollsBackBothOnError()
        {
            using (var queue = new SyncExtensionInfoDao())
            {
                var patient = NewPatient("P001", "Patient");
                string id = Ok(PatientService.CreatePatient(patient, true, null, true, new List<string> { "f1" }));
                var info = queue.GetMustSyncPatientBusinessInfo("doctor1", out _).Single();
                Assert.Equal(new object[] { id, "f1" }, new object[] { info.PatientId, info.FileIds.Single() });

                // The same id again: the doctor link is written, then the patient row fails.
                patient.Id = id;
                Assert.False(PatientService.CreatePatient(patient, true, null, true, null).Success);
                Assert.Single(new SyncGeneralDao().GetDataTable("doctor_patient", "doctor1", DateTime.MinValue, DateTime.Now.AddMinutes(1)).Rows);
                Assert.Single(queue.GetMustSyncPatientBusinessInfo("doctor1", out _));
            }
        }


        [Fact]
        public void CloudRowsThatFailLeaveNeitherRowsNorSyncRecordsBehind()
        {
            Ok(PatientService.CreatePatient(NewPatient("P001", "From the cloud")));
            var rows = new SyncGeneralDao().GetDataTable("patient", "doctor1", DateTime.MinValue, DateTime.Now.AddMinutes(1));
            rows.TableName = "patient";
            var again = rows.Copy();

            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(folder, "other") + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            Assert.Equal(0, Ok(PatientService.GetPatientCount(AllPatients())));
            var record = new TableSyncRecord { Id = "r1", UserId = "doctor1", TableName = "patient", SyncTime = DateTime.Now, CreateUserId = "doctor1", UpdateUserId = "doctor1" };
            using (var records = new TableSyncRecordDao())
            {
                // The second copy of the row breaks the primary key after the first is written.
                Assert.False(new SyncGeneralDao().HandleLocalSyncData(new List<DataTable> { rows, again }, new List<DataTable>(), new List<string>(), new List<TableSyncRecord> { record },
                    new List<FileSyncRecord>(), new List<string>(), DateTime.Now, "doctor1", new List<string>(), out _, new List<string>(), new List<string>()));
                Assert.Empty(records.GetSyncRecordByUserId("doctor1"));
            }
            Assert.Empty(new SyncGeneralDao().GetDataTable("patient", "doctor1", DateTime.MinValue, DateTime.Now.AddMinutes(1)).Rows);
        }

        [Fact]
        public void ImageFolderGetsADetailRowPerFileAndAMissingPathSavesNothing()
        {
            string patient = Ok(PatientService.CreatePatient(NewPatient("P001", "Patient")));
            string scan = Path.Combine(folder, "ct");
            Directory.CreateDirectory(Path.Combine(scan, "series"));
            File.WriteAllText(Path.Combine(scan, "a.dcm"), "abc");
            File.WriteAllText(Path.Combine(scan, "series", "b.dcm"), "b");
            var image = new FileInfoVO { PatientId = patient, Path = scan, Filename = "ct", Thumbnail = scan, Md5 = "m", Type = (int)ImageTypeEnum.CBCT, FileIpsExpansionVO = new FileIpsExpansionVO() };
            string id = Ok(FileInfoService.CreateImage(image, false));

            var details = Ok(FileDetailInfoService.GetIpsFilesInfo(new List<string> { id })).OrderBy(d => d.Filename).ToList();
            Assert.Equal(new[] { "a.dcm", "b.dcm" }, details.Select(d => d.Filename));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", details[0].Md5);

            image.Id = null;
            image.Path = Path.Combine(folder, "gone");
            Assert.Contains("该文件类型异常", FileInfoService.CreateImage(image, false).Error.message);
            Assert.Single(Ok(FileInfoService.GetImagesByPatientID(patient)));
        }
    }
}
