using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity.PatientManage;
using Xunit;

namespace QuanoVio.Tests
{
    public class EntityTests
    {
        [Fact]
        public void SaltedPasswordMatchesOnlyTheSamePassword()
        {
            var user = new UsersVO();
            UserHelper.SetPassword(user, "s3cret");

            Assert.NotEqual("s3cret", user.PasswordMd5base64);
            Assert.True(user.VerifyPassword("s3cret"));
            Assert.False(user.VerifyPassword("S3cret"));
        }

        [Fact]
        public void EveryNameOfAPhaseGivesThatPhasesText()
        {
            Assert.Equal("治疗前", PhaseEnum.BeforeTreat.GetPhaseDescription());
            Assert.Equal("治疗前", PhaseEnum.Normal.GetPhaseDescription());
            Assert.Equal("治疗中", PhaseEnum.Mid.GetPhaseDescription());
            Assert.Equal("治疗后", PhaseEnum.AfterTooth.GetPhaseDescription());
            Assert.Equal("保持", PhaseEnum.Retention.GetPhaseDescription());
            Assert.Equal("治疗中", new StageVO { StageType = (int)PhaseEnum.InTherapy }.LocalPhase);
        }

        [Fact]
        public void ImageTypesAreNamedByCodeAndByEveryEnumName()
        {
            Assert.Equal("侧位X线", ImageTypeExtend.GetImageTypeName((int)ImageTypeEnum.CEPHALOMETRIC));
            Assert.Equal(ImageTypeExtend.GetImageTypeName(80), ImageTypeExtend.GetImageTypeName(91));
            Assert.Equal("侧位X线", ImageTypeEnum.LATERAL_XRAY.GetImageTypeDescription());
            Assert.Equal("全景(曲断片)", ImageTypeEnum.OPG.GetImageTypeDescription());
            Assert.Equal("", ((ImageTypeEnum)7).GetImageTypeDescription());
        }

        [Fact]
        public void LoginStatusAndTagTextsComeFromTheirDescriptions()
        {
            Assert.Equal("登录成功", LoginStatusEnum.LoginSuccess.GetLoginStatusDescription());
            Assert.Equal("登录异常", LoginStatusEnum.Error.GetLoginStatusDescription());
            Assert.Equal("牙齿稀疏", TagEnum.TeethSparse.GetTagTypeDescription());
        }

        [Fact]
        public void MeasurementItemTypeTextFollowsTheStoredCode()
        {
            Assert.Equal("五点垂足距离", new ItemVO { ItemType = (int)CephItemType.FootDistanceII }.ItemTypeStr);
            Assert.Equal("无", new ItemVO { ItemType = 99 }.ItemTypeStr);
            Assert.Equal("五点垂足距离", CephItemType.DropLandDistance.GetImageTypeDescription());
        }

        [Fact]
        public void PointNameEditsKeepTheTranslationsOfBuiltInPoints()
        {
            var custom = new PointVO { IsBuildIn = false, NameStr = "P1" };
            Assert.Equal("P1", custom.NameUS);

            var builtIn = new PointVO { IsBuildIn = true, Name = "蝶鞍点", NameHant = "蝶鞍點", NameUS = "Sella" };
            builtIn.NameStr = "S点";
            Assert.Equal("S点", builtIn.Name);
            Assert.Equal("Sella", builtIn.NameUS);
        }
    }
}
