/*
 * Serializes file work within the process through one shared write lock, with an overload that
 * repeats a failing action.
 */
using System;
using System.Threading;

namespace CommonTools.Helper
{
    public class SynchronizedFile
    {
        /// <summary>
        /// The default no-recursion policy means an action that calls FileOperation again on the
        /// same thread throws.
        /// </summary>
        private static ReaderWriterLockSlim cacheLock = new ReaderWriterLockSlim();
        public static void FileOperation(Action action)
        {
            cacheLock.EnterWriteLock();
            try
            {
                action.Invoke();
            }
            finally
            {
                cacheLock.ExitWriteLock();
            }
        }
        public static void FileOperation(Action action, int retryCount = 3)
        {
            // The last failure is rethrown; a retryCount of zero runs nothing.
            for (int i = 0; i < retryCount; i++)
            {
                try
                {
                    FileOperation(action);
                }
                catch (Exception ex)
                {
                    if (i == retryCount - 1)
                        throw ex;
                    else
                        continue;
                }
                break;
            }
        }
    }
}
