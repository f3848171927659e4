using System.IO;
using System.Linq;

namespace QuanoVio.Interface.FilePath.ItemPath
{
    /// <summary>
    /// A DICOM series: the .dcm files of one folder.
    /// </summary>
    public class DcmItemPath : ItemPathBase
    {
        private DcmItemPath(string path) : base(path)
        {
        }

        public static DcmItemPath GetImagePathFrom(string path)
        {
            return new DcmItemPath(path);
        }

        public string[] DcmFiles
        {
            get { return System.IO.Directory.GetFiles(Directory, "*.dcm").OrderBy(f => f).ToArray(); }
        }
    }
}
