/*
 * Static lookup tables of cephalometric landmark names, grouped by tooth line, soft-tissue
 * profile, overlap method, zone outline and editable point, plus maps from ZoneType to display
 * names and key-point lists and from CephItemType to visItemType. Several name arrays have a
 * description array beside them that is read by the same index. Descriptions are built by I18N._
 * once, when the static fields initialize, so they keep whatever text that call returned then.
 * Static initializers run in textual order, so ZoneKeyPointDict only sees the Zone_ lists because
 * they are declared above it. GetAllTeethList builds its list lazily and caches it.
 */
using System.Collections.Generic;
using QuanoVio.CephPro.Config;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;

namespace QuanoVio.IPRS.CephPro2DContainer.Base
{
    using I18N = global::QuanoVio.I18N.I18N;

    /// <summary>
    /// 关键点描述
    /// </summary>
    public static class KeyCephPointString
    {
        #region 牙齿
        /// <summary>
        /// 牙齿所有关键点
        /// </summary>
        public static readonly string[] ALLTeethKeyPoint = new string[] { "UI", "UIA", "LI", "LIA", "U6d", "U6r", "L6d", "L6r" };
        /// <summary>
        /// Index-parallel to ALLTeethKeyPoint: entry i describes landmark i, and both hold 8
        /// entries, so adding a landmark to one array means adding its description at the same
        /// position in the other.
        /// </summary>
        public static readonly string[] ALLTeethKeyPointDesc = new string[] {I18N._("上中切牙切缘点"), I18N._("上中切牙根尖点"),
        I18N._("下中切牙切缘点"), I18N._("下中切牙根尖点"), I18N._("上磨牙远中颊尖点"), I18N._("上磨牙远中根尖点"),
        I18N._("下磨牙远中颊尖点"), I18N._("下磨牙远中根尖点") };

        /// <summary>
        /// Returns the same cached list instance on every call after the first, so a caller that
        /// adds or removes entries changes what every later caller sees.
        /// </summary>
        public  static List<string> GetAllTeethList()
        {
            // Only the first call finds the cache null and fills it; later calls skip straight to
            // the return.
            if (m_alltoothKeypointList==null)
            {
                m_alltoothKeypointList=new List<string>();
                // Copies in array order, so list index i matches ALLTeethKeyPoint[i] and its
                // description.
                for(int i=0;i<ALLTeethKeyPoint.Length;i++)
                {
                    m_alltoothKeypointList.Add(ALLTeethKeyPoint[i]);
                }
            }
            return m_alltoothKeypointList;
        }

        /// <summary>
        /// Lazy cache for GetAllTeethList; stays null until that method is first called.
        /// </summary>
        private static List<string> m_alltoothKeypointList = null;
        #endregion


        #region 中文映射
        /// <summary>
        /// 区域轮廓线关键点 
        /// </summary>
        public static Dictionary<ZoneType, string> ZoneNameStringDict =
            new Dictionary<ZoneType, string>()
            {
                {ZoneType.ExternalEarOutline, I18N._(@"耳道轮廓")},
                {ZoneType.Orbit, I18N._(@"眶缘")},
                {ZoneType.NasalBone, I18N._(@"鼻骨")},
                {ZoneType.Ephippium, I18N._(@"垂体窝")},
                {ZoneType.PTM, I18N._(@"翼上颌裂")},
                {ZoneType.UpperJaw, I18N._(@"上颌骨")},
                {ZoneType.Chin, I18N._(@"下颏")},
                {ZoneType.LowerJaw,  I18N._(@"下颌骨")},
                {ZoneType.SoftLine,  I18N._(@"软组织轮廓")},
            };


        #region 牙齿线点

