// Stands in for the Windows API Code Pack's ShellObject (Windows shell, not served): a file or
// folder by path, with the one shell property the program reads, System.ItemDate, taken from the
// file system.
using System;
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject
    {
        private ShellObject(string path)
        {
            Properties = new ShellProperties(path);
        }

        public ShellProperties Properties { get; }

        public static ShellObject FromParsingName(string parsingName)
        {
            if (!File.Exists(parsingName) && !Directory.Exists(parsingName))
            {
                throw new FileNotFoundException("No file or folder at this path.", parsingName);
            }
            return new ShellObject(parsingName);
        }
    }

    public class ShellProperties
    {
        internal ShellProperties(string path)
        {
            System = new ShellSystemProperties(path);
        }

        public ShellSystemProperties System { get; }
    }

    public class ShellSystemProperties
    {
        internal ShellSystemProperties(string path)
        {
            // The item's date is the last time its content was written.
            ItemDate = new ShellProperty<DateTime?>(File.GetLastWriteTime(path));
        }

        public ShellProperty<DateTime?> ItemDate { get; }
    }

    public class ShellProperty<T>
    {
        internal ShellProperty(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
