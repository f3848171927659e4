/*
 * Keeps a process-wide cache of CephMethod objects in step with the XML file at
 * MethodBasicInfo.MethodXMLFullPath. Each Method element under the root carries Name, IsBuildIn,
 * Desc and HasParent attributes, an optional Parent child and a list of Item children.
 * LoadMethodList fills the cache and has to run before the lookups and most edits, which consult
 * _methodList first. An edit validates against the cache, changes the in-memory CephMethod, then
 * reloads the file, finds the Method element by Name, edits it and saves the whole document. The
 * delete, rename, description and item edits return int codes, with 0 for success, and refuse
 * built-in methods (IsBuildIn == 1).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// 方法XML读取帮助类
    /// </summary>
    public class MethodXMLHelper2
    {
        /// <summary>
        /// 日志帮助类
        /// </summary>
        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 方法参考列表
        /// </summary>
        public static List<CephMethod> _methodList = new List<CephMethod>();

        /// <summary>
        /// 加载方法列表
        /// </summary>
        /// <returns></returns>
        static int LoadMethods()
        {
            // Returns 1 when the file is missing or cannot be loaded. Otherwise it returns the
            // result of the last AddMethodsToList call, which is 0 in every case because that
            // method reports its own failures in a message box. A malformed Method element is
            // therefore skipped rather than failing the whole load.
            int errorno = 0;
            //检查是否有XML存在
            if (!File.Exists(MethodBasicInfo.MethodXMLFullPath))
            {
                errorno = 1;
                return errorno;
            }

            try
            {
                // Every direct child of the root is treated as a method, whatever its element
                // name.
                var mroot = XDocument.Load(MethodBasicInfo.MethodXMLFullPath).Root;
                var mlist = mroot.Elements();
                //初始化操作
                _methodList.Clear();
                // The cache was cleared just above, only after the file parsed. A missing or
                // unparsable file therefore leaves the previous contents of the cache in place.
                foreach (var item1 in mlist)
                {
                    errorno = AddMethodsToList(item1);
                }
            }
            catch (Exception)
            {
                // Any load or parse exception becomes code 1, the same code as a missing file.
                errorno = 1;
            }
            
            return errorno;
        }
        /// <summary>
        /// 加载方法列表
        /// </summary>
        /// <returns></returns>
        public static int LoadMethodList()
        {
            // Loads the cache, then detaches every method whose HasParent is 1 but whose
            // ParentName matches no loaded method. For example, a method B with Parent A, where no
            // A was loaded, ends up with HasParent 0 and an empty ParentName, and its Parent
            // element is removed from the file.
            int errorno = 0;
            errorno = LoadMethods();
            // Parent cleanup runs only after a successful load; code 1 is returned unchanged.
            if(errorno == 0)
            {
                for(int i = 0;i < _methodList.Count;i++)
                {
                    if(_methodList[i].Attribute_HasParent == 1 && 
                       !IsNameExist(_methodList[i].ParentName))
                    {
                        //设置子方法的信息
                        SubParentInfoForXML(_methodList[i].Attribute_Name,_methodList[i].ParentName);
                        // The in-memory reset follows the file edit and happens whether or not
                        // that edit succeeded, because SubParentInfoForXML swallows its
                        // exceptions.
                        _methodList[i].Attribute_HasParent = 0;
                        _methodList[i].ParentName = "";
                    }
                }
            }
            return errorno;
        }
        /// <summary>
        /// 得到方法列表
        /// </summary>
        public static List<CephMethod> MethodList
        {
            // Hands out the live cache list rather than a copy, so changes made through it affect
            // every lookup in this class.
            get {return _methodList;}
        }
        /// <summary>
        /// 得到所有方法的信息list
        /// sslist为[0]方法名字，[1]方法的点，主点还是非主点，[2]方法端，端信息
        /// </summary>
        /// <param name="sslist"></param>
        public static void GetMethodInfoList(ref List<List<string>> sslist)
        {
            // Refills the caller's list in place with one four-string row per cached method, in
            // cache order. Each row holds the method name, an empty string, the marker "M" and
            // another empty string.
            sslist.Clear();
            for (int i = 0; i < MethodList.Count; i++)
            {
                List<string> slist = new List<string>();
                slist.Clear();
                slist.Add(MethodList[i].Attribute_Name);
                slist.Add("");
                slist.Add("M");
                slist.Add("");
                sslist.Add(slist);
            }
        }

        /// <summary>
        /// 得到方法名字的列表
        /// </summary>
        /// <param name="mlist"></param>
        public static void GetMethodNameList(ref List<string> mlist)
        {
            // Replaces the caller's contents with the cached method names in load order. The ref
            // is not reassigned, so the caller keeps the same list object.
            mlist.Clear();
            for (int i = 0; i < _methodList.Count; i++)
            {
                mlist.Add(_methodList[i].Attribute_Name);
            }
        }

        /// <summary>
        /// 添加方法到方法池中
        /// </summary>
        /// <param name="xelmethod"></param>
        /// <returns></returns>
        static int AddMethodsToList(XElement xelmethod)
        {
            // Builds a CephMethod from one Method element and appends it to the cache. The Name,
            // IsBuildIn, Desc and HasParent attributes are required. A missing attribute or a
            // non-integer flag throws, the error text is shown in a message box and the element is
            // skipped. The return value stays 0.
            int errorno = 0;
            CephMethod cmethod = null;
            try
            {
                cmethod = new CephMethod(xelmethod.Attribute("Name").Value,
                                         int.Parse(xelmethod.Attribute("IsBuildIn").Value),
                                         xelmethod.Attribute("Desc").Value,
                                         int.Parse(xelmethod.Attribute("HasParent").Value));

                if (cmethod.Attribute_HasParent == 1)
                {
                    // When HasParent is 1 there must be exactly one Parent child. Single throws on
                    // none or several, which skips the whole method.
                    var pelm = xelmethod.Elements("Parent").Single();
                    cmethod.ParentName = pelm.Attribute("Name").Value;

                }

                // Item names are collected in document order and handed to AddItem as one list
                // before the method joins the cache.
                var itemlist = xelmethod.Elements("Item");
                List<string> namelist = new List<string>();
                foreach (var item in itemlist)
                {
                    namelist.Add(item.Attribute("Name").Value);

                }
                cmethod.AddItem(namelist);
                _methodList.Add(cmethod);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return errorno;
        }

        /// <summary>
        /// 打印到控制台
        /// </summary>
        public static void PrintInfo()
        {
            // Writes each cached method name, then its item names one per line, then a row of
            // asterisks.
            for (int i = 0; i < _methodList.Count; i++)
            {
                Console.WriteLine(_methodList[i].Attribute_Name);

                for (int j = 0; j < _methodList[i].GetItemCount(); j++)
                {
                    Console.WriteLine(_methodList[i].GetItemName(j));
                }
                Console.WriteLine("********************");
            }
        }
        /// <summary>
        /// 判断此方法是否已经将全部的item关联
        /// </summary>
        /// <returns></returns>
        public static int AssociateWithItems()
        {
            // Clears every item's method references through ItemXMLHelper, then has each cached
            // method rebuild its own associations. The returned code comes from the last method
            // only, so an earlier nonzero code is overwritten. An empty cache returns 0.
            int errorno = 0;

            //清除item里面关于方法的信息
            ItemXMLHelper.ClearMethodRefer();
            for (int i = 0; i < _methodList.Count; i++)
            {
                errorno = _methodList[i].AssociateItems();
            }
            return errorno;
        }
        /// <summary>
        /// 根据方法的名字查询方法，返回方法对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static CephMethod QueryByName(string name)
        {
            // Returns the first cached method whose name is exactly equal, or null when the cache
            // is empty or nothing matches. Several callers below check IsNameExist first and then
            // use the result directly.
            if (_methodList.Count <= 0)
            {
                return null;
            }
            List<CephMethod> objs = (from m in _methodList where m.Attribute_Name == name select m into p select p).ToList();
            if (objs.Count <= 0)
            {
                return null;
            }
            else
            {
                return objs[0];
            }
        }
        /// <summary>
        /// 判断方法名字是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsNameExist(string name)
        {
            // Linear scan using String.Equals, an ordinal, case-sensitive comparison, so "Abc" and
            // "abc" count as different names.
            if (_methodList.Count <= 0)
            {
                return false;
            }
            int labelno = -1;
            for (int i = 0; i < _methodList.Count; i++)
            {
                if (_methodList[i].Attribute_Name.Equals(name))
                {
                    labelno = i;
                    break;
                }
            }
            if (labelno != -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 添加一个方法到方法池里面
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public static bool AddNewMethod(CephMethod method)
        {
            // Rejects an empty name or one already cached. It then appends a Method element built
            // from the object to the file. Only after the save succeeds is the same object added
            // to the cache, so a failed save leaves the cache unchanged.
            bool flag = false;
            if (String.IsNullOrEmpty(method.Attribute_Name))
            {
                return flag;
            }

            if (IsNameExist(method.Attribute_Name))
            {
                return flag;
            }
            // The load sits outside the try, so a missing or unreadable file throws to the caller
            // instead of returning false.
            XDocument mdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
            XElement mroot = mdoc.Root;
            XElement xelmethod = new XElement("Method");
            try
            {
                xelmethod.SetAttributeValue("Name", method.Attribute_Name);
                xelmethod.SetAttributeValue("IsBuildIn", method.Attribute_IsBuildIn);
                xelmethod.SetAttributeValue("Desc", method.Attribute_Desc);
                xelmethod.SetAttributeValue("HasParent", method.Attribute_HasParent);
                // The Parent child is written only for HasParent 1, which is the layout
                // AddMethodsToList expects when reading.
                if (method.Attribute_HasParent == 1)
                {
                    XElement pelm = new XElement("Parent");
                    pelm.SetAttributeValue("Name", method.ParentName);
                    xelmethod.Add(pelm);
                }

                for (int j = 0; j < method.GetItemCount(); j++)
                {
                    XElement item = new XElement("Item");
                    item.SetAttributeValue("Name", method.GetItemName(j));
                    xelmethod.Add(item);
                }
                mroot.Add(xelmethod);
                mdoc.Save(MethodBasicInfo.MethodXMLFullPath);
                _methodList.Add(method);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 拷贝父方法的全部条目到目标子方法
        /// </summary>
        /// <param name="destname"></param>
        /// <param name="parentmethod"></param>
        /// <returns></returns>
        public static int CopyParentMethod(string destname, string parentmethod)
        {
            // Both names must already be in the cache. Every item name of the parent is copied
            // onto the destination through AddItemListToMethod, so its codes apply. For example,
            // it returns 4 with nothing copied if the destination already holds any of those
            // items. An empty parent item list returns 0 without touching the file.
            int errorno = 0;
            //返回对象
            CephMethod pmethod = QueryByName(parentmethod);
            CephMethod destmethod = QueryByName(destname);

            List<string> namelist = new List<string>();
            pmethod.GetItemList(ref namelist);
            if (namelist.Count > 0)
            {
                errorno = AddItemListToMethod(destmethod.Attribute_Name, namelist);
            }

            return errorno;
        }

        /// <summary>
        /// 从方法池里面删除一个方法
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int DeleteMethod(string name)
        {
            // Codes: 0 deleted, 1 cache empty or entry not found in the cache, 2 name unknown, 3
            // built-in. Code 5 means the file has no Method element with that name or several;
            // Single throws InvalidOperationException in both cases. Exceptions of other types,
            // such as a file read error, reach the caller.
            int errorno = 0;
            if (_methodList.Count <= 0)
            {
                return 1;//表示可删除的值为空
            }

            if (!IsNameExist(name))
            {
                return 2; //表示不存在此条目
            }
            CephMethod method = QueryByName(name);
            if (method.Attribute_IsBuildIn == 1)
            {
                return 3; //表示此数据为内建数据，不能删除
            }
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                //删除特定的条目
                (from x in groot.Elements("Method") where (x.Attribute("Name").Value == method.Attribute_Name) select x).Single().Remove();

                // The edited document is saved only when the cache entry is found. Otherwise code
                // 1 is returned and the file on disk is left as it was.
                int delid = -1;
                //删除内存里面的数据
                for (int i = 0; i < _methodList.Count; i++)
                {
                    if (_methodList[i].Attribute_Name.Equals(method.Attribute_Name))
                    {
                        delid = i;
                        break;
                    }
                }
                if (delid >= 0 && delid < _methodList.Count)
                {
                    // Order on success: drop the cache entry, save the file, then clear the item
                    // references held for this method.
                    _methodList.RemoveAt(delid);
                    //保存
                    xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
                    //删除具体的引用
                    method.RemoveAllItemRefers();

                    errorno = 0;
                }
                else
                {
                    errorno = 1;
                }
            }
            catch (ArgumentNullException)
            {
                errorno = 1;
            }
            catch (InvalidOperationException)
            {
                errorno = 5; //删除失败
            }
            return errorno;
        }

        /// <summary>
        /// 更新指定方法的基本信息，包括方法名字和描述
        /// </summary>
        /// <param name="srcname"></param>
        /// <param name="destname"></param>
        /// <param name="newdesc"></param>
        /// <returns></returns>
        public static int UpdateMethodInfo(string srcname, string destname, string newdesc)
        {
            // Renames a method and replaces its description. Codes: 1 source unknown, 2 built-in,
            // 3 target name already used, 4 file update failed, 0 success. Passing the same name
            // as source and target returns 3, because that name exists.
            int errorno = 0;
            //srcname不存在
            if (!IsNameExist(srcname))
            {
                return 1;
            }

            CephMethod _sourcemethod = QueryByName(srcname);
            //本质方法不能修改
            if (_sourcemethod.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            //目标方法存在
            if (IsNameExist(destname))
            {
                return 3;
            }
            // The cached object changes before the file is touched and is not rolled back. After
            // code 4, the cache holds the new name and description while the file keeps the old
            // ones.
            _sourcemethod.Attribute_Name = destname;
            _sourcemethod.Attribute_Desc = newdesc;
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                // The element is found by the old name. Single needs exactly one match, or the
                // result is 4.
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == srcname) select x).Single();
                mlist.SetAttributeValue("Name", _sourcemethod.Attribute_Name);
                mlist.SetAttributeValue("Desc", _sourcemethod.Attribute_Desc);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                errorno = 4; 
            }
            return errorno;
        }

        /// <summary>
        /// 子方法撤销关于父方法的记录后，需要将记录保存
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parentname"></param>
        static void SubParentInfoForXML(string name, string parentname)
        {
            // Clears one method's parent link in the file only: it sets HasParent to "0" and
            // removes the Parent child whose Name matches. Any failure, including no match or a
            // missing file, is swallowed before saving, and the caller updates the cache itself.
            try
            {
                //获取目标方法本身
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == name) select x).Single();
                //撤销父方法的记录
                mlist.SetAttributeValue("HasParent", "0");

                //获得Parent的节点
                //撤销关于父方法的记录
                (from px in mlist.Elements("Parent") where (px.Attribute("Name").Value == parentname) select px).Single().Remove();

                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 更新指定方法的描述
        /// </summary>
        /// <param name="srcname"></param>
        /// <param name="newdesc"></param>
        /// <returns></returns>
        public static int UpdateMethodInfo(string srcname, string newdesc)
        {
            // Description-only variant with the same codes 1, 2 and 4 as the renaming overload.
            // The cached description is set before the file write and stays set if the write
            // fails.
            int errorno = 0;
            //srcname不存在
            if (!IsNameExist(srcname))
            {
                return 1;
            }

            CephMethod _sourcemethod = QueryByName(srcname);
            //本质方法不能修改
            if (_sourcemethod.Attribute_IsBuildIn == 1)
            {
                return 2; 
            }
            _sourcemethod.Attribute_Desc = newdesc;
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == srcname) select x).Single();
                mlist.SetAttributeValue("Desc", _sourcemethod.Attribute_Desc);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                errorno = 4; 
            }
            return errorno;
        }
        /// <summary>
        /// 移除指定方法中的某个类型的条目
        /// </summary>
        /// <param name="destmethod"></param>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public static int SubItemFromMethod(string destmethod, string itemname)
        {
            // Removes one item from a method. Codes: 1 method unknown, 2 built-in, 3 item name
            // unknown to ItemXMLHelper, 5 file update failed, 0 success. Code 3 checks the global
            // item list, not membership in this method. An item that is known globally but absent
            // from the method therefore reaches the file step, where Single finds no Item element
            // and the result is 5.
            int errorno = 0;

            if (!IsNameExist(destmethod))
            {
                return 1;
            }
            CephMethod method = QueryByName(destmethod);
            //本质方法
            if (method.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            //条目是否存在
            if (!ItemXMLHelper.IsNameExist(itemname))
            {
                return 3;
            }
            // The cache entry changes before the file and stays changed if the file step returns
            // 5.
            method.SubItem(itemname);
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                (from x in (from y in groot.Elements("Method") where (y.Attribute("Name").Value == destmethod) select y).Single().Elements("Item") where (x.Attribute("Name").Value == itemname) select x).Single().Remove();
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                errorno = 5;
            }
            return errorno;
        }

        /// <summary>
        /// 为指定的方法添加新的条目
        /// </summary>
        /// <param name="destmethod"></param>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public static int AddItemToMethod(string destmethod, string itemname)
        {
            // Adds one globally known item to a method. Codes: 1 method unknown, 2 built-in, 3
            // item unknown to ItemXMLHelper, 4 item already in the method, 0 success. Code 4 comes
            // from IsItemExist or from a nonzero AddItem result. Code 5 means the file update
            // failed after the cache was already changed.
            int errorno = 0;

            if (!IsNameExist(destmethod))
            {
                return 1;
            }
            CephMethod method = QueryByName(destmethod);
            //本质方法
            if (method.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            //条目是否存在
            if (!ItemXMLHelper.IsNameExist(itemname))
            {
                return 3;
            }

            //是否已经在方法中
            if (method.IsItemExist(itemname))
            {
                return 4;
            }

            // A nonzero AddItem result maps to 4 and returns before the file is opened.
            errorno = method.AddItem(itemname);
            if (errorno != 0)
            {
                //item已经存在
                return 4;
            }


            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                // The method is found by name in the freshly loaded file, and the new Item is
                // appended after its existing children.
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == destmethod) select x).Single();
                XElement itelm = new XElement("Item");
                itelm.SetAttributeValue("Name", itemname);
                mlist.Add(itelm);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                errorno = 5; //将条目写到XML中出现错误
            }

            return errorno;
        }
        /// <summary>
        /// 为指定的方法添加新的条目
        /// </summary>
        /// <param name="destmethod"></param>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public static int AddItemToMethodList(string destmethod, string itemname)
        {
            // Same checks, codes and file write as AddItemToMethod.
            int errorno = 0;

            if (!IsNameExist(destmethod))
            {
                return 1;
            }
            CephMethod method = QueryByName(destmethod);
            //本质方法
            if (method.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            //条目是否存在
            if (!ItemXMLHelper.IsNameExist(itemname))
            {
                return 3;
            }

            //是否已经在方法中
            if (method.IsItemExist(itemname))
            {
                return 4;
            }

            errorno = method.AddItem(itemname);
            if (errorno != 0)
            {
                //item已经存在
                return 4;
            }


            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == destmethod) select x).Single();
                XElement itelm = new XElement("Item");
                itelm.SetAttributeValue("Name", itemname);
                mlist.Add(itelm);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                errorno = 5; //将条目写到XML中出现错误
            }

            return errorno;
        }

        /// <summary>
        /// 为指定的方法添加一系列条目
        /// </summary>
        /// <param name="destmethod"></param>
        /// <param name="itemlist"></param>
        /// <returns></returns>
        public static int AddItemListToMethod(string destmethod, List<string> itemlist)
        {
            // Adds several items with one file write. Every name is checked, in list order, before
            // anything changes: an unknown item returns 3 and one already in the method returns 4.
            // The first failing name decides the code, and nothing is added. Then all names go
            // into the cache, and the file gets one Item element per name. A file failure returns
            // 5 with the cache already updated.
            int errorno = 0;

            if (!IsNameExist(destmethod))
            {
                return 1;
            }
            CephMethod method = QueryByName(destmethod);
            //本质方法
            if (method.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            for (int i = 0; i < itemlist.Count; i++)
            {
                //条目是否存在
                if (!ItemXMLHelper.IsNameExist(itemlist[i]))
                {
                    //有item不存在
                    return 3;
                }

                //是否已经在方法中
                if (method.IsItemExist(itemlist[i]))
                {
                    //item已经存在
                    return 4;
                }
            }

            //添加item
            for (int i = 0; i < itemlist.Count; i++)
            {
                // AddItem results are not checked here, because the loop above has already ruled
                // out names present in the method.
                method.AddItem(itemlist[i]);
            }


            // An empty list still reloads and saves the file, adding nothing.
            try
            {
                //更新xml信息
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == destmethod) select x).Single();
                for (int i = 0; i < itemlist.Count; i++)
                {
                    XElement itelm = new XElement("Item");
                    itelm.SetAttributeValue("Name", itemlist[i]);
                    mlist.Add(itelm);
                }
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                //将条目写到XML中出现错误
                errorno = 5;
            }

            return errorno;
        }
        /// <summary>
        /// 为指定的方法添加一系列条目
        /// </summary>
        /// <param name="destmethod"></param>
        /// <param name="itemlist"></param>
        /// <returns></returns>
        public static int AddNewItemListToMethod(string destmethod, List<string> itemlist)
        {
            // Like AddItemListToMethod but without the already-in-method check. Names the method
            // already holds are passed to AddItem again, and every name is written as a further
            // Item element. Codes differ: 3 still means an unknown item, but 4 here means the file
            // update failed, and 5 is never returned.
            int errorno = 0;

            if (!IsNameExist(destmethod))
            {
                return 1;
            }
            CephMethod method = QueryByName(destmethod);
            //本质方法
            if (method.Attribute_IsBuildIn == 1)
            {
                return 2;
            }

            for (int i = 0; i < itemlist.Count; i++)
            {
                //条目是否存在
                if (!ItemXMLHelper.IsNameExist(itemlist[i]))
                {
                    //有item不存在
                    return 3;
                }
            }

            //添加item
            for (int i = 0; i < itemlist.Count; i++)
            {
                method.AddItem(itemlist[i]);
            }


            try
            {
                //更新xml信息
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var mlist = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == destmethod) select x).Single();
                for (int i = 0; i < itemlist.Count; i++)
                {
                    XElement itelm = new XElement("Item");
                    itelm.SetAttributeValue("Name", itemlist[i]);
                    mlist.Add(itelm);
                }
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);
            }
            catch (Exception)
            {
                //将条目写到XML中出现错误
                errorno = 4;
            }

            return errorno;
        }

        /// <summary>
        /// 根据指定的方法名字查询其条目列表，返回条目对象
        /// </summary>
        /// <param name="name"></param>
        /// <param name="v"></param>
        /// <param name="listItemObjs"></param>
        public static void GetMethodItemList(string name, int v, List<CephItem> listItemObjs)
        {
            // Refills the caller's list with the CephItem objects for the named method's items, in
            // the method's item order. Names that ItemXMLHelper cannot resolve are skipped, and an
            // unknown method leaves the list empty.
            listItemObjs.Clear();
            //返回对象
            CephMethod mobj = QueryByName(name);
            if (mobj != null)
            {
                for (int i = 0; i < mobj.GetItemCount(); i++)
                {
                    CephItem itemobj = ItemXMLHelper.QueryByName(mobj.GetItemName(i));
                    if (itemobj != null)
                    {
                        listItemObjs.Add(itemobj);
                    }
                }
            }
        }

        /// <summary>
        /// 将Method对象转化为对应的XML格式
        /// </summary>
        /// <param name="mroot"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static bool AddMethodToRoot(XElement mroot,CephMethod method)
        {
            // Writes a method into a Method element, in the layout the file reader expects, and
            // appends it to the given root. Nothing is saved and the cache is untouched; the
            // caller owns the document and its save.
            bool flag = false;
            XElement xelmethod = new XElement("Method");
            try
            {
                xelmethod.SetAttributeValue("Name", method.Attribute_Name);
                xelmethod.SetAttributeValue("IsBuildIn", method.Attribute_IsBuildIn);
                xelmethod.SetAttributeValue("Desc", method.Attribute_Desc);
                xelmethod.SetAttributeValue("HasParent", method.Attribute_HasParent);

                if (method.Attribute_HasParent == 1)
                {
                    XElement pelm = new XElement("Parent");
                    pelm.SetAttributeValue("Name", method.ParentName);
                    xelmethod.Add(pelm);
                }
                for (int j = 0; j < method.GetItemCount(); j++)
                {
                    XElement item = new XElement("Item");
                    item.SetAttributeValue("Name", method.GetItemName(j));
                    xelmethod.Add(item);
                }
                mroot.Add(xelmethod);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }

            return flag;
        }



        /// <summary>
        /// 导入时用新的方法对象替换XML中同名的方法
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public static bool ImportUpdate(CephMethod method)
        {
            // Replaces the file's Method element of the same name with one rebuilt from the
            // object. The old element is removed and the new one appended at the end of the root,
            // so the method moves to the last position in the file. Returns false if no element or
            // several share the name, or on any load or save error. The cache is not updated.
            bool flag = false;
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
                XElement groot = xdoc.Root;
                var method0 = (from x in groot.Elements("Method") where (x.Attribute("Name").Value == method.Attribute_Name) select x).Single();
                method0.Remove();

                XElement xelmethod = new XElement("Method");
                xelmethod.SetAttributeValue("Name", method.Attribute_Name);
                xelmethod.SetAttributeValue("IsBuildIn", method.Attribute_IsBuildIn);
                xelmethod.SetAttributeValue("Desc", method.Attribute_Desc);
                xelmethod.SetAttributeValue("HasParent", method.Attribute_HasParent);
                if (method.Attribute_HasParent == 1)
                {
                    XElement pelm = new XElement("Parent");
                    pelm.SetAttributeValue("Name", method.ParentName);
                    xelmethod.Add(pelm);
                }
                for (int j = 0; j < method.GetItemCount(); j++)
                {
                    XElement item = new XElement("Item");
                    item.SetAttributeValue("Name", method.GetItemName(j));
                    xelmethod.Add(item);
                }

                groot.Add(xelmethod);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);

                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 导入时将方法对象写入XML
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public static bool ImportMethod(CephMethod method)
        {
            // Appends the method to the file without checking the name against the file or the
            // cache, so importing a name already present adds a second Method element with it. The
            // cache is not updated. The load is outside the try, so a file read error propagates
            // rather than returning false.
            bool flag = false;

            XDocument xdoc = XDocument.Load(MethodBasicInfo.MethodXMLFullPath);
            XElement groot = xdoc.Root;
            XElement xelmethod = new XElement("Method");
            try
            {
                xelmethod.SetAttributeValue("Name", method.Attribute_Name);
                xelmethod.SetAttributeValue("IsBuildIn", method.Attribute_IsBuildIn);
                xelmethod.SetAttributeValue("Desc", method.Attribute_Desc);
                xelmethod.SetAttributeValue("HasParent", method.Attribute_HasParent);
                if (method.Attribute_HasParent == 1)
                {
                    XElement pelm = new XElement("Parent");
                    pelm.SetAttributeValue("Name", method.ParentName);
                    xelmethod.Add(pelm);
                }

                for (int j = 0; j < method.GetItemCount(); j++)
                {
                    XElement item = new XElement("Item");
                    item.SetAttributeValue("Name", method.GetItemName(j));
                    xelmethod.Add(item);
                }

                groot.Add(xelmethod);
                xdoc.Save(MethodBasicInfo.MethodXMLFullPath);

                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }

            return flag;
        }

    }
}
