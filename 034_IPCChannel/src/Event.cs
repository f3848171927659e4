/*
 * Delegate signatures for messages carrying a payload and a target name, and for user-name events.
 */
namespace IPCChannel
{
    public delegate void SendHandler(object info, string toName);//给服务端的约定
    public delegate void ReceiveHandler(object info, string toName);//给客户端的约定
    public delegate void UserChangedHandler(string name);//用户连接
}
