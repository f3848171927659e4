// Stands in for the Qiniu SDK's HttpResult (object storage, not served): the status of a call,
// 200 on success.
namespace Qiniu.Http
{
    public class HttpResult
    {
        public int Code { get; set; }
    }
}
