/*
 * Describes the internal built-in CF item, stored as a distance measure. As in APDIItem, its
 * reference and normal-value strings sit in static fields shared by all instances. One table of
 * landmark names serves the point count, the lookup by index and the name list.
 */
namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// 综合因素
    /// </summary>
    internal class CFItem : CephItem
    {
        #region ATTRIBUTE
        /// <summary>
        /// These fields are static, so every CFItem instance sees the same values; they are
        /// separate from APDIItem's fields of the same names.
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
        public CFItem()
        {
            Attribute_Name = "CF";
            Attribute_IsBuildIn = 1;
            Desc = "综合因素_CephContainerMESSAGE_314";
            ItemType = QuanoVio.CephNex.Common.Enumeration.CephItemType.DistanceMeasure;
        }
        #region POINT

        /// <summary>
        /// There are twenty names. The first twelve repeat APDIItem's table in the same order, then
        /// come A, B, Gn and Go, then PNS, ANS, P and Or again, so several names fill more than one
        /// slot.
        /// </summary>
        private static string[] CFPointNameArr = { "N", "Po", "Or", "P", "B", "A", "Po", "N", "PNS", "ANS", "P", "Or", "A", "B", "Gn", "Go", "PNS", "ANS", "P", "Or" };

        /// <summary>
        /// 获取组成当前测量项目的点的个数（决定怎么去存储这些点）
        /// </summary>
        public override int GetPointCount { get { return CFPointNameArr.Length; } }

        /// <summary>
        /// 返回点的名称
        /// </summary>
        public override string GetPointName(int index)
        {
            // An index outside 0 to 19 returns null; for example, index 14 returns Gn.
            if (index < 0 || index >= CFPointNameArr.Length) return null;
            if (CFPointNameArr[index] != null)
                return CFPointNameArr[index];
            else
                return null;
        }
        /// <summary>
        /// Duplicates are kept and no entry is null, so this returns twenty names in array order,
        /// the same count as GetPointCount.
        /// </summary>
        public override System.Collections.Generic.List<string> GetPointNameList()
        {
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            // The list covers all the names that GetPointCount reports.
            for (int i = 0; i < CFPointNameArr.Length; i++)
            {
                if (CFPointNameArr[i] != null)
                {
                    ret.Add(CFPointNameArr[i]);
                }
            }

            return ret;
        }
        #endregion
    }
}
