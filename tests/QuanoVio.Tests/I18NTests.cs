using System;
using System.IO;
using Xunit;

namespace QuanoVio.Tests
{
    public class I18NTests
    {
        [Fact]
        public void TranslatesFromTheLoadedLanguageFileAndReturnsUnknownKeys()
        {
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "xx-TEST.json"), "{\"患者\":\"Patient\",\"新建患者\":\"New patient\"}");

            I18N.I18N.InitLocale("xx-TEST");

            Assert.Equal("Patient", I18N.I18N._("患者"));
            Assert.Equal("New patient", I18N.I18N._("新建 患者"));
            Assert.Equal("未知", I18N.I18N._("未知"));

            I18N.I18N.InitLocale("zh-CN");
            Assert.Equal("患者", I18N.I18N._("患者"));
        }
    }
}
