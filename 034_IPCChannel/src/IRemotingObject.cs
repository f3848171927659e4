using System;

namespace IPCChannel
{
    /// <summary>
    /// What a client process reaches through its proxy of the server's RemotingObject.
    /// </summary>
    public interface IRemotingObject
    {
        event ReceiveHandler ServerToClient;

        void ToServer(object info, string toName);

        void ToLogin(string name);

        void ToExit(string name);

        void HeartBeat();

        Delegate[] GetServerEventList();
    }
}
