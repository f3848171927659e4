namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// Status and result text returned by a server call.
    /// </summary>
    public class ServerResultVO
    {


        /// <summary>
        /// 消息状态
        /// </summary>
        public int MessageState { get; set; }
        /// <summary>
        /// 响应结果
        /// </summary>
        public string Result { get; set; }


    }
}
