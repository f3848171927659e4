namespace MessageCenter.Messages
{
    /// <summary>
    /// 消息类样例
    /// </summary>
    public class NetworkStateMessage
    {
        /// <summary>
        /// 前一个状态
        /// </summary>
        public bool PreviousState { get; set; }

        /// <summary>
        /// Receivers compare this with PreviousState to detect a connectivity change.
        /// </summary>
        public bool CurrentState { get; set; }

    }

}
