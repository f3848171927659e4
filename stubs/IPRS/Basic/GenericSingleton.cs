// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): one shared instance
// of a type, made on first use.
namespace QuanoVio.SmartVPro.IPRS.Basic
{
    public static class GenericSingleton<T> where T : new()
    {
        private static readonly object sync = new object();
        private static T instance;
        private static bool made;

        public static T Instance
        {
            get
            {
                lock (sync)
                {
                    if (!made)
                    {
                        instance = new T();
                        made = true;
                    }
                    return instance;
                }
            }
        }
    }
}
