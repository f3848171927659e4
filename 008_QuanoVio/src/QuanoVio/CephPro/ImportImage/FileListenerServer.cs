/*
 * Watches a folder and all its subfolders for created files and directories, and passes each
 * creation event to handlers that the caller supplies. Construct the object with the root path,
 * register handlers with SetCreatedHandle, then call Start so that events begin to arrive. Stop
 * pauses delivery without losing the handlers, and Dispose releases the underlying watcher.
 */
using System;
using System.IO;

namespace QuanoVio.CephPro.ImportImage
{
    /// <summary>
    /// 文件系统监听类
    /// </summary>
    public class FileListenerServer : IDisposable
    {
        private FileSystemWatcher _watcher;
        /// <summary>
        /// 构建FileSystemWatcher对象
        /// </summary>
        /// <param name="path"></param>
        public FileListenerServer(string path)
        {
            try
            {
                _watcher = new FileSystemWatcher();
                //要监听的文件夹路径
                _watcher.Path = path;
                //设置监听的文件名、文件夹名和大小变化
                _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size;
                //是否监听子文件
                _watcher.IncludeSubdirectories = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error:" + e.Message);
            }
        }

        /// <summary>
        /// 设置文件新建时响应
        /// </summary>
        /// <param name="createdHandle"></param>
        public void SetCreatedHandle(FileSystemEventHandler createdHandle)
        {
            // Each call adds another handler, and every registered handler runs for each new
            // entry.
            _watcher.Created += createdHandle;
        }

        /// <summary>
        /// 开始接收消息
        /// </summary>
        public void Start()
        {
            // No events are raised before this point, so handlers registered first catch every
            // later creation.
            _watcher.EnableRaisingEvents = true;
            Console.WriteLine("文件监控已经启动...");
        }

        /// <summary>
        /// 停止接收
        /// </summary>
        public void Stop()
        {
            _watcher.EnableRaisingEvents = false;
            Console.WriteLine("文件监控已经停止...");
        }

        /// <summary>
        /// 添加文件或文件夹时候发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            Console.WriteLine("新增:" + e.ChangeType.ToString() + ";" + e.FullPath + ";" + e.Name);
        }

        /// <summary>
        /// 判断路径是否为文件夹
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool IsDir(string filepath)
        {
            FileInfo fileInfo = new FileInfo(filepath);
            // The path counts as a folder when the Directory flag is set in its attributes.
            if ((fileInfo.Attributes & FileAttributes.Directory) != 0)
            {
                return true;   //为文件夹
            }

            return false;
        }

        public void Dispose()
        {
            // Dispose works even if no watcher was created.
            if (_watcher !=null)
            {
                _watcher.Dispose();
            }
        }
    }
}
