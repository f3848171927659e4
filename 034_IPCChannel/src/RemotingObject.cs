using System;

namespace IPCChannel
{
    /// <summary>
    /// The object both ends of a channel share. The main program sends to the task center by
    /// calling the ServerToClient handlers (GetServerEventList); the task center answers through
    /// ToServer, which raises ClientToServer. In one process it is OneProcessRemotingObject's;
    /// across processes IPCServer marshals it and IPCClinent reaches it through a proxy.
    /// </summary>
    public class RemotingObject : MarshalByRefObject, IRemotingObject
    {
        public event ReceiveHandler ServerToClient;
        public event SendHandler ClientToServer;
        public event UserChangedHandler Login;
        public event UserChangedHandler Exit;

        public void ToServer(object info, string toName)
        {
            ClientToServer?.Invoke(info, toName);
        }

        public void ToLogin(string name)
        {
            Login?.Invoke(name);
        }

        public void ToExit(string name)
        {
            Exit?.Invoke(name);
        }

        /// <summary>
        /// Does nothing: a call that returns shows the other end is still there.
        /// </summary>
        public void HeartBeat()
        {
        }

        /// <summary>
        /// The handlers the task center has subscribed, or null when there are none.
        /// </summary>
        public Delegate[] GetServerEventList()
        {
            return ServerToClient?.GetInvocationList();
        }

        /// <summary>
        /// A marshalled object lives as long as the process, not for a lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
