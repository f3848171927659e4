/*
 * Entry point runs the one-time folder migration and ignores its result.
 */
namespace CephNEXToTordaVanMigrationFile
{
    class Program
    {
        static void Main(string[] args)
        {
            MigrationFile.Upgrade();
        }
    }
}
