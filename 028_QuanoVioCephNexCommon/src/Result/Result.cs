/*
 * Wraps a result with a success flag, data, an error and a total count; ResultSuccess and
 * ResultFail set fields on the same instance and return it, so calls can be chained after new
 * Result<T>().
 */
namespace QuanoVio.CephNex.Common.Result
{
    /// <summary>
    /// 封装标准返回结果
    /// </summary>
    public class Result<T>
    {
        private Result<T> _result { get; set; }

        public bool Success { get; set; }

        public T ResultInfo { get; set; }

        public ResultError Error { get; set; }

        public int Total { get; set; }

        public Result()
        {
            // _result always refers to this object, so the methods change and return the caller's
            // own instance rather than a copy.
            _result = this;
        }

        /// <summary>
        /// 返回成功结果
        /// </summary>
        /// <param name="data"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public Result<T> ResultSuccess(T data, int total = 0)
        {
            _result.Success = true;
            _result.ResultInfo = data;
            // Total defaults to 0 when no count is supplied.
            _result.Total = total;
            return _result;
        }

        /// <summary>
        /// 返回失败结果
        /// </summary>
        /// <param name="message"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public Result<T> ResultFail(string message, string details = "")
        {
            // ResultInfo and Total keep any earlier values, and ResultSuccess likewise leaves an
            // earlier Error in place.
            _result.Success = false;
            _result.Error = new ResultError { message = message, details = details };
            return _result;
        }
    }
}
