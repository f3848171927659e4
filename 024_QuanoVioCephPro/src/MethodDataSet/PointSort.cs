/*
 * Reorders point lists so that names found in the fixed priority table PointList come first, and
 * all other entries follow in their original relative order. Each sort builds a new list and
 * assigns it to the ref parameter. The caller's variable then refers to the new list, while the
 * old list object is left unchanged. A priority name that occurs more than once keeps only its
 * first occurrence, because IndexOf finds the first match and the second pass skips every priority
 * name. Repeated names outside the table are all kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephPro.MethodDataSet
{
    public static class PointSort
    {
        /// <summary>
        /// Priority order: the earlier a name appears here, the earlier PointSortFunc and
        /// PointNameSort place a matching entry.
        /// </summary>
        static List<string> PointList = new List<string>() 
        {
			"P",
			"Or",
			"E",
			"N",
			"S",
			"Ba",
			"Bo",
			"Ptm",
			"Pt",
			"ANS",
			"PNS",
			"A",
			"SPr",
			"UG",
			"Id",
			"LG",
			"B",
			"Pm",
			"Po",
			"Gn",
			"Me",
			"D",
			"Co",
			"Co_1",
			"Ar",
			"Dc",
			"Go",
			"Go_1",
			"R1",
			"R2",
			"R3",
			"R4",
			"UI",
			"UIA",
			"LI",
			"LIA",
			"UI_LI",
			"U6d",
			"U6d\'",
			"U6r",
			"U6m",
			"U6m\'",
			"L6d",
			"L6d\'",
			"L6m",
			"L6m\'",
			"L6r",
			"6U",
			"Mo",
			"U4d",
			"U5d",
			"U7d",
			"U7r",
			"G",
			"Ns",
			"Prn_",
			"Cm",
			"Sn",
			"A\'",
			"UL",
			"UL\'",
			"Stoms",
			"Stomi",
			"UO",
			"ULI",
			"上唇内侧点",
			"LL",
			"LL\'",
			"LLS",
			"下唇内侧点",
			"B\'",
			"Pos",
			"Gs",
			"Mes",
			"Cv"
	    };
        /// <summary>
        /// 根据优先级排序的好处
        /// 便于软件的重构
        /// 将经常在投影中出现的点，按照从前到后的顺序排列在最前面
        /// 以便于提高查询速度
        /// 保持其他点的原始顺序，以确定坐标的记忆顺序
        /// </summary>
        /// <param name="srclist"></param>
        /// <param name="zonepointnamelist"></param>
        public static void PointSortFuncWithZone(ref List<visCephPoint> srclist, List<string> zonepointnamelist)
        {
            // The priority order is P and Or first, then the table names present in srclist that
            // are not zone names, then the zone names other than P and Or in zone order, including
            // names outside the table. Points are emitted in that order, and the rest follow.
            // Example: srclist X, A, Or, Go with zone Go, Or gives priority P, Or, A, Go and
            // output Or, A, Go, X.
            List<string> strlist = new List<string>();
            List<visCephPoint> destlist = new List<visCephPoint>();
            for (int i = 0; i < srclist.Count; i++)
            {
                strlist.Add(srclist[i].PointName);
            }
            //正面的点总是在前面的
            List<string> pilist = new List<string>();
            pilist.Add("P");
            pilist.Add("Or");
            for (int i = 0; i < PointList.Count; i++)
            {
                if (!pilist.Contains(PointList[i]))
                {
                    //不能以重复的选出
                    if (!zonepointnamelist.Contains(PointList[i]))
                    {
                        //在清单里面即可
                        if (strlist.Contains(PointList[i]))
                        {
                            pilist.Add(PointList[i]);
                        }
                    }
                }
            }
            // Zone names come after the ordinary table names, so a zone point moves behind them
            // even when the table ranks it earlier.
            for (int i = 0; i < zonepointnamelist.Count; i++)
            {
                //Or特殊的地方
                if (zonepointnamelist[i] != "P" && zonepointnamelist[i] != "Or")
                {
                    if (!pilist.Contains(zonepointnamelist[i]))
                    {
                        pilist.Add(zonepointnamelist[i]);
                    }
                }
            }
            //检索领域内的优先级点
            for (int i = 0; i < pilist.Count; i++)
            {
                if (strlist.Contains(pilist[i]))
                {
                    destlist.Add(srclist[strlist.IndexOf(pilist[i])]);
                }
            }
            for (int i = 0; i < srclist.Count; i++)
            {
                if (!pilist.Contains(srclist[i].PointName))
                {
                    destlist.Add(srclist[i]);
                }
            }
            srclist = destlist;
        }

        /// <summary>
        /// 根据优先级排序的好处
        /// 便于软件的重构
        /// 将经常在投影中出现的点，按照从前到后的顺序排列在最前面
        /// 以便于提高查询速度
        /// 保持其他点的原始顺序，以确定坐标的记忆顺序
        /// </summary>
        /// <param name="srclist"></param>
        public static void PointSortFunc(ref List<visCephPoint> srclist)
        {
            // Example: points named X, B, A become A, B, X, because A precedes B in PointList and
            // X is not in it.
            List<string> strlist = new List<string>();
            List<visCephPoint> destlist = new List<visCephPoint>();
            for (int i = 0; i < srclist.Count; i++)
            {
                strlist.Add(srclist[i].PointName);
            }
            //检索领域内的优先级点
            for (int i = 0; i < PointList.Count; i++)
            {
                if (strlist.Contains(PointList[i]))
                {
                    destlist.Add(srclist[strlist.IndexOf(PointList[i])]);
                }
            }
            for (int i = 0; i < srclist.Count; i++)
            {
                if (!PointList.Contains(srclist[i].PointName))
                {
                    destlist.Add(srclist[i]);
                }
            }
            srclist = destlist;
        }

        public static void PointNameSort(ref List<List<string>> srclist)
        {
            // Same ordering applied to rows keyed by their first string. Every row needs at least
            // one entry, or indexing [0] throws.
            List<string> strlist = new List<string>();
            List<List<string>> destlist = new List<List<string>>();
            for (int i = 0; i < srclist.Count; i++)
            {
                strlist.Add(srclist[i][0]);
            }
            //检索领域内的优先级点
            for (int i = 0; i < PointList.Count; i++)
            {
                if (strlist.Contains(PointList[i]))
                {
                    destlist.Add(srclist[strlist.IndexOf(PointList[i])]);
                }
            }
            for (int i = 0; i < srclist.Count; i++)
            {
                if (!PointList.Contains(srclist[i][0]))
                {
                    destlist.Add(srclist[i]);
                }
            }
            srclist = destlist;
        }

        /// <summary>
        /// 根据优先级排序的好处
        /// 便于软件的重构
        /// 将经常在投影中出现的点，按照从前到后的顺序排列在最前面
        /// 以便于提高查询速度
        /// 保持其他点的原始顺序，以确定坐标的记忆顺序
        /// </summary>
        /// <param name="srclist"></param>
        public static void PointNameSort(ref List<string> srclist)
        {
            // Sorts plain names directly. For names A, X, A the output is A, X: the priority pass
            // takes A once, and the second pass skips both A entries.
            List<string> destlist = new List<string>();
            //检索领域内的优先级点
            for (int i = 0; i < PointList.Count; i++)
            {
                if (srclist.Contains(PointList[i]))
                {
                    destlist.Add(srclist[srclist.IndexOf(PointList[i])]);
                }
            }
            for (int i = 0; i < srclist.Count; i++)
            {
                if (!PointList.Contains(srclist[i]))
                {
                    destlist.Add(srclist[i]);
                }
            }
            srclist = destlist;
        }
    }
}
