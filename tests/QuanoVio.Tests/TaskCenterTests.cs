using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using FileServer.SDK.Config;
using IPCChannel;
using IPCChannel.Clinent;
using Newtonsoft.Json;
using TaskCenter.Data.Enum;
using TaskCenter.Data.Tasks;
using TaskCenter.Service;
using TaskCenter.Service.Helper;
using TaskCenter.Service.Service;
using TaskCenterAPI;
using TaskCenterAPI.CenterClient;
using Xunit;

namespace QuanoVio.Tests
{
    public class TaskCenterTests
    {
        private static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "qv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string WriteFile(string dir, string name, int size)
        {
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private static NodeInfo Node(string physicalPath, string cloudPath, ClientConfig config = null)
        {
            return new NodeInfo
            {
                NodeId = Guid.NewGuid().ToString(),
                NodeName = Path.GetFileName(physicalPath),
                NodeType = NodeType.File,
                PhysicalPath = physicalPath,
                CloudPath = cloudPath,
                ClientConfig = config
            };
        }

        private static TaskInfo NewTask(TaskType type, params NodeInfo[] nodes)
        {
            return new TaskInfo { TaskId = Guid.NewGuid().ToString(), TaskName = "task", TaskType = type, Children = nodes.ToList() };
        }

        private static ClientConfig Disk(string root)
        {
            return new ClientConfig { LibraryRoot = root, LibraryType = LibraryEnum.Disk };
        }

        /// <summary>The server stand-in (stubs/Server) on a free port of this machine, stopped on Dispose.</summary>
        private sealed class ServerStandIn : IDisposable
        {
            private readonly Process _process;
            public readonly string Root;
            public readonly string DataFolder = TempDir();

            public ServerStandIn()
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
                }
                int port = CommonTools.Win32.PortHelper.FindNextAvailableTCPPort(18300);
                Root = "http://127.0.0.1:" + port;
                var dll = Path.Combine(dir, "stubs", "Server", "bin", "Debug", "Server.dll");
                _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {Root} --DataFolder \"{DataFolder}\" --TestRoutes=true")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                _process.OutputDataReceived += (s, e) => { };
                _process.ErrorDataReceived += (s, e) => { };
                _process.BeginOutputReadLine();
                _process.BeginErrorReadLine();
                for (var wait = Stopwatch.StartNew(); ; Thread.Sleep(200))
                {
                    try
                    {
                        new TcpClient("127.0.0.1", port).Close();
                        return;
                    }
                    catch (SocketException) when (wait.ElapsedMilliseconds < 60000)
                    {
                    }
                }
            }

