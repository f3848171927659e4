/*
 * Holds the remoting object and client name used to reach a task center. They come either from a
 * supplied IPCClinent or, in one-process mode, from OneProcessRemotingObject with the name
 * TaskCenter.
 */
using IPCChannel.Clinent;
using IPCChannel;
using IPCChannel.Service;
using Newtonsoft.Json;
using TaskCenter.Data.Tasks;
using TaskCenterAPI.CenterClient;

namespace TaskCenterAPI
{
    public class TaskCenterServer : StartSatus
    {
        public IPCClinent _iPCClinent;
        public RemotingObject _remotingObject;
        public string _clientName = string.Empty;

        public TaskCenterServer(IPCClinent iPCClinent)
        {
            // A null client leaves _clientName empty and both references null.
            if (iPCClinent != null)
            {
                _iPCClinent = iPCClinent;

                _clientName = _iPCClinent.ClientName;

                _remotingObject = _iPCClinent._remotingObjectc;
            }
        }


        public TaskCenterServer(bool isOneProcess)
        {
            _remotingObject = OneProcessRemotingObject.GetRemotingObject;

            _clientName = "TaskCenter";
        }
    }
}
