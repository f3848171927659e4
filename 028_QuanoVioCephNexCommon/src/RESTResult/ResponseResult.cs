namespace QuanoVio.CephNex.Common.RESTResult
{
    /// <summary>
    /// 封装标准返回结果
    /// </summary>
    public class ResponseResult<T>
    {
        /// <summary>
        /// Always refers to this instance; every Result method changes it and returns it for
        /// chaining.
        /// </summary>
        private ResponseResult<T> _result { get; set; }

        /// <summary>
        /// 业务是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 系统是否成功
        /// </summary>
        public bool SysSuccess { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public T ResultInfo { get; set; }

        /// <summary>
        /// 返回错误消息体
        /// </summary>
        public ResponseResultError Error { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ResponseResult()
        {
            _result = this;
        }

        /// <summary>
        /// 返回成功结果
        /// </summary>
        /// <param name="data">返回数据对象</param>
        /// <returns></returns>
        public ResponseResult<T> ResultSuccess(T data)
        {
            // Error is not cleared here, so an instance reused after a failure keeps its old
            // error.
            _result.Success = true;
            _result.SysSuccess = true;
            _result.ResultInfo = data;
            return _result;
        }

        /// <summary>
        /// 返回失败结果
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="details">详细错误信息</param>
        /// <returns></returns>
        public ResponseResult<T> ResultFail(string message, string details = "")
        {
            _result.Success = false;
            // SysSuccess stays true because the call itself worked and only the business rule
            // refused it; ResultError sets both flags false to mark a system failure instead.
            _result.SysSuccess = true;
            _result.Error = new ResponseResultError { Message = message, Details = details };
            return _result;
        }

        /// <summary>
        /// 系统异常报错
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="details">详细错误信息</param>
        /// <returns></returns>
        public ResponseResult<T> ResultError(string message, string details = "")
        {
            _result.Success = false;
            _result.SysSuccess = false;
            _result.Error = new ResponseResultError { Message = message, Details = details };
            return _result;
        }
    }
}