            public void Dispose()
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
        }

        [Fact]
        public void UploadAndDownloadTasksMoveTheBytesThroughTheFileServerTheLocalDiskAndAliyun()
        {
            using (var server = new ServerStandIn())
            {
                var dir = TempDir();
                var store = new TaskCenterStore(null, new ClientConfig { LibraryRoot = server.Root, LibraryBucket = "tordavan", LibraryType = LibraryEnum.FileServer });
                var disk = Disk(Path.Combine(dir, "disk"));
                var oss = new ClientConfig { LibraryRoot = Path.Combine(dir, "oss"), LibraryBucket = "bucket", LibraryType = LibraryEnum.AliOss };
                string a = WriteFile(dir, "a.bin", 3000), b = WriteFile(dir, "b.bin", 5000), c = WriteFile(dir, "c.bin", 1500000);
                int files = 0;
                var done = new ManualResetEventSlim();

                // Files without their own config go to the store's client (the file server).
                var upload = NewTask(TaskType.Upload, Node(a, "t/a.bin"), Node(b, "t/b.bin", disk), Node(c, "t/c.bin", oss));
                store.AddTask(upload, (current, total, task, node) => Interlocked.Increment(ref files), null, task => done.Set());

                Assert.True(done.Wait(30000));
                Assert.Equal(3, files);
                Assert.Equal(TaskInfoStatus.Completed, upload.TaskStatus);
                Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(server.DataFolder, "files", "tordavan", "t", "a.bin")));
                Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(Path.Combine(dir, "disk", "t", "b.bin")));
                Assert.Equal(File.ReadAllBytes(c), File.ReadAllBytes(Path.Combine(dir, "oss", "bucket", "t", "c.bin")));
                Assert.Equal(1508000, store.Data.Total);
                Assert.Equal(1508000, store.Data.Current);
                Assert.Equal(100, store.Data.Progress);

                // Sizes of the files to download come from each back end.
                done.Reset();
                var download = NewTask(TaskType.Download, Node(Path.Combine(dir, "back", "a.bin"), "t/a.bin"),
                    Node(Path.Combine(dir, "back", "b.bin"), "t/b.bin", disk), Node(Path.Combine(dir, "back", "c.bin"), "t/c.bin", oss));
                store.AddTask(download, null, null, task => done.Set());

                Assert.True(done.Wait(30000));
                Assert.Equal(TaskInfoStatus.Completed, download.TaskStatus);
                Assert.Equal(1508000, download.Total);
                foreach (var name in new[] { "a.bin", "b.bin", "c.bin" })
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(dir, name)), File.ReadAllBytes(Path.Combine(dir, "back", name)));
                }
            }
        }

        [Fact]
        public void AnAliyunFolderOfMoreThanAThousandObjectsIsSizedAndDownloadedWhole()
        {
            var dir = TempDir();
            var scan = Path.Combine(dir, "oss", "bucket", "scan");
            Directory.CreateDirectory(scan);
            for (var i = 0; i < 1001; i++) File.WriteAllText(Path.Combine(scan, i.ToString("D4") + ".dcm"), "slice");
            var file = new TaskCenter.Entities.OssTaskFile
            {
                IsDirectory = true, CloudFullPath = "scan/", Path = Path.Combine(dir, "back"),
                OssClient = new TaskCenter.Entities.AliOss { Endpoint = Path.Combine(dir, "oss"), BucketName = "bucket" }
            };
            var task = new TaskCenter.Entities.OssTask { Type = TaskCenter.Entities.TaskTypeEnum.Download, TaskFiles = { file } };
            task.Calculation();

            Assert.True(TaskCenter.Util.OssFileHelper.DownLoadFile(file, task));
            Assert.Equal(1 + 1001 * 5, task.Total);
            Assert.Equal(1001, Directory.GetFiles(file.Path).Length);
        }

        [Fact]
        public void APausedFileWaitsForTheRestartAndADeletedTaskLeavesTheStore()
        {
            var dir = TempDir();
            object cancelled = null;
            var store = new TaskCenterStore(task => cancelled = task, Disk(Path.Combine(dir, "disk")));
            string a = WriteFile(dir, "a", 100), b = WriteFile(dir, "b", 200);
            var upload = NewTask(TaskType.Upload, Node(a, "a"), Node(b, "b"));
            var inFirstFile = new ManualResetEventSlim();
            var goOn = new ManualResetEventSlim();
            var ended = new ManualResetEventSlim();

            // The job waits in the first file's callback while the task is paused.
            store.AddTask(upload, (current, total, task, node) => { inFirstFile.Set(); goOn.Wait(10000); }, null, task => ended.Set());
            Assert.True(inFirstFile.Wait(10000));
            store.PauseTask(upload.TaskId);
            goOn.Set();

            Assert.True(ended.Wait(10000));
            Assert.Equal(TaskInfoStatus.Paused, upload.TaskStatus);
            Assert.False(File.Exists(Path.Combine(dir, "disk", "b")));

            ended.Reset();
            store.RestartTask(upload.TaskId, null, task => ended.Set());

            Assert.True(ended.Wait(10000));
            Assert.Equal(TaskInfoStatus.Completed, upload.TaskStatus);
            Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(Path.Combine(dir, "disk", "b")));

            store.DeleteTask(upload.TaskId);

            Assert.Null(store.GetTask(upload.TaskId));
            Assert.Same(upload, cancelled);
            Assert.All(upload.Children, node => Assert.Equal(TaskInfoStatus.Deleted, node.NodeStatus));
        }

        [Fact]
        public void AFileForAnSmbShareWithNothingListeningFailsAfterThreeAttempts()
        {
            var dir = TempDir();
            var smb = new ClientConfig { LibraryRoot = "127.0.0.1", LibraryBucket = "share", Username = "user", Password = "pass", LibraryType = LibraryEnum.Smb };
            var store = new TaskCenterStore(null, Disk(dir));
            var upload = NewTask(TaskType.Upload, Node(WriteFile(dir, "a", 10), "a", smb));
            int fileErrors = 0;
            var succeeded = new ManualResetEventSlim();
            object failed = null;
            var ended = new ManualResetEventSlim();
            var watch = Stopwatch.StartNew();

            store.AddTask(upload, null, (current, total, task, node) => fileErrors++, task => succeeded.Set(), task => { failed = task; ended.Set(); });

            Assert.True(ended.Wait(30000));
            // Each of the two retries waits 2 s.
            Assert.True(watch.ElapsedMilliseconds >= 3900, watch.ElapsedMilliseconds.ToString());
            Assert.Equal(1, fileErrors);
            Assert.Same(upload, failed);
            Assert.False(succeeded.Wait(500));
            Assert.Equal(TaskInfoStatus.Failed, upload.TaskStatus);
        }

        [Fact]
        public void ARestartedTaskWhoseFileIsGoneEndsFailed()
        {
            var dir = TempDir();
            var store = new TaskCenterStore(null, Disk(Path.Combine(dir, "disk")));
            string a = WriteFile(dir, "a", 100);
            var upload = NewTask(TaskType.Upload, Node(a, "a"));
            var ended = new ManualResetEventSlim();
            store.AddTask(upload, null, null, task => ended.Set());
            Assert.True(ended.Wait(10000));

            File.Delete(a);
            ended.Reset();
            store.RestartTask(upload.TaskId, null, task => ended.Set());

            Assert.True(ended.Wait(10000));
            Assert.Equal(TaskInfoStatus.Failed, upload.TaskStatus);
        }

        /// <summary>The in-process channel, its client and server and the store as a new process
        /// has them (each is made once per process, with the callbacks of its first caller).</summary>
        internal static void NewInProcessChannel()
        {
            const BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(OneProcessRemotingObject).GetField("_object", statics).SetValue(null, null);
            typeof(TaskCenterManager).GetField("_SingletonProcess", statics).SetValue(null, null);
            typeof(TaskCenterManager).GetField("_SingletonServer", statics).SetValue(null, null);
            typeof(TaskCenterStoreManager).GetField("_Singleton", statics).SetValue(null, null);
            foreach (var callbacks in new[] { TaskCenterClientOneProcess._fileList, TaskCenterClientOneProcess._fileErrorList, TaskCenterClientOneProcess._taskList,
                TaskCenterClientOneProcess._taskErrorList, TaskCenterClientOneProcess._taskCancelList })
                callbacks.Clear();
        }

        [Fact]
        public void TheInProcessChannelCarriesAnAddTaskToTheStoreAndTheTaskCompletedBack()
        {
            var dir = TempDir();
            var disk = Disk(Path.Combine(dir, "disk"));
            NewInProcessChannel();

            // The task center's side as App.OnStartup starts it (its windows are WPF, not in Mono):
            // the store MainWindow creates, the server instance, and App.AddTask for the command.
            TaskCenterStoreManager.CreateInstance(CallbackHelper.TaskCancelCallback, disk);
            TaskCenterManager.CreateServerInstance(new IPCClinent((info, toName) =>
            {
                var fields = info.ToString().Substring(5).Split(new[] { "*,*" }, StringSplitOptions.RemoveEmptyEntries);
                if (fields[0] == "AddTask")
                {
                    TaskCenterStoreManager.CreateInstance().AddTask(JsonConvert.DeserializeObject<TaskInfo>(fields[1]),
                        CallbackHelper.TransferDataCallback, CallbackHelper.TransferDataErrorCallback,
                        CallbackHelper.TransferTaskCallback, CallbackHelper.TransferTaskErrorCallback);
                }
            }, exit => { }));

            string completed = null;
            var done = new ManualResetEventSlim();
            var client = TaskCenterManager.CreateMessageClientOneProcess(Path.Combine(dir, "TaskCenter.exe"), disk, null, null, null,
                (clientId, json, transmit) => { completed = json; done.Set(); return true; });
            string a = WriteFile(dir, "a", 500);
            var upload = NewTask(TaskType.Upload, Node(a, "p/a"));

            client.AddTask(upload);

            Assert.True(done.Wait(15000));
            var back = JsonConvert.DeserializeObject<TaskInfo>(completed);
            Assert.Equal(upload.TaskId, back.TaskId);
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(dir, "disk", "p", "a")));
        }
    }
}