        /// <summary>
        /// 牙齿线关键点 
        /// </summary>
        public static readonly string[] AnteriorTeethKeyPoint = new string[] { "UI", "UIA", "LI", "LIA" };
        /// <summary>
        /// These four arrays are split subsets of ALLTeethKeyPoint in pairs. ToothKeyPointDict
        /// below repeats the same names as new lists instead of referring to these arrays, so
        /// editing one does not change the other.
        /// </summary>
        public static readonly string[] UpperCanineKeyPoint = new string[] { "UI", "UIA" };
        public static readonly string[] LowerCanineKeyPoint = new string[] { "LI", "LIA" };
        public static readonly string[] UpperBacktoothKeyPoint = new string[] { "U6d", "U6r" };
        public static readonly string[] LowerBacktoothKeyPoint = new string[] { "L6d", "L6r" };

        /// <summary>
        /// 牙齿线关键点 
        /// </summary>
        public static readonly Dictionary<ToothZoneType, List<string>> ToothKeyPointDict =
            new Dictionary<ToothZoneType, List<string>>()
            {
                {ToothZoneType.UpperCanine,new List<string>{"UI", "UIA"}},
                {ToothZoneType.LowwerCanine,new List<string>{"LI", "LIA"}},
                {ToothZoneType.UpperBacktooth,new List<string>{"U6d", "U6r"}},
                {ToothZoneType.LowerBacktooth,new List<string>{"L6d", "L6r"}},
            };
        #endregion

        #region 辐射线点

        /// <summary>
        /// 辐射线关键点 
        /// </summary>
        public static readonly string[] UpperProfileKeyPoint = new string[] { "G", "Ns", "Prn_", "Cm", "Sn", "A'", "UL", "Stoms" };
        /// <summary>
        /// Index-parallel to UpperProfileKeyPoint, 8 entries each.
        /// </summary>
        public static readonly string[] UpperProfileKeyPointDesc = new string[] {I18N._("额点，额部最突点"), I18N._("软组织鼻根点"),
        I18N._("鼻顶点"),I18N._("鼻小柱点"),I18N._("鼻下点"),I18N._("上唇凹点"),I18N._("上唇突点"),I18N._("上口点")  };


        /// <summary>
        /// Continues the profile below Stoms; AllProfileKeyPoint is UpperProfileKeyPoint followed
        /// by these 7 names, 15 in all, and Zone_SoftLineKeyPoints lists the same 15 in the same
        /// order.
        /// </summary>
        public static readonly string[] LowerProfileKeyPoint = new string[] { "Stomi", "LL", "B'", "Pos", "Gs", "Mes", "Cv" };
        /// <summary>
        /// Index-parallel to LowerProfileKeyPoint, 7 entries each.
        /// </summary>
        public static readonly string[] LowerProfileKeyPointDesc = new string[] {I18N._("下口点"), I18N._("下唇突点"),
        I18N._("下唇凹点"),I18N._("软组织颏前点"),I18N._("软组织颏顶点"),I18N._("软组织颏下点"),I18N._("颈点")  };


        /// <summary>
        /// 辐射线的关键点
        /// </summary>
        public static readonly string[] AllProfileKeyPoint = new string[] { "G", "Ns", "Prn_", "Cm", "Sn", "A'", "UL", "Stoms",
            "Stomi","LL", "B'", "Pos", "Gs", "Mes","Cv"};
        #endregion
        #endregion
        #region 重叠法需要的关键点
        /// <summary>
        /// 重叠法需要用到的关键点
        /// </summary>
        public static readonly string[] OverlapEssentialPoint = new string[] { "P", "Or" };

        /// <summary>
        /// Each of these four arrays is a pair whose first name equals the matching
        /// OverEditPoint_*Trans string and whose second equals the matching OverEditPoint_*Rot
        /// string, e.g. FH uses P then Or.
        /// </summary>
        public static readonly string[] FHOverlapKeyPoint= new string[] { "P", "Or" };
        public static readonly string[] SNOverlapKeyPoint = new string[] { "S", "N" };
        public static readonly string[] UpperOverlapKeyPoint = new string[] { "PNS", "ANS"};
        public static readonly string[] LowerOverlapKeyPoint = new string[] { "Go_1", "Me" };


