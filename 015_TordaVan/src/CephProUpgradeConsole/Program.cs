namespace CephProUpgradeConsole
{
    internal static class Program
    {
        /// <summary>CephProUpgradeConsole.exe userId token: upgrades the old install's databases.</summary>
        private static int Main(string[] args)
        {
            return UpgrageProgram.MainStart(args[0], args[1]) ? 0 : 1;
        }
    }
}
