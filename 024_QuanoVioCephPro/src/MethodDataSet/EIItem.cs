/*
 * Defines a built-in item whose point names come from a fixed static array; the constructor sets
 * its name, built-in flag, description and item type. The reference, mean and SD strings live in
 * static fields behind the overridden properties, so setting them through any EIItem instance
 * changes them for all. Point lookups read the array directly.
 */
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephPro.MethodDataSet
{
    public class EIItem : CephItem
    {
        /// <summary>
        /// Some names appear more than once, such as "N" at indexes 0 and 7, and the repeats are
        /// kept in both the count and the list.
        /// </summary>
        private static string[] EIPointNameArr =
        {
            "N",  "Po",   "Or",   "P",   "B","A",   "Po",  "N",   "PNS",   "ANS",   "P",   "Or",   "A",  "B",  "Gn", "Go",  "PNS",   "ANS",   "P",   "Or",   "LI",  "LIA",  "UI",  "UIA",  "UL",  "Prn_",   "Pos",  "LL",  "Prn_",   "Pos"
        };

        #region 构造函数

        public EIItem()
        {
            Attribute_Name = "EI";
            Attribute_IsBuildIn = 1;
            Desc = "拔牙指数_CephContainerMESSAGE_311";
            ItemType = CephItemType.EI;
        }

        #endregion

        /// <summary>
        ///     参考值0
        /// </summary>
        public static string Reference;

        /// <summary>
        /// The getter and setter go to the static field, so the value is shared by every instance;
        /// the other four properties below work the same way.
        /// </summary>
        public override string Attribute_Reference
        {
            get => Reference;
            set => Reference = value;
        }

        /// <summary>
        ///     T值的mean表
        /// </summary>
        public static string Mean_T;

        public override string Attribute_Mean_T
        {
            get => Mean_T;
            set => Mean_T = value;
        }

        /// <summary>
        ///     z值的mean表
        /// </summary>
        public static string Mean;

        public override string Attribute_Mean
        {
            get => Mean;
            set => Mean = value;
        }

        /// <summary>
        ///     T值的SD表
        /// </summary>
        public static string SD_T;

        public override string Attribute_SD_T
        {
            get => SD_T;
            set => SD_T = value;
        }

        /// <summary>
        ///     z值的SD表
        /// </summary>
        public static string SD;

        public override string Attribute_SD
        {
            get => SD;
            set => SD = value;
        }


        /// <summary>
        ///     内置项参数个数
        /// </summary>
        public override int GetPointCount => EIPointNameArr.Length;


        /// <summary>
        ///     获取包含的点个数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetPointName(int index)
        {
            // Out-of-range indexes return null: the array has 30 entries, so 30 or -1 gives null,
            // while 7 gives "N" just like index 0.
            if (index < 0 || index >= EIPointNameArr.Length) return null;

            if (EIPointNameArr[index] != null) return EIPointNameArr[index];
            return  null;
        }

        /// <summary>
        ///     获取包含的点名称列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override List<string> GetPointNameList()
        {
            var lst = new List<string>();
            // All entries are returned, matching the whole array reported by GetPointCount.
            for (var i = 0; i < EIPointNameArr.Length; i++)
                if (EIPointNameArr[i] != null)
                    lst.Add(EIPointNameArr[i]);

            return lst;
        }
    }
}
