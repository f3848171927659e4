using System;
using System.Configuration;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The migration tool (035) run as the main program starts it: MigrationFile\ inside the new
    /// install, both installs registered under HKLM\SOFTWARE\QuanoVio (Mono's registry, kept by
    /// build.sh in the tests' folder).
    /// </summary>
    public class MigrationTests : IDisposable
    {
        private readonly string root = SeparatePrograms.TempDir();
        private readonly string oldInstall, newInstall, tool;

        public MigrationTests()
        {
            oldInstall = Path.Combine(root, "CephNEX");
            newInstall = Path.Combine(root, "TordaVan");
            Write(Path.Combine(oldInstall, "QuanoVioCephDatas", "P001", "ceph.jpg"), "old image");
            Write(Path.Combine(oldInstall, "Languages", "en-US.json"), "old language");
            Write(Path.Combine(oldInstall, "CephNEX.exe.config"), "top-level file");
            tool = Path.Combine(SeparatePrograms.CopyTo("MigrationFile", Path.Combine(newInstall, "MigrationFile")), "CephNEXToTordaVanMigrationFile.exe");
            Register("CephNEX", Path.Combine(oldInstall, "CephNEX.exe"));
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuanoVio\CephNEX", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuanoVio\TordaVan", false);
            Directory.Delete(root, true);
        }

        private static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        private static void Register(string product, string path)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\QuanoVio\" + product))
                key.SetValue("Path", path);
        }

        private string IsMigrationFile()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = tool + ".config" };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings["IsMigrationFile"].Value;
        }

        [Fact]
        public void CopiesTheOldInstallsDataFoldersOnceAndMarksItselfDone()
        {
            Register("TordaVan", Path.Combine(newInstall, "TordaVan.exe"));

            SeparatePrograms.Run(tool);

            Assert.Equal("old image", File.ReadAllText(Path.Combine(newInstall, "QuanoVioCephDatas", "P001", "ceph.jpg")));
            Assert.False(Directory.Exists(Path.Combine(newInstall, "Languages")));   // IgnoreFolder
            Assert.False(File.Exists(Path.Combine(newInstall, "CephNEX.exe.config"))); // folders only
            Assert.Equal("1", IsMigrationFile());

            File.WriteAllText(Path.Combine(oldInstall, "QuanoVioCephDatas", "P001", "ceph.jpg"), "changed later");
            SeparatePrograms.Run(tool);
            Assert.Equal("old image", File.ReadAllText(Path.Combine(newInstall, "QuanoVioCephDatas", "P001", "ceph.jpg")));
        }

        [Fact]
        public void WaitsForTheNewInstallToBeRegisteredBeforeMarkingItselfDone()
        {
            SeparatePrograms.Run(tool);

            Assert.False(Directory.Exists(Path.Combine(newInstall, "QuanoVioCephDatas")));
            Assert.Equal("0", IsMigrationFile());
        }
    }
}
