using System;

namespace IPCChannel
{
    /// <summary>
    /// The client's end of RemotingObject.ServerToClient: the server calls ToClient (across
    /// processes through a proxy of this object), which hands the message on to SwapServerToClient.
    /// </summary>
    public class SwapObject : MarshalByRefObject
    {
        public event ReceiveHandler SwapServerToClient;

        public void ToClient(object info, string toName)
        {
            SwapServerToClient?.Invoke(info, toName);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
