/*
 * Keeps an in-memory cache of measurement points, items and analysis methods read from the
 * database services, and writes the definitions held by MeasurementClassHelper back into that
 * database. The write-back has a dependency order. UpdatePoints saves points and then links
 * computed points to their parents. UpdateItems attaches already-saved points to each item by
 * name, UpdateSpecialItems adds items read from an XML file, and UpdateMethods attaches saved
 * items to methods and then links each method to its parent method. Each later step looks up by
 * name what an earlier step wrote, so running them out of order silently drops links. The
 * comparison methods check two points, items or methods field by field, including the order of
 * their linked names.
 */
using AutoMapper;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.MethodDataSet;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// Single shared instance reached through Instance; the private constructor blocks other
    /// instances, so every caller sees the same cache lists.
    /// </summary>
    public class MeasurementMethodHelper
    {
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Public mutable static field, so any caller can replace the shared instance that all
        /// other code then reads.
        /// </summary>
        public static MeasurementMethodHelper Instance = new MeasurementMethodHelper();
        #region 测量方法列表
        public List<MethodVO> cephAlternativeMethods = new List<MethodVO>();// 可选方法
        public List<MethodVO> cephSelectedMethods = new List<MethodVO>(); // 已选方法

        public List<ItemVO> cephAlternativeItems = new List<ItemVO>(); // 可选Item
        public List<ItemVO> cephSelectedItems = new List<ItemVO>(); // 已选Item

        public List<PointVO> cephAlternativePoints = new List<PointVO>(); // 可选point
        public List<PointVO> cephSelectedPoints = new List<PointVO>();// 已选point

        private List<PointVO> cephPoints = new List<PointVO>(); // 用来缓存
        /// <summary>
        /// Lazily filled on first read: the getter queries the database only when the cached list
        /// is empty, and the setter replaces the cache without any database call.
        /// </summary>
        public List<PointVO> CephPoints
        {
            get
            {
                // An empty list counts as not loaded, so if the database has no points every read
                // of CephPoints queries the service again.
                if (this.cephPoints.Any())
                {
                    return this.cephPoints;
                }
                this.LoadPoints();
                return this.cephPoints;
            }
            set
            {
                this.cephPoints = value;
            }
        }// 点信息定义


        private List<ItemVO> cephItems = new List<ItemVO>(); // 用来缓存
        /// <summary>
        /// Same lazy pattern as CephPoints, backed by cephItems and LoadItems.
        /// </summary>
        public List<ItemVO> CephItems
        {
            get
            {
                if (this.cephItems.Any())
                {
                    return this.cephItems;
                }
                this.LoadItems();
                return this.cephItems;
            }
            set
            {
                this.cephItems = value;
            }
        }// 值信息定义

        private List<MethodVO> cephMethods = new List<MethodVO>();// 方法 都依赖于该列表
        /// <summary>
        /// Same lazy pattern as CephPoints; reads reload from the database only while the cached
        /// list is empty.
        /// </summary>
        public List<MethodVO> CephMethods
        {
            get
            {
                if (this.cephMethods.Any())
                {
                    return this.cephMethods;
                }
                this.LoadMethods();
                return this.cephMethods;
            }
            set
            {
                this.cephMethods = value;
            }
        }
        #endregion

        /// <summary>
        /// Private so Instance is the only way to get a helper.
        /// </summary>
        private MeasurementMethodHelper()
        {

        }

        /// <summary>
        /// 加载全部数据库数据
        /// </summary>
        public void LoadMeasurementCache()
        {
            // Reloads all three caches unconditionally, replacing whatever lists were cached or
            // assigned through the setters.
            this.LoadPoints();

            this.LoadItems();

            this.LoadMethods();
        }


        public void LoadPoints()
        {
            // Replaces the cached list with a new one sorted by NameStr, so callers holding the
            // old list reference keep the stale data.
            cephPoints = PointService.GetPoints(-1).ResultInfo.OrderBy(i => i.NameStr).ToList();
        }

        public void LoadItems()
        {
            cephItems = ItemService.GetItems(-1).ResultInfo.OrderBy(i => i.NameStr).ToList();
        }

        public void LoadMethods()
        {
            cephMethods = MethodService.GetMethods(-1).ResultInfo.OrderBy(i => i.NameStr).ToList();
        }

        public bool HasChinese(string str)
        {
            // Matches when at least one character lies in the range U+4E00 to U+9FA5, so a name
            // like "ANB" gives false and a name with one such character anywhere gives true;
            // Regex.IsMatch throws on a null string.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }


        /// <summary>
        /// 更新point到数据库
        /// </summary>
        public void UpdatePoints()
        {
            // One try wraps the whole sync, so an exception on any point stops the remaining
            // points and is only logged, leaving earlier points already saved.
            try
            {
                foreach (var point in MeasurementClassHelper.Instance.cephPoints)
                {
                    // Maps each CephPoint held by MeasurementClassHelper to a PointVO with
                    // AutoMapper and stamps both times with the current local time.
                    var p = (Mapper.Map<CephPoint, PointVO>(point));
                    p.CreateTime = DateTime.Now;
                    p.UpdateTime = DateTime.Now;
                    p.IsNameContainChinese = HasChinese(point.Attribute_Name);
                    PointService.CreateOrUpdatePoint(p);
                }
                // Re-reads the points after saving them all, so parents referenced by name are
                // records that already exist in the database before any binding is attempted.
                var points = PointService.GetPoints().ResultInfo;
                foreach (var point in MeasurementClassHelper.Instance.cephPoints)
                {
                    // A second pass is needed because a computed point can name a parent that
                    // appears later in the source list and would not yet exist during the first
                    // pass.
                    var p = points.FirstOrDefault(i => i.NameStr == point.Attribute_Name);
                    // Only computed points get parents; up to four parent names are checked in
                    // order P1 to P4, and a name that is empty or not found is skipped.
                    if (p.IsCompute)
                    {
                        if (!string.IsNullOrEmpty(point.ParentP1Name))
                        {
                            var parant = points.FirstOrDefault(i => i.NameStr == point.ParentP1Name);
                            if (parant != null)
                            {
                                p.Parent.Add(parant);
                            }
                        }
                        if (!string.IsNullOrEmpty(point.ParentP2Name))
                        {
                            var parant = points.FirstOrDefault(i => i.NameStr == point.ParentP2Name);
                            if (parant != null)
                            {
                                p.Parent.Add(parant);
                            }
                        }
                        if (!string.IsNullOrEmpty(point.ParentP3Name))
                        {
                            var parant = points.FirstOrDefault(i => i.NameStr == point.ParentP3Name);
                            if (parant != null)
                            {
                                p.Parent.Add(parant);
                            }
                        }
                        if (!string.IsNullOrEmpty(point.ParentP4Name))
                        {
                            var parant = points.FirstOrDefault(i => i.NameStr == point.ParentP4Name);
                            if (parant != null)
                            {
                                p.Parent.Add(parant);
                            }
                        }
                        // Binding is written only when at least one parent was found, so a
                        // computed point whose parent names all fail to match keeps no parent
                        // links.
                        if (p.Parent.Count > 0)
                        {
                            PointService.BindingPoints(p);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failure is logged and swallowed; callers get no signal that the point sync
                // stopped early.
                logger.Error(ex, "同步point信息异常");
            }
        }

        /// <summary>
        /// 更新item到数据库
        /// </summary>
        public void UpdateItems()
        {
            try
            {
                var itemsName = new List<PointVO>();
                // Points are fetched once before the loop, so UpdatePoints must already have saved
                // them or the items lose those point links.
                var points = PointService.GetPoints().ResultInfo;
                foreach (var item in MeasurementClassHelper.Instance.cephItems)
                {
                    itemsName.Clear();
                    var i = (Mapper.Map<CephItem, ItemVO>(item));
                    i.IsSpecial = false;
                    i.CreateTime = DateTime.Now;
                    i.UpdateTime = DateTime.Now;
                    // IsSpecial is forced to false here; only UpdateSpecialItems creates special
                    // items.
                    i.ItemColor = GetColorByItemType(i.ItemType);
                    i.IsNameContainChinese = HasChinese(item.Attribute_Name);

                    var pointNameList = item.GetPointNameList();
                    // Items whose point-name count is below the minimum for their type, or whose
                    // type has no rule, are never saved.
                    if (ItemValidCheck((CephItemType)i.ItemType, pointNameList.Count))
                    {
                        foreach (var name in pointNameList)
                        {
                            // Points are added in the order of the item's name list; a name with
                            // no saved point is dropped, so the stored item can hold fewer points
                            // than the count that passed the check.
                            var temp = points.FirstOrDefault(p => p.NameStr == name);
                            if (temp != null)
                            {
                                i.Points.Add(temp);
                            }
                        }
                        // Like UpdatePoints, an exception here ends the loop for all remaining
                        // items and is only logged.
                        ItemService.CreateOrUpdateItemWithPoints(i);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "同步item信息异常");
            }
        }

        /// <summary>
        /// Maps an item type to its display color: the angle types share one color, the distance
        /// types share a second, and every other type, including the special items, gets the
        /// default.
        /// </summary>
        public Color GetColorByItemType(int itemType)
        {
            switch (itemType)
            {
                case (int)CephItemType.Angle3P:
                case (int)CephItemType.Angle3PII:
                case (int)CephItemType.Angle4P:
                case (int)CephItemType.Angle4PII:
                case (int)CephItemType.Angle5P:
                case (int)CephItemType.Angle5PII:
                    return ColorTranslator.FromHtml("#FFC000");
                case (int)CephItemType.FootDistance:
                case (int)CephItemType.PointVerticalDistance:
                case (int)CephItemType.PointToLineDistance:
                case (int)CephItemType.PointToLineDistanceII:
                case (int)CephItemType.PointToPointDistance:
                case (int)CephItemType.FootDistanceII:
                case (int)CephItemType.FootDistanceIII:
                    return ColorTranslator.FromHtml("#FFFF00");
                default:
                    return ColorTranslator.FromHtml("#00B4F0");
            }
        }

        /// <summary>
        ///创建或更新特殊item
        /// </summary>
        public void UpdateSpecialItems()
        {
            // Does nothing when the XML file is absent; each child element of the root becomes one
            // built-in special item with no points.
            if (File.Exists(MethodBasicInfo.SpecialItemXMLFullPath))
            {
                try
                {
                    // Attribute(...).Value throws when an attribute is missing, which jumps to the
                    // catch and skips every element after the bad one.
                    XDocument document = XDocument.Load(MethodBasicInfo.SpecialItemXMLFullPath);
                    var xElements = document.Root.Elements();
                    foreach (var element in xElements)
                    {
                        ItemVO item = new ItemVO();
                        item.IsSpecial = true;
                        item.CreateTime = DateTime.Now;
                        item.UpdateTime = DateTime.Now;
                        item.IsBuildIn = true;

                        // The trimmed name is used for all three language names, so special items
                        // carry the same text in each language.
                        item.Name = element.Attribute("Name").Value.Trim();
                        item.NameHant = item.Name;
                        item.NameUS = item.Name;

                        // Norm values are copied as raw strings without parsing, and the
                        // sex-specific norm fields compared in ItemEquals are left unset.
                        item.MeanT = element.Attribute("Mean_T").Value;
                        item.Mean = element.Attribute("Mean").Value;
                        item.SdT = element.Attribute("SD_T").Value;
                        item.Sd = element.Attribute("SD").Value;
                        item.Reference = element.Attribute("Reference").Value;

                        item.Description = element.Attribute("Desc").Value;

                        // Name matching is case-insensitive and covers four names; any other name
                        // leaves ItemType as set by the ItemVO constructor.
                        if (item.Name.ToLower().Equals("ei"))
                        {
                            item.ItemType = (int)CephItemType.EI;
                        }
                        else if (item.Name.ToLower().Equals("odi"))
                        {
                            item.ItemType = (int)CephItemType.ODI;
                        }
                        else if (item.Name.ToLower().Equals("apdi"))
                        {
                            item.ItemType = (int)CephItemType.APDI;
                        }
                        else if (item.Name.ToLower().Equals("cf"))
                        {
                            item.ItemType = (int)CephItemType.CF;
                        }
                        // None of the four special types is listed in GetColorByItemType, so these
                        // items get its default color.
                        item.ItemColor = GetColorByItemType(item.ItemType);
                        ItemService.CreateOrUpdateItemWithPoints(item);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "同步specialitem信息异常");
                }
            }

        }

        /// <summary>
        /// 更新分析方法到数据库
        /// </summary>
        public void UpdateMethods()
        {
            // Items are read once up front, so UpdateItems and UpdateSpecialItems must run first
            // for their items to be linked.
            try
            {
                var items = ItemService.GetItems(-1).ResultInfo;
                foreach (var method in MeasurementClassHelper.Instance.cephMethods)
                {
                    var m = (Mapper.Map<CephMethod, MethodVO>(method));
                    m.CreateTime = DateTime.Now;
                    m.UpdateTime = DateTime.Now;
                    m.IsNameContainChinese = HasChinese(method.Attribute_Name);

                    var itemNameList = method.GetItemList();
                    // Where keeps the order of the database item list, not the order of the
                    // method's own item list, so the saved item order follows the service's
                    // ordering.
                    m.Items = items.Where(p => itemNameList.Any(x => x.Attribute_Name == p.NameStr)).ToList();
                    MethodService.CreateorUpdateMethod(m);
                }
                // Methods are re-read after all are saved so a parent method listed after its
                // child can still be found when linking.
                var methods = MethodService.GetMethods(-1).ResultInfo;
                foreach (var method in MeasurementClassHelper.Instance.cephMethods)
                {
                    // Only methods that name a parent are touched; a missing child or parent
                    // record skips the link without logging.
                    if (!string.IsNullOrEmpty(method.ParentName))
                    {
                        var current = methods.FirstOrDefault(m => m.NameStr == method.Attribute_Name);
                        if (current != null)
                        {
                            var parent = methods.FirstOrDefault(m => m.NameStr == method.ParentName);
                            if (parent != null)
                            {
                                current.UpdateTime = DateTime.Now;
                                // Stores the parent by its database Id, which exists only after
                                // the first pass has saved it.
                                current.RefMethodID = parent.Id;
                                MethodService.UpdateMethodReference(current);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As with the other sync methods, one failure stops the remaining methods and is
                // only logged.
                logger.Error(ex, "同步method信息异常");
            }
        }
        /// <summary>
        /// 分析方法中值是否完整的验证
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool ItemValidCheck(CephItemType itemType, int count)
        {
            // Returns whether an item of the given type has at least the minimum number of point
            // names; for example, Angular with 2 points gives false and with 3 gives true.
            bool result = true;
            switch (itemType)
            {
                case CephItemType.Angular:
                case CephItemType.Linear:
                case CephItemType.TowRoad:
                case CephItemType.TowRoadAngular:
                    if (count < 3)
                    {
                        result = false;
                    }
                    break;
                // These five types need 4 points, so LengthRatio with 3 names is rejected.
                case CephItemType.AngleAngle:
                case CephItemType.AngleDistance:
                case CephItemType.DistanceAngle:
                case CephItemType.LengthRatio:
                case CephItemType.DistanceRatio:
                    if (count < 4)
                    {
                        result = false;
                    }
                    break;
                // These four types need 5 points.
                case CephItemType.Wits:
                case CephItemType.AP:
                case CephItemType.FacialHeight:
                case CephItemType.InterTowRoad:
                    if (count < 5)
                    {
                        result = false;
                    }
                    break;
                // The two ratio types here need only 2 names.
                case CephItemType.AngleRatio:
                case CephItemType.HeightRatio:
                    if (count < 2)
                    {
                        result = false;
                    }
                    break;
                // Area needs at least 8 points; 7 names gives false.
                case CephItemType.Area:
                    if (count < 8)
                    {
                        result = false;
                    }
                    break;
                // Any type not listed is rejected whatever the count, which keeps such items out
                // of UpdateItems.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 比较点的信息是否一致
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public bool PointsEquals(PointVO p1, PointVO p2, List<PointVO> list1, List<PointVO> list2)
        {
            // Returns false when either point is null, when any compared field differs, or when a
            // comparison throws, such as a null NameStr, Description or FullName.
            try
            {
                bool result = true;
                if (p1 != null && p2 != null)
                {
                    // Name, built-in, computed and image flags are checked first; after these
                    // pass, both points share the same IsCompute and HasImage values.
                    if (!p1.NameStr.Equals(p2.NameStr))
                    {
                        return false;
                    }
                    if (p1.IsBuildIn != p2.IsBuildIn)
                    {
                        return false;
                    }
                    if (p1.IsCompute != p2.IsCompute)
                    {
                        return false;
                    }
                    if (p1.HasImage != p2.HasImage)
                    {
                        return false;
                    }
                    // Computed points compare parent lists by count and then by name at each
                    // position, so the same parents in a different order count as different.
                    if (p2.IsCompute)
                    {
                        if (list1.Count() != list2.Count())
                        {
                            return false;
                        }
                        for (int i = 0; i < list1.Count(); i++)
                        {
                            if (!list1[i].NameStr.Equals(list2[i].NameStr))
                            {
                                return false;
                            }
                        }
                    }
                    else if (!p1.HasImage)
                    {
                        // Coordinates and label positions are compared only for non-computed
                        // points without an image; points with an image skip them.
                        if (p1.X != p2.X)
                        {
                            return false;
                        }
                        if (p1.Y != p2.Y)
                        {
                            return false;
                        }
                        if (p1.TextX != p2.TextX)
                        {
                            return false;
                        }
                        if (p1.TextY != p2.TextY)
                        {
                            return false;
                        }
                    }
                    // Description and FullName are compared for every kind of point; String.Equals
                    // is case-sensitive.
                    if (!p1.Description.Equals(p2.Description))
                    {
                        return false;
                    }
                    if (!p1.FullName.Equals(p2.FullName))
                    {
                        return false;
                    }
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "点比较异常");
                return false;
            }

        }

        /// <summary>
        /// 比较Item的信息是否一致（测量值Point 顺序也要验证）
        /// </summary>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public bool ItemEquals(ItemVO item1, ItemVO item2, List<PointVO> list1, List<PointVO> list2)
        {
            // Compares type, built-in flag, the overall and sex-specific mean and SD values, the
            // reference, and then the point lists by name in order; any exception, such as a null
            // argument, is logged and gives false.
            try
            {
                if (item1.NameStr != item2.NameStr)
                {
                    return false;
                }
                if (item1.ItemType != item2.ItemType)
                {
                    return false;
                }
                if (item1.IsBuildIn != item2.IsBuildIn)
                {
                    return false;
                }
                if (item1.MeanT != item2.MeanT)
                {
                    return false;
                }
                if (item1.Mean != item2.Mean)
                {
                    return false;
                }
                if (item1.Sd != item2.Sd)
                {
                    return false;
                }
                if (item1.SdT != item2.SdT)
                {
                    return false;
                }
                // The male and female norm fields must match as well, so two items equal in their
                // overall norms but differing by sex count as different.
                if (item1.MeanTMale != item2.MeanTMale)
                {
                    return false;
                }
                if (item1.MeanMale != item2.MeanMale)
                {
                    return false;
                }
                if (item1.SdMale != item2.SdMale)
                {
                    return false;
                }
                if (item1.SdTMale != item2.SdTMale)
                {
                    return false;
                }
                if (item1.MeanTFemale != item2.MeanTFemale)
                {
                    return false;
                }
                if (item1.MeanFemale != item2.MeanFemale)
                {
                    return false;
                }
                if (item1.SdFemale != item2.SdFemale)
                {
                    return false;
                }
                if (item1.SdTFemale != item2.SdTFemale)
                {
                    return false;
                }
                if (item1.Reference != item2.Reference)
                {
                    return false;
                }
                // Point lists must have the same length; two empty lists skip the loop and the
                // items compare equal.
                if (list1.Count() != list2.Count())
                {
                    return false;
                }
                for (int i = 0; i < list1.Count(); i++)
                {
                    if (list1.Count() < 1)
                    {
                        return true;
                    }
                    if (list1[i].NameStr != list2[i].NameStr)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Item比较异常");
                return false;
            }
        }

        /// <summary>
        /// 比较Method的信息是否一致  对用到的Item的顺序进行验证
        /// </summary>
        /// <param name="method1"></param>
        /// <param name="method2"></param>
        /// <param name="itemsName1"></param>
        /// <param name="itemsName2"></param>
        /// <returns></returns>
        public bool MethodEquals(MethodVO method1, MethodVO method2, List<ItemVO> itemsName1, List<ItemVO> itemsName2)
        {
            // Compares name, built-in flag, description and the item lists by name in order;
            // unlike the other comparisons there is no catch, so a null method, name or
            // description throws to the caller.
            bool result = true;
            if (!method1.NameStr.Equals(method2.NameStr))
            {
                return false;
            }
            if (!method1.IsBuildIn.Equals(method2.IsBuildIn))
            {
                return false;
            }
            if (!method1.Description.Equals(method2.Description))
            {
                return false;
            }
            // Item order matters: a method whose items are swapped counts as different, while two
            // empty lists compare equal.
            if (itemsName1.Count() != itemsName2.Count())
            {
                return false;
            }
            for (int i = 0; i < itemsName1.Count(); i++)
            {
                if (itemsName1.Count() < 1)
                {
                    return true;
                }
                if (itemsName1[i].NameStr != itemsName2[i].NameStr)
                {
                    return false;
                }
            }
            return result;
        }
    }
}
