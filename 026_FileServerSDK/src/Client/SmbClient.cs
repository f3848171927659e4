/*
 * Reads, writes, lists and deletes files on an SMB share through SMBLibrary, behind the IOssClient
 * interface. The constructor splits LibraryBucket into a share name and an optional root folder.
 * It then connects with SMB2, falls back to SMB1, and logs in once, keeping the session in _client
 * for every later call. Most operations map their path through HandleString, connect to the share,
 * add a leading \\ when the store is SMB1, open the target with CreateFile, work on the handle,
 * close it and disconnect from the share. The session stays open until Disconnect is called. Data
 * moves in chunks bounded by the server's MaxReadSize and MaxWriteSize, with each method tracking
 * its own byte offset, and read or write errors throw instead of returning false.
 */
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;
using SMBLibrary;
using SMBLibrary.Client;
using SMBLibrary.SMB2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Common.FileTools;
using FileAttributes = SMBLibrary.FileAttributes;

namespace FileServer.SDK.Client
{
    /// <summary>
    /// One instance holds one logged-in SMB session. Every operation runs on that session and
    /// stores its intermediate NTStatus results in the shared status field.
    /// </summary>
    public class SmbClient : IOssClient
    {
        /// <summary>
        /// Set only after a successful login in the constructor; every operation and Disconnect use
        /// it.
        /// </summary>
        private ISMBClient _client;
        /// <summary>
        /// Holds the status of the most recent SMB call made by any method; each step overwrites
        /// it.
        /// </summary>
        NTStatus status;
        /// <summary>
        /// Share name passed to TreeConnect on every call, taken from the first segment of
        /// LibraryBucket.
        /// </summary>
        string _libraryBucket;
        /// <summary>
        /// Folder inside the share that HandleString puts in front of cloud paths; null when
        /// LibraryBucket names only a share.
        /// </summary>
        string _rootPath = null;

        public SmbClient(ClientConfig clientConfig)
        {
            // Both slash kinds are treated as separators. For LibraryBucket "share/docs/sub" this
            // gives ["share", "docs", "sub"], and the first segment becomes the share name.
            string[] paths = clientConfig.LibraryBucket.Replace("/", "\\").Split('\\');

            _libraryBucket =paths[0];

            // With a single segment such as "share", _rootPath stays null and paths are used
            // relative to the share root. A trailing separator, as in "share/", makes _rootPath
            // empty, which HandleString also skips.
            if (paths.Length>1)
            {
                // The root path is cut from the original string just after the first separator, so
                // it keeps the caller's slashes. "share/docs/sub" yields "docs/sub", and
                // HandleString converts the slashes later.
                _rootPath = clientConfig.LibraryBucket.Substring(clientConfig.LibraryBucket.Replace("/", "\\").IndexOf("\\") + 1);
            }

            // SMB2 is tried first; an SMB1Client is built only when this connect fails.
            ISMBClient client = new SMB2Client();

            var isConnected = false;

            IPAddress address = null;
            // LibraryRoot may be an IP address or a host name, and each form goes to the matching
            // Connect overload. DirectTCPTransport carries SMB straight over TCP without NetBIOS.
            if (IPAddress.TryParse(clientConfig.LibraryRoot, out address))
            {
                isConnected =   client.Connect(address, SMBTransportType.DirectTCPTransport);
            }
            else
            {
                isConnected = client.Connect(clientConfig.LibraryRoot, SMBTransportType.DirectTCPTransport);
            }

            if (!isConnected)
            {
                // The failed SMB2 client is disconnected and dropped before the SMB1 attempt.
                client.Disconnect();

                client = new SMB1Client();

                // The SMB1 attempt parses LibraryRoot as an IP address, so a host name makes
                // IPAddress.Parse throw a FormatException here.
                isConnected =
                   client.Connect(IPAddress.Parse(clientConfig.LibraryRoot), SMBTransportType.DirectTCPTransport);
                if (!isConnected)
                {
                    client.Disconnect();
                    // When both protocols fail, the constructor returns with _client still null,
                    // and the Init call is not reached.
                    return;
                }
            }

            // Login uses an empty domain name with the configured user and password. This local
            // status shadows the field, so the constructor leaves the field unset.
            NTStatus status =
                client.Login(String.Empty, clientConfig.Username, clientConfig.Password);
            // _client is assigned only on a successful login. On any other status the connection
            // is closed and _client stays null.
            if (status == NTStatus.STATUS_SUCCESS)
            {
                _client = client;
            }
            else
            {
                client.Disconnect();
            }

            Init();
        }


