/*
 * Static lookup tables of cephalometric landmark codes, grouped by teeth, soft-tissue profile,
 * overlap reference, VTO and anatomic zone, with localized descriptions and zone display names.
 * Many tables repeat the same codes as separate literals; the profile codes, for example, appear
 * in three places. Renaming or adding a code therefore means editing every copy. Arrays named
 * ...Desc pair with their code arrays by index. All values are built during type initialization in
 * declaration order, and GetAllTeethList, the only method, lazily caches a list copy of
 * ALLTeethKeyPoint.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using QuanoVio.CephPro.Config;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.I18N;

namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// Public arrays and lists are readonly references only: their elements can still be changed,
    /// and any change is seen by every user of the shared instance.
    /// </summary>
    public static class KeyCephPointString
    {       
        #region  牙齿关键点
        /// <summary>
        /// Cache for GetAllTeethList; it stays null until that method first runs.
        /// </summary>
        private static List<String> m_alltoothKeypointList = null;
        public static List<String> GetAllTeethList()
        {
            // The list is built only on the first call, and every later call returns the same list
            // object, so an Add or Remove by one caller is visible to all later callers.
            if (m_alltoothKeypointList == null)
            {
                m_alltoothKeypointList = new List<string>();
                for (int i = 0; i < ALLTeethKeyPoint.Length; i++)
                {
                    m_alltoothKeypointList.Add(ALLTeethKeyPoint[i]);
                }
            }
            return m_alltoothKeypointList;
        }
        /// <summary>
        /// Eight codes: four incisor points, the same as AnteriorTeethKeyPoint, then four molar
        /// points. Index i matches ALLTeethKeyPointDesc[i].
        /// </summary>
        public static readonly String[] ALLTeethKeyPoint = new String[]
        { "UI","UIA","LI","LIA","U6d","U6r","L6d","L6r"};
        /// <summary>
        /// Each description goes through I18N._ once, when the class is initialized, so the array
        /// keeps the text returned at that moment.
        /// </summary>
        public static readonly String[] ALLTeethKeyPointDesc = new String[]
        { 
            QuanoVio.I18N.I18N._("上中切牙切缘点"),
            QuanoVio.I18N.I18N._("上中切牙根尖点"),
            QuanoVio.I18N.I18N._("下中切牙切缘点"),
            QuanoVio.I18N.I18N._("下中切牙根尖点"),
            QuanoVio.I18N.I18N._("上磨牙远中颊尖点"),
            QuanoVio.I18N.I18N._("上磨牙远中根尖点"),
            QuanoVio.I18N.I18N._("下磨牙远中颊尖点"),
            QuanoVio.I18N.I18N._("下磨牙远中根尖点")
        };


        /// <summary>
        /// Display name for each of the nine zones, with the same key set as ZoneKeyPointDict.
        /// Unlike most tables here this field is not readonly, so the dictionary itself can be
        /// replaced.
        /// </summary>
        public static Dictionary<ZoneType, string> ZoneNameStringDict = new Dictionary<ZoneType, string>()
        {
            {ZoneType.ExternalEarOutline,QuanoVio.I18N.I18N._("耳道轮廓")},
            {ZoneType.Orbit,QuanoVio.I18N.I18N._("眶缘")},
            {ZoneType.NasalBone,QuanoVio.I18N.I18N._("鼻骨")},
            {ZoneType.Ephippium,QuanoVio.I18N.I18N._("垂体窝")},
            {ZoneType.PTM,QuanoVio.I18N.I18N._("翼上颌裂")},
            {ZoneType.UpperJaw,QuanoVio.I18N.I18N._("上颌骨")},
            {ZoneType.Chin,QuanoVio.I18N.I18N._("下颏")},    
            {ZoneType.LowerJaw,QuanoVio.I18N.I18N._("下颌骨")},   
            {ZoneType.SoftLine,QuanoVio.I18N.I18N._("软组织轮廓")},   
         
        };

        /// <summary>
        /// UpperCanineKeyPoint and LowerCanineKeyPoint split these four codes in two, and
        /// ToothKeyPointDict repeats the same pairs as new lists.
        /// </summary>
        public static readonly String[] AnteriorTeethKeyPoint = new String[]
        { "UI","UIA","LI","LIA"};
        public static readonly String[] UpperCanineKeyPoint = new String[]
        { "UI","UIA"};
        public static readonly String[] LowerCanineKeyPoint = new String[]
        { "LI","LIA"};
        public static readonly String[] UpperBacktoothKeyPoint = new String[]
        { "U6d","U6r"};
        public static readonly String[] LowerBacktoothKeyPoint = new String[]
        { "L6d","L6r"};

        /// <summary>
        /// Covers only the four closed tooth zones. NoClosedType, plate, maxillary and mandibular
        /// have no entry, so the indexer throws KeyNotFoundException for them and TryGetValue
        /// returns false.
        /// </summary>
        public static readonly Dictionary<ToothZoneType, List<String>> ToothKeyPointDict = new Dictionary<ToothZoneType, List<string>>
        {
            {ToothZoneType.UpperCanine,new List<string>{"UI","UIA"}},
            {ToothZoneType.LowwerCanine,new List<string>{"LI","LIA"}},
            {ToothZoneType.UpperBacktooth,new List<string>{"U6d","U6r"}},
            {ToothZoneType.LowerBacktooth,new List<string>{"L6d","L6r"}}
        };
        #endregion

        #region 软组织轮廓关键点
        /// <summary>
        /// These eight upper profile codes followed by LowerProfileKeyPoint's seven give the
        /// fifteen codes of AllProfileKeyPoint and Zone_SoftLineKeyPoints, in that order.
        /// </summary>
        public static readonly String[] UpperProfileKeyPoint = new String[]
        { "G","Ns","Prn_","Cm","Sn","A'","UL","Stoms"};
        /// <summary>
        /// Index-paired with UpperProfileKeyPoint; both must keep eight entries in the same order.
        /// </summary>
        public static readonly String[] UpperProfileKeyPointDesc = new String[]
        { 
            QuanoVio.I18N.I18N._("额点，额部最突点"),
            QuanoVio.I18N.I18N._("软组织鼻根点"),
            QuanoVio.I18N.I18N._("鼻顶点"),
            QuanoVio.I18N.I18N._("鼻小柱点"),
            QuanoVio.I18N.I18N._("鼻下点"),
            QuanoVio.I18N.I18N._("上唇凹点"),
            QuanoVio.I18N.I18N._("上唇突点"),
            QuanoVio.I18N.I18N._("上口点"),
        };
        public static readonly String[] LowerProfileKeyPoint = new String[]
        { "Stomi","LL","B'","Pos","Gs","Mes","Cv"};
        /// <summary>
        /// Index-paired with LowerProfileKeyPoint, seven entries each.
        /// </summary>
        public static readonly String[] LowerProfileKeyPointDesc = new String[]
        { 
            QuanoVio.I18N.I18N._("下口点"),
            QuanoVio.I18N.I18N._("下唇突点"),
            QuanoVio.I18N.I18N._("下唇凹点"),
            QuanoVio.I18N.I18N._("软组织颏前点"),
            QuanoVio.I18N.I18N._("软组织颏顶点"),
            QuanoVio.I18N.I18N._("软组织颏下点"),
            QuanoVio.I18N.I18N._("颈点"),
        };
        /// <summary>
        /// A separate literal rather than a concatenation, so it must be edited along with the
        /// upper and lower arrays.
        /// </summary>
        public static readonly String[] AllProfileKeyPoint = new String[]
        { "G","Ns","Prn_","Cm","Sn","A'","UL","Stoms",
            "Stomi","LL","B'","Pos","Gs","Mes","Cv"};
        #endregion

        #region 重叠图必要点
        /// <summary>
        /// The FH pair followed by the SN pair, matching FHOverlapKeyPoint and SNOverlapKeyPoint.
        /// </summary>
        public static readonly String[] OverlapEssentialPoint = new String[]
        { 
            "P","Or",
            "S","N"
        };        
        public static readonly String[] FHOverlapKeyPoint = new String[]
        { 
            "P","Or"
        };
        public static readonly String[] SNOverlapKeyPoint = new String[]
        { 
            "S","N"
        };
        public static readonly String[] UpperOverlapKeyPoint = new String[]
        { 
            "PNS","ANS"
        };
        public static readonly String[] LowerOverlapKeyPoint = new String[]
        { 
            "Go_1","Me"
        };

        /// <summary>
        /// Union of the FH, upper, lower and SN pairs, two codes each, eight in total.
        /// </summary>
        public static readonly String[] OverlapAllKeyPoints = new String[]
        { 
            "P","Or",
            "PNS","ANS",
            "Go_1","Me",
            "S","N"
        };

        #endregion 

        #region  VTO点
        /// <summary>
        /// Combines skeletal codes from the overlap pairs with three profile codes: G, Pos and
        /// Prn_.
        /// </summary>
        public static readonly String[] VTOAllKeyPoints = new String[]
        { 
            "Or",
            "PNS","ANS",
            "Go_1","Me",
            "G","Pos","Prn_"
        };

        /// <summary>
        /// The last three codes of UpperProfileKeyPoint. VTOLowerChangePoints below holds the first
        /// three of LowerProfileKeyPoint.
        /// </summary>
        public static readonly List<String> VTOUpperChangePoints = new List<string>
        { 
            "A'","UL","Stoms"
        };
        public static readonly List<String> VTOLowerChangePoints = new List<string>
        { 
            "Stomi","LL","B'"
        };
        #endregion

        #region  关键点分组
        //下颌关键点
        public static readonly List<String> Zone_LowerJawKeyPoints = new List<string>
        {
            "Co","Co_1","Ar","Go","Go_1","Me","R1","R3"
        };

        public static readonly List<String> Zone_UpperJawKeyPoints = new List<string>
        { 
            "ANS","A","PNS","SPr","UG"
        };
        /// <summary>
        /// Me is listed here and also in Zone_LowerJawKeyPoints, so a code can belong to more than
        /// one zone and a reverse lookup by code may find two zones.
        /// </summary>
        public static readonly List<String> Zone_ChinKeyPoints = new List<string>
        { 
            "Id","B","Po","Gn","Me","LG"
        };
        public static readonly List<String> Zone_EphippiumKeyPoints = new List<string>
        { 
            "S","Ba"
        };
        public static readonly List<String> Zone_ExternalEarOutlineKeyPoints = new List<string>
        { 
            "P"
        };
        public static readonly List<String> Zone_NasalBoneKeyPoints = new List<string>
        { 
            "N"
        };
        public static readonly List<String> Zone_OrbitKeyPoints = new List<string>
        { 
            "Or"
        };
        public static readonly List<String> Zone_PTMKeyPoints = new List<string>
        { 
            "Ptm","Pt"
        };
        /// <summary>
        /// Same fifteen codes, in the same order, as AllProfileKeyPoint.
        /// </summary>
        public static readonly List<String> Zone_SoftLineKeyPoints = new List<string>
        { 
            "G","Ns","Prn_","Cm","Sn","A'","UL","Stoms",
            "Stomi","LL","B'","Pos","Gs","Mes","Cv"
        };
        #endregion

        #region keypoint区域字典
        /// <summary>
        /// Stores the Zone_ list objects themselves, not copies, so edits to those lists show up
        /// here. Static initializers run in textual order, so this field must stay below the lists
        /// it references or it would capture null values.
        /// </summary>
        public static readonly Dictionary<ZoneType, List<string>> ZoneKeyPointDict = new Dictionary<ZoneType, List<string>>
        {
            {ZoneType.LowerJaw,Zone_LowerJawKeyPoints},
            {ZoneType.UpperJaw,Zone_UpperJawKeyPoints},
            {ZoneType.Chin,Zone_ChinKeyPoints},
            {ZoneType.Ephippium,Zone_EphippiumKeyPoints},
            {ZoneType.ExternalEarOutline,Zone_ExternalEarOutlineKeyPoints},
            {ZoneType.NasalBone,Zone_NasalBoneKeyPoints},
            {ZoneType.Orbit,Zone_OrbitKeyPoints},
            {ZoneType.PTM,Zone_PTMKeyPoints},
            {ZoneType.SoftLine,Zone_SoftLineKeyPoints},
        };
        #endregion

        #region  重叠拖动点
        /// <summary>
        /// List forms of the overlap pairs. In each pair the first code is also the ...Trans string
        /// below and the second is the ...Rot string.
        /// </summary>
        public static readonly List<String> OverEditPoint_FH = new List<string>
        { 
            "P","Or"
        };
        public static readonly List<String> OverEditPoint_SN = new List<string>
        { 
            "S","N"
        };
        public static readonly List<String> OverEditPoint_Upper = new List<string>
        { 
            "PNS","ANS"
        };
        public static readonly List<String> OverEditPoint_Lower = new List<string>
        { 
            "Go_1","Me"
        };
        /// <summary>
        /// The FH pair plus the upper and lower pairs; OverEditPoint_SNALL has the same shape with
        /// the SN pair first.
        /// </summary>
        public static readonly List<String> OverEditPoint_FHALL = new List<string>
        { 
            "P","Or","PNS","ANS","Go_1","Me"
        };
        public static readonly List<String> OverEditPoint_SNALL = new List<string>
        { 
            "S","N","PNS","ANS","Go_1","Me"
        };

        /// <summary>
        /// Single-code picks from the pairs above, kept as separate literals, so any change to a
        /// pair needs the matching change here.
        /// </summary>
        public static readonly String OverEditPoint_FHTrans = "P";
        public static readonly String OverEditPoint_FHRot = "Or";
        public static readonly String OverEditPoint_SNTrans = "S";
        public static readonly String OverEditPoint_SNRot = "N";
        public static readonly String OverEditPoint_UpperTrans = "PNS";
        public static readonly String OverEditPoint_UpperRot = "ANS";
        public static readonly String OverEditPoint_LowerTrans = "Go_1";
        public static readonly String OverEditPoint_LowerRot = "Me";
        /// <summary>
        /// Union of Zone_UpperJawKeyPoints, Zone_ChinKeyPoints and Zone_LowerJawKeyPoints. Me comes
        /// from both the chin and lower-jaw groups and so appears twice, which makes Count 19 and
        /// makes iteration visit it twice; Contains is unaffected.
        /// </summary>
        public static readonly List<String> OverEditPoint_UpLowALLKeyPoints = new List<string>
        { 
            "SPr","A","ANS","PNS","UG","LG","Me","Gn","Po","B","Id","R1","R3","Co","Co_1","Ar","Go","Go_1","Me"
        };
        #endregion

        #region  头影测量item类型对应visItemType类型
        /// <summary>
        /// 头影测量item类型对应visItemType类型 
        /// </summary>
        public static readonly Dictionary<CephItemType, visItemType> CephItem2VisItemDict = new Dictionary<CephItemType, visItemType>
        {
            {CephItemType.Angle4P,visItemType.Angle4P},
            {CephItemType.Angle3P,visItemType.Angle3P},
            {CephItemType.Angle3PII,visItemType.Angle3PII},
            {CephItemType.FootDistance,visItemType.FootDistance},
            {CephItemType.FootDistanceII,visItemType.FootDistance},
            {CephItemType.PointVerticalDistance,visItemType.PointVerticalDistance},
            {CephItemType.PointToLineDistance,visItemType.PointToLineDistance},
            {CephItemType.PointToLineDistanceII,visItemType.PointToLineDistanceII},
            {CephItemType.PointToPointDistance,visItemType.PointToPointDistance},
            {CephItemType.Ratio4P,visItemType.Ratio4P},
            {CephItemType.Ratio5P,visItemType.Ratio5P},
            {CephItemType.ODI,visItemType.ODI},
            {CephItemType.APDI,visItemType.APDI},
            {CephItemType.EI,visItemType.EI},
            {CephItemType.CF,visItemType.CF},
            {CephItemType.FootDistanceIII,visItemType.FootDistanceIII},
            {CephItemType.Angle5P,visItemType.Angle5P},
            {CephItemType.Angle5PII,visItemType.Angle5PII},
            {CephItemType.Ratio8P,visItemType.Ratio8P},
            {CephItemType.Angle4PII,visItemType.Angle4PII},
            {CephItemType.AngleDifference,visItemType.AngleDifference},
            {CephItemType.ThreeLineRatio,visItemType.ThreeLineRatio},
            {CephItemType.TwoLineRatio,visItemType.TwoLineRatio},
            {CephItemType.FiveEyes,visItemType.FiveEyes},
            {CephItemType.TwoLineRatioSec,visItemType.TwoLineRatioSec},
            {CephItemType.TwoLineRatioForPoint,visItemType.TwoLineRatioForPoint},
        };
        #endregion

        #region 特殊分析项的定义
        /// <summary>
        /// U5d and U7d appear in no other table in this class.
        /// </summary>
        public static readonly List<String> GnathicPlaneKeyPoint = new List<string>
        { 
            "U5d","U7d"
        };

        #endregion
    }
}