        /// <summary>
        /// The union of the four overlap pairs above, with no name repeated.
        /// </summary>
        public static readonly string[] OverlapAllKeyPoints = new string[] { "P", "Or", "PNS", "ANS", "Go_1", "Me","S","N" };


        public static readonly string[] VTOAllKeyPoints = new string[] { "Or", "PNS", "ANS", "Go_1", "Me", "G", "Pos", "Prn_" };
        /// <summary>
        /// The last three names of UpperProfileKeyPoint; VTOLowerChangePoints below holds the first
        /// three of LowerProfileKeyPoint, so together they are the six landmarks either side of the
        /// mouth.
        /// </summary>
        public static readonly List<string> VTOUpperChangePoints = new List<string> { "A'", "UL", "Stoms" };
        public static readonly List<string> VTOLowerChangePoints = new List<string> { "Stomi", "LL", "B'" };
        #endregion

        #region 区域线关键点描述
     

        /// <summary>
        /// 区域线关键点 
        /// </summary>
        public static readonly List<string> Zone_LowerJawKeyPoints = new List<string> { "Co", "Co_1", "Ar", "Go", "Go_1", "Me", "R1","R3" };
        /// <summary>
        /// Zone lists may share names: Me appears in both the lower-jaw and chin lists, and the
        /// soft-line list repeats the whole profile, so one landmark can belong to more than one
        /// zone.
        /// </summary>
        public static readonly List<string> Zone_UpperJawKeyPoints = new List<string> { "ANS", "A", "PNS", "Pr", "UG" };
        public static readonly List<string> Zone_ChinKeyPoints = new List<string> { "Id", "B", "Po", "Gn", "Me", "LG" };
        public static readonly List<string> Zone_EphippiumKeyPoints = new List<string> { "S",  "Ba" };
        public static readonly List<string> Zone_ExternalEarOutlineKeyPoints = new List<string> { "P" };
        public static readonly List<string> Zone_NasalBoneKeyPoints = new List<string> { "N" };
        public static readonly List<string> Zone_OrbitKeyPoints = new List<string> { "Or" };
        public static readonly List<string> Zone_PTMKeyPoints = new List<string> { "Ptm", "Pt"};
        public static readonly List<string> Zone_SoftLineKeyPoints = new List<string> { "G", "Ns", "Prn_", "Cm", "Sn", "A'", "UL", "Stoms", "Stomi","LL","B'","Pos","Gs","Mes","Cv"
        };
        /// <summary>
        /// 区域线关键点描述
        /// </summary>
        public static readonly Dictionary<ZoneType, List<string>> ZoneKeyPointDict =
            new Dictionary<ZoneType, List<string>>()
            {
                {ZoneType.LowerJaw, Zone_LowerJawKeyPoints},
                {ZoneType.UpperJaw, Zone_UpperJawKeyPoints},
                {ZoneType.Chin, Zone_ChinKeyPoints},
                {ZoneType.Ephippium,Zone_EphippiumKeyPoints },
                {ZoneType.ExternalEarOutline,Zone_ExternalEarOutlineKeyPoints},
                {ZoneType.NasalBone,Zone_NasalBoneKeyPoints },
                {ZoneType.Orbit,Zone_OrbitKeyPoints },
                {ZoneType.PTM,Zone_PTMKeyPoints },
                {ZoneType.SoftLine,Zone_SoftLineKeyPoints },
            };
        #endregion


        #region 修改点关键点描述

        /// <summary>
        /// 重叠法下，FH平面能修改的点
        /// </summary>
        public static readonly List<string> OverEditPoint_FH = new List<string> { "P", "Or"};
        /// <summary>
        /// 重叠法下，SN能修改的点
        /// </summary>
        public static readonly List<string> OverEditPoint_SN = new List<string> { "S", "N" };
        /// <summary>
        /// 重叠法下，上颌平面能修改的点
        /// </summary>
        public static readonly List<string> OverEditPoint_Upper = new List<string> { "PNS", "ANS" };