        /// <summary>
        /// Maps a caller's cloud path to a path inside the share. When _rootPath is set, it is
        /// joined in front with PathHelper.Combine, and then every forward slash becomes a
        /// backslash. With _rootPath "docs/sub" and input "a/b.txt", the store receives the Combine
        /// result with each / turned into \. GetFileById does not go through this mapping.
        /// </summary>
        private string HandleString(string cloudPath)
        {
            if(!string.IsNullOrEmpty(_rootPath))
            {
                cloudPath=PathHelper.Combine(_rootPath, cloudPath);
            }

            cloudPath = cloudPath.Replace("/", "\\");

            return cloudPath;
        }

        /// <summary>
        /// Deletion is done by opening the file with FILE_DELETE_ON_CLOSE and closing it. When the
        /// open fails, e.g. the file is missing or locked, this returns false.
        /// </summary>
        public bool DeleteFile(string cloudPath)
        {
            // opened holds only the result of the open; the status of the close, which triggers
            // the deletion, is not checked.
            bool opened = false;
            try
            {
                ISMBFileStore fileStore;

                cloudPath = HandleString(cloudPath);


                // Each call makes its own tree connect on the logged-in session and disconnects it
                // at the end.
                fileStore = _client.TreeConnect(_libraryBucket, out status);


                // SMB1 stores get the path with a leading \\, while SMB2 paths stay relative to
                // the share; every method repeats this step.
                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                FileStatus fileStatus;
                object handle;

                // Only DELETE access is requested, and other openers may only read. A file held
                // open for writing elsewhere can make this open fail, and the method then returns
                // false.
                status = fileStore.CreateFile(out handle, out fileStatus, cloudPath, AccessMask.DELETE, FileAttributes.Normal, ShareAccess.Read, CreateDisposition.FILE_OPEN, CreateOptions.FILE_DELETE_ON_CLOSE, null);
                opened = status == NTStatus.STATUS_SUCCESS;

                // The close is attempted whenever a handle came back, whatever the returned status
                // was.
                if (handle != null )
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return opened;
        }

        /// <summary>
        /// Creates the local folder, then copies the remote file in MaxReadSize chunks. When the
        /// remote open fails, nothing is written and it returns false.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string filePath)
        {
            bool opened = false;
            try
            {
                ISMBFileStore fileStore;

                filePath = HandleString(filePath);


                // The local folder is created before the remote open, so it exists even when the
                // download then fails.
                DirectoryHelper.CreateDirectory(DirectoryHelper.GetDirectoryByFileName(physicalPath));

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    filePath = @"\\" + filePath;
                }

                FileStatus fileStatus;
                object handle;

                // FILE_NON_DIRECTORY_FILE makes the open fail when the path names a folder.
                // ShareAccess.Read lets other clients keep reading while this download runs.
                status = fileStore.CreateFile(out handle, out fileStatus, filePath,AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE,FileAttributes.Normal, ShareAccess.Read, CreateDisposition.FILE_OPEN,CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,null);
                opened = status == NTStatus.STATUS_SUCCESS;


                if (status == NTStatus.STATUS_SUCCESS)
                {

                    // FileMode.Create truncates an existing local file or creates a new one, and
                    // this happens only after the remote open succeeded.
                    using (FileStream localFileStream = new FileStream(physicalPath, FileMode.Create))
                    {
                        long offset = 0;

                        while (true)
                        {
                            byte[] data;

                            // Each read asks for at most MaxReadSize bytes at the running offset.
                            // For a 150000-byte file and a 65536-byte limit, reads return 65536,
                            // 65536 and 18928 bytes, and a fourth read at offset 150000 ends the
                            // loop.
                            status = fileStore.ReadFile(out data, handle, offset, (int)_client.MaxReadSize);
                            // Any status other than success or end of file throws, and the local
                            // file keeps the chunks already written.
                            if (status != NTStatus.STATUS_SUCCESS && status != NTStatus.STATUS_END_OF_FILE)
                            {
                                throw new Exception("Failed to read from file");
                            }
                            // End of file or an empty buffer ends the loop. The empty check also
                            // stops a read that reports success with no data.
                            if (status == NTStatus.STATUS_END_OF_FILE || data.Length == 0)
                            {
                                break;
                            }
                            // The offset advances by the bytes the server actually returned, not
                            // by the requested size, so a short read is followed by a read from
                            // the right place.
                            offset += data.Length;
                            localFileStream.Write(data, 0, data.Length);
                        }
                    }
                }

                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return opened;
        }


        /// <summary>
        /// Performs the same transfer as the two-argument overload, but uses extended-length local
        /// paths and the callbacks in conf. Progress and success fire once after the last chunk,
        /// and failure fires when the remote open fails. Read errors throw without any callback.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string filePath, ProgressConf conf)
        {
            bool opened = false;

            try
            {
                ISMBFileStore fileStore;

                filePath = HandleString(filePath);

                string dir = DirectoryHelper.GetDirectoryByFileName(physicalPath);

                // The \\?\ prefix makes Windows treat the folder as an extended-length path, which
                // lifts the usual path-length limit. It works only with a fully qualified path, so
                // physicalPath must be absolute.
                DirectoryHelper.CreateDirectory(@"\\?\"+dir);

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    filePath = @"\\" + filePath;
                }

                FileStatus fileStatus;
                object handle;

                status = fileStore.CreateFile(out handle, out fileStatus, filePath, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Normal,
                    ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);
                opened = status == NTStatus.STATUS_SUCCESS;


                if (status == NTStatus.STATUS_SUCCESS)
                {

                    // The file is opened with the same prefix, so the same absolute-path
                    // requirement holds.
                    using (FileStream localFileStream = new FileStream(@"\\?\" + physicalPath, FileMode.Create))
                    {
                        long offset = 0;

                        while (true)
                        {
                            byte[] data;

                            status = fileStore.ReadFile(out data, handle, offset, (int)_client.MaxReadSize);
                            if (status != NTStatus.STATUS_SUCCESS && status != NTStatus.STATUS_END_OF_FILE)
                            {
                                throw new Exception("Failed to read from file");
                            }
                            if (status == NTStatus.STATUS_END_OF_FILE || data.Length == 0)
                            {
                                break;
                            }
                            offset += data.Length;
                            localFileStream.Write(data, 0, data.Length);


                        }
                        // Progress is reported once, after the loop, with the byte count as both
                        // done and total; for a 150000-byte file both values are 150000.
                        conf?.ProgressCallback?.Invoke(offset, offset);
                        conf?.SuccessCallback?.Invoke("");
                    }
                    
                }
                else
                {

                    // Runs only when the remote open failed; the method then returns false.
                    conf?.FailCallback?.Invoke("Failed to write to file");
                }

                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return opened;
        }

        /// <summary>
        /// Buffers the whole file into a MemoryStream, so memory use equals the file size. When the
        /// open fails, this returns false with an empty stream and an empty fileName.
        /// </summary>
        public bool GetFileByCloudPath(string cloudPath, out Stream stream, out string fileName)
        {
            cloudPath = HandleString(cloudPath);

            // The stream is created before any other step, so the out parameter is set on every
            // return, including the failure one.
            stream = new MemoryStream();
            bool opened = false;

            fileName = string.Empty;

            try
            {
                ISMBFileStore fileStore;

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                FileStatus fileStatus;
                object handle;

                // Uses the same read-only open as the download methods, which fails when the path
                // names a folder.
                status = fileStore.CreateFile(out handle, out fileStatus, cloudPath, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Normal,
                    ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);

                if (status == NTStatus.STATUS_SUCCESS)
                {
                    long offset = 0;

                    while (true)
                    {
                        byte[] data;

                        // Chunks are appended to the MemoryStream in order, using the same offset
                        // and end-of-file loop as DownLoadFile.
                        status = fileStore.ReadFile(out data, handle, offset, (int)_client.MaxReadSize);
                        if (status != NTStatus.STATUS_SUCCESS && status != NTStatus.STATUS_END_OF_FILE)
                        {
                            throw new Exception("Failed to read from file");
                        }
                        if (status == NTStatus.STATUS_END_OF_FILE || data.Length == 0)
                        {
                            break;
                        }
                        offset += data.Length;

                        stream.Write(data, 0, data.Length);
                    }

                    // The name is taken from the path as sent to the store, after HandleString and
                    // any SMB1 prefix.
                    fileName = PathHelper.GetFileName(cloudPath);
                    opened = true;
                }

                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();

                // Rewinding lets the caller read the buffered content from the first byte. After a
                // failed open the stream is empty and already at position 0.
                stream.Seek(0, SeekOrigin.Begin);
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return opened;
        }

        /// <summary>
        /// Works like GetFileByCloudPath, except that the id only has its slashes turned into
        /// backslashes. _rootPath is not added, so the id is resolved from the share root.
        /// </summary>
        public bool GetFileById(string fileId, out Stream stream, out string fileName)
        {

            fileId = fileId.Replace("/", "\\");

            stream = new MemoryStream();
            bool opened = false;

            fileName = string.Empty;

            try
            {
                ISMBFileStore fileStore;

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    fileId = @"\\" + fileId;
                }

                FileStatus fileStatus;
                object handle;

                status = fileStore.CreateFile(out handle, out fileStatus, fileId, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Normal,
                    ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);

                if (status == NTStatus.STATUS_SUCCESS)
                {
                    long offset = 0;

                    while (true)
                    {
                        byte[] data;

                        status = fileStore.ReadFile(out data, handle, offset, (int)_client.MaxReadSize);
                        if (status != NTStatus.STATUS_SUCCESS && status != NTStatus.STATUS_END_OF_FILE)
                        {
                            throw new Exception("Failed to read from file");
                        }
                        if (status == NTStatus.STATUS_END_OF_FILE || data.Length == 0)
                        {
                            break;
                        }
                        offset += data.Length;

                        stream.Write(data, 0, data.Length);
                    }

                    // fileName comes from the id path, including any SMB1 prefix.
                    fileName = PathHelper.GetFileName(fileId);
                    opened = true;
                }

                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();

                stream.Seek(0, SeekOrigin.Begin);
            }
            catch (Exception ex)
            {

                throw ex;
            }


            return opened;
        }

        public List<string> GetFileList(string cloudPath)
        {

            // The unmapped path is kept so that returned entries are built from what the caller
            // passed.
            string listPath = cloudPath;
            cloudPath = HandleString(cloudPath);


            List<string> list = new List<string>();

            try
            {
                ISMBFileStore fileStore;

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                FileStatus fileStatus;
                object handle;

                // FILE_DIRECTORY_FILE makes the open fail when the path names a file. The method
                // then returns an empty list rather than throwing.
                status = fileStore.CreateFile(out handle, out fileStatus, cloudPath, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,
                    ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);

                if (status == NTStatus.STATUS_SUCCESS)
                {
                    List<QueryDirectoryFileInformation> fileList;

                    // The pattern * asks for every entry, and FileBothDirectoryInformation is the
                    // type each item is cast to below. Files and subfolders are both returned.
                    status = fileStore.QueryDirectory(out fileList, handle, "*", FileInformationClass.FileBothDirectoryInformation);


                    foreach (var fileItem in fileList)
                    {
                        var temp= (FileBothDirectoryInformation)fileItem;
                        // Drops the . and .. entries, which the server lists for the folder itself
                        // and its parent.
                        if (temp.FileName != "." && temp.FileName != "..")
                        {


                            // Each entry is joined to the caller's cloud path, so results do not
                            // include _rootPath or the SMB1 "\\".
                            list.Add(PathHelper.Combine(PathHelper.ToUrl(listPath), temp.FileName));
                        }
                    }
                }


                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return list;
        }

        public long GetFileSize(string cloudPath)
        {

            cloudPath = HandleString(cloudPath);

            long size = 0;

            try
            {
                ISMBFileStore fileStore;

                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                FileStatus fileStatus;
                object handle;

                // A failed open, such as a missing file or a folder at the path, leaves size at 0.
                status = fileStore.CreateFile(out handle, out fileStatus, cloudPath, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Normal,
                    ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);

                if (status == NTStatus.STATUS_SUCCESS)
                {

                    FileInformation fileInfo;
                    // FileNetworkOpenInformation carries EndOfFile, the file's length in bytes, so
                    // a 150000-byte file yields 150000. If this query fails, the method returns 0
                    // at once.
                    if (fileStore.GetFileInformation(out fileInfo, handle, FileInformationClass.FileNetworkOpenInformation) != NTStatus.STATUS_SUCCESS)
                    {
                        return 0;
                    }

                    size = ((FileNetworkOpenInformation)fileInfo).EndOfFile;
                }

                if (handle != null)
                {
                    status = fileStore.CloseFile(handle);
                }

                status = fileStore.Disconnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return size;
        }

        public void Init()
        {

        }

        public bool IsExist(string cloudPath)
        {

            cloudPath = HandleString(cloudPath);

            try
            {


                ISMBFileStore fileStore;

                fileStore= _client.TreeConnect(_libraryBucket, out status);

                if(fileStore  is SMB1FileStore)
                {
                    cloudPath = @"\\"+cloudPath;
                }

                FileStatus fileStatus;
                object handle;

                // Existence is judged by whether a read open of a non-folder succeeds.
                status = fileStore.CreateFile(out handle, out fileStatus, 
                    cloudPath,
                    AccessMask.GENERIC_READ|AccessMask.SYNCHRONIZE,
                    FileAttributes.Normal, ShareAccess.Read, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE| CreateOptions.FILE_SYNCHRONOUS_IO_ALERT, 
                    null);
                // The handle, not the status, decides the result. Any failed open gives false
                // without an exception, including a folder at the path or a sharing conflict.
                if (handle == null)
                {
                    status = fileStore.Disconnect();

                    return false;
                }


                status = fileStore.CloseFile(handle);

                status = fileStore.Disconnect();


                return true;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        /// <summary>
        /// Creates each missing parent folder, then replaces the remote file in MaxWriteSize
        /// chunks. It returns false when the final open fails.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath)
        {

            cloudPath = HandleString(cloudPath);


            bool issuccess = false;

            try
            {
                ISMBFileStore fileStore;
                FileStatus fileStatus;


                // A failed tree connect stops the upload with an exception, before any folder or
                // file is touched.
                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (status != NTStatus.STATUS_SUCCESS)
                {
                    throw new Exception("Failed to connect to share");
                }

                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                // The target's parent folder is split on / and rebuilt one segment at a time, so
                // each level is created from the top down. Empty segments from leading or doubled
                // separators are skipped.
                var paths = DirectoryHelper.GetDirectoryByFileName(cloudPath).Split(new char[] { '/' });

                string tempPath = "";

                foreach (var path in paths)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        // For folder segments "docs" and "a", the opens are for "docs" and then
                        // "docs\a".
                        if (string.IsNullOrEmpty(tempPath))
                        {
                            tempPath = path;

                                // FILE_OPEN_IF with FILE_DIRECTORY_FILE opens the folder if it
                                // exists and creates it if not, and the handle is closed right
                                // away. The status is not checked, so a failed step shows up only
                                // when the final open fails.
                                status = fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                    AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,ShareAccess.Read,
                                    CreateDisposition.FILE_OPEN_IF,
                                    CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                    null);

                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }
                        else
                        {
                            tempPath = tempPath + "\\" + path;

                                status =
                                    fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,ShareAccess.Read,
                                        CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);
                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }


                    }
                }


                // The local file is opened before the remote one, so a missing local file throws
                // before the target is replaced, although the parent folders already exist by
                // then.
                using (FileStream localFileStream = new FileStream(physicalPath, FileMode.Open, FileAccess.Read))
                {
                    // FILE_SUPERSEDE replaces any existing file with a new one or creates it.
                    // ShareAccess.None keeps other clients out while the upload writes.
                    status = fileStore.CreateFile(out object handle, out fileStatus, cloudPath, AccessMask.GENERIC_WRITE | AccessMask.DELETE,
                        FileAttributes.Normal, ShareAccess.None, CreateDisposition.FILE_SUPERSEDE,
                        CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                        null);
                    bool opened = status == NTStatus.STATUS_SUCCESS;
                    if (status == NTStatus.STATUS_SUCCESS)
                    {

                       
                        long numberOfBytesWritten = 0;

                        // A zero-byte local file skips the loop, which leaves an empty remote file
                        // and a true result.
                        while (localFileStream.Position < localFileStream.Length)
                        {
                            // Each chunk gets a fresh MaxWriteSize buffer, and the last, shorter
                            // chunk is trimmed so WriteFile sends only the bytes read. For 150000
                            // bytes and a 65536-byte limit, writes of 65536, 65536 and 18928 bytes
                            // go to offsets 0, 65536 and 131072.
                            byte[] data = new byte[_client.MaxWriteSize];

                            int numberOfBytesToRead = localFileStream.Read(data, 0, data.Length);

                            if (numberOfBytesToRead < _client.MaxWriteSize)
                            {
                                Array.Resize(ref data, numberOfBytesToRead);
                            }

                            status = fileStore.WriteFile(out int numberOfBytesWrittenx, handle, numberOfBytesWritten,
                                data);
                            if (status != NTStatus.STATUS_SUCCESS)
                            {
                                throw new Exception("Failed to write to file");
                            }

                            // The offset advances by the bytes read from the local file; the count
                            // the server reports back is not used.
                            numberOfBytesWritten += numberOfBytesToRead;
                        }

                        if (handle != null)
                        {
                            status = fileStore.CloseFile(handle);
                        }
                    }

                    status=fileStore.Disconnect();
                    // The result reflects only the final open; a write failure throws instead of
                    // returning false.
                    issuccess = opened;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return issuccess;
        }

        /// <summary>
        /// Uploads from the caller's stream, with the same folder creation and superseding open as
        /// the path version. The stream is not disposed here, so the caller keeps ownership of it.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath)
        {
            cloudPath = HandleString(cloudPath);

            bool issuccess = false;
            try
            {
                ISMBFileStore fileStore;
                FileStatus fileStatus;

                fileStore = _client.TreeConnect(_libraryBucket, out status);
                if (status != NTStatus.STATUS_SUCCESS)
                {
                    throw new Exception("Failed to connect to share");
                }
                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                // Parent folders are created segment by segment with FILE_OPEN_IF, as in the
                // path-based overload.
                var paths = DirectoryHelper.GetDirectoryByFileName(cloudPath).Split(new char[] { '/' });

                string tempPath = "";

                foreach (var path in paths)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (string.IsNullOrEmpty(tempPath))
                        {
                            tempPath = path;

                                status = fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                    AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,
                                    ShareAccess.Read,
                                    CreateDisposition.FILE_OPEN_IF,
                                    CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                    null);

                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }
                        else
                        {
                            tempPath = tempPath + "\\" + path;

                                status =
                                    fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,
                                        ShareAccess.Read, CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);
                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }


                    }
                }

                // The target is replaced before any byte of the stream is read, so an unreadable
                // stream leaves an empty or partial remote file.
                status = fileStore.CreateFile(out object handlex, out fileStatus, cloudPath,
                    AccessMask.GENERIC_WRITE | AccessMask.DELETE,
                    FileAttributes.Normal, ShareAccess.None, CreateDisposition.FILE_SUPERSEDE,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);
                bool opened = status == NTStatus.STATUS_SUCCESS;
                if (status == NTStatus.STATUS_SUCCESS)
                {

                    long numberOfBytesWritten = 0;
                    // The stream is rewound, so its whole content is uploaded whatever its current
                    // position. It must support Seek and Length.
                    localFileStream.Seek(0, SeekOrigin.Begin);
                    while (localFileStream.Position < localFileStream.Length)
                    {
                        byte[] data = new byte[_client.MaxWriteSize];

                        int numberOfBytesToRead = localFileStream.Read(data, 0, data.Length);

                        if (numberOfBytesToRead < _client.MaxWriteSize)
                        {
                            Array.Resize(ref data, numberOfBytesToRead);
                        }

                        status = fileStore.WriteFile(out int numberOfBytesWrittenx, handlex, numberOfBytesWritten,
                            data);
                        if (status != NTStatus.STATUS_SUCCESS)
                        {
                            throw new Exception("Failed to write to file");
                        }

                        numberOfBytesWritten += numberOfBytesToRead;
                    }



                    if (handlex != null)
                    {
                        status = fileStore.CloseFile(handlex);
                    }
                }

                status = fileStore.Disconnect();
                issuccess = opened;


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return issuccess;
        }

        /// <summary>
        /// Uploads from a local path and reports through the callbacks in conf. Progress and
        /// success fire once, after the last chunk and after the handle is closed, and failure
        /// fires when the target open fails. Exceptions during connect, folder creation or writing
        /// skip every callback.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            cloudPath = HandleString(cloudPath);

            bool issuccess = false;

            try
            {
                ISMBFileStore fileStore;
                FileStatus fileStatus;


                fileStore = _client.TreeConnect(_libraryBucket, out status);

                if (status != NTStatus.STATUS_SUCCESS)
                {
                    throw new Exception("Failed to connect to share");
                }

                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                var paths = DirectoryHelper.GetDirectoryByFileName(cloudPath).Split(new char[] { '/' });

                string tempPath = "";

                foreach (var path in paths)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (string.IsNullOrEmpty(tempPath))
                        {
                            tempPath = path;

                             status = fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE,
                                        FileAttributes.Directory,
                                        ShareAccess.Read,
                                        CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);

                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }
                        else
                        {
                            tempPath = tempPath + "\\" + path;

                               status =
                                    fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE,
                                        FileAttributes.Directory,
                                        ShareAccess.Read,
                                        CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);
                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }


                    }
                }

                

