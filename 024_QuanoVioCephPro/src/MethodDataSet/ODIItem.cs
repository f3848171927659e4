/*
 * Defines a built-in item whose eight point names come from a fixed static array; the constructor
 * sets its name, built-in flag, description and item type. The reference, mean and SD strings are
 * static fields behind the overridden properties, so a value set through one ODIItem is seen by
 * all of them.
 */
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephPro.MethodDataSet
{
    public class ODIItem : CephItem
    {
        /// <summary>
        /// Eight distinct names, so GetPointCount returns 8 and GetPointNameList gives the same
        /// eight names in this order.
        /// </summary>
        private static string[] ODIPointNameArr = {"A", "B", "Gn", "Go", "PNS", "ANS", "P", "Or"};

        #region 构造函数

        public ODIItem()
        {
            Attribute_Name = "ODI";
            Attribute_IsBuildIn = 1;
            Desc = "上下颌骨垂直向不调指数";
            ItemType = CephItemType.ODI;
        }

        #endregion

        /// <summary>
        ///     参考值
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
        ///     T均值参数列表SMANEAD_BJ
        /// </summary>
        public static string Mean_T;

        public override string Attribute_Mean_T
        {
            get => Mean_T;
            set => Mean_T = value;
        }

        /// <summary>
        ///     z均值参数列表
        /// </summary>
        public static string Mean;

        public override string Attribute_Mean
        {
            get => Mean;
            set => Mean = value;
        }

        /// <summary>
        ///     T标准差值列表
        /// </summary>
        public static string SD_T;

        public override string Attribute_SD_T
        {
            get => SD_T;
            set => SD_T = value;
        }

        /// <summary>
        ///     ,z标准差值列表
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
        public override int GetPointCount => ODIPointNameArr.Length;

        public override string GetPointName(int index)
        {
            // Indexes 0 to 7 map into the array, so 2 gives "Gn", while 8 or -1 gives null.
            if (index < 0 || index >= ODIPointNameArr.Length) return null;

            if (ODIPointNameArr[index] != null) return ODIPointNameArr[index];
            return null;
        }

        /// <summary>
        ///     获取包含的点名称列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override List<string> GetPointNameList()
        {
            var lst = new List<string>();
            // The list holds every name, matching GetPointCount.
            for (var i = 0; i < ODIPointNameArr.Length; i++)
                if (ODIPointNameArr[i] != null)
                    lst.Add(ODIPointNameArr[i]);

            return lst;
        }
    }
}
