namespace QuanoVio.Interface.DataType.ScsDpc
{
    /// <summary>
    /// 扫描类型的分类：头颅侧位（DX）、全景（PX）、三维（CT体数据）
    /// </summary>
    public static class GeneralScanTypeHelper
    {
        public static bool IsHeadScan(this GeneralScanType type)
        {
            return type == GeneralScanType.ScsDxCustom201 || type == GeneralScanType.CephLateral;
        }

        public static bool IsPanoScan(this GeneralScanType type)
        {
            return type == GeneralScanType.ScsPqCustom101;
        }

        public static bool Is3DScan(this GeneralScanType type)
        {
            return type == GeneralScanType.ScsPqCustom101615 || type >= GeneralScanType.CTScan;
        }

        /// <summary>
        /// 二维数据：一张single.raw
        /// </summary>
        public static bool Is2DScan(this GeneralScanType type)
        {
            return type != GeneralScanType.None && !type.Is3DScan();
        }
    }
}