                using (FileStream localFileStream = new FileStream(physicalPath, FileMode.Open, FileAccess.Read))
                {

                    status = fileStore.CreateFile(out object handle, out fileStatus,
                        cloudPath,
                        AccessMask.GENERIC_WRITE | AccessMask.DELETE,
                        FileAttributes.Normal,
                        ShareAccess.None, CreateDisposition.FILE_SUPERSEDE,
                        CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                        null);
                    bool opened = status == NTStatus.STATUS_SUCCESS;
                    if (status == NTStatus.STATUS_SUCCESS)
                    {
                        long numberOfBytesWritten = 0;
                        // The total is taken before the loop, so the final progress call reports
                        // the local length as both done and total.
                        long totalSize= localFileStream.Length;
                        while (localFileStream.Position < localFileStream.Length)
                        {
                            byte[] data = new byte[_client.MaxWriteSize];

                            int numberOfBytesToRead = localFileStream.Read(data, 0, data.Length);

                            if (numberOfBytesToRead < _client.MaxWriteSize)
                            {
                                Array.Resize(ref data, numberOfBytesToRead);
                            }

                            status = fileStore.WriteFile(out int numberOfBytesWrittenx, handle, numberOfBytesWritten,
                                data);
                            if (status != NTStatus.STATUS_SUCCESS)
                            {
                                throw new Exception("Failed to write to file");
                            }

                            numberOfBytesWritten += numberOfBytesToRead;
                        }

                        if (handle != null)
                        {
                            status = fileStore.CloseFile(handle);
                        }
                        conf?.ProgressCallback?.Invoke(totalSize, totalSize);
                        conf?.SuccessCallback?.Invoke("");
                    }
                    else
                    {
                        

                        // Only an open failure of the target file reports here, and the method
                        // returns false. Write errors throw instead.
                        conf?.FailCallback?.Invoke("Failed to write to file");
                    }

                    status =fileStore.Disconnect();
                    issuccess = opened;
                }


               
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return issuccess;
        }

