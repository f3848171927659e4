/*
 * Search filter for import records: a time range held as two long values, plus a status.
 */
namespace QuanoVio.CephPro.Entity.UserCenter
{
    public class SearchImportRecordParameter
    {
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public StatusEnum Staus { get; set; }
    }
}
