using System.IO;

namespace QuanoVio.Interface.FilePath.ItemPath
{
    /// <summary>
    /// A device's raw data: header.xml and the data file it names.
    /// </summary>
    public class ImageItemPath : ItemPathBase
    {
        private ImageItemPath(string path) : base(path)
        {
        }

        public static ImageItemPath GetImagePathFrom(string path)
        {
            return new ImageItemPath(path);
        }

        public string HeaderFile
        {
            get { return Path.Combine(Directory, "header.xml"); }
        }
    }
}
