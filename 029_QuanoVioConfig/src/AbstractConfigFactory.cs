/*
 * Base for factories whose single method returns an IGlobalConfig implementation.
 */
namespace QuanoVio.Config
{
    public abstract class  AbstractConfigFactory
    {
        public abstract IGlobalConfig GetGlobalConfig();
    }
}
