/*
 * Describes one built-in measurement item. Its reference and normal-value strings live in static
 * fields shared by every instance. One ordered table of landmark names drives the point count, the
 * lookup by index and the name list that callers of CephItem read.
 */
namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// 上下颌骨前后向不调指数
    /// </summary>
    public class APDIItem : CephItem
    {
        #region ATTRIBUTE
        /// <summary>
        /// Each override below reads and writes a static field, so a value set through any APDIItem
        /// instance changes it for all of them.
        /// </summary>
        public static string Reference;
        public override string Attribute_Reference { get { return Reference; } set { Reference = value; } }
        public static string Mean_T;
        public override string Attribute_Mean_T { get { return Mean_T; } set { Mean_T = value; } }
        public static string Mean;
        public override string Attribute_Mean { get { return Mean; } set { Mean = value; } }
        public static string SD_T;
        public override string Attribute_SD_T { get { return SD_T; } set { SD_T = value; } }
        public static string SD;
        public override string Attribute_SD { get { return SD; } set { SD = value; } }
        #endregion

        public APDIItem()
        {
            Attribute_Name = "APDI";
            Attribute_IsBuildIn = 1;
            Desc = "上下颌骨前后向不调指数_CephContainerMESSAGE_313";
            ItemType = QuanoVio.CephNex.Common.Enumeration.CephItemType.LinearMeasure;
        }

        #region POINT

        /// <summary>
        /// There are twelve names in slot order, and Po, N, P and Or each appear twice, so a name
        /// alone does not pick out one slot; the index does.
        /// </summary>
        private static string[] APDIPointNameArr = { "N", "Po", "Or", "P", "B", "A", "Po", "N", "PNS", "ANS", "P", "Or" };

        /// <summary>
        /// 获取组成当前测量项目的点的个数（决定怎么去存储这些点）
        /// </summary>
        public override int GetPointCount { get { return APDIPointNameArr.Length; } }

        /// <summary>
        /// 返回点的名称
        /// </summary>
        public override string GetPointName(int index)
        {
            // An index out of range gives null instead of throwing; for example, -1 or 12 returns
            // null, while 11 returns Or.
            if (index < 0 || index >= APDIPointNameArr.Length) return null;
            if (APDIPointNameArr[index] != null)
                return APDIPointNameArr[index];
            else
                return null;
        }
        /// <summary>
        /// Duplicates are kept, and no entry is null, so the list holds twelve names in array
        /// order, matching GetPointCount.
        /// </summary>
        public override System.Collections.Generic.List<string> GetPointNameList()
        {
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            // The bound is the array length, so this list holds every named slot.
            for (int i = 0; i < APDIPointNameArr.Length; i++)
            {
                if (APDIPointNameArr[i] != null)
                {
                    ret.Add(APDIPointNameArr[i]);
                }
            }
            return ret;
        }
        #endregion
    }
}
