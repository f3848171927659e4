using System.IO;

namespace QuanoVio.Interface.FilePath.ItemPath
{
    /// <summary>
    /// The folder of one data item (raw data with its header.xml, or DICOM files) and the
    /// thumbnail.jpg beside them.
    /// </summary>
    public abstract class ItemPathBase
    {
        protected ItemPathBase(string path)
        {
            // A file path stands for the folder that holds it.
            Directory = File.Exists(path) ? Path.GetDirectoryName(path) : path;
        }

        public string Directory { get; }

        public string ThumbnailFile
        {
            get { return Path.Combine(Directory, "thumbnail.jpg"); }
        }
    }
}
