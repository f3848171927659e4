/*
 * Models one named measurement item: its measurement type, which sets how many points it needs,
 * its mean and deviation values kept as text (overall, male and female), and the point names it
 * uses, kept by slot index in a dictionary. The AddPoint overloads check a point set against the
 * type and fill the slots. The CephPoint overloads also register this item's name on each point,
 * while the string overloads only record names; AssociatePoints can later look those names up
 * through PointXMLHelper and register the references. ChangePoint, SubPoint, PointChangged,
 * SubItemFromPoints and RemovePointrefers keep the points' back-references in step when slots
 * change or the item goes away, and PointChangged also writes the slots out through ItemXMLHelper.
 * A separate list records which methods refer to the item, with ReferCount tracking its length,
 * and static helpers map types to labels and point counts and check names and values before an
 * item is built.
 */
using QuanoVio.CephNex.Common.Enumeration;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// 名词，如SNA,角A等
    /// </summary>
    public class CephItem
    {
        private static Logger m_NLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 如SNA, ANB等
        /// </summary>
        public string Attribute_Name { get; set; }

        /// <summary>
        /// Drives every type switch in the class: the display label, the required point count,
        /// which checks each AddPoint overload applies, and how many slots Equals,
        /// RemovePointrefers and PointChangged look at.
        /// </summary>
        public CephItemType ItemType { get; set; }

        /// <summary>
        /// Display label for ItemType; any type without a case here, such as CephItemType.Null,
        /// reads as "无".
        /// </summary>
        public string ItemTypeStr
        {
            get
            {
                switch (ItemType)
                {
                    case CephItemType.ThreePointAngle: return "三点夹角";
                    case CephItemType.ThreePointAngleII: return "三点夹角II";
                    case CephItemType.FourPointAngle: return "四点夹角";
                    case CephItemType.FourPointAngleII: return "四点角度II";
                    case CephItemType.FivePointAngle: return "五点夹角";
                    case CephItemType.FivePointAngleII: return "五点夹角II";
                    case CephItemType.FootDistance: return "垂足距离";
                    case CephItemType.VerticalDistance: return "两点垂直距离";
                    case CephItemType.PointVerticalDistance: return "点到直线垂直距离";
                    case CephItemType.PointVerticalDistanceII: return "点到直线垂直距离II";
                    case CephItemType.PointDistance: return "点到点的距离";
                    case CephItemType.FourPointsRatio: return "四点比值";
                    case CephItemType.EightPointRatio: return "八点比值";
                    case CephItemType.FivePointFootDistance: return "五点垂足距离";
                    case CephItemType.FootDistanceIII: return "垂足距离III";
                    case CephItemType.ExtractionAnomaly: return "拔牙指数";
                    case CephItemType.VerticalAnomaly: return "垂直向不调指数";
                    case CephItemType.SagittalAnomaly: return "前后不调指数";
                    case CephItemType.Combined: return "综合因素";
                    default: return "无";
                }
            }
        }

        /// <summary>
        /// Static counterpart of ItemTypeStr for a type given by the caller, usable without an
        /// item, and falling back to "无" for any type it does not list.
        /// </summary>
        public static string GetCephItemStr(CephItemType type)
        {
            switch (type)
            {
                case CephItemType.ThreePointAngle: return "三点夹角";
                case CephItemType.ThreePointAngleII: return "三点夹角II";
                case CephItemType.FourPointAngle: return "四点夹角";
                case CephItemType.FourPointAngleII: return "四点夹角II";
                case CephItemType.FivePointAngle: return "五点夹角";
                case CephItemType.FivePointAngleII: return "五点夹角II";
                case CephItemType.FootDistance: return "垂足距离";
                case CephItemType.VerticalDistance: return "两点垂直距离";
                case CephItemType.PointVerticalDistance: return "点到直线垂直距离";
                case CephItemType.PointVerticalDistanceII: return "点到直线垂直距离II";
                case CephItemType.PointDistance: return "点到点的距离";
                case CephItemType.FourPointsRatio: return "四点比值";
                case CephItemType.EightPointRatio: return "八点比值";
                case CephItemType.FivePointFootDistance: return "五点垂足距离";
                case CephItemType.FootDistanceIII: return "垂足距离III";
                case CephItemType.ExtractionAnomaly: return "拔牙指数";
                case CephItemType.VerticalAnomaly: return "垂直向不调指数";
                case CephItemType.SagittalAnomaly: return "前后不调指数";
                case CephItemType.Combined: return "综合因素";
                default: return "无";
            }
        }

        /// <summary>
        /// Turns a label back into a type by exact, case-sensitive match; "无", a null string and
        /// any other unlisted text all reach CephItemType.Null, since a switch on a null string
        /// falls to default.
        /// </summary>
        public static CephItemType GetCephItemType(string typeStr)
        {
            switch (typeStr)
            {
                case "三点夹角": return CephItemType.ThreePointAngle;
                case "三点夹角II": return CephItemType.ThreePointAngleII;
                case "四点夹角": return CephItemType.FourPointAngle;
                case "四点夹角II": return CephItemType.FourPointAngleII;
                case "五点夹角": return CephItemType.FivePointAngle;
                case "五点夹角II": return CephItemType.FivePointAngleII;
                case "垂足距离": return CephItemType.FootDistance;
                case "两点垂直距离": return CephItemType.VerticalDistance;
                case "点到直线垂直距离": return CephItemType.PointVerticalDistance;
                case "点到直线垂直距离II": return CephItemType.PointVerticalDistanceII;
                case "点到点的距离": return CephItemType.PointDistance;
                case "四点比值": return CephItemType.FourPointsRatio;
                case "八点比值": return CephItemType.EightPointRatio;
                case "五点垂足距离": return CephItemType.FivePointFootDistance;
                case "垂足距离III": return CephItemType.FootDistanceIII;
                case "拔牙指数": return CephItemType.ExtractionAnomaly;
                case "垂直向不调指数": return CephItemType.VerticalAnomaly;
                case "前后不调指数": return CephItemType.SagittalAnomaly;
                case "综合因素": return CephItemType.Combined;
                case "无": return CephItemType.Null;
                default: return CephItemType.Null;
            }
        }

        /// <summary>
        /// Number of points the type needs: 2 for the two distance types, 3 for three-point angles
        /// and point-to-line distances, 4 for four-point angles, foot distances and four-point
        /// ratios, 5 for the five-point types and 8 for the eight-point ratio. The index types and
        /// Combined have no case and give 0, so loops bounded by this count do nothing for them.
        /// </summary>
        public virtual int GetPointCount
        {
            get
            {
                switch (ItemType)
                {
                    case CephItemType.ThreePointAngle:
                    case CephItemType.ThreePointAngleII:
                        return 3;
                    case CephItemType.FourPointAngle:
                    case CephItemType.FourPointAngleII:
                    case CephItemType.FootDistance:
                    case CephItemType.FourPointsRatio:
                    case CephItemType.FootDistanceIII:
                        return 4;
                    case CephItemType.FivePointAngle:
                    case CephItemType.FivePointAngleII:
                    case CephItemType.FivePointFootDistance:
                        return 5;
                    case CephItemType.PointVerticalDistance:
                    case CephItemType.PointVerticalDistanceII:
                        return 3;
                    case CephItemType.VerticalDistance:
                    case CephItemType.PointDistance:
                        return 2;
                    case CephItemType.EightPointRatio:
                        return 8;
                }
                return 0;
            }
        }

        /// <summary>
        /// Static form of GetPointCount with the same table, usable before an item exists; a
        /// subclass override of GetPointCount does not change what this returns.
        /// </summary>
        public static int GetTypeCount(CephItemType type)
        {
            switch (type)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                    return 3;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                case CephItemType.FootDistance:
                case CephItemType.FourPointsRatio:
                case CephItemType.FootDistanceIII:
                    return 4;
                case CephItemType.FivePointAngle:
                case CephItemType.FivePointAngleII:
                case CephItemType.FivePointFootDistance:
                    return 5;
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    return 3;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    return 2;
                case CephItemType.EightPointRatio:
                    return 8;
            }
            return 0;
        }

        /// <summary>
        /// 获取指定序号的点名称
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual string GetPointName(int index)
        {
            // Bounds come from the type's point count, not from the dictionary, so asking slot 5
            // of a four-point item returns null even if a name is stored there.
            if (index < 0 || index >= GetPointCount) return null;
            // The parameterised constructors leave the dictionary empty, so a slot may be missing
            // until an AddPoint call writes it; this check turns that case into null instead of an
            // exception.
            if (!PointNameArr.ContainsKey(index)) return null;
            // A key holding null, an unused slot, also yields null, so callers cannot tell an
            // empty slot from a missing one.
            if (PointNameArr[index] != null) return PointNameArr[index];
            return null;
        }

        /// <summary>
        /// 获取点名称集合
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetPointNameList()
        {
            List<string> nameList = new List<string>();
            // Reads keys 0 to Count-1 by index, so it relies on the keys being contiguous from
            // zero, as the constructor and the AddPoint overloads create them. Null slots are
            // skipped, so positions shift: names in slots 0 and 2 come back at list positions 0
            // and 1.
            for (int i = 0; i < PointNameArr.Count(); i++)
            {
                if (PointNameArr[i] != null) nameList.Add(PointNameArr[i]);
            }
            return nameList;
        }

        /// <summary>
        /// 获取点集合
        /// </summary>
        /// <returns></returns>
        public List<CephPoint> GetPointsList()
        {
            List<CephPoint> pointList = new List<CephPoint>();
            // Each non-null name is resolved through PointXMLHelper on every call, with nothing
            // cached on the item; names with no matching point are dropped, so the result can be
            // shorter than GetPointNameList.
            foreach (KeyValuePair<int, string> pair in PointNameArr)
            {
                if (pair.Value != null)
                {
                    CephPoint mpoint = PointXMLHelper.QueryByName(pair.Value);
                    if (null != mpoint) pointList.Add(mpoint);
                }
            }
            return pointList;
        }

        /// <summary>
        /// Counts entries with duplicates included, since AddMethodRefer appends without checking.
        /// </summary>
        public int MethodCount()
        {
            return _methodNameList.Count;
        }

        /// <summary>
        /// Returns null rather than throwing for an index outside the method list, negative ones
        /// included.
        /// </summary>
        public string GetMethodName(int index)
        {
            string methodName = null;
            if (index >= 0 && index < _methodNameList.Count)
            {
                methodName = _methodNameList[index];
            }
            return methodName;
        }


        /// <summary>
        /// Names of methods that refer to this item, one entry per AddMethodRefer call, so a method
        /// added twice appears twice.
        /// </summary>
        private List<string> _methodNameList = new List<string>();
        /// <summary>
        /// 该名词被引用次数
        /// </summary>
        private int _referCount;
        /// <summary>
        /// 该数量名词被引用次数
        /// </summary>
        public int ReferCount
        {
            // Kept equal to the method list's length by AddMethodRefer, SubMethodRefer and
            // ClearMethodNames, the only shown code that changes it.
            get { return _referCount; }
        }

        /// <summary>
        /// Free text that Equals does not compare.
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 标准值(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean_T { get; set; }
        /// <summary>
        /// 标准值(均值)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean { get; set; }
        /// <summary>
        /// 标准方差(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD_T { get; set; }
        /// <summary>
        /// 标准方差(方差)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD { get; set; }
        /// <summary>
        /// 参考值,备用
        /// </summary>
        public virtual string Attribute_Reference { get; set; }

        /// <summary>
        /// 标准值(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean_T_Male { get; set; }
        /// <summary>
        /// 标准值(均值)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean_Male { get; set; }
        /// <summary>
        /// 标准方差(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD_T_Male { get; set; }
        /// <summary>
        /// 标准方差(方差)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD_Male { get; set; }
        /// <summary>
        /// 标准值(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean_T_Female { get; set; }
        /// <summary>
        /// 标准值(均值)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_Mean_Female { get; set; }
        /// <summary>
        /// 标准方差(度量)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD_T_Female { get; set; }
        /// <summary>
        /// 标准方差(方差)   31.0 ± 3.5 度
        /// </summary>
        public virtual string Attribute_SD_Female { get; set; }

        /// <summary>
        /// Compared exactly in Equals; no other shown code reads it.
        /// </summary>
        public int Attribute_IsBuildIn { get; set; }

        /// <summary>
        /// Point names by slot index. The parameterless constructor seeds keys 0 to 7 with null,
        /// the other constructors leave it empty, and the AddPoint overloads add keys as they write
        /// them. Null marks an unused slot throughout the class.
        /// </summary>
        private Dictionary<int, string> PointNameArr = new Dictionary<int, string>();

        /// <summary>
        /// Upper bound of the seeded slots and of the scan in AssociatePoints;
        /// AddPoint(List&lt;string&gt;) can still add keys past it.
        /// </summary>
        private readonly int MaxPointCount = 8;


        /// <summary>
        /// Sets the overall mean and deviation texts only; the male and female values stay null and
        /// no point slots are created, so the dictionary starts empty.
        /// </summary>
        public CephItem(string name, CephItemType itemtype, int isbuildin, string meant, string mean,
            string sdt, string sd,
            string refvalue, string desc)
        {
            Attribute_Name = name;
            Attribute_Mean = mean;
            Attribute_Mean_T = meant;
            Attribute_SD = sd;
            Attribute_SD_T = sdt;
            Attribute_Reference = refvalue;
            ItemType = itemtype;
            Attribute_IsBuildIn = isbuildin;
            Desc = desc;
        }
        /// <summary>
        /// Sets the overall, male and female value sets; as with the shorter constructor, no point
        /// slots exist until an AddPoint call writes them.
        /// </summary>
        public CephItem(string name, CephItemType itemtype, int isbuildin, string meant, string mean,
           string sdt, string sd, string meant_Male,
           string mean_Male,
           string sdt_Male,
           string sd_Male,
           string meant_Female,
           string mean_Female,
           string sdt_Female,
           string sd_Female,string refvalue, string desc)
        {
            Attribute_Name = name;
            Attribute_Mean = mean;
            Attribute_Mean_T = meant;
            Attribute_SD = sd;
            Attribute_SD_T = sdt;
            Attribute_Mean_Male = mean_Male;
            Attribute_Mean_T_Male = meant_Male;
            Attribute_SD_Male = sd_Male;
            Attribute_SD_T_Male = sdt_Male;
            Attribute_Mean_Female = mean_Female;
            Attribute_Mean_T_Female = meant_Female;
            Attribute_SD_Female = sd_Female;
            Attribute_SD_T_Female = sdt_Female;
            Attribute_Reference = refvalue;
            ItemType = itemtype;
            Attribute_IsBuildIn = isbuildin;
            Desc = desc;
        }

        /// <summary>
        /// Only this constructor seeds the eight null slots; everything else keeps its default, so
        /// ItemType holds the enum's zero value until it is set.
        /// </summary>
        public CephItem()
        {
            for (int i = 0; i < MaxPointCount; i++)
            {
                this.PointNameArr.Add(i, null);
            }
        }

        /// <summary>
        /// Swaps the point in one slot. The old point is notified before the slot is overwritten,
        /// because afterwards its name is no longer held; the new point then gets this item's name
        /// as a reference. index must already be a key, and both the old slot name and pointname
        /// must resolve to points, since the lookups are used without checks.
        /// </summary>
        public void ChangePoint(int index, string pointname)
        {
            // SubOperHappend receives the whole item, while AddItemRefer on the new point takes
            // only the item's name.
            PointXMLHelper.QueryByName(PointNameArr[index]).SubOperHappend(this);
            PointXMLHelper.QueryByName(pointname).AddItemRefer(this.Attribute_Name);
            PointNameArr[index] = pointname;
        }

        /// <summary>
        /// Removes this item's name from every point it names; names with no matching point are
        /// skipped. The slots themselves are left as they are, so GetPointNameList returns the same
        /// names afterwards.
        /// </summary>
        public void SubItemFromPoints()
        {
            foreach (string ptname in GetPointNameList())
            {
                CephPoint mpoint = PointXMLHelper.QueryByName(ptname);
                if (null != mpoint) mpoint.SubItemRefer(Attribute_Name);
            }
        }

        /// <summary>
        /// 设置关键名词下的点,会自动将这些点" 添加名词引用"
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3">如果不需要设置3. 需设置为null</param>
        /// <param name="p4">如果不需要设置4. 需设置为null</param>
        /// <param name="p5">如果不需要设置5. 需设置为null</param>
        /// <returns></returns>
        public bool AddPoint(CephPoint p1, CephPoint p2, CephPoint p3 = null, CephPoint p4 = null, CephPoint p5 = null)
        {
            bool result = false;
            // Each case demands exactly the arguments its type needs and nulls the surplus ones,
            // so extra points passed in are neither stored nor given a reference. Example: a
            // ThreePointAngle item called with four points clears p4 and p5 and writes slots 0 to
            // 2 only.
            switch (ItemType)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    // A missing required point fails the whole call before any point or slot is
                    // touched.
                    if (p1 == null || p2 == null || p3 == null)
                        result = false;
                    else
                    {
                        result = true;
                        // Clearing the surplus arguments here is what keeps the reference loop
                        // below from touching them.
                        p4 = null;
                        p5 = null;
                    }
                    break;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                case CephItemType.FootDistance:
                case CephItemType.FourPointsRatio:
                case CephItemType.FootDistanceIII:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {

                        result = false;
                    }
                    else
                    {
                        result = true;
                        p5 = null;
                    }
                    break;
                case CephItemType.FivePointAngle:
                case CephItemType.FivePointAngleII:
                case CephItemType.FivePointFootDistance:
                    // All five arguments are required for these types, so nothing is cleared.
                    if (p1 == null || p2 == null || p3 == null || p4 == null || p5 == null)
                    {
                        result = false;
                    }
                    else result = true;
                    break;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    if (p1 == null || p2 == null)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                        p3 = null;
                        p4 = null;
                        p5 = null;
                    }
                    break;
                default:
                    // Also reached for the eight-point ratio, which needs more points than the
                    // five parameters can carry, and for the index types and Combined.
                    result = false;
                    break;
            }

            //关键点添加引用此名词
            if (result)
            {
                // Each stored point first gets this item's name as a reference, then its own name
                // goes into the matching slot. Slots past those written keep whatever they held
                // before.
                if (p1 != null)
                {
                    p1.AddItemRefer(this.Attribute_Name);
                    this.PointNameArr[0] = p1.Attribute_Name;
                }
                if (p2 != null)
                {
                    p2.AddItemRefer(Attribute_Name);
                    PointNameArr[1] = p2.Attribute_Name;
                }
                if (p3 != null)
                {
                    p3.AddItemRefer(Attribute_Name);
                    PointNameArr[2] = p3.Attribute_Name;
                }
                if (p4 != null)
                {
                    p4.AddItemRefer(Attribute_Name);
                    PointNameArr[3] = p4.Attribute_Name;
                }
                if (p5 != null)
                {
                    p5.AddItemRefer(Attribute_Name);
                    PointNameArr[4] = p5.Attribute_Name;
                }
            }

            return result;
        }


        /// <summary>
        /// 提供给数据库用于初始化
        /// </summary>
        /// <param name="pointList"></param>
        /// <returns></returns>
        public bool AddPoint(List<CephPoint> pointList)
        {
            // The first two elements are read unchecked, so the list needs at least two entries;
            // elements after the fifth are ignored, and the checks below then match the
            // five-argument overload.
            var p1 = pointList[0];
            var p2 = pointList[1];
            var p3 = pointList.Count() > 2 ? pointList[2] : null;
            var p4 = pointList.Count() > 3 ? pointList[3] : null;
            var p5 = pointList.Count() > 4 ? pointList[4] : null;
            bool result = false;
            // Same per-type rules as the CephPoint overload, including failure for the eight-point
            // ratio, the index types and Combined.
            switch (ItemType)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    if (p1 == null || p2 == null || p3 == null)
                        result = false;
                    else
                    {
                        result = true;
                        p4 = null;
                        p5 = null;
                    }
                    break;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                case CephItemType.FootDistance:
                case CephItemType.FourPointsRatio:
                case CephItemType.FootDistanceIII:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {

                        result = false;
                    }
                    else
                    {
                        result = true;
                        p5 = null;
                    }
                    break;
                case CephItemType.FivePointAngle:
                case CephItemType.FivePointAngleII:
                case CephItemType.FivePointFootDistance:
                    if (p1 == null || p2 == null || p3 == null || p4 == null || p5 == null)
                    {
                        result = false;
                    }
                    else result = true;
                    break;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    if (p1 == null || p2 == null)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                        p3 = null;
                        p4 = null;
                        p5 = null;
                    }
                    break;
                default:
                    result = false;
                    break;
            }

            //关键点添加引用此名词
            if (result)
            {
                // On success references and slots are written exactly as in the five-argument
                // CephPoint overload.
                if (p1 != null)
                {
                    p1.AddItemRefer(this.Attribute_Name);
                    this.PointNameArr[0] = p1.Attribute_Name;
                }
                if (p2 != null)
                {
                    p2.AddItemRefer(Attribute_Name);
                    PointNameArr[1] = p2.Attribute_Name;
                }
                if (p3 != null)
                {
                    p3.AddItemRefer(Attribute_Name);
                    PointNameArr[2] = p3.Attribute_Name;
                }
                if (p4 != null)
                {
                    p4.AddItemRefer(Attribute_Name);
                    PointNameArr[3] = p4.Attribute_Name;
                }
                if (p5 != null)
                {
                    p5.AddItemRefer(Attribute_Name);
                    PointNameArr[4] = p5.Attribute_Name;
                }
            }
            return result;
        }


        /// <summary>
        /// 设置关键名词下的点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3">如果不需要设置3. 需设置为null</param>
        /// <param name="p4">如果不需要设置4. 需设置为null</param>
        /// <param name="p5">如果不需要设置5. 需设置为null</param>
        /// <returns></returns>
        public bool AddPoint(string p1, string p2, string p3 = null, string p4 = null, string p5 = null)
        {
            bool result = false;
            // Checks only that the required names are non-null: names are not looked up and no
            // references are registered, so a stored name may match no point until AssociatePoints
            // checks it. An empty string passes here.
            switch (ItemType)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                    if (p1 == null || p2 == null || p3 == null)
                        result = false;
                    else
                    {
                        p4 = null;
                        p5 = null;
                        result = true;
                    }
                    break;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {

                        result = false;
                    }
                    else
                    {
                        p5 = null;
                        result = true;
                    }
                    break;
                case CephItemType.FootDistance:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {

                        result = false;
                    }
                    else
                    {
                        p5 = null;
                        result = true;
                    }
                    break;
                case CephItemType.FootDistanceIII:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;

                    }
                    break;
                case CephItemType.FivePointAngle:
                case CephItemType.FivePointAngleII:
                case CephItemType.FivePointFootDistance:
                    if (p1 == null || p2 == null || p3 == null || p4 == null || p5 == null)
                    {
                        result = false;
                    }
                    else result = true;
                    break;
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    if (p1 == null || p2 == null || p3 == null)
                        result = false;
                    else
                    {
                        p4 = null;
                        p5 = null;
                        result = true;
                    }
                    break;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    if (p1 == null || p2 == null)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                        p3 = null;
                        p4 = null;
                        p5 = null;
                    }
                    break;
                case CephItemType.FourPointsRatio:
                    if (p1 == null || p2 == null || p3 == null || p4 == null)
                    {

                        result = false;
                    }
                    else
                    {
                        p5 = null;
                        result = true;
                    }
                    break;
                default:
                    result = false;
                    break;
            }
            if (result)
            {
                // All five slots are written from the arguments as the checks above left them, so
                // nulled arguments clear the matching slots; slots 5 to 7 are not touched.
                // Example: a PointDistance item given "A" and "B" ends with slots 0 and 1 set and
                // slots 2 to 4 null.
                PointNameArr[0] = p1;
                PointNameArr[1] = p2;
                PointNameArr[2] = p3;
                PointNameArr[3] = p4;
                PointNameArr[4] = p5;
            }
            return result;
        }

        /// <summary>
        /// 设置关键名词下的点
        /// </summary>
        /// <param name="pointnamelist">点名称字符串集合</param>
        /// <returns></returns>
        public bool AddPoint(List<string> pointnamelist)
        {
            bool result = false;
            // Only the list length is checked, as a minimum; names may be null or unknown. This is
            // the only AddPoint overload that accepts the eight-point ratio.
            switch (ItemType)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                    // A longer list passes too; its extra names are still stored by the copy loop
                    // below.
                    if (pointnamelist.Count < 3)
                        result = false;
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                    if (pointnamelist.Count < 4)
                    {
                        result = false;
                    }
                    else
                    {

                        result = true;
                    }
                    break;
                case CephItemType.FootDistance:
                    if (pointnamelist.Count < 4)
                    {

                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.FootDistanceIII:
                    if (pointnamelist.Count < 4)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.FivePointAngle:
                case CephItemType.FivePointAngleII:
                case CephItemType.FivePointFootDistance:
                    if (pointnamelist.Count < 5)
                    {
                        result = false;
                    }
                    else result = true;
                    break;
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    if (pointnamelist.Count < 3)
                        result = false;
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    if (pointnamelist.Count < 2)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.FourPointsRatio:
                    if (pointnamelist.Count < 4)
                    {

                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                case CephItemType.EightPointRatio:
                    // Eight names are needed here; the other AddPoint overloads have no case for
                    // this type.
                    if (pointnamelist.Count < 8)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                default:
                    result = false;
                    break;
            }

            //提供给数据库初始化载入PointNameList使用
            if (result)
            {
                // Copies every name, not just the required ones, so slot i ends up holding
                // pointnamelist[i]; a six-name list on a four-point item fills slots 0 to 5.
                // Missing keys are added, which lets a list longer than eight grow the dictionary
                // past MaxPointCount. No point references are made here.
                for (int i = 0; i < pointnamelist.Count; i++)
                {
                    if (PointNameArr.ContainsKey(i))
                    {
                        PointNameArr[i] = pointnamelist[i];
                    }
                    else
                    {
                        PointNameArr.Add(i, pointnamelist[i]);
                    }
                    
                }
            }

            return result;
        }



        /// <summary>
        /// 关联关系
        /// </summary>
        /// <returns>0表示成功 1表示点集合中有点不存在 2表示点集合个数与名词指定的值不符</returns>
        public int AssociatePoints()
        {
            int result = 0;
            // Walks the eight seeded slots, resolving each named slot and adding this item's name
            // to that point. An unknown name sets 1 and stops the walk; a missing key or a lookup
            // that throws sets 2, but the walk goes on. References added before a stop stay in
            // place.
            for (int i = 0; i < MaxPointCount; i++)
            {
                if (PointNameArr.ContainsKey(i))
                {
                    // Null or empty names are skipped, so unused slots never cause a lookup.
                    if (!string.IsNullOrEmpty(PointNameArr[i]))
                    {
                        // A name with no point aborts at once; points in earlier slots already
                        // hold their reference, and 1 overrides any earlier 2.
                        if (!PointXMLHelper.IsNameExists(PointNameArr[i]))
                        {
                            result = 1;
                            break;
                        }

                        try
                        {
                            if (!string.IsNullOrEmpty(PointNameArr[i]))
                            {
                                // Reached only for names IsNameExists accepted; any exception from
                                // the lookup or from AddItemRefer is caught below and becomes code
                                // 2 without stopping the walk.
                                PointXMLHelper.QueryByName(PointNameArr[i]).AddItemRefer(this.Attribute_Name);
                            }
                        }
                        catch (Exception)
                        {
                            result = 2;
                        }
                    }
                }
                else
                {
                    // Example: an item built by a parameterised constructor and filled by
                    // AddPoint(string) has keys 0 to 4 only, so keys 5 to 7 set 2 here even when
                    // every reference was added.
                    result = 2;
                }
            }

            return result;
        }


        /// <summary>
        /// 在点集合中去掉指定点 不会刷新XML 
        /// </summary>
        /// <param name="pointname"></param>
        /// <returns>0表示成功 1表示点不存在 2点集合中没有要删除的点</returns>
        public int SubPoint(string pointname)
        {
            // Checks run before any change, so a failing call leaves the slots and the point
            // untouched: 2 when no slot holds the name, 1 when the name is held but PointXMLHelper
            // has no such point.
            int result = 0;
            List<string> mStrList = new List<string>();
            mStrList = GetPointNameList();
            if (!IsPointExist(pointname))
            {
                return 2;
            }

            if (!PointXMLHelper.IsNameExists(pointname))
            {
                result = 1;
                return result;
            }

            // This search over the non-null names only confirms the name is there; the slot to
            // clear is found again below by value in the dictionary, because list positions skip
            // null slots and need not match keys.
            int removeid = -1;
            // The loop bound calls GetPointNameList again on each pass; it yields the same names
            // as mStrList, since nothing changes in between.
            for (int i = 0; i < GetPointNameList().Count; i++)
            {
                if (mStrList[i].Equals(pointname))
                {
                    removeid = i;
                    break;
                }
            }
            // removeid is always set once IsPointExist has passed; First then takes the first
            // matching entry in enumeration order, and only that one slot is cleared even if the
            // name is stored twice.
            if (removeid != -1)
            {
                // The slot in PointNameArr that holds the name is cleared, and the point's
                // reference to this item is removed.
                PointNameArr[PointNameArr.First(p => pointname.Equals(p.Value)).Key] = null;
            }

            PointXMLHelper.QueryByName(pointname).SubItemRefer(Attribute_Name);
            return result;
        }

        /// <summary>
        /// True when any non-null slot holds exactly itemname; the comparison is ordinal and
        /// case-sensitive, and a null itemname never matches.
        /// </summary>
        public bool IsPointExist(string itemname)
        {
            List<string> mStrList = new List<string>();
            mStrList = GetPointNameList();
            // An item with no named slots contains no point.
            if (mStrList.Count <= 0) return false;
            int removeid = -1;
            for (int i = 0; i < mStrList.Count; i++)
            {
                if (mStrList[i].Equals(itemname))
                {
                    removeid = i;
                    break;
                }
            }
            if (removeid != -1)
                return true;
            return false;
        }

        /// <summary>
        /// 验证 关键名词下的点 是否合法  在添加之前调用
        /// </summary>
        /// <param name="ty"></param> 
        /// <param name="p2"></param>
        /// <param name="p3">如果不需要设置3. 需设置为null</param>
        /// <param name="p4">如果不需要设置4. 需设置为null</param>
        /// <param name="p5">如果不需要设置5. 需设置为null</param>
        /// <returns> 0 表示合法  1 表示数量不正确  2表示名字错误 3表示交点2数目错误 4表示名词类型错误  5表示交点3数目错误 6表示交点4数目错误 7:表示交点5数目错误
        /// 8:点5与点前面冲突,包含点1,点2,点3,点4
        /// </returns>
        public static int IsValidated(CephItemType ty, string p1, string p2, string p3, string p4, string p5 = null)
        {
            int result = 0;
            int pointCount = 0;
            // Checks a prospective point set against a type without building an item: the required
            // names must be non-empty (1) and known to PointXMLHelper (2). Types without a case,
            // which here include both five-point angle types, FootDistanceIII, the eight-point
            // ratio, the index types and Combined, give 4.
            switch (ty)
            {
                case CephItemType.ThreePointAngle:
                case CephItemType.ThreePointAngleII:
                case CephItemType.PointVerticalDistance:
                case CephItemType.PointVerticalDistanceII:
                    // IsNullOrEmpty treats "" like null here, unlike AddPoint(string), which
                    // rejects only null.
                    if (string.IsNullOrEmpty(p1) || string.IsNullOrEmpty(p2) || string.IsNullOrEmpty(p3))
                        result = 1;
                    else
                    {
                        // Code 2 still sets pointCount, but the conflict check below is skipped
                        // because result is no longer 0.
                        if (!PointXMLHelper.IsNameExists(p1) || !PointXMLHelper.IsNameExists(p2) || !PointXMLHelper.IsNameExists(p3))
                            result = 2;
                        pointCount = 3;
                    }
                    break;
                case CephItemType.FourPointAngle:
                case CephItemType.FourPointAngleII:
                case CephItemType.FootDistance:
                case CephItemType.FourPointsRatio:
                    if (string.IsNullOrEmpty(p1) || string.IsNullOrEmpty(p2) || string.IsNullOrEmpty(p3) || string.IsNullOrEmpty(p4))
                        result = 1;
                    else
                    {
                        if (!PointXMLHelper.IsNameExists(p1) || !PointXMLHelper.IsNameExists(p2) || !PointXMLHelper.IsNameExists(p3) || !PointXMLHelper.IsNameExists(p4))
                            result = 2;
                        pointCount = 4;
                    }
                    break;
                case CephItemType.FivePointFootDistance:
                    if (string.IsNullOrEmpty(p1) || string.IsNullOrEmpty(p2) || string.IsNullOrEmpty(p3) || string.IsNullOrEmpty(p4)
                     || string.IsNullOrEmpty(p5))
                        result = 1;
                    else
                    {
                        if (!PointXMLHelper.IsNameExists(p1) || !PointXMLHelper.IsNameExists(p2) || !PointXMLHelper.IsNameExists(p3) || !PointXMLHelper.IsNameExists(p4)
                            || !PointXMLHelper.IsNameExists(p5))
                            result = 2;
                        pointCount = 5;
                    }
                    break;
                case CephItemType.VerticalDistance:
                case CephItemType.PointDistance:
                    if (string.IsNullOrEmpty(p1) || string.IsNullOrEmpty(p2))
                        result = 1;
                    else
                    {
                        if (!PointXMLHelper.IsNameExists(p1) || !PointXMLHelper.IsNameExists(p2))
                            result = 2;
                        pointCount = 2;
                    }
                    break;
                default:
                    result = 4;
                    break;
            }

            //验证 点与点 是否冲突

            if (result == 0)
            {
                // Runs only when all names are present and known; pointCount, set by the case
                // above, decides how many of p1 to p5 are resolved into points.
                List<CephPoint> pointList = new List<CephPoint>();
                switch (pointCount)
                {
                    case 2:
                        pointList.Add(PointXMLHelper.QueryByName(p1));
                        pointList.Add(PointXMLHelper.QueryByName(p2));
                        break;
                    case 3:
                        pointList.Add(PointXMLHelper.QueryByName(p1));
                        pointList.Add(PointXMLHelper.QueryByName(p2));
                        pointList.Add(PointXMLHelper.QueryByName(p3));
                        break;
                    case 4:
                        pointList.Add(PointXMLHelper.QueryByName(p1));
                        pointList.Add(PointXMLHelper.QueryByName(p2));
                        pointList.Add(PointXMLHelper.QueryByName(p3));
                        pointList.Add(PointXMLHelper.QueryByName(p4));
                        break;
                    case 5:
                        pointList.Add(PointXMLHelper.QueryByName(p1));
                        pointList.Add(PointXMLHelper.QueryByName(p2));
                        pointList.Add(PointXMLHelper.QueryByName(p3));
                        pointList.Add(PointXMLHelper.QueryByName(p4));
                        pointList.Add(PointXMLHelper.QueryByName(p5));
                        break;
                }
                // Tests every ordered pair: pointList[i].IsContains is asked about point j's name,
                // and each false answer sets a code chosen by j (3, 5, 6, 7, 8 for the first to
                // fifth point). The continue inside the switch moves to the next j, so within one
                // i the last failing j wins, and the outer loop stops after the first i with any
                // failure. Example: with three points, if point 0 answers false for points 1 and
                // 2, the result is 6.
                for (int i = 0; i < pointList.Count; i++)
                {
                    for (int j = 0; j < pointList.Count; j++)
                    {
                        if (i != j && !(pointList[i].IsContains(pointList[j].Attribute_Name)))
                        {
                            switch (j)
                            {
                                case 0:
                                    result = 3;
                                    continue;
                                case 1:
                                    result = 5;
                                    continue;
                                case 2:
                                    result = 6;
                                    continue;
                                case 3:
                                    result = 7;
                                    continue;
                                case 4:
                                    result = 8;
                                    continue;
                            }
                        }
                    }
                    if (result != 0) break;
                }

            }
            return result;
        }


        /// <summary>
        /// 验证 名词值  是否合法  在添加之前调用
        /// </summary>
        /// <param name="name"></param>
        /// <param name="meant"></param>
        /// <param name="mean"></param>
        /// <param name="sdt"></param>
        /// <param name="sd"></param>
        /// <param name="reference"></param>
        /// <returns>0表示合法 1表示名称已存在 2数值不是数字 3数值范围为空</returns>
        public static int IsValueValidate(string name, string meant, string mean, string sdt, string sd, string reference)
        {
            int result = 0;
            // An existing item name is rejected first with 1. Each non-empty value must then parse
            // as a float under the current culture, checked in the order meant, mean, sdt, sd,
            // reference; the first that fails returns 2.
            if (ItemXMLHelper.IsNameExist(name))
            {
                result = 1;
                return result;
            }

            float fOut;
            // fOut serves only the TryParse call; the pass or fail result is all that is used.
            if (!string.IsNullOrEmpty(meant))
            {
                if (float.TryParse(meant, out fOut))
                {
                    result = 0;
                }
                else return 2;
            }
            if (!string.IsNullOrEmpty(mean))
            {
                if (float.TryParse(mean, out fOut))
                {
                    result = 0;
                }
                else return 2;
            }
            if (!string.IsNullOrEmpty(sdt))
            {
                if (float.TryParse(sdt, out fOut))
                {
                    result = 0;
                }
                else return 2;
            }
            if (!string.IsNullOrEmpty(sd))
            {
                if (float.TryParse(sd, out fOut))
                {
                    result = 0;
                }
                else return 2;
            }
            if (!string.IsNullOrEmpty(reference))
            {
                if (float.TryParse(reference, out fOut))
                {
                    result = 0;
                }
                else return 2;
            }
            if (result != 0)
                return result;

            // A reference value alone is enough; without one, all four mean and deviation texts
            // are needed. Example: reference "5" with the rest empty gives 0, while meant, mean
            // and sdt filled but sd empty and no reference gives 3.
            if (string.IsNullOrEmpty(reference))
            {
                if (string.IsNullOrEmpty(meant) || string.IsNullOrEmpty(mean) || string.IsNullOrEmpty(sdt)
                    || string.IsNullOrEmpty(sd))
                {
                    result = 3;
                }
            }
            return result;
        }

        /// <summary>
        /// 用于校验导入数据
        /// </summary>
        /// <param name="meant"></param>
        /// <param name="mean"></param>
        /// <param name="sdt"></param>
        /// <param name="sd"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static int IsValueValidate(string meant, string mean, string sdt, string sd, string reference)
        {
            // Same checks as the overload above without the name lookup, so the codes shift down
            // by one: 1 for a value that does not parse, 2 for neither a reference nor a full mean
            // and deviation set.
            int result = 0;

            float fOut;
            if (!string.IsNullOrEmpty(meant))
            {
                if (float.TryParse(meant, out fOut))
                {
                    result = 0;
                }
                else return 1;
            }
            if (!string.IsNullOrEmpty(mean))
            {
                if (float.TryParse(mean, out fOut))
                {
                    result = 0;
                }
                else return 1;
            }
            if (!string.IsNullOrEmpty(sdt))
            {
                if (float.TryParse(sdt, out fOut))
                {
                    result = 0;
                }
                else return 1;
            }
            if (!string.IsNullOrEmpty(sd))
            {
                if (float.TryParse(sd, out fOut))
                {
                    result = 0;
                }
                else return 1;
            }
            if (!string.IsNullOrEmpty(reference))
            {
                if (float.TryParse(reference, out fOut))
                {
                    result = 0;
                }
                else return 1;
            }
            if (result != 0)
                return result;

            if (string.IsNullOrEmpty(reference))
            {
                if (string.IsNullOrEmpty(meant) || string.IsNullOrEmpty(mean) || string.IsNullOrEmpty(sdt)
                    || string.IsNullOrEmpty(sd))
                {
                    result = 2;
                }
            }
            return result;
        }

        /// <summary>
        /// 判断名词是否被引用过,在全局范围内都有引用过该名词的方法
        /// </summary>
        public bool IsItemUsed()
        {
            // Based on the method list, so it turns false again once SubMethodRefer or
            // ClearMethodNames empties the list.
            if (_methodNameList.Count <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 删除名词下 所有点对该"名词"引用
        /// </summary>
        public void RemovePointrefers()
        {
            // Covers only slots below the type's point count and calls ChildSub with this item's
            // name on each named point; the slots stay filled. Each of those slots must exist as a
            // key, since it is read by index, and each name must resolve to a point.
            for (int i = 0; i < GetPointCount; i++)
            {
                if (PointNameArr[i] != null)
                {
                    PointXMLHelper.QueryByName(PointNameArr[i]).ChildSub(Attribute_Name);
                }
            }

        }

        /// <summary>
        /// 清除名词所有引用
        /// </summary>
        public void ClearMethodNames()
        {
            // Resets list and counter together so ReferCount keeps matching the list length.
            _methodNameList.Clear();
            _referCount = 0;
        }


        /// <summary>
        /// 添加引用该"名词"的方法
        /// </summary>
        /// <param name="methodname"></param>
        public void AddMethodRefer(string methodname)
        {
            // No duplicate check: adding the same method twice counts twice and takes two
            // SubMethodRefer calls to undo.
            _methodNameList.Add(methodname);
            _referCount++;
        }

        /// <summary>
        /// 去除引用该"名词的方法"
        /// </summary>
        /// <param name="methodname"></param>
        public void SubMethodRefer(string methodname)
        {
            // Unknown names are ignored; otherwise only the first matching entry is removed and
            // the counter drops by one.
            if (!_methodNameList.Contains(methodname))
                return;
            int nIndex = -1;
            for (int i = 0; i < _methodNameList.Count; i++)
            {
                if (_methodNameList[i].Equals(methodname))
                {
                    nIndex = i;
                    break;
                }
            }
            if (nIndex != -1)
            {
                _methodNameList.RemoveAt(nIndex);
                _referCount--;
            }

        }

        /// <summary>
        /// 名词改变后，相关点的列表也同步改变
        /// </summary>
        /// <param name="srcName"></param>
        /// <param name="destname"></param>
        internal void PointChangged(string srcName, string destname)
        {
            // 检查该名词下的点列表
            for (int i = 0; i < GetPointCount; i++)
            {
                // Renames only the first slot below the type's point count that holds srcName;
                // each of those slots must hold a name, since Equals is called on it. The XML
                // update below runs even when no slot matched, and it writes slots 0 to 4 through
                // GetSlotName.
                if (this.PointNameArr[i].Equals(srcName))
                {
                    PointNameArr[i] = destname;
                    break;
                }
            }
            // 同时把XML文档也改了
            ItemXMLHelper.UpdatePoints(Attribute_Name, ItemType, GetSlotName(0),
                GetSlotName(1), GetSlotName(2), GetSlotName(3), GetSlotName(4));
        }

        /// <summary>
        /// Reads a slot without throwing: a key that was never created gives null, just as an
        /// unused slot does.
        /// </summary>
        private string GetSlotName(int index)
        {
            string name;
            return PointNameArr.TryGetValue(index, out name) ? name : null;
        }


        /// <summary>
        /// for debug
        /// </summary>
        public void OutPutMethod()
        {
            // Prints one method name per line to the console, in the order the references were
            // added.
            for (int i = 0; i < _methodNameList.Count; i++)
            {
                Console.WriteLine(_methodNameList[i]);
            }
        }

        /// <summary>
        /// Items are equal when name, type, built-in flag and all thirteen value texts match under
        /// CheckStrEquals, the point counts agree, and each slot below that count holds the same
        /// name. Desc and the method list play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result;
            // Anything that is not a CephItem, null included, is unequal.
            if (obj is CephItem)
            {
                CephItem item = (CephItem)obj;
                if (!CheckStrEquals(item.Attribute_Name, this.Attribute_Name)) return false;
                if (item.ItemType != ItemType) return false;
                if (item.Attribute_IsBuildIn != Attribute_IsBuildIn) return false;
                if (!CheckStrEquals(item.Attribute_Mean_T, this.Attribute_Mean_T)) return false;
                if (!CheckStrEquals(item.Attribute_Mean, this.Attribute_Mean)) return false;
                if (!CheckStrEquals(item.Attribute_SD, this.Attribute_SD)) return false;
                if (!CheckStrEquals(item.Attribute_SD_T, this.Attribute_SD_T)) return false;
                if (!CheckStrEquals(item.Attribute_Mean_T_Male, this.Attribute_Mean_T_Male)) return false;
                if (!CheckStrEquals(item.Attribute_Mean_Male, this.Attribute_Mean_Male)) return false;
                if (!CheckStrEquals(item.Attribute_SD_Male, this.Attribute_SD_Male)) return false;
                if (!CheckStrEquals(item.Attribute_SD_T_Male, this.Attribute_SD_T_Male)) return false;
                if (!CheckStrEquals(item.Attribute_Mean_T_Female, this.Attribute_Mean_T_Female)) return false;
                if (!CheckStrEquals(item.Attribute_Mean_Female, this.Attribute_Mean_Female)) return false;
                if (!CheckStrEquals(item.Attribute_SD_Female, this.Attribute_SD_Female)) return false;
                if (!CheckStrEquals(item.Attribute_SD_T_Female, this.Attribute_SD_T_Female)) return false;
                if (!CheckStrEquals(item.Attribute_Reference, this.Attribute_Reference)) return false;
                if (item.GetPointCount != this.GetPointCount) return false;
                for (int i = 0; i < item.GetPointCount; i++)
                {
                    // Slots are compared with the string == operator, so names must match exactly
                    // and two nulls count as equal; when the other item's dictionary is empty, the
                    // slot check is skipped.
                    if ((item.PointNameArr.Count >= 1) && (item.PointNameArr[i] != this.PointNameArr[i]))
                        return false;
                }
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private bool CheckStrEquals(string s1, string s2)
        {
            // Null and empty count as equal. When both texts parse as doubles they are compared by
            // value, so "31" and "31.0" match. If either does not parse, the texts are compared
            // as they are.
            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2)) return true;
            if ((string.IsNullOrEmpty(s1)) && (!string.IsNullOrEmpty(s2))) return false;
            if ((!string.IsNullOrEmpty(s1)) && string.IsNullOrEmpty(s2)) return false;

            double d1, d2;

            // Example: with "." as the culture's decimal separator, "3.50" and "3.5" are equal by
            // value, while "3.5" and "3.5°" fall back to text comparison and differ.
            if (double.TryParse(s1, out d1) && double.TryParse(s2, out d2))
            {
                if (d1 != d2) return false;
            }
            else return s1 == s2;
            return true;
        }
    }
}
