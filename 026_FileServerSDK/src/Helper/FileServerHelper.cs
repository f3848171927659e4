/*
 * Factory that maps ClientConfig.LibraryType to an IOssClient implementation. AliOss and AliSts
 * both produce AliOssClient, and any type not listed falls back to LocalOssClient.
 */
using FileServer.SDK.Client;
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;

namespace FileServer.SDK.Helper
{
    public class FileServerHelper
    {
        /// <summary>
        /// For AliSts, creating the client already fetches STS credentials, so this call can make
        /// HTTP requests and throw.
        /// </summary>
        public static IOssClient GetOssClient(ClientConfig clientConfig)
        {
            switch (clientConfig.LibraryType)
            {
                case LibraryEnum.FileServer:
                    return new LocalOssClient(clientConfig);
                case LibraryEnum.AliOss:
                    return new AliOssClient(clientConfig);
                case LibraryEnum.Smb:
                    return new SmbClient(clientConfig);
                case LibraryEnum.Disk:
                    return new LocalDisk(clientConfig);
                case LibraryEnum.QiniuOss:
                    return new QiniuOssClient(clientConfig);
                case LibraryEnum.AliSts:
                    return new AliOssClient(clientConfig);
                default:
                    return new LocalOssClient(clientConfig);
            }
        }
        /// <summary>
        /// Same mapping, but the token reaches only LocalOssClient (FileServer and the default) and
        /// AliOssClient for AliSts; the other types ignore it.
        /// </summary>
        public static IOssClient GetOssClientWithToken(ClientConfig clientConfig, string token)
        {
            switch (clientConfig.LibraryType)
            {
                case LibraryEnum.FileServer:
                    return new LocalOssClient(clientConfig, token);
                case LibraryEnum.AliOss:
                    return new AliOssClient(clientConfig);
                case LibraryEnum.Smb:
                    return new SmbClient(clientConfig);
                case LibraryEnum.Disk:
                    return new LocalDisk(clientConfig);
                case LibraryEnum.QiniuOss:
                    return new QiniuOssClient(clientConfig);
                case LibraryEnum.AliSts:
                    return new AliOssClient(clientConfig, token);
                default:
                    return new LocalOssClient(clientConfig, token);
            }
        }
    }
}
