/*
 * Report fill colour choice; White is 0, so it is also the default.
 */
namespace QuanoVio.CephPro.Entity.Config
{
    public enum ReportFillColorEnum
    {
        White = 0,
        Black = 1
    }
}
