/*
 * Picks a config factory by product name and creates it through reflection, so callers depend only
 * on AbstractConfigFactory; names are matched exactly and case-sensitively.
 */
namespace QuanoVio.Config
{
    public class FactoryHandler
    {
        public static AbstractConfigFactory GetSpecificFactory(string productName)
        {
            switch (productName)
            {
                case "smartvpro":
                    // Assembly.Load throws if the assembly is missing, while a missing type or
                    // wrong base type yields null.
                    return System.Reflection.Assembly.Load("QuanoVio.SmartvPro.GlobalConfig").CreateInstance("QuanoVio.SmartvPro.GlobalConfig.SmartVConfigFactory") as AbstractConfigFactory;
                case "cephpro":
                    // CephPro.Config is built into this same assembly.
                    return typeof(FactoryHandler).Assembly.CreateInstance("QuanoVio.CephPro.Config.CephproConfigFactory") as AbstractConfigFactory;
                default:
                    return null;
            }
        }
    }
}
