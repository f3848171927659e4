/*
 * Display strings for one measurement item. The constructor sets name, mean, SD, standard result
 * and result. ItemReference, IsSecialItem and ItemResultState stay at null, false and 0 until a
 * caller assigns them.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    public class ItemResultString
    {
        public string ItemName;

        public string ItemMean;

        public string ItemSD;

        public string StandResult;

        public string ItemResult;

        public string ItemReference;

        public bool IsSecialItem;

        public int ItemResultState;

        public ItemResultString(string name, string mean, string sd, string standResult, string result)
        {
            this.ItemName = name;
            this.ItemMean = mean;
            this.ItemSD = sd;
            this.StandResult = standResult;
            this.ItemResult = result;
        }
    }
}
