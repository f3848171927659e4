/*
 * Builds a response envelope whose Success and SysSuccess flags separate outcomes: success sets
 * both true, a failure sets only SysSuccess true, and an error sets both false. Each builder
 * changes the instance it is called on and returns it for chaining.
 */
namespace CommonTools.Result
{
    public class Result<T>
    {

        private Result<T> _result { get; set; }
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 统一异常如果返回false，则表示有系统异常
        /// </summary>
        public bool SysSuccess { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public T ResultInfo { get; set; }
        /// <summary>
        /// 返回错误对象
        /// </summary>
        public ResultError Error { get; set; }
        public Result()
        {
            // Lets new Result<T>().ResultFail(...) fill in and return the same object.
            _result = this;
        }

        public Result<T> ResultSuccess(T data)
        {
            _result.Success = true;
            _result.SysSuccess = true;
            _result.ResultInfo = data;
            return _result;
        }
        public Result<T> ResultFail(string message, string details = "")
        {
            _result.Success = false;
            _result.SysSuccess = true;
            // Details defaults to an empty string when it is left out.
            _result.Error = new ResultError() { Message = message, Details = details };
            return _result;
        }
        public Result<T> ResultError(string message, string details = "")
        {
            _result.Success = false;
            _result.SysSuccess = false;

            _result.Error = new ResultError() { Message = message, Details = details };
            return _result;
        }
    }
}
