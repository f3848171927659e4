/*
 * Appends timestamped lines to a per-day log file in the user's application data folder and prunes
 * old files on each write. The multi-part overloads just concatenate, a null part adding nothing,
 * and hand the text to the single-text WriteLog, which writes inside SynchronizedFile's
 * process-wide lock.
 */
using System;
using System.IO;
using System.Text;

namespace CommonTools.Helper
{
    public static class LogHelper
    {
        public static void WriteLog(string str1, string str2)
        {
            WriteLog(str1 + str2);
        }

        public static void WriteLog(string str1, string str2, string str3)
        {
            WriteLog(str1 + str2 + str3);
        }

        public static void WriteLog(string str1, string str2, string str3,string str4)
        {
            WriteLog(str1 + str2 + str3 + str4);
        }

        public static void WriteLog(string content)
        {
            //写日志，不重要
            string path_log = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TaskCenter\\";
            // Also creates the log folder when it is missing, which must happen before the
            // StreamWriter below opens a file there.
            DeleteLog();
            string filePath = path_log + System.DateTime.Now.ToString("yyyy-MM-dd") + ".log";

            // Resolves to the overload without a retry count, so the write runs once under the
            // lock.
            SynchronizedFile.FileOperation(() =>
            {
                try
                {
                    DateTime time = DateTime.Now;
                    string msg = $"当前线程Id:{System.Threading.Thread.CurrentThread.ManagedThreadId},日志内容:{content},日志级别:Warn,写入时间:{ time.ToString()}\r\n";
                    System.Text.UTF8Encoding uTF8Encoding = new System.Text.UTF8Encoding(false, true);
                    using (StreamWriter writer = new StreamWriter(filePath, true, uTF8Encoding))
                    {
                        writer.Write(msg);
                    }
                }
                catch (Exception ex)
                {
                    // A failed write is reported only on the console, and the line is lost.
                    Console.WriteLine(ex.Message);
                }
                return;
            }
            );
        }

        public static void DeleteLog()
        {
            //删除日志文件
            string path_log = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TaskCenter\\";
            if (!System.IO.Directory.Exists(path_log))
            {
                System.IO.Directory.CreateDirectory(path_log);
            }
            string[] strFileNames = System.IO.Directory.GetFiles(path_log);
            foreach (string strFileName in strFileNames)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(strFileName);
                // Uses creation time, so a file goes three days after it was first created.
                if (fi.CreationTime < DateTime.Now.AddDays(-3))//删除创建时间3天前的日志
                {
                    fi.Delete();//删除原文件
                }
            }
        }
    }
}
