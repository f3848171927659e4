using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.Interface.DataType.Database;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The settings (010) on the local databases through 021's services, each test on new SQLite files.</summary>
    public class ConfigTests : LocalDatabaseTest
    {
        public ConfigTests()
        {
            GlobalConfig.ResetGlobalConfig();
        }

        [Fact]
        public void ChangedSettingsAreSavedAndLoadedAgain()
        {
            var config = GlobalConfig.GetInstance();
            Assert.False(string.IsNullOrEmpty(config.SystemConfig.Id));
            Assert.False(string.IsNullOrEmpty(config.SystemConfigCeph.Id));
            Assert.False(string.IsNullOrEmpty(config.IpsConfig.Id));

            config.SystemConfig.ServerImagePath = Path.Combine(folder, "images");
            config.SystemConfigCeph.HospitalName = "City Dental";
            config.IpsConfig.Contrast2D = 37;
            Assert.True(config.Save());

            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance();
            Assert.Equal(Path.Combine(folder, "images"), config.SystemConfig.ServerImagePath);
            Assert.Equal("City Dental", config.SystemConfigCeph.HospitalName);
            Assert.Equal(37, config.IpsConfig.Contrast2D);
        }

        [Fact]
        public void SavingAnotherLanguageRewritesItInTheProgramsConfigFile()
        {
            var config = GlobalConfig.GetInstance();
            var file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var original = File.ReadAllText(file);
            try
            {
                config.CultureLanguage = CultureLanguageEnum.English;
                Assert.True(config.Save());

                // Mono keeps the settings it has read, so the file tells what the next start reads.
                Assert.Contains("<add key=\"CultureLanguage\" value=\"English\" />", File.ReadAllText(file));
            }
            finally
            {
                File.WriteAllText(file, original);
            }
        }

        [Fact]
        public void ResetKeepsTheActivationAndGivesDefaults()
        {
            var config = GlobalConfig.GetInstance();
            config.SystemConfig.PointActivated = true;
            config.IpsConfig.Contrast2D = 37;
            Assert.True(config.Save());
            var oldId = config.SystemConfig.Id;

            config.Reset();
            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance();

            Assert.NotEqual(oldId, config.SystemConfig.Id);
            Assert.True(config.SystemConfig.PointActivated);
            Assert.Equal(new LvIpsConfigVO().Contrast2D, config.IpsConfig.Contrast2D);
        }

        [Fact]
        public void CurveTemplatesAreSavedAndReadWithTheirImages()
        {
            GlobalConfig.GetInstance();
            var templates = new CurveTemplateConfig();
            templates.SaveCurveTemplates(new List<CurveTemplateDisplay>
            {
                new CurveTemplateDisplay { Type = ZoneType.Orbit },
                new CurveTemplateDisplay { Type = ZoneType.Chin },
            });

            var selected = templates.GetCurveList();
            Assert.Equal(new List<ZoneType> { ZoneType.Orbit, ZoneType.Chin }, selected.Select(c => c.Type).ToList());
            Assert.Equal(I18N.I18N._("下颏"), selected[1].Name);
            var others = templates.GetComplementCurveList().Select(c => c.Type).ToList();
            Assert.Equal(7, others.Count);
            Assert.DoesNotContain(ZoneType.Chin, others);
            Assert.DoesNotContain(ZoneType.NoType, others);
            Assert.NotNull(templates.GetTemplateImage(ZoneType.Chin));
            Assert.Null(templates.GetTemplateImage("Unknown"));
        }
    }
}
