/*
 * Lazily creates one RemotingObject per process and hands out that same instance, so in-process
 * clients and servers share its events.
 */
namespace IPCChannel
{
    public class OneProcessRemotingObject
    {
        private static RemotingObject _object;

        public static RemotingObject GetRemotingObject
        {
            get
            {
                if (_object == null)
                {
                    _object = new RemotingObject();
                }
                return _object;
            }
        }
    }
}