        /// <summary>
        /// 重叠法下，下颌平面能修改的点
        /// </summary>
        public static readonly List<string> OverEditPoint_Lower = new List<string> { "Go_1", "Me" };

        /// <summary>
        /// 重叠法下，所有修改的点 FH平面
        /// </summary>
        public static readonly List<string> OverEditPoint_FHALL = new List<string> { "P", "Or", "PNS", "ANS","Go_1", "Me"};
        /// <summary>
        /// Same layout as OverEditPoint_FHALL with S and N in the first two slots instead of P and
        /// Or.
        /// </summary>
        public static readonly List<string> OverEditPoint_SNALL = new List<string> { "S", "N", "PNS", "ANS", "Go_1", "Me" };


        /// <summary>
        /// 重叠法下，平移点 FH
        /// </summary>
        public static readonly string OverEditPoint_FHTrans = "P";
        /// <summary>
        /// 重叠法下，旋转点 FH
        /// </summary>
        public static readonly string OverEditPoint_FHRot = "Or";

        /// <summary>
        /// 重叠法下，平移点 SN
        /// </summary>
        public static readonly string OverEditPoint_SNTrans = "S";
        /// <summary>
        /// 重叠法下，旋转点 SN
        /// </summary>
        public static readonly string OverEditPoint_SNRot = "N";
        /// <summary>
        /// 重叠法下，平移点 上
        /// </summary>
        public static readonly string OverEditPoint_UpperTrans = "PNS";
        /// <summary>
        /// 重叠法下，旋转点 上
        /// </summary>
        public static readonly string OverEditPoint_UpperRot = "ANS";
        /// <summary>
        /// 重叠法下，平移点 下
        /// </summary>
        public static readonly string OverEditPoint_LowerTrans = "Go_1";
        /// <summary>
        /// 重叠法下，旋转点 下
        /// </summary>
        public static readonly string OverEditPoint_LowerRot = "Me";
        #endregion

        /// <summary>
        /// Mostly maps each item type to the visItemType of the same name, but FootDistanceII also
        /// maps to visItemType.FootDistance, so two keys share one value and a reverse lookup is
        /// not unique. Reading a CephItemType that is not listed through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<CephItemType, visItemType> CephItem2VisItemDict=
            new Dictionary<CephItemType, visItemType>
            {

                {CephItemType.Angle4P, visItemType.Angle4P},
                {CephItemType.Angle3P, visItemType.Angle3P},
                {CephItemType.Angle3PII, visItemType.Angle3PII},
                {CephItemType.FootDistance, visItemType.FootDistance},
                {CephItemType.FootDistanceII, visItemType.FootDistance},
                {CephItemType.PointVerticalDistance, visItemType.PointVerticalDistance},
                {CephItemType.PointToLineDistance, visItemType.PointToLineDistance},
                {CephItemType.PointToLineDistanceII, visItemType.PointToLineDistanceII},
                {CephItemType.PointToPointDistance, visItemType.PointToPointDistance},
                {CephItemType.Ratio4P, visItemType.Ratio4P},
                {CephItemType.Ratio5P, visItemType.Ratio5P},
                {CephItemType.ODI, visItemType.ODI},
                {CephItemType.APDI, visItemType.APDI}, 
                {CephItemType.EI, visItemType.EI},
                {CephItemType.CF, visItemType.CF},
                {CephItemType.FootDistanceIII, visItemType.FootDistanceIII}, 
                {CephItemType.Angle5P, visItemType.Angle5P},
                {CephItemType.Angle5PII, visItemType.Angle5PII},
                {CephItemType.Ratio8P, visItemType.Ratio8P},
                {CephItemType.Angle4PII, visItemType.Angle4PII},
                {CephItemType.AngleDifference, visItemType.AngleDifference}
            };

        /// <summary>
        /// 下颌平面点
        /// </summary>
        public static readonly List<string> GnathicPlaneKeyPoint = new List<string> { @"U5d", @"U7d" };
    }
}
