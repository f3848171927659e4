/*
 * Hands out the shared GlobalConfig instance as this application's IGlobalConfig.
 */
using QuanoVio.Config;

namespace QuanoVio.CephPro.Config
{
    public class CephproConfigFactory : AbstractConfigFactory
    {
        public override IGlobalConfig GetGlobalConfig()
        {
            return GlobalConfig.GetInstance();
        }
    }
}
