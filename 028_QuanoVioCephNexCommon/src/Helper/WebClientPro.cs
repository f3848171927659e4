/*
 * A WebClient that gives every request a configurable timeout in milliseconds, 10 seconds by
 * default, applied in GetWebRequest before the request is sent.
 */
using System;
using System.Net;

namespace QuanoVio.CephNex.Common.Helper;

/// <summary>
/// 以http方式调用接口，通过httpclient调用上传文件失败
/// 改用webclient调用
/// </summary>
public class WebClientPro : WebClient
{
    private int timeout { get; set; } = 1000 * 10;

    /// <summary>
    /// 设置超时时间
    /// </summary>
    /// <param name="timeout">超时时间</param>
    public WebClientPro(int timeout = 1000 * 10)
    {
        this.timeout = timeout;
    }
    protected override WebRequest GetWebRequest(Uri address)
    {
        var httpClient = base.GetWebRequest(address);
        httpClient.Timeout = timeout;
        return httpClient;
    }
}