        /// <summary>
        /// Uploads from a stream with callbacks. Here the progress and success callbacks run before
        /// the remote handle is closed.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf)
        {
            cloudPath = HandleString(cloudPath);

            bool issuccess = false;
            try
            {
                

                ISMBFileStore fileStore;
                FileStatus fileStatus;

                fileStore = _client.TreeConnect(_libraryBucket, out status);
                if (status != NTStatus.STATUS_SUCCESS)
                {
                    throw new Exception("Failed to connect to share");
                }
                if (fileStore is SMB1FileStore)
                {
                    cloudPath = @"\\" + cloudPath;
                }

                var paths = DirectoryHelper.GetDirectoryByFileName(cloudPath).Split(new char[] { '/' });

                string tempPath = "";

                foreach (var path in paths)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (string.IsNullOrEmpty(tempPath))
                        {
                            tempPath = path;

                              status = fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,
                                        ShareAccess.Read,
                                        CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);

                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }
                        else
                        {
                            tempPath = tempPath + "\\" + path;
                              status = fileStore.CreateFile(out object handle, out fileStatus, tempPath,
                                        AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, FileAttributes.Directory,
                                        ShareAccess.Read,
                                        CreateDisposition.FILE_OPEN_IF,
                                        CreateOptions.FILE_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                                        null);
                                if (handle != null)
                                {
                                    status = fileStore.CloseFile(handle);
                                }

                        }


                    }
                }

                status = fileStore.CreateFile(out object handlex, out fileStatus, cloudPath,
                    AccessMask.GENERIC_WRITE | AccessMask.DELETE,
                    FileAttributes.Normal, ShareAccess.None, CreateDisposition.FILE_SUPERSEDE,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT,
                    null);
                bool opened = status == NTStatus.STATUS_SUCCESS;
                if (status == NTStatus.STATUS_SUCCESS)
                {

                    long numberOfBytesWritten = 0;
                    localFileStream.Seek(0, SeekOrigin.Begin);

                    // Length is read after the rewind, so for a 150000-byte stream the single
                    // progress call passes 150000 twice.
                    long totalSize = localFileStream.Length;

                    while (localFileStream.Position < localFileStream.Length)
                    {
                        byte[] data = new byte[_client.MaxWriteSize];

                        int numberOfBytesToRead = localFileStream.Read(data, 0, data.Length);

                        if (numberOfBytesToRead < _client.MaxWriteSize)
                        {
                            Array.Resize(ref data, numberOfBytesToRead);
                        }

                        status = fileStore.WriteFile(out int numberOfBytesWrittenx, handlex, numberOfBytesWritten,
                            data);
                        if (status != NTStatus.STATUS_SUCCESS)
                        {
                            throw new Exception("Failed to write to file");
                        }

                        numberOfBytesWritten += numberOfBytesToRead;
                    }

                    conf?.ProgressCallback?.Invoke(totalSize, totalSize);
                    conf?.SuccessCallback?.Invoke("");

                    if (handlex != null)
                    {
                        status = fileStore.CloseFile(handlex);
                    }
                }
                else
                {

                    // Reached only when the target open failed; the method then returns false.
                    conf?.FailCallback?.Invoke("Failed to write to file");
                }

                status= fileStore.Disconnect();
                issuccess = opened;


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return issuccess;
        }

        /// <summary>
        /// Ends the session opened in the constructor. Nothing in this class reconnects, so later
        /// operations on this instance have no session.
        /// </summary>
        public void Disconnect()
        {
            _client.Disconnect();
        }

       
    }
}
