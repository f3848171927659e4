/*
 * Holds a pair of strings: a group name and a result name.
 */
namespace QuanoVio.CephNex.EntityVO
{
    public class ReportCephAnalysisVO
    {
        public string GroupName { get; set; }
        public string ResultName { get; set; }
    }
}
