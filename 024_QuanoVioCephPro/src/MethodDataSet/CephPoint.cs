/*
 * Models one landmark point: its flags, coordinates, text placement, image path and, for points
 * derived from others, four parent point names. A single counter, exposed as ReferCount, tracks
 * both the items that use the point (ItemNameList) and the computed points that name it as a
 * parent (ComputeChildNameList). The add and remove methods move that counter together with the
 * matching list. Static validators check a proposed point against PointXMLHelper.PointList and
 * return numeric codes. Renames and parent changes through UpdateInfo and UpdateFourParent also
 * update the linked items via ItemXMLHelper and the parent points via PointXMLHelper.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    ///     记录关于点的具体信息，由XML中保存下来的.
    /// </summary>
    public class CephPoint
    {
    
        /// <summary>
        /// Shared counter for both kinds of dependants: each item name in ItemNameList and each
        /// computed child in ComputeChildNameList adds one. A point used by two items and one child
        /// therefore has 3.
        /// </summary>
        private int _referCount; //被项所使用的次数

        /// <summary>
        ///     文字输出位置
        /// </summary>
        private QuanoVio.CephNex.Common.Enumeration.TextLocation _pointTextLoc;

        /// <summary>
        ///     第1作用点名称
        /// </summary>
        public string PointIndex { get; set; }
        /// <summary>
        ///     从ANb中取的父方法，是否属于第几个方法
        /// </summary>
        /// <param name="index">第【1,】个</param>
        /// <returns></returns>
        public string GetParentName(int index)
        {
            // Index 0 to 3 selects ParentP1Name to ParentP4Name; any other index returns an empty
            // string, so 4 or -1 gives "".
            var tmp = string.Empty;
            switch (index)
            {
                case 0:
                    tmp = ParentP1Name;
                    break;
                case 1:
                    tmp = ParentP2Name;
                    break;
                case 2:
                    tmp = ParentP3Name;
                    break;
                case 3:
                    tmp = ParentP4Name;
                    break;
            }

            return tmp;
        }

        #region 成员属性

        /// <summary>
        ///     点名称
        /// </summary>
        public string Attribute_Name { get; set; }

        /// <summary>
        ///     内置还是自定义
        /// </summary>
        public int Attribute_IsBuildIn { get; set; }

      

        /// <summary>
        ///     点是否在地图上显示
        /// </summary>
        public int Attribute_HasImage { get; set; }

        /// <summary>
        ///     点是否由其它点计算而来
        /// </summary>
        public int Attribute_IsCompute { get; set; }

        /// <summary>
        ///     点的描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        ///     如果点是直接绘制产生的，则需要X/Y， 点的位置用X,Y刻画
        /// </summary>
        public int X { get; set; }

        /// <summary>
        ///     如果点是直接绘制产生的，则需要X/Y， 点的位置用X,Y刻画
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        ///     点文字的位置某天用TextX,TextY刻画
        /// </summary>
        public int TextX { get; set; }

        /// <summary>
        ///     点文字的位置某天用TextX,TextY刻画
        /// </summary>
        public int TextY { get; set; }

        /// <summary>
        ///     标定点的全名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        ///     文字输出位置
        /// </summary>
        public QuanoVio.CephNex.Common.Enumeration.TextLocation PointTextLoc
        {
            get => _pointTextLoc;
            set => _pointTextLoc = value;
        }

        /// <summary>
        ///     计算点的图片路径为空，只有直接绘制出来的点才有图片
        /// </summary>
        public string  ImagePath { get; set; }

        /// <summary>
        ///     当类型计算而来的时候，计算规则如下：
        /// </summary>
        public string ParentP1Name { get; set; }

        /// <summary>
        ///     当类型计算而来的时候，计算规则如下：
        /// </summary>
        public string ParentP2Name { get; set; }

        /// <summary>
        ///     当类型计算而来的时候，计算规则如下：
        /// </summary>
        public string ParentP3Name { get; set; }

        /// <summary>
        ///     当类型计算而来的时候，计算规则如下：
        /// </summary>
        public string ParentP4Name { get; set; }

        /// <summary>
        ///     父点是否已经全部加载
        /// </summary>
        private bool _isParentLoaded;

        /// <summary>
        /// Read-only; the backing field is written only by the constructor that takes four parent
        /// names, which sets it to false.
        /// </summary>
        public bool IsParentLoaded
        {
            get => _isParentLoaded;
        }

        /// <summary>
        ///     判断该点是否应该删除,点只有被引用为0的时候才可以提供给用户删除掉。
        /// </summary>
        public int ReferCount => _referCount;

        #endregion

        /// <summary>
        ///     点的计算方法
        /// </summary>
        public static void ComputeMethod()
        {
        }

        /// <summary>
        ///     内置名称列表
        /// </summary>
        private List<string>  ItemNameList = new List<string>();

        /// <summary>
        ///     依附该点的计算点的列表
        /// </summary>
        private List<string>  ComputeChildNameList = new List<string>();

        /// <summary>
        ///     获取ItemNameList的复制对象
        /// </summary>
        private List<string>  _itemNameList = new List<string>();

        /// <summary>
        ///     获取PItemName的复制
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public void GetItemName(ref List<string> itemname)
        {
            // Clears the caller's list and copies every item name in order, so the caller can
            // change its copy without touching ItemNameList.
            itemname.Clear();
            for (var i = 0; i < ItemNameList.Count; i++) itemname.Add(ItemNameList[i]);
        }

        /// <summary>
        ///     获取PItemName的复制,用ImageManager中。
        /// </summary>
        /// <returns></returns>
        public string GetItemNameStr()
        {
            var ret = "";

            // Each name is wrapped in 【】 and followed by a space: items "A" and "B" give "【A】 【B】
            // ", and no items give an empty string.
            for (var i = 0; i < ItemNameList.Count; i++) ret += "【" + ItemNameList[i] + "】 ";

            return ret;
        }

        #region 构造函数1

        /// <summary>
        ///     指定名称、内置否、有无图片、是否计算点的构造函数，全名与名称相同
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="hasimage"></param>
        /// <param name="iscompute"></param>
        public CephPoint(string name, int isbuildin, int hasimage, int iscompute)
        {
            // Sets the four flags directly and uses the name as the full name; parents,
            // coordinates and image path keep their defaults.
            Attribute_Name = name;
            Attribute_IsBuildIn = isbuildin;
            Attribute_HasImage = hasimage;
            Attribute_IsCompute = iscompute;
            FullName = name;
            _referCount = 0;
            ItemNameList.Clear();
        }

        /// <summary>
        ///     定义为ABO和ANb点，其它点没有作用的构造函数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuild"></param>
        public CephPoint(string name, int isbuild)
        {
            // Only the built-in flag is set; the name and the other properties stay at their
            // defaults.
            _referCount = 0;
            ItemNameList.Clear();
            Attribute_IsBuildIn = isbuild;
        }

        /// <summary>
        ///     Release版源代码使用的构造函数，供PointXMLHelper.DecodeFromNode使用。图片名在其中生成。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="bmppath"></param>
        /// <param name="desc"></param>
        /// <param name="fullname"></param>
        public CephPoint(string name, int isbuild, string bmppath, string desc, string fullname)
        {
            // HasImage is forced to 1 and the image path is taken as given.
            Attribute_Name = name;
            _referCount = 0;
            ItemNameList.Clear();
            Attribute_IsBuildIn = isbuild;
            ImagePath = bmppath;
            Attribute_HasImage = 1;
            Describe = desc;
            FullName = fullname;
        }

        /// <summary>
        ///     Release版源代码使用的构造函数，供PointXMLHelper.DecodeFromNode使用。图片名在其中生成。
        ///     没有图片相对路径的情况。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="bmppath"></param>
        /// <param name="desc"></param>
        /// <param name="fullname"></param>
        public CephPoint(string name, int isbuild, string desc, string fullname)
        {
            _referCount = 0;
            Attribute_Name = name;
            ItemNameList.Clear();
            Attribute_IsBuildIn = isbuild;
            // The image path is derived from the name, so a point named "N" gets "N.jpg".
            ImagePath = name + ".jpg";
            Attribute_HasImage = 1;
            Describe = desc;
            FullName = fullname;
        }

        /// <summary>
        ///     得到X，Y坐标,Lx，Ly、LL等文本输出位置等信息。该构造函数供新建不带图标的点的时候使用。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuild"></param>
        /// <param name="desc"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="textx"></param>
        /// <param name="texty"></param>
        /// <param name="loc"></param>
        public CephPoint(string name, int isbuild, string desc, int x, int y, int textx, int texty,
            QuanoVio.CephNex.Common.Enumeration.TextLocation loc, string fullname)
        {
            // A drawn point without an image: HasImage and IsCompute are both 0, and position,
            // text offsets and text location come from the arguments.
            _referCount = 0;
            ItemNameList.Clear();
            Attribute_IsBuildIn = isbuild;
            Attribute_HasImage = 0;
            Attribute_IsCompute = 0;
            Attribute_Name = name;
            X = x;
            Y = y;
            TextX = textx;
            TextY = texty;
            _pointTextLoc = loc;
            Describe = desc;
            FullName = fullname;
        }

        /// <summary>
        ///     定义为ABO和ANb点，其它点计算而来的构造函数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="desc"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public CephPoint(string name, CephPoint p1, CephPoint p2, CephPoint p3, CephPoint p4, string desc)
        {
            // Always a non-built-in computed point. Each parent must be non-null, because its name
            // is read and BeParentAdd registers this point as its child, raising that parent's
            // ReferCount by one unless it already lists this name.
            Attribute_Name = name;
            Attribute_IsBuildIn = 0;
            Attribute_IsCompute = 1;

            ParentP1Name = p1.Attribute_Name;
            p1.BeParentAdd(name);

            ParentP2Name = p2.Attribute_Name;
            p2.BeParentAdd(name);

            ParentP3Name = p3.Attribute_Name;
            p3.BeParentAdd(name);

            ParentP4Name = p4.Attribute_Name;
            p4.BeParentAdd(name);

            Describe = desc;
            FullName = name;
        }

        #endregion

        #region 增加点是判断，删除的时候自己判断，不在这进行判断了。

        /// <summary>
        ///     正确返回0，
        ///     有同名点返回2，
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="parentp1"></param>
        /// <param name="parentp2"></param>
        /// <param name="parentp3"></param>
        /// <param name="desc"></param>
        /// <param name="fullname"></param>
        /// <returns></returns>
        public static int IsCephValuesValid(string name, int isbuildin, string parentp1, string parentp2,
            string parentp3, string parentp4, string desc, string fullname)
        {
            // Checks run in a fixed order and the first failure decides the code: 3 built-in, 1 no
            // points loaded, 2 name taken, 4 to 7 for the first missing or unknown parent, 8
            // repeated parents, 0 valid.
            var ret = 0;
            //内置点
            if (isbuildin == 1)
            {
                ret = 3;
                return ret;
            }

            //点列表为空
            if (PointXMLHelper.PointList.Count <= 0)
            {
                ret = 1;
                return ret;
            }

            //同名作用点
            if (PointXMLHelper.IsNameExists(name))
            {
                ret = 2;
                return ret;
            }

            //父点名为空或不存在点类中
            if (string.IsNullOrEmpty(parentp1) || !PointXMLHelper.IsNameExists(parentp1))
            {
                // A null or empty name, or one PointXMLHelper doesn't know, fails. parentp1 gives
                // 4 and each later slot gives the next code, so a bad parentp3 gives 6.
                ret = 4;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp2) || !PointXMLHelper.IsNameExists(parentp2))
            {
                ret = 5;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp3) || !PointXMLHelper.IsNameExists(parentp3))
            {
                ret = 6;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp4) || !PointXMLHelper.IsNameExists(parentp4))
            {
                ret = 7;
                return ret;
            }

            //父点相等的检查
            var src = new List<string> {parentp1, parentp2, parentp3, parentp4};
            var count = src.Count;
            // Distinct drops repeats, so a smaller count means two parents share a name;
            // ["A","B","A","C"] gives 3 against 4 and returns 8.
            var count_d = src.Distinct().Count();

            if (count != count_d)
            {
                ret = 8;
                return ret;
            }

            return ret;
        }

        /// <summary>
        ///     判断该点的值是否能够修改成现在这样子。
        ///     0代表可以修改，3表示内置点不能被修改，1表示点列表为空，4-7表示父点无效，8表示父点重复，2表示父点等于点本身。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="parentp1"></param>
        /// <param name="parentp2"></param>
        /// <param name="parentp3"></param>
        /// <param name="parentp4"></param>
        /// <param name="desc"></param>
        /// <param name="fullname"></param>
        /// <returns></returns>
        public static int IsUpdateCephValuesValid(string name, int isbuildin, string parentp1, string parentp2,
            string parentp3, string parentp4, string desc, string fullname)
        {
            // Same order and codes as IsCephValuesValid except that there is no existing-name
            // check. Here code 2 instead means a parent equals the point's own name, which is
            // checked last.
            var ret = 0;
            //内置点
            if (isbuildin == 1)
            {
                ret = 3;
                return ret;
            }

            //点列表为空
            if (PointXMLHelper.PointList.Count <= 0)
            {
                ret = 1;
                return ret;
            }

            //父点名为空或不存在点类中
            if (string.IsNullOrEmpty(parentp1) || !PointXMLHelper.IsNameExists(parentp1))
            {
                ret = 4;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp2) || !PointXMLHelper.IsNameExists(parentp2))
            {
                ret = 5;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp3) || !PointXMLHelper.IsNameExists(parentp3))
            {
                ret = 6;
                return ret;
            }

            if (string.IsNullOrEmpty(parentp4) || !PointXMLHelper.IsNameExists(parentp4))
            {
                ret = 7;
                return ret;
            }

            //父点相等的检查
            var src = new List<string> {parentp1, parentp2, parentp3, parentp4};
            var count = src.Distinct().Count();

            if (count != src.Count)
            {
                ret = 8;
                return ret;
            }

            //更新点的父点的时候，父点不能等于点本身
            if (parentp4.Equals(name) || parentp3.Equals(name) || parentp2.Equals(name) || parentp1.Equals(name))
            {
                // Reached only after the parents are known to be set and distinct; a point named
                // "X" with parents "A","B","C","X" returns 2.
                ret = 2;
                return ret;
            }

            return ret;
        }

        /// <summary>
        ///     判断Export得到点名是否合法.
        ///     正确返回0，  内置点返回3， 父点个数不足返回1， 有同名点返回2，
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public static int IsCephValuesValid(string name, int isbuildin)
        {
            // The first match wins: 3 for built-in, then 1 if no points are loaded, then 2 if the
            // name is taken, else 0. Parents aren't considered.
            var ret = 0;
            //内置点
            if (isbuildin == 1)
                ret = 3;
            else if (PointXMLHelper.PointList.Count <= 0)
                ret = 1;
            else if (PointXMLHelper.IsNameExists(name)) ret = 2;

            return ret;
        }

        #endregion

        /// <summary>
        ///     定义为ABO和ANb点，其它点计算而来的构造函数
        ///     FromNode专用。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="desc"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public CephPoint(string name, int isbuildin, string parentp1, string parentp2, string parentp3, string parentp4,
            string desc, string fullname)
        {
            // Stores the four parent names as given without touching the parent points, so their
            // child lists and counters aren't updated here. IsParentLoaded is set to false.
            Attribute_Name = name;
            Attribute_IsBuildIn = isbuildin;
            Attribute_HasImage = 0;
            Attribute_IsCompute = 1;

            _isParentLoaded = false;

            ParentP1Name = parentp1;
            ParentP2Name = parentp2;
            ParentP3Name = parentp3;
            ParentP4Name = parentp4;
            Describe = desc;
            FullName = fullname;
        }

        #region 添加内置项 与删除内置项, 名字查询

        /// <summary>
        ///     添加一个项目的引用计数，
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool AddOperHappen(CephItem item)
        {
            // A name that is already listed returns false and leaves the counter alone; otherwise
            // the counter and the list both grow by one.
            if (ItemNameList.Contains(item.Attribute_Name)) return false;
            _referCount++;
            ItemNameList.Add(item.Attribute_Name);
            return true;
        }

        /// <summary>
        ///     增加计算点
        /// </summary>
        /// <param name="childname"></param>
        public void BeParentAdd(string childname)
        {
            // Both branches add the child and count it once. A repeated name is ignored, so the
            // counter counts distinct children.
            if (ComputeChildNameList.Count == 0)
            {
                ComputeChildNameList.Add(childname);
                _referCount++;
            }
            else if (!ComputeChildNameList.Contains(childname))
            {
                ComputeChildNameList.Add(childname);
                _referCount++;
            }
        }

        /// <summary>
        ///     增加项目引用
        /// </summary>
        /// <param name="item"></param>
        public void AddItemRefer(string itemname)
        {
            //增加之前先查询是否已经存在这个项了。
            if (!ItemNameList.Contains(itemname))
            {
                // Same effect as AddOperHappen, but by name and without a result.
                ItemNameList.Add(itemname);
                _referCount++;
            }
        }

        /// <summary>
        ///     减少项目引用
        /// </summary>
        /// <param name="itemname"></param>
        public void SubItemRefer(string itemname)
        {
            //如果都无这个项目了，自然也无法减少
            if (!ItemNameList.Contains(itemname)) return;

            //减少之前先查询是否已经存在这个项了。
            var offset = -1;

            // The loop doesn't break, so offset ends at the last matching index and that entry is
            // removed; the counter drops by one per call.
            for (var i = 0; i < ItemNameList.Count; i++)
                if (ItemNameList[i].Equals(itemname))
                    offset = i;
            if (offset != -1)
            {
                ItemNameList.RemoveAt(offset);
                _referCount--;
            }
        }

        /// <summary>
        ///     减少项目引用。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool SubOperHappend(CephItem item)
        {
            // Returns false when the counter is already 0 or the item isn't listed; otherwise
            // removes the first matching name and lowers the counter.
            if (_referCount <= 0 || !ItemNameList.Contains(item.Attribute_Name))
                return false;
            _referCount--;
            ItemNameList.Remove(item.Attribute_Name);
            return true;
        }

        /// <summary>
        ///     计算点有删除计算点，即父点计算点依赖子点， 作用点没有用子点
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool ChildSub(CephPoint p)
        {
            // Uses only the child's name and follows the same guard on the counter as the string
            // overload.
            if (_referCount <= 0 || !ComputeChildNameList.Contains(p.Attribute_Name))
                return false;
            _referCount--;
            ComputeChildNameList.Remove(p.Attribute_Name);
            return true;
        }

        /// <summary>
        ///     删除当前点，对其所有父点的引用。
        /// </summary>
        public void SubFromAllChildPointsRefer()
        {
            // ToList takes a snapshot because ChildSub removes from ComputeChildNameList, and
            // changing a List<T> while foreach walks it throws InvalidOperationException. Each
            // successful removal lowers the counter by one.
            foreach (var childname in ComputeChildNameList.ToList()) ChildSub(childname);
        }

        /// <summary>
        ///     获取计算点列表
        /// </summary>
        /// <returns></returns>
        public string GetComputeChildNameListstring()
        {
            // Same 【name】 format as GetItemNameStr, applied to the computed children.
            var ret = "";

            for (var i = 0; i < ComputeChildNameList.Count; i++) ret += "【" + ComputeChildNameList[i] + "】 ";

            return ret;
        }

        public bool ChildSub(string p)
        {
            // Removes one child name and lowers the counter; returns false without change if the
            // counter is 0 or the name isn't listed.
            if (_referCount <= 0 || !ComputeChildNameList.Contains(p))
                return false;
            _referCount--;
            ComputeChildNameList.Remove(p);
            return true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // Starts as true and turns false only when obj isn't a CephPoint, which includes null;
            // any field mismatch returns early.
            var result = true;
            if (obj is CephPoint)
            {
                var tmp = (CephPoint) obj;
                if (!tmp.Attribute_Name.Equals(Attribute_Name)) return false;
                if (tmp.Attribute_IsBuildIn != Attribute_IsBuildIn) return false;
                if (tmp.Attribute_IsCompute != Attribute_IsCompute) return false;
                if (tmp.Attribute_HasImage != Attribute_HasImage) return false;

                // Computed points are compared by their four parent names, drawn points without an
                // image by position and text offsets, and image points by neither. Item and child
                // references never affect equality.
                if (tmp.Attribute_IsCompute == 1)
                {
                    if (!tmp.ParentP1Name.Equals(ParentP1Name))
                        return false;

                    if (!tmp.ParentP2Name.Equals(ParentP2Name))
                        return false;

                    if (!tmp.ParentP3Name.Equals(ParentP3Name))
                        return false;

                    if (!tmp.ParentP4Name.Equals(ParentP4Name))
                        return false;
                }
                else if (Attribute_HasImage == 0)
                {
                    if (X != tmp.X) return false;

                    if (Y != tmp.Y) return false;

                    if (TextX != tmp.TextX) return false;

                    if (TextY != tmp.TextY) return false;
                }

                // Describe and FullName are compared for every kind of point.
                if (!tmp.Describe.Equals(Describe))
                    return false;

                if (!tmp.FullName.Equals(FullName))
                    return false;
            }
            else
            {
                result = false;
            }

            return result;
        }

        public void ToXMLNode()
        {
        }
   

        #region 增加项目引用

        /// <summary>
        ///     CephItem.cs使用的增加器
        /// </summary>
        /// <param name="item"></param>
        public void AddItemRefer(CephItem item)
        {
            // Unlike AddItemRefer(string), the name is appended and counted without checking
            // whether it is already present.
            ItemNameList.Add(item.Attribute_Name);
            _referCount++;
        }

        #endregion

        #region 删除关于某项目的名称

        /// <summary>
        /// Removes the first matching name and lowers the counter; unlike SubOperHappend, it
        /// doesn't check that the counter is above 0.
        /// </summary>
        public bool DeleteItemRefer(string itemname)
        {
            if (ItemNameList.Contains(itemname))
            {
                ItemNameList.Remove(itemname);
                _referCount--;
                return true;
            }

            return false;
        }

        #endregion

        public bool ClearItemNames()
        {
            var ret = true;
            // Only the item part of the counter is taken away and children stay counted: 2 items
            // and 1 child give 3, which leaves 1 after clearing. Always returns true.
            _referCount = _referCount - ItemNameList.Count;
            ItemNameList.Clear();
            return ret;
        }

        /// <summary>
        /// True while any item still refers to this point; computed children aren't considered.
        /// </summary>
        public bool IsItemUsed()
        {
            if (ItemNameList.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        ///     是否为计算点  有名称的话就继续删除。
        /// </summary>
        /// <returns></returns>
        public bool IsComputeParent()
        {
            // True while any computed point still names this one as a parent.
            if (ComputeChildNameList.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Uses the name alone, which agrees with Equals because equal points always share a name.
        /// Renaming changes the hash, so a point in a hashed collection has to be taken out before
        /// the rename and put back after.
        /// </summary>
        public override int GetHashCode()
        {
            return Attribute_Name.GetHashCode();
        }

        /// <summary>
        ///     因为这个项点都是属性，直接实现即可
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public string GetPropertyValue(string FieldName)
        {
            try
            {
                // Reads a public property by name through reflection. An unknown name makes
                // GetProperty return null, and the resulting exception is caught and turned into
                // null.
                var ret = System.Convert.ToString(GetType().GetProperty(FieldName).GetValue(this, null));
                // An empty text value is also reported as null; X set to 12 comes back as "12".
                if (string.IsNullOrEmpty(ret))
                    return null;
                return ret;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public bool SetPropertyValue(string FildName, string value)
        {
            try
            {
                var myType = GetType();

                // Convert.ChangeType turns the text into the property's type, so "15" becomes 15
                // for X. Text that won't convert, an unknown name, or a property with no public
                // setter such as ReferCount throws and yields false.
                var tmpobject =
                    System.Convert.ChangeType(value, myType.GetProperty(FildName).PropertyType);

                myType.GetProperty(FildName).SetValue(this, tmpobject, null);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void GetPropertiesList(ref List<string> list)
        {
            list.Clear();
            var myType2 = GetType();
            // Lists public instance properties.
            var Fieldinfo = myType2.GetProperties(System.Reflection.BindingFlags.Instance |
                                              System.Reflection.BindingFlags.Public);
            // The list includes the read-only properties ReferCount and IsParentLoaded, which
            // SetPropertyValue can't change.
            foreach (var temp in Fieldinfo) list.Add(temp.Name);
        }

        /// <summary>
        ///     点的属性修改，增加了LL1等标点之后移除。
        /// </summary>
        /// <param name="propertyname"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int UpdateInfo(string propertyname, string value)
        {
            var ret = 0;
            // Returns 0 when applied, 2 when the value is not a valid number or option, and 3 when
            // the request isn't carried out here. A property name not listed changes nothing and
            // returns 0.
            switch (propertyname)
            {
                //方法的名字
                case "Attribute_Name":
                    // The old name is kept so that items and parents can swap it for the new one;
                    // FullName follows the new name.
                    var oldpointname = Attribute_Name;
                    Attribute_Name = value;
                    FullName = value;
                    // Every item that refers to this point is told about the rename through
                    // PointChangged.
                    for (var i = 0; i < ItemNameList.Count; i++)
                        ItemXMLHelper.QueryByName(ItemNameList[i]).PointChangged(oldpointname, value);
                    if (Attribute_IsCompute == 1)
                    {
                        // Each parent drops the old child name and adds the new one, so its
                        // counter ends where it started, for example 2 to 1 and back to 2. A
                        // parent the lookup can't find is skipped.
                        var p = PointXMLHelper.QueryByName(ParentP1Name);
                        if (p != null)
                            p.ChildSub(oldpointname);
                        p?.BeParentAdd(Attribute_Name);

                        p = PointXMLHelper.QueryByName(ParentP2Name);
                        if (p != null)
                            p.ChildSub(oldpointname);
                        p?.BeParentAdd(Attribute_Name);

                        p = PointXMLHelper.QueryByName(ParentP3Name);
                        if (p != null)
                            p.ChildSub(oldpointname);
                        p?.BeParentAdd(Attribute_Name);

                        p = PointXMLHelper.QueryByName(ParentP4Name);
                        if (p != null)
                            p.ChildSub(oldpointname);
                        p?.BeParentAdd(Attribute_Name);
                    }

                    break;
                    //点是有图还是无图的修改
                    case "Attribute_HasImage":
                    int hasimg;
                    if (!int.TryParse(value, out hasimg))
                        return ret = 2;

                    // Only 0 or 1 are accepted; "2" or "yes" returns 2 with no change.
                    if (hasimg != 0 && hasimg != 1)
                        return ret = 2;

                    // A point that has an image and is set to image again stays as it is.
                    if (Attribute_HasImage == 1 && hasimg == 1)
                        break;

                    // Giving an image to a point without one returns 3 and changes nothing here;
                    // UpdateToHasImage is the method that sets the flag and the path.
                    if (Attribute_HasImage == 0 && hasimg == 1)
                    {
                        //这里需要取消引用计数，取消计算点的引用计数，记录父点的名称
                        ret = 3;
                        break;
                    }

                    // Setting no image clears the image flag and resets position, text
                    // offsets and text location to their defaults.
                    Attribute_HasImage = 0;
                    X = 0;
                    Y = 0;
                    TextX = 0;
                    TextY = 0;
                    PointTextLoc = QuanoVio.CephNex.Common.Enumeration.TextLocation.Left;

                    break;
                    //描述信息的修改
                    case "Describe":
                    Describe = value;
                    break;
                    //X坐标的修改
                    case "X":
                    int valx;
                    if (!int.TryParse(value, out valx))
                        return ret = 2;
                    X = valx;
                    break;
                    //Y坐标的修改
                    case "Y":
                    int valy;
                    if (!int.TryParse(value, out valy))
                        return ret = 2;
                    Y = valy;
                    break;
                    //ly横坐标
                    case "TextX":
                    int valtextx;
                    if (!int.TryParse(value, out valtextx))
                        return ret = 2;
                    TextX = valtextx;
                    break;
                    //ly的纵坐标
                    case "TextY":
                    int valtexty;
                    if (!int.TryParse(value, out valtexty))
                        return ret = 2;
                    TextY = valtexty;
                    break;
                    //文本标输出位置调整
                    case "PointTextLoc":
                    int ptloc;
                    if (!int.TryParse(value, out ptloc))
                        return ret = 2;
                    // Codes map to locations as 0 Left, 1 Top, 2 Right, 3 Bottom; anything else
                    // returns 2.
                    if (ptloc != 0 && ptloc != 1 && ptloc != 2 && ptloc != 3)
                        return ret = 2;
                    if (ptloc == 0) PointTextLoc = QuanoVio.CephNex.Common.Enumeration.TextLocation.Left;
                    if (ptloc == 1) PointTextLoc = QuanoVio.CephNex.Common.Enumeration.TextLocation.Top;
                    if (ptloc == 2) PointTextLoc = QuanoVio.CephNex.Common.Enumeration.TextLocation.Right;
                    if (ptloc == 3) PointTextLoc = QuanoVio.CephNex.Common.Enumeration.TextLocation.Bottom;
                    break;
                    //全名的修改
                    case "FullName":
                    FullName = value;
                    break;
                    // 父点的修改
                    case "ParentP1":
                    case "ParentP2":
                    case "ParentP3":
                    case "ParentP4":
                    // Parents can't be changed through this method, so 3 is returned with no
                    // change; UpdateFourParent does the reassignment together with the reference
                    // bookkeeping.
                    ret = 3;
                    break;
            }

            return ret;
        }

        public int UpdateToHasImage(string imgpath)
        {
            // Sets the flag and the path together; coordinates are left as they are.
            Attribute_HasImage = 1;
            ImagePath = imgpath;
            return 0;
        }

        public int UpdateNoImage()
        {
            // Clears the flag and the path only; unlike UpdateInfo, position and text settings are
            // kept.
            Attribute_HasImage = 0;
            ImagePath = "";
            return 0;
        }

        public int UpdateFourParent(string par1, string par2, string par3, string par4)
        {
            var ret = 0; //默认为更新4个的时候是0error
            //自己质询自己
            var p = PointXMLHelper.QueryByName(ParentP1Name);
            // Each slot follows the same order: the old parent is found by the current name and
            // loses this child, then the slot takes the new name and the new parent gains the
            // child. Keeping the same parent leaves its counter unchanged, one down and then one
            // up.
            if (p != null)
                p.ChildSub(Attribute_Name);
            ParentP1Name = par1;
            // The new parent isn't null-checked, so each new name has to resolve in
            // PointXMLHelper, as IsUpdateCephValuesValid checks with codes 4 to 7.
            p = PointXMLHelper.QueryByName(par1);
            p.BeParentAdd(Attribute_Name);

            p = PointXMLHelper.QueryByName(ParentP2Name);
            if (p != null)
                p.ChildSub(Attribute_Name);
            ParentP2Name = par2;
            p = PointXMLHelper.QueryByName(par2);
            p.BeParentAdd(Attribute_Name);

            p = PointXMLHelper.QueryByName(ParentP3Name);
            if (p != null)
                p.ChildSub(Attribute_Name);
            ParentP3Name = par3;
            p = PointXMLHelper.QueryByName(par3);
            p.BeParentAdd(Attribute_Name);

            p = PointXMLHelper.QueryByName(ParentP4Name);
            if (p != null)
                p.ChildSub(Attribute_Name);
            ParentP4Name = par4;
            p = PointXMLHelper.QueryByName(par4);
            p.BeParentAdd(Attribute_Name);
            // The result is always 0.
            return ret;
        }

        #region 输出与判断

        /// <summary>
        ///     把引用该点的项目名输出到日志。
        /// </summary>
        public void OutPutItms()
        {
            // Each referring item name is written to the class logger at Error level, one entry
            // per name.
            for (var i = 0; i < ItemNameList.Count; i++) m_NLogger.Error(ItemNameList[i]);
        }

        private static Logger m_NLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///     检查是否包含父点，用于计算点增加父点保护的检查，父点不能等于，作用点和父点们，父点不能相等。
        /// </summary>
        /// <param name="ppname">标注点名</param>
        /// <returns></returns>
        public bool IsContains(string ppname)
        {
            var result = true;
            if (Attribute_IsCompute == 1)
            {
                // For a computed point, the candidate and the four parents must all differ: "A"
                // against parents "B","C","D","A" gives 4 distinct of 5 and returns false.
                // Non-computed points always return true.
                var list = new List<string> {ppname, ParentP1Name, ParentP2Name, ParentP3Name, ParentP4Name};
                var countlist = list.Count;
                var countdis = list.Distinct().Count();
                if (countdis != countlist)
                    result = false;
            }
            else
            {
                // 非计算点直接返回
                result = true;
            }

            return result;
        }

        public void PrintInfo()
        {
            // Writes the flags, the description, the parents for computed points, and the counter
            // to the console.
            System.Console.WriteLine("isbuildin:{0}", Attribute_IsBuildIn);
            System.Console.WriteLine("IsCompute：{0}", Attribute_IsCompute);
            System.Console.WriteLine("HasImage：{0}", Attribute_HasImage);
            System.Console.WriteLine("Describe：{0}", Describe);
            if (Attribute_IsCompute == 1)
            {
                System.Console.WriteLine("Parent1：{0}", ParentP1Name);
                System.Console.WriteLine("Parent2：{0}", ParentP2Name);
                System.Console.WriteLine("Parent3：{0}", ParentP3Name);
                System.Console.WriteLine("Parent4：{0}", ParentP4Name);
            }

            System.Console.WriteLine("refercount:{0}", ReferCount);
            System.Console.WriteLine("pp---end---pp", Attribute_Name);
        }

        #endregion
    }
}
