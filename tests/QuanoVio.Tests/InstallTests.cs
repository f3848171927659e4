using System;
using System.Configuration;
using System.IO;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>
    /// InitializeRegistry (025) run as the installer runs it, its SystemDriveRoot setting pointed at
    /// a temp folder: the trial record lands in &lt;root&gt;/Windows/System/645a054fb1a248.
    /// </summary>
    public class InstallTests : IDisposable
    {
        private readonly string root = SeparatePrograms.TempDir();

        public void Dispose() => Directory.Delete(root, true);

        [Fact]
        public void WritesAThirtyDayTrialRecordForThisMachineAndTheInstallDateOnce()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Windows"))
                key.DeleteValue("InstallData2", false);
            var exe = Path.Combine(SeparatePrograms.CopyTo("InitializeRegistry", Path.Combine(root, "app")), "InitializeRegistry.exe");
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = exe + ".config" }, ConfigurationUserLevel.None);
            config.AppSettings.Settings["SystemDriveRoot"].Value = Path.Combine(root, "drive");
            config.Save();
            var record = Path.Combine(root, "drive", "Windows", "System", "645a054fb1a248");

            SeparatePrograms.Run(exe);
            var first = ReadRecord(record);
            SeparatePrograms.Run(exe);

            Assert.Equal(first, ReadRecord(record));
            Assert.Matches("^[0-9A-F]{32}\\|30\\|0\\|" + DateTime.Today.ToString("yyyy-MM-dd"), first);
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Windows"))
                Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), key.GetValue("InstallData2"));
        }

        /// <summary>The one install record: MID|ValidDays|LoginCount|InstallDate.</summary>
        private static string ReadRecord(string path)
        {
            using (var connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "SELECT MID || '|' || ValidDays || '|' || LoginCount || '|' || InstallDate, count(*) FROM InstallRecords";
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    Assert.Equal(1L, reader.GetInt64(1));
                    return reader.GetString(0);
                }
            }
        }
    }
}
