/*
 * Keeps one method's name, flags, description, optional parent name and an ordered list of item
 * names. Adding or removing an item goes through ItemXMLHelper, so the item's own record of
 * methods that refer to it changes in step with this list. ImportAddItem stores only a name, and
 * AssociateItems walks the list to add those references to each item. Mutators report results as
 * integer codes with 0 for success, and they leave the list unchanged when a check fails.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    ///     关于RemoveAllItemRefers,当小于当前点，访问引用信息时会有错误，只有大于当前点的时候才会正确的删除引用。
    /// </summary>
    public class CephMethod
    {
        #region 成员属性

        /// <summary>
        ///     内置项还是自定义项
        /// </summary>
        public int Attribute_IsBuildIn { get; set; }

        /// <summary>
        ///     是否存在父方法
        /// </summary>
        public int Attribute_HasParent { get; set; }

        /// <summary>
        ///     父方法名
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        ///     方法描述
        /// </summary>
        public string Attribute_Desc { get; set; }

        /// <summary>
        ///     方法名
        /// </summary>
        public string Attribute_Name { get; set; }

        #endregion


        /// <summary>
        ///     内置名称列表
        /// </summary>
        private List<string>  ItemNameList = new List<string>();

        /// <summary>
        ///     获取PItemName的复制
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public void GetItemList(ref List<string> itemname)
        {
            // Clearing first makes the caller's list an exact copy of ItemNameList in the same
            // order, so later changes to either list don't affect the other.
            itemname.Clear();
            for (var i = 0; i < ItemNameList.Count; i++) itemname.Add(ItemNameList[i]);
        }

        /// <summary>
        ///     获取该方法ItemNameList中的所有PItem列表，用于输出生成PDF报告
        /// </summary>
        /// <returns></returns>
        public List<CephItem> GetItemList()
        {
            var rtndata = new List<CephItem>();
            // Each stored name is resolved through ItemXMLHelper.QueryByName, so the result has
            // one entry per name in list order; names "A" and "B" give two items in that order.
            ItemNameList.ForEach(i => { rtndata.Add(ItemXMLHelper.QueryByName(i)); });
            return rtndata;
        }

        /// <summary>
        ///     获取单个项目名的方法
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemName(int index)
        {
            // An index outside 0..Count-1 yields null instead of an exception; with three names,
            // index 3 or -1 returns null.
            if (index < 0 || index >= ItemNameList.Count)
                return null;
            return ItemNameList[index];
        }

        /// <summary>
        ///     获取内置项个数
        /// </summary>
        /// <returns></returns>
        public int GetItemCount()
        {
            return ItemNameList.Count;
        }

        /// <summary>
        ///     关联内点,当点加载结束的时候，点本身的ItemCount为0
        /// </summary>
        /// <returns></returns>
        public int AssociateItems()
        {
            var ret = 0;
            // Each listed item gets this method's name added as a reference; ret stays 0 only if
            // every lookup and AddMethodRefer call succeeds.
            for (var i = 0; i < ItemNameList.Count; i++)
                try
                {
                    ItemXMLHelper.QueryByName(ItemNameList[i]).AddMethodRefer(Attribute_Name);
                }
                catch
                {
                    // A failure on one item is swallowed and recorded as 1 so the loop still
                    // reaches the rest; if the second of three names fails, the first and third
                    // are still linked and 1 is returned.
                    ret = 1;
                }

            return ret;
        }

        #region 构造函数

        /// <summary>
        ///     得到名字、内置否、描述、是否有父方法。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isbuildin"></param>
        /// <param name="desc"></param>
        /// <param name="hasparent"></param>
        public CephMethod(string name, int isbuildin, string desc, int hasparent)
        {
            Attribute_Name = name;
            Attribute_IsBuildIn = isbuildin;
            Attribute_Desc = desc;
            Attribute_HasParent = hasparent;
        }

        #endregion

        #region 添加内置名称

        /// <summary>
        ///     添加几个PItem，使用正确的方法，只能使用该方法
        ///     传进来的必须是确保没有重复的内置名称
        /// </summary>
        /// <param name="itemnamelist"></param>
        /// <returns></returns>
        public int AddItem(List<string> itemnamelist)
        {
            var ret = 0;
            // Codes: 1 if the input repeats a name, 2 if any name is already in this method, 3 if
            // any name is unknown to ItemXMLHelper, 0 after adding all. For example, ["A","B","A"]
            // has 2 distinct names against a count of 3, so 1 is returned.
            var count = itemnamelist.Distinct().Count();

            if (count != itemnamelist.Count)
                return 1; //内置名有重复。

            // Breaking at the first clash is enough because any clash rejects the whole batch.
            for (var i = 0; i < itemnamelist.Count; i++)
                //已经存在了
                if (IsItemExist(itemnamelist[i]))
                {
                    ret = 2;
                    break;
                }

            if (ret != 0) return ret;

            for (var i = 0; i < itemnamelist.Count; i++)
                //不存在npoint
                if (!ItemXMLHelper.IsNameExist(itemnamelist[i]))
                {
                    ret = 3;
                    break;
                }

            if (ret != 0) return ret;

            // All three checks finish before anything is added, so a rejected call leaves
            // ItemNameList and every item's references untouched.
            CephItem item = null;

            for (var i = 0; i < itemnamelist.Count; i++)
            {
                item = ItemXMLHelper.QueryByName(itemnamelist[i]);

                // A name whose lookup returns null is skipped rather than added, so the list and
                // the item references stay matched.
                if (item != null)
                {
                    ItemNameList.Add(item.Attribute_Name);
                    item.AddMethodRefer(Attribute_Name);
                }
            }

            return ret;
        }

        /// <summary>
        ///     添加一个PItem，使用正确的方法，只能使用该方法
        ///     点添加之前先进行一次查询是否存在，不存在的话能进入到AddItm函数，就不用返回3了。
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public int AddItem(string itemname)
        {
            var ret = 0;

            //不存在的话，继续查询。
            if (!ItemXMLHelper.IsNameExist(itemname)) return 3;

            //是否已经存在这个PItem了。
            if (IsItemExist(itemname))
                return ret = 2;

            // Once both checks pass, the item is appended at the end of the list and told that
            // this method now refers to it.
            var item = ItemXMLHelper.QueryByName(itemname);
            ItemNameList.Add(item.Attribute_Name);
            item.AddMethodRefer(Attribute_Name);
            return ret;
        }

        public void ImportAddItem(string itemname)
        {
            // Only the name is stored; no item is looked up and no reference is added, and
            // AssociateItems is what links such names to their items.
            ItemNameList.Add(itemname);
        }

        #endregion

        #region 减少内置名称

        /// <summary>
        ///     由方法删除一个内置项，由内置项那边删除一次引用
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public int SubItem(string itemname)
        {
            // Codes: 2 if this method doesn't list the item, 1 if it is listed but no longer known
            // to ItemXMLHelper (the name then stays in the list), 0 after removal.
            var ret = 0;
            // 是否已经存在了这个PItem了
            if (!IsItemExist(itemname)) return 2;

            // 点不存在了
            if (!ItemXMLHelper.IsNameExist(itemname))
            {
                ret = 1;
                return ret;
            }

            // 点存在了
            var offset = -1;
            // Only the first matching entry is removed.
            for (var i = 0; i < ItemNameList.Count; i++)
                if (ItemNameList[i].Equals(itemname))
                {
                    offset = i;
                    break;
                }

            // 如果还能删的话
            if (offset != -1) ItemNameList.RemoveAt(offset);
            // The item's reference to this method is dropped after the name leaves the list,
            // keeping both sides in step.
            ItemXMLHelper.QueryByName(itemname).SubMethodRefer(Attribute_Name);
            return ret;
        }

        /// <summary>
        ///     删除内置项目对方法的引用。
        /// </summary>
        public void SubMethodFromItems()
        {
            // The loop works on a copy from GetItemList. This method's own list keeps its names,
            // and only the items forget this method.
            var list = new List<string>();
            GetItemList(ref list);

            foreach (var itemname in list)
            {
                var item = ItemXMLHelper.QueryByName(itemname);
                if (item != null)
                    item.SubMethodRefer(Attribute_Name);
            }
        }

        #endregion

        #region 添加和修改

        /// <summary>
        ///     不使用了，用AddItem不适用于内置名称的添加，只适用于修改方法
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int AddItem(CephItem item)
        {
            //是否已经存在这个PItem了
            if (IsItemExist(item.Attribute_Name))
                return 2;

            // Unlike the name-based overloads, the item isn't looked up in ItemXMLHelper; the
            // given object is linked directly and 0 is returned.
            ItemNameList.Add(item.Attribute_Name);
            item.AddMethodRefer(Attribute_Name);
            return 0;
        }

        #endregion

        #region 判断增加内置名称

        /// <summary>
        ///     方法增加的时候判断有无这个PItem在内置项里面。
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public bool IsItemExist(string itemname)
        {
            if (ItemNameList.Count <= 0)
                return false;
            var offset = -1;
            // string.Equals is ordinal and case-sensitive, so "a" and "A" count as different
            // items.
            for (var i = 0; i < ItemNameList.Count; i++)
                if (ItemNameList[i].Equals(itemname))
                {
                    offset = i;
                    break;
                }

            if (offset != -1) return true;
            return false;
        }

        /// <summary>
        ///     不使用覆载了。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsItemExist(CephItem item)
        {
            return IsItemExist(item.Attribute_Name);
        }

        #endregion

        public void OutPutItems()
        {
        }

        /// <summary>
        ///     删除关于e点的内置项的引用，用来删除整个方法的时候
        /// </summary>
        public void RemoveAllItemRefers()
        {
            // Only the item side changes: each listed item drops this method's reference while
            // ItemNameList keeps its names.
            for (var i = 0; i < ItemNameList.Count; i++)
            {
                ItemXMLHelper.QueryByName(ItemNameList[i]).SubMethodRefer(Attribute_Name);
            }
        }

        public override bool Equals(object obj)
        {
            // Two methods are equal when name, built-in flag, parent flag and description match,
            // the parent name also matches when the parent flag is 1, and the item lists match
            // name by name in order. ["A","B"] and ["B","A"] are therefore not equal.
            var result = false;
            if (obj is CephMethod)
            {
                var tmp = (CephMethod) obj;
                //名字
                if (!tmp.Attribute_Name.Equals(Attribute_Name)) return false;
                //只读
                if (!tmp.Attribute_IsBuildIn.Equals(Attribute_IsBuildIn)) return false;

                //是否具有父方法
                if (tmp.Attribute_HasParent != Attribute_HasParent)
                    return false;

                //描述
                if (!tmp.Attribute_Desc.Equals(Attribute_Desc)) return false;
                //具有父方法的时候
                if (tmp.Attribute_HasParent == 1)
                    if (!tmp.ParentName.Equals(ParentName))
                        return false;

                // 项的性质
                if (tmp.GetItemCount() != GetItemCount()) return false;
                // 每项的名称
                for (var i = 0; i < GetItemCount(); i++)
                    if (!tmp.GetItemName(i).Equals(GetItemName(i)))
                        return false;

                result = true;
            }

            return result;
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
