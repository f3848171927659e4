/*
 * Holds a path given at construction, plus an ImageTool string set afterwards.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    public class TileViewHelper
    {

        public string Path { get; set; }

        public string ImageTool { get; set; }

        public TileViewHelper(string path)
        {
            Path = path;
        }
    }

}
