/*
 * Holds one static in-memory list of CephPoint entries read from the XML file at
 * MethodBasicInfo.PointXMLFullPath, and keeps that list and the file in step as points are added,
 * deleted and edited. Loading runs in two passes. First, every root child is parsed into a
 * CephPoint by one of three constructors: computed, coordinate-based or image-backed. Only after
 * the whole list is filled are computed points registered with their parent points by name. Most
 * editing methods reload the XML on each call, find the Point element whose Name attribute
 * matches, rewrite or remove it, and save the file. Lookups against the list go by exact name and
 * take the first match, while the drawing methods pick a background bitmap and paint a point's
 * marker, label and arrow, or, for a computed point, the rectangle built from its four parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;

using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// All members are static, so every caller shares the one point list and the association flag
    /// declared below.
    /// </summary>
    public class PointXMLHelper
    {
        /// <summary>
        /// This is the shared list that every lookup, draw and edit works against. LoadPrevList
        /// clears and refills it, AddNewPoint appends to it and Delete removes from it.
        /// ImportPoint, ImportUpdate and SavePoints write only to the file and leave it unchanged.
        /// </summary>
        private static List<CephPoint> _pointList = new List<CephPoint>();
        /// <summary>
        /// Returns the live list itself, not a copy, so a caller that adds or removes entries
        /// changes the state that IsNameExists and QueryByName search.
        /// </summary>
        public static List<CephPoint> PointList
        { get { return PointXMLHelper._pointList; } }
        /// <summary>
        /// Set to false at the start of ClearItemRefer and to true once it has cleared the item
        /// names on every point; no other method here changes it.
        /// </summary>
        private static bool _isAssociateFinish = false;
        public static bool IsAssociateFinish
        { get { return PointXMLHelper._isAssociateFinish; } }

        /// <summary>
        /// Reads from the configured points file; see the overload below for the return codes.
        /// </summary>
        private static Int32 LoadPrevList()
        {
            return LoadPrevList(MethodBasicInfo.PointXMLFullPath);
        }

        /// <summary>
        /// Returns 1 when the file is missing or when XDocument.Load or the element loop throws.
        /// Otherwise it returns the status of the last element handed to AddPointsToList. For
        /// example, a file whose first element fails to parse (1) and whose second parses (0)
        /// yields 0, and the failed element is simply absent from the list.
        /// </summary>
        private static Int32 LoadPrevList(string path)
        {
            int result = 0;
            // A missing file returns before the list is cleared, so the points already in memory
            // stay as they were.
            if (!File.Exists(path))
            {
                result = 1;
                return result;
            }
            try
            {
                XDocument staticpointdoc = XDocument.Load(path);
                var selectelements = staticpointdoc.Root.Elements();
                // Clearing happens only after the document has loaded, so an unreadable file also
                // leaves the previous list intact; once cleared, the list is refilled in document
                // order.
                _pointList.Clear();
                // Every child of the root is treated as a point, whatever its element name.
                foreach (XElement xelitem in selectelements)
                {
                    result = AddPointsToList(xelitem);
                }
            }
            catch (Exception ex)
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Turns one point element into a CephPoint and appends it to _pointList, returning 0 on
        /// success and 1 when a parse fails. The IsCompute attribute picks the shape: 1 means a
        /// computed point described by up to four parent names. Otherwise, HasImage 0 means a point
        /// with its own coordinates and label placement, and any other HasImage value means an
        /// image-backed point whose coordinates are not read.
        /// </summary>
        private static Int32 AddPointsToList(XElement xelitem)
        {
            int result = 0;
            CephPoint p = null;
            try
            {
                // The explicit string conversion of an XElement yields null when the element is
                // absent, and ?? turns that into an empty string, so a computed point may list
                // fewer than four parents. Describe and FullName have no such fallback.
                if (int.Parse(xelitem.Attribute("IsCompute").Value) == 1)
                {
                    int buildin = int.Parse(xelitem.Attribute("IsBuildIn").Value);
                    p = new CephPoint(xelitem.Attribute("Name").Value,  //name
                                                                  buildin,
                                                                  (string)xelitem.Element("Parent1") ?? String.Empty,
                                                                  (string)xelitem.Element("Parent2") ?? String.Empty,
                                                                  (string)xelitem.Element("Parent3") ?? String.Empty,
                                                                  (string)xelitem.Element("Parent4") ?? String.Empty,
                                                                  xelitem.Element("Describe").Value,
                                                                  xelitem.Element("FullName").Value
                                                                  );
                    // Add runs only after the constructor returns, so an element that fails to
                    // parse leaves no partial point in the list.
                    _pointList.Add(p);
                    result = 0;
                    Console.WriteLine("");
                }
                else
                {
                    int buildin = int.Parse(xelitem.Attribute("IsBuildIn").Value);
                    if (int.Parse(xelitem.Attribute("HasImage").Value) == 0)
                    {
                        // Coordinate points need X, Y, TextX, TextY and PointTextLoc as integers.
                        // int.Parse rejects non-numeric text with FormatException and values
                        // outside the Int32 range with OverflowException, both caught below. The
                        // PointTextLoc integer is cast to TextLocation without a range check, so
                        // an unlisted value is kept and later draws no arrow.
                        p = new CephPoint(xelitem.Attribute("Name").Value,  //name
                                        buildin,
                                        xelitem.Element("Describe").Value,
                                        int.Parse(xelitem.Element("X").Value),
                                        int.Parse(xelitem.Element("Y").Value),
                                        int.Parse(xelitem.Element("TextX").Value),
                                        int.Parse(xelitem.Element("TextY").Value),
                                        (TextLocation)(int.Parse(xelitem.Element("PointTextLoc").Value)),
                                        xelitem.Element("FullName").Value
                                        );
                        _pointList.Add(p);
                        result = 0;
                    }
                    else
                    {
                        // Image-backed points are built from name, build-in flag, description and
                        // full name alone.
                        p = new CephPoint(xelitem.Attribute("Name").Value,  //name
                                        buildin,
                                        xelitem.Element("Describe").Value,
                                        xelitem.Element("FullName").Value
                                        );
                        _pointList.Add(p);

                        result = 0;
                    }
                }

            }
            catch (ArgumentNullException eargnull)
            {
                // Any of the three caught parse failures marks the element as failed with 1.
                // Because p is assigned only when a constructor returns, the name is printed only
                // if the failure comes after construction.
                if (p != null)
                {
                    Console.WriteLine(p.Attribute_Name);
                }
                result = 1;
            }
            catch (FormatException efor)
            {
                if (p != null)
                {
                    Console.WriteLine(p.Attribute_Name);
                }
                result = 1;
            }
            catch (OverflowException eovf)
            {
                if (p != null)
                {
                    Console.WriteLine(p.Attribute_Name);
                }
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Loads the configured file and then links computed points to their parents. Returns 0
        /// when the load reports 0 and -1 otherwise, so callers see -1 for a missing file, an
        /// unreadable document, or a last element that failed to parse.
        /// </summary>
        public static int LoadPointList()
        {
            int result = -1;
            if (LoadPrevList() == 0)
            {
                // Linking is a second pass over the filled list, so a computed point listed before
                // its parents still finds them. Done inside the load loop, a child read before its
                // parent A would find no A and stay unlinked.
                foreach (CephPoint p in _pointList)
                {
                    // Points that are not computed, or whose parents are already loaded, are
                    // skipped.
                    if ((p.Attribute_IsCompute == 1) && (!p.IsParentLoaded))
                    {
                        // The link is stored on the parent: BeParentAdd receives the child's name.
                        // IsNameExists guards each call, so an empty or unknown parent name is
                        // passed over instead of dereferencing the null that QueryByName would
                        // return.
                        if (IsNameExists(p.ParentP1Name))
                            QueryByName(p.ParentP1Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP2Name))
                            QueryByName(p.ParentP2Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP3Name))
                            QueryByName(p.ParentP3Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP4Name))
                            QueryByName(p.ParentP4Name).BeParentAdd(p.Attribute_Name);
                    }//进行计算点的关联建立
                }//foreach
                //注意，所有关联操作应该在最后进行，所有信息都成功载入之后，且要注意相应地Set方法

                result = 0;
            }//if            
            return result;
        }

        /// <summary>
        /// Same two-pass load and linking as the parameterless overload, but from a caller-supplied
        /// path; MethodBasicInfo.PointXMLFullPath is not consulted.
        /// </summary>
        public static int LoadPointList(string path)
        {
            int result = -1;
            if (LoadPrevList(path) == 0)
            {
                foreach (CephPoint p in _pointList)
                {
                    if ((p.Attribute_IsCompute == 1) && (!p.IsParentLoaded))
                    {
                        if (IsNameExists(p.ParentP1Name))
                            QueryByName(p.ParentP1Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP2Name))
                            QueryByName(p.ParentP2Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP3Name))
                            QueryByName(p.ParentP3Name).BeParentAdd(p.Attribute_Name);
                        if (IsNameExists(p.ParentP4Name))
                            QueryByName(p.ParentP4Name).BeParentAdd(p.Attribute_Name);
                    }//进行计算点的关联建立
                }//foreach

                result = 0;
            }//if            
            return result;
        }

        /// <summary>
        /// Rewrites the file entries for the given points from their in-memory state. Each point's
        /// existing Point element is removed and a freshly built one is appended to the end of the
        /// root, so edited points move to the end of the file. The document is saved once after the
        /// loop and nothing here catches exceptions, so a failure part-way leaves the file on disk
        /// as it was.
        /// </summary>
        public static void SavePoints(List<CephPoint> list)
        {
            XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
            XElement xroot = xdoc.Root;
            foreach (CephPoint p in list)
            {
                //删除
                XElement who = xroot.Elements("Point").Where(x => x.Attribute("Name").Value == p.Attribute_Name).Single();
                // Single throws InvalidOperationException when no Point element, or more than one,
                // carries this name, and the exception reaches the caller.
                who.Remove();
                //增加
                XElement ele = new XElement("Point");
                ele.SetAttributeValue("Name", p.Attribute_Name);
                ele.SetAttributeValue("IsBuildIn", p.Attribute_IsBuildIn);
                ele.SetAttributeValue("HasImage", p.Attribute_HasImage);
                ele.SetAttributeValue("IsCompute", p.Attribute_IsCompute);
                ele.SetElementValue("Describe", p.Describe);
                // Unlike AddNewPoint, this writes coordinates and label placement for every point
                // type, including computed and image-backed ones.
                ele.SetElementValue("X", p.X);
                ele.SetElementValue("Y", p.Y);
                ele.SetElementValue("TextX", p.TextX);
                ele.SetElementValue("TextY", p.TextY);
                ele.SetElementValue("PointTextLoc", (int)(p.PointTextLoc));
                // ImagePath is written only for non-computed points with an image, and parent
                // names only for computed points.
                if (p.Attribute_IsCompute == 0)
                {
                    if (p.Attribute_HasImage != 0)
                    {
                        ele.SetElementValue("ImagePath", p.ImagePath);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent1", p.ParentP1Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent2", p.ParentP2Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent3", p.ParentP3Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent4", p.ParentP4Name);
                }
                ele.SetElementValue("FullName", p.FullName);
                xroot.Add(ele);
            }
            // Nothing reaches the disk until this save.
            xdoc.Save(MethodBasicInfo.PointXMLFullPath);
        }

        public static int UpdateListForItem()
        {
            return 0;
        }

        /// <summary>
        /// Empties the caller's list first, so its previous contents are lost, then copies point
        /// names in list order.
        /// </summary>
        public static void GetPointNameList(ref List<string> namelist)
        {
            namelist.Clear();
            for (int i = 0; i < PointList.Count; i++)
                namelist.Add(PointList[i].Attribute_Name);
        }

        /// <summary>
        /// Calls ClearItemNames on every loaded point while the flag is held false, then sets the
        /// flag back to true; the method returns 0.
        /// </summary>
        public static int ClearItemRefer()//注意此函数的使用场合
        {
            _isAssociateFinish = false;
            int result = 0;
            for (int i = 0; i < _pointList.Count; i++)
            {
                _pointList[i].ClearItemNames();
            }
            if (result == 0)
            {
                _isAssociateFinish = true;
            }
            return result;
        }

        public static int ItemSubPoint(string itemname, string pointname)
        {
            return 0;
        }

        public static int ItemAddPoint(string itemname, string pointname)
        {
            return 0;
        }

        /// <summary>
        /// True when at least one loaded point has exactly this name. The comparison is ordinal and
        /// case-sensitive, so "a1" does not match "A1". An empty list returns false without
        /// querying.
        /// </summary>
        public static bool IsNameExists(string name)
        {
            bool result = false;
            if (_pointList.Count > 0)//not  0
            {
                if ((from x in _pointList
                     where x.Attribute_Name == name
                     select x
                          into p
                         select p).ToList().Count <= 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the first point in list order whose name equals name. With no match or an empty
        /// list it returns false and sets point to null. Unlike the overload below, an empty name
        /// is searched for rather than rejected.
        /// </summary>
        public static bool QueryByName(string name, out CephPoint point)
        {
            bool result = false;
            if (_pointList.Count <= 0)//not  0
            {
                result = false;
                point = null;
            }
            else
            {
                List<CephPoint> query = (from x in _pointList
                                         where x.Attribute_Name == name
                                         select x
                          into p
                                         select p).ToList();
                if (query.Count <= 0)
                {
                    result = false;
                    point = null;
                }
                else
                {
                    result = true;
                    point = query[0];
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first point with this name, or null for a null or empty name, an empty list,
        /// or no match. Because null comes back on any miss, chaining a member call onto the result
        /// needs an IsNameExists check first, as LoadPointList and Delete do.
        /// </summary>
        public static CephPoint QueryByName(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            if (_pointList.Count <= 0)//not  0
            {
                return null;
            }
            List<CephPoint> query = (from x in _pointList
                                     where x.Attribute_Name == name
                                     select x
                          into p
                                     select p).ToList();
            if (query.Count <= 0)
            {
                return null;
            }

            return query[0];
        }

        /// <summary>
        /// Writes a new Point element to the file, links a computed point to its four parents and
        /// appends the point to the list, returning true only when all of that completes. A null or
        /// empty name returns false before the file is touched; any exception inside the try also
        /// returns false.
        /// </summary>
        public static bool AddNewPoint(CephPoint p)//xml
        {
            bool result = false;
            if (String.IsNullOrEmpty(p.Attribute_Name))
            {
                return result;
            }
            XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
            XElement xroot = xdoc.Root;
            XElement ele = new XElement("Point");
            try
            {
                ele.SetAttributeValue("Name", p.Attribute_Name);
                ele.SetAttributeValue("IsBuildIn", p.Attribute_IsBuildIn);
                ele.SetAttributeValue("HasImage", p.Attribute_HasImage);
                ele.SetAttributeValue("IsCompute", p.Attribute_IsCompute);
                ele.SetElementValue("Describe", p.Describe);

                // Plain points store either their coordinates and label placement or an image
                // path, not both; computed points store neither and carry parent names instead.
                if (p.Attribute_IsCompute == 0)
                {
                    if (p.Attribute_HasImage == 0)
                    {
                        ele.SetElementValue("X", p.X);
                        ele.SetElementValue("Y", p.Y);
                        ele.SetElementValue("TextX", p.TextX);
                        ele.SetElementValue("TextY", p.TextY);
                        ele.SetElementValue("PointTextLoc", ((int)(p.PointTextLoc)));
                    }
                    else
                    {
                        ele.SetElementValue("ImagePath", p.ImagePath);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent1", p.ParentP1Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent2", p.ParentP2Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent3", p.ParentP3Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent4", p.ParentP4Name);
                }
                ele.SetElementValue("FullName", p.FullName);
                xroot.Add(ele);
                xdoc.Save(MethodBasicInfo.PointXMLFullPath);
                #region 更改父标识
                // Each named parent records this point's name through BeParentAdd, matching the
                // links LoadPointList builds on load.
                if (p.Attribute_IsCompute == 1)
                {
                    QueryByName(p.ParentP1Name).BeParentAdd(p.Attribute_Name);
                    QueryByName(p.ParentP2Name).BeParentAdd(p.Attribute_Name);
                    QueryByName(p.ParentP3Name).BeParentAdd(p.Attribute_Name);
                    QueryByName(p.ParentP4Name).BeParentAdd(p.Attribute_Name);
                }
                #endregion 
                // The point joins the in-memory list only after the file has been saved and the
                // links made.
                _pointList.Add(p);
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Removes a point from memory and from the file, and deletes its trace image from disk.
        /// Returns 1 when the name is unknown, the point is no longer found, or an
        /// ArgumentNullException occurs; 2 when an item uses the point; 3 when it is a parent of a
        /// computed point; 4 on InvalidOperationException, for example when Single finds zero or
        /// several matching elements; and 0 on success. The 2 and 3 checks run before any side
        /// effect, so a refused deletion changes nothing.
        /// </summary>
        public static int Delete(CephPoint point)//false if the point is builtin
        {
            int result = 0;
            if (!IsNameExists(point.Attribute_Name))
            {
                result = 1;
                return result;
            }
            if (point.IsItemUsed())
            {
                result = 2;
                return result;//point is used
            }
            if (point.IsComputeParent())
            {
                result = 3;
                return result;//point is parent,can't be delete
            }
            else
            {
                try
                {
                    //之前需要预处理
                    if (point.Attribute_IsCompute == 1)
                    {
                        #region 取消父标识
                        // A computed point is first detached from each parent that still exists,
                        // the reverse of the BeParentAdd links made in LoadPointList.
                        if (IsNameExists(point.ParentP1Name))
                            QueryByName(point.ParentP1Name).ChildSub(point);
                        if (IsNameExists(point.ParentP2Name))
                            QueryByName(point.ParentP2Name).ChildSub(point);
                        if (IsNameExists(point.ParentP3Name))
                            QueryByName(point.ParentP3Name).ChildSub(point);
                        if (IsNameExists(point.ParentP4Name))
                            QueryByName(point.ParentP4Name).ChildSub(point);
                        #endregion 
                    }
                    // ImagePath is appended to MethodBasicInfo.TraceImageFullDir with a backslash
                    // separator, the same path GetPointImage reads from.
                    if ((point.Attribute_HasImage == 1) && (File.Exists(MethodBasicInfo.TraceImageFullDir + "\\" + point.ImagePath)))
                    {
                        File.Delete(MethodBasicInfo.TraceImageFullDir + "\\" + point.ImagePath);
                    }                    
                    XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
                    XElement who = xdoc.Root.Elements("Point").Where(x => x.Attribute("Name").Value == point.Attribute_Name).Single();
                    // The removal is held in the loaded document only until the save further down.
                    who.Remove();
                    int index = -1;
                    // The search is by name rather than by reference, so a different CephPoint
                    // instance with the same name still removes the loaded entry.
                    for (int i = 0; i < _pointList.Count; i++)
                    {
                        if (_pointList[i].Attribute_Name == point.Attribute_Name)
                        {
                            index = i;
                            break;
                        }
                    }
                    if ((index >= 0) && (index < _pointList.Count))
                    {
                        _pointList.RemoveAt(index);
                        // The file is saved only when the point was also found in the list;
                        // otherwise the edited document is dropped unsaved and 1 is returned.
                        xdoc.Save(MethodBasicInfo.PointXMLFullPath);
                        result = 0;
                    }
                    else
                    {
                        result = 1;//not find
                    }
                }
                catch (ArgumentNullException ex)
                {
                    result = 1;//not find
                }
                catch (InvalidOperationException ex)
                {
                    result = 4;//invalidop
                }
            }
            return result;
        }

        /// <summary>
        /// Name-based wrapper that returns 1 for an unknown name, otherwise whatever
        /// Delete(CephPoint) returns for the loaded point of that name.
        /// </summary>
        public static int Delete(string name)
        {
            if (!IsNameExists(name))
            {
                return 1;
            }
            else
                return Delete(QueryByName(name));
        }

        /// <summary>
        /// Changes one property of a named point through CephPoint.UpdateInfo and writes the result
        /// to the file. It returns 1 when the property name contains "build" or "compute" in any
        /// case (for example, "IsCompute" lowercases to "iscompute"), and 2 for an unknown point.
        /// UpdateInfo results 2, 1 and 3 map to 3, 5 and 6, and 4 means a step inside the try
        /// threw. The in-memory point changes before the file, so code 4 can follow an in-memory
        /// change.
        /// </summary>
        public static int Update(string name, string proper, string value)//update without imagefile.
        {
            int result = 0;
            if (proper.ToLower().Contains("build") || proper.ToLower().Contains("compute"))
            {
                result = 1;
                return result;//demend
            }
            if (!IsNameExists(name))
            {
                result = 2;
                return result;//namenotexist
            }
            try
            {
                CephPoint cp = QueryByName(name);
                int errvalue = cp.UpdateInfo(proper, value);
                if (errvalue == 0)
                {
                    XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
                    // The element is looked up by the name passed in, so if UpdateInfo renamed the
                    // point, the old Name attribute is still found here and then overwritten with
                    // the new one below.
                    XElement who = xdoc.Root.Elements("Point").Where(x => x.Attribute("Name").Value == name).Single();
                    try
                    {
                        // Computed points get their name, description, parents and full name
                        // rewritten; coordinates and image data in the element are left as they
                        // are.
                        if (cp.Attribute_IsCompute == 1)
                        {
                            who.SetAttributeValue("Name", cp.Attribute_Name);
                            who.SetElementValue("Describe", cp.Describe);
                            if (!String.IsNullOrEmpty(cp.ParentP1Name))
                                who.SetElementValue("Parent1", cp.ParentP1Name);
                            if (!String.IsNullOrEmpty(cp.ParentP1Name))
                                who.SetElementValue("Parent2", cp.ParentP2Name);
                            if (!String.IsNullOrEmpty(cp.ParentP1Name))
                                who.SetElementValue("Parent3", cp.ParentP3Name);
                            if (!String.IsNullOrEmpty(cp.ParentP1Name))
                                who.SetElementValue("Parent4", cp.ParentP4Name);
                            who.SetElementValue("FullName", cp.FullName);
                            xdoc.Save(MethodBasicInfo.PointXMLFullPath);
                        }
                        else
                        {
                            who.SetAttributeValue("Name", cp.Attribute_Name);
                            who.SetAttributeValue("HasImage", cp.Attribute_HasImage);
                            who.SetElementValue("Describe", cp.Describe);
                            // Switching between the two plain shapes removes whichever side no
                            // longer applies. Count is checked first, so Single runs only when the
                            // element exists.
                            if (cp.Attribute_HasImage == 0)//说明更改为noImage类型，删除image属性
                            {
                                who.SetElementValue("X", cp.X);
                                who.SetElementValue("Y", cp.Y);
                                who.SetElementValue("TextX", cp.TextX);
                                who.SetElementValue("TextY", cp.TextY);
                                who.SetElementValue("PointTextLoc", ((int)(cp.PointTextLoc)));
                                if (who.Elements("ImagePath").Count() != 0)
                                    who.Elements("ImagePath").Single().Remove();
                            }
                            else
                            {
                                who.SetElementValue("ImagePath", cp.ImagePath);
                                if (who.Elements("X").Count() != 0)
                                    who.Elements("X").Single().Remove();
                                if (who.Elements("Y").Count() != 0)
                                    who.Elements("Y").Single().Remove();
                                if (who.Elements("TextX").Count() != 0)
                                    who.Elements("TextX").Single().Remove();
                                if (who.Elements("TextY").Count() != 0)
                                    who.Elements("TextY").Single().Remove();
                                if (who.Elements("PointTextLoc").Count() != 0)
                                    who.Elements("PointTextLoc").Single().Remove();
                            }

                            who.SetElementValue("FullName", cp.FullName);
                            xdoc.Save(MethodBasicInfo.PointXMLFullPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = 4;//write excetption
                    }
                }
                else if (errvalue == 2)
                {
                    result = 3;
                    //demend
                }
                else if (errvalue == 1)
                {
                    result = 5;
                }
                else if (errvalue == 3)
                {
                    result = 6;
                }
            }
            catch (Exception ex)
            {
                result = 4;//write excetption
            }
            return result;

        }
        /// <summary>
        /// 名称，归属特征，有无参考项目，有无图像文件路径，是否为参考点，对应的用于表示的三子项。
        /// 自动导出时重名则覆盖
        /// </summary>
        /// <param name="p">点</param>
        /// <returns></returns>
        public static int ImportUpdate(CephPoint p)
        {
            int result = 0;
            XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
            XElement xroot = xdoc.Root;
            XElement who = xroot.Elements("Point").Where(x => x.Attribute("Name").Value == p.Attribute_Name).Single();
            who.Remove();

            XElement ele = new XElement("Point");
            try
            {
                ele.SetAttributeValue("Name", p.Attribute_Name);
                ele.SetAttributeValue("IsBuildIn", p.Attribute_IsBuildIn);
                ele.SetAttributeValue("HasImage", p.Attribute_HasImage);
                ele.SetAttributeValue("IsCompute", p.Attribute_IsCompute);
                ele.SetElementValue("Describe", p.Describe);

                if (p.Attribute_IsCompute == 0)
                {
                    if (p.Attribute_HasImage == 0)
                    {
                        ele.SetElementValue("X", p.X);
                        ele.SetElementValue("Y", p.Y);
                        ele.SetElementValue("TextX", p.TextX);
                        ele.SetElementValue("TextY", p.TextY);
                        ele.SetElementValue("PointTextLoc", ((int)(p.PointTextLoc)));
                    }
                    else
                    {
                        ele.SetElementValue("ImagePath", p.ImagePath);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent1", p.ParentP1Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent2", p.ParentP2Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent3", p.ParentP3Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent4", p.ParentP4Name);
                }
                ele.SetElementValue("FullName", p.FullName);
                xroot.Add(ele);
                //考虑到一般不使用，则去除关联的信息，而仅仅更改Name，show，reference后的操作，由统一的载入来做。
                xdoc.Save(MethodBasicInfo.PointXMLFullPath);

                result = 0;
            }
            catch (Exception ex)
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Appends a Point element for p to the file and saves it, returning false for an empty
        /// name or for an exception in the try. Unlike AddNewPoint, it neither adds p to _pointList
        /// nor links parents.
        /// </summary>
        public static bool ImportPoint(CephPoint p)
        {
            bool result = false;
            if (String.IsNullOrEmpty(p.Attribute_Name))
            {
                return result;
            }
            XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
            XElement xroot = xdoc.Root;
            XElement ele = new XElement("Point");
            try
            {
                ele.SetAttributeValue("Name", p.Attribute_Name);
                ele.SetAttributeValue("IsBuildIn", p.Attribute_IsBuildIn);
                ele.SetAttributeValue("HasImage", p.Attribute_HasImage);
                ele.SetAttributeValue("IsCompute", p.Attribute_IsCompute);
                ele.SetElementValue("Describe", p.Describe);

                if (p.Attribute_IsCompute == 0)
                {
                    if (p.Attribute_HasImage == 0)
                    {
                        ele.SetElementValue("X", p.X);
                        ele.SetElementValue("Y", p.Y);
                        ele.SetElementValue("TextX", p.TextX);
                        ele.SetElementValue("TextY", p.TextY);
                        ele.SetElementValue("PointTextLoc", ((int)(p.PointTextLoc)));
                    }
                    else
                    {
                        ele.SetElementValue("ImagePath", p.ImagePath);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent1", p.ParentP1Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent2", p.ParentP2Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent3", p.ParentP3Name);
                    if (!String.IsNullOrEmpty(p.ParentP1Name))
                        ele.SetElementValue("Parent4", p.ParentP4Name);
                }
                ele.SetElementValue("FullName", p.FullName);
                xroot.Add(ele);
                xdoc.Save(MethodBasicInfo.PointXMLFullPath);

                result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Turns a named plain point into an image-backed one. Returns 1 when imagepath does not
        /// exist, 2 for an unknown name, 3 when any later step throws, and 0 otherwise. imagepath
        /// is only checked for existence here.
        /// </summary>
        public static int UpdateToHasImage(string name, string imagepath)
        {
            int result = 0;
            if (!File.Exists(imagepath))
            {
                result = 1;
            }
            else if (!IsNameExists(name))
            {
                result = 2;
            }
            else
            {
                CephPoint cp = QueryByName(name);
                try
                {
                    // The path given to the point is built from its name, so a point named "Go"
                    // gets TraceImageFullDir followed by "\Go.jpg".
                    String extensionname = MethodBasicInfo.TraceImageFullDir + "\\" + name + ".jpg";
                    cp.UpdateToHasImage(extensionname);
                    XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
                    XElement who = xdoc.Root.Elements("Point").Where(x => x.Attribute("Name").Value == name).Single();
                    who.SetAttributeValue("HasImage", cp.Attribute_HasImage);
                    who.SetElementValue("ImagePath", cp.ImagePath);
                    // The coordinate and label elements are dropped so the entry carries only
                    // ImagePath, the same shape AddNewPoint writes for image-backed points.
                    if (who.Elements("X").Count() != 0)
                        who.Elements("X").Single().Remove();
                    if (who.Elements("Y").Count() != 0)
                        who.Elements("Y").Single().Remove();
                    if (who.Elements("TextX").Count() != 0)
                        who.Elements("TextX").Single().Remove();
                    if (who.Elements("TextY").Count() != 0)
                        who.Elements("TextY").Single().Remove();
                    if (who.Elements("PointTextLoc").Count() != 0)
                        who.Elements("PointTextLoc").Single().Remove();
                    xdoc.Save(MethodBasicInfo.PointXMLFullPath);

                }
                catch (Exception ex)
                {
                    result = 3;
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a named point into a plain one at the given coordinates and label placement.
        /// Returns 1 for an unknown name, 2 when any step throws, and 0 otherwise. The CephPoint is
        /// updated before the file, so on 2 memory may already hold the new values.
        /// </summary>
        public static int UpdateToNoImage(string name, int x, int y, int textx, int texty, TextLocation tl)
        {
            int result = 0;
            if (!IsNameExists(name))
            {
                result = 1;
            }
            else
            {
                CephPoint cp = QueryByName(name);
                try
                {
                    cp.UpdateNoImage();
                    cp.X = x;
                    cp.Y = y;
                    cp.TextX = textx;
                    cp.TextY = texty;
                    cp.PointTextLoc = tl;
                    XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
                    // The lambda parameter is named xp so it does not collide with this method's
                    // own x parameter.
                    XElement who = xdoc.Root.Elements("Point").Where(xp => xp.Attribute("Name").Value == name).Single();
                    who.SetAttributeValue("HasImage", cp.Attribute_HasImage);
                    if (who.Elements("ImagePath").Count() != 0)
                        who.Elements("ImagePath").Single().Remove();
                    who.SetElementValue("X", cp.X );
                    who.SetElementValue("Y", cp.Y );
                    who.SetElementValue("TextX", cp.TextX );
                    who.SetElementValue("TextY", cp.TextY );
                    who.SetElementValue("PointTextLoc", ((int)(cp.PointTextLoc)));
                    xdoc.Save(MethodBasicInfo.PointXMLFullPath);

                }
                catch (Exception ex)
                {
                    result = 2;
                }
            }
            return result;
        }
        /// <summary>
        /// 更新关联点，5个参数所指向的点都应该存在否则返回4.
        /// 读写点文件失败时返回5.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parentname1"></param>
        /// <param name="parentname2"></param>
        /// <param name="parentname3"></param>
        /// <param name="parentname4"></param>
        /// <returns></returns>
        public static int UpdateParent(string name, string parentname1, string parentname2, string parentname3, string parentname4)//associate
        {//sometimes,not all father can be accessed.
            // Codes are checked in order: 2 when any parent name equals the point's own name, 1
            // when two of the four parent names are equal, 3 when the point is unknown. For
            // example, ("P", "A", "B", "A", "C") has three distinct parent names out of four and
            // returns 1.
            int result = 0;
            if (parentname1.Equals(name) || parentname2.Equals(name) || parentname3.Equals(name) || parentname4.Equals(name))
            {
                result = 2;
                return result;
            }
            List<String> toCheck = new List<string>() { parentname1, parentname2, parentname3, parentname4 };
            if (toCheck.Distinct().Count() != toCheck.Count)
            {
                result = 1;
                return result;
            }
            if (!IsNameExists(name))
            {
                result = 3;
                return result;
            }
            if (!IsNameExists(parentname1) || !IsNameExists(parentname2) || !IsNameExists(parentname3) || !IsNameExists(parentname4))
            {//无某父
                result = 4;

            }
            CephPoint cp = QueryByName(name);
            // Only the point itself is updated in memory, through UpdateFourParent, before the
            // file is written.
            cp.UpdateFourParent(parentname1, parentname2, parentname3, parentname4);
            try
            {
                XDocument xdoc = XDocument.Load(MethodBasicInfo.PointXMLFullPath);
                // Single throws when the element is missing or duplicated; the catch turns that
                // into 5.
                XElement who = xdoc.Root.Elements("Point").Where(x => x.Attribute("Name").Value == name).Single();
                if (!String.IsNullOrEmpty(cp.ParentP1Name))
                    who.SetElementValue("Parent1", cp.ParentP1Name);
                if (!String.IsNullOrEmpty(cp.ParentP1Name))
                    who.SetElementValue("Parent2", cp.ParentP2Name);
                if (!String.IsNullOrEmpty(cp.ParentP1Name))
                    who.SetElementValue("Parent3", cp.ParentP3Name);
                if (!String.IsNullOrEmpty(cp.ParentP1Name))
                    who.SetElementValue("Parent4", cp.ParentP4Name);
                xdoc.Save(MethodBasicInfo.PointXMLFullPath);
            }
            catch (Exception ex)
            {
                result = 5;
            }
            return result;
        }

        public static void TestPrintPointsItems()
        {//test
        }

        #region PointPoint
        /// <summary>
        /// Finds the point at abscissa x on the line through c parallel to line a-b, using the
        /// slope of a-b. Returns false, with only result.X set, when a and b share an X (the slope
        /// is undefined) or when c already has abscissa x. For a(0,0), b(2,4), c(1,1) and x 3, the
        /// slope is -4/-2 = 2, so y = (3 - 1) * 2 + 1 = 5 and result becomes (3, 5).
        /// </summary>
        static/// <summary>
        /// 设定点c，且点a,b不重合，记f(x)为经过a,b的函数，函数值f(x); ,x已知时，求得同时经过a,b,c三点的点坐标
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="x"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        internal bool GetPointForPara(PointF a, PointF b, PointF c, float x, ref PointF result)
        {//使用点向式方程
            bool deald = false;
            // X is written before the checks, so the caller's result.X becomes x even when false
            // is returned.
            result.X = x;
            if (a.X == b.X)
            {
                return deald;
            }
            if (c.X == x)
            {
                return deald;
            }
            //下面是做标准计算
            PointF temp = new PointF(a.X - b.X, a.Y - b.Y);
            // A horizontal a-b (temp.Y 0) gives slope 0 and y = c.Y; for example, a(0,5), b(4,5),
            // c(2,7) puts the point at height 7.
            float y = (x - c.X) * temp.Y / temp.X + c.Y;//考虑斜率为0的情况
            result.X = x;
            result.Y = y;

            deald = true;
            return deald;
        }

        #endregion

        #region
        /// <summary>
        /// Returns the foot of the perpendicular from P1 onto the line through P2 and P3. For a
        /// vertical line (equal X), the foot is straight across at (P2.X, P1.Y). Otherwise the line
        /// is written as kx - y + c = 0 and the foot formula is applied. For P1(2,0), P2(0,0),
        /// P3(1,1): k is 1 and c is 0, so x = (2 - 0 - 0) / 2 = 1 and y = (2 + 0 - 0) / 2 = 1,
        /// giving (1,1).
        /// </summary>
        static/// <summary>
        /// 取得垂足座标
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        internal PointF GetFootPoint(PointF P1, PointF P2, PointF P3)//
        {
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            float k = (float)((P3.Y - P2.Y) / (P3.X - P2.X));//AB的斜率 
            float a = k;
            float b = (float)-1;
            float c = P2.Y - k * P2.X;//求出AB方程系数和常数项
            float x1 = P1.X;
            float y1 = P1.Y;//求出点P
            // With b fixed at -1, the denominator a*a + b*b is k*k + 1, which cannot be zero.
            float x = ((b * b * x1 - a * b * y1 - a * c) / (a * a + b * b));//求x
            float y = ((-a * b * x1 + a * a * y1 - b * c) / (a * a + b * b));//求y

            return new PointF(x, y);
        }
        #endregion

        /// <summary>
        /// Draws one point: a green disc of radius halfpointsize centred on (X, Y), the label title
        /// + name starting at (TextX, TextY), and a green arrow from one corner of the label to the
        /// point. The label box is measured against the size of the newnavimage_HD resource, not
        /// the bitmap behind g. Width and height are cut back so the arrow's corner stays inside
        /// that size; if the resource were 1000 wide, with TextX 950 and measured text 80 wide,
        /// width becomes 1000 - 950 = 50.
        /// </summary>
        static void DrawOnePoint(Graphics g, CephPoint p, string title, int halfpointsize, int fontsize)
        {
            //draw point
            g.FillEllipse(Brushes.Green, new Rectangle(p.X - halfpointsize, p.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
            //draw linehand
            Font drawFont = new Font(SystemFonts.DefaultFont.Name, fontsize);
            int picturewidth = Utility.Properties.Resources.newnavimage_HD.Width;
            int pictureheight = Utility.Properties.Resources.newnavimage_HD.Height;
            int width = 0;
            int height = 0;
            StringFormat f = new StringFormat();
            g.DrawString(title + p.Attribute_Name, drawFont, Brushes.White, new Rectangle(p.TextX, p.TextY, picturewidth - p.TextX, pictureheight - p.TextY), f);
            SizeF size = g.MeasureString(title + p.Attribute_Name, drawFont);
            if (p.TextX + size.Width >= picturewidth)
            {
                width = picturewidth - p.TextX;
            }
            else
            {
                width = (int)size.Width;
            }
            if (p.TextY + size.Height >= pictureheight)
            {
                height = pictureheight - p.TextY;
            }
            else
            {
                height = (int)size.Height;
            }
            // The font is needed only to draw and measure the label, so it is released before the
            // arrow is drawn.
            drawFont.Dispose();
            Pen pp = new Pen(Color.Green, 2);
            AdjustableArrowCap lineCap = new AdjustableArrowCap(6, 6, true);
            pp.DashStyle = DashStyle.Solid;
            pp.CustomEndCap = lineCap;
            // Antialiasing is switched on just for the arrow and set back to Default afterwards,
            // so later drawing on the same Graphics uses the default mode.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // PointTextLoc decides which label corner the arrow starts from; a value outside the
            // four listed cases draws no arrow.
            switch (p.PointTextLoc)
            {
                case TextLocation.LeftUp:
                    g.DrawLine(pp, p.TextX, p.TextY, p.X, p.Y);
                    break;
                case TextLocation.RightUp:
                    g.DrawLine(pp, p.TextX + width, p.TextY, p.X, p.Y);
                    break;
                case TextLocation.LeftBottom:
                    g.DrawLine(pp, p.TextX, p.TextY + height, p.X, p.Y);
                    break;
                case TextLocation.RightBottom:
                    g.DrawLine(pp, p.TextX + width, p.TextY + height, p.X, p.Y);
                    break;
            }
            g.SmoothingMode = SmoothingMode.Default;
            pp.Dispose();
        }

        #region//line&line
        /// <summary>
        /// Intersects the infinite lines through a-b and c-d by writing each as (y2 - y1)X + (x1 -
        /// x2)Y = x1*y2 - x2*y1 and solving the 2x2 system with the explicit inverse matrix.
        /// Returns false when either pair of points coincides or the lines are parallel, leaving
        /// IntersectPoint unchanged. For a(0,0), b(2,2), c(0,2), d(2,0): det is -8, ch1 is 0 and
        /// ch2 is -4, so X = (2/-8) * -4 = 1 and Y = (2/-8) * -4 = 1, giving (1,1).
        /// </summary>
        static/// <summary>
        /// 使用点向式方程和两点式方程求交
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <param name="IntersectPoint"></param>
        /// <returns></returns>
        internal bool GetLineIntersectPoint(PointF a, PointF b, PointF c, PointF d, ref PointF IntersectPoint)
        {
            bool dealed = false;
            if ((a == b) || (c == d))
                return false;//choose to  foget computed.
            float[] v1, v2;				// 两条直线的方向向量
            v1 = new float[2] { a.X - b.X, a.Y - b.Y };
            v2 = new float[2] { c.X - d.X, c.Y - d.Y };
            // 直线方向向量平行或重合则返回false
            if ((v1[0] * v2[1] - v2[0] * v1[1]) == 0)
                return dealed;
            // 求系数矩阵的逆矩阵
            float[,] vv = new float[2, 2];	// 中间变量	
            vv[0, 0] = b.Y - a.Y;
            vv[0, 1] = a.X - b.X;
            vv[1, 0] = d.Y - c.Y;
            vv[1, 1] = c.X - d.X;
            float[,] opp = new float[2, 2];	// 系数矩阵的逆矩阵
            float det = vv[0, 0] * vv[1, 1] - vv[0, 1] * vv[1, 0];
            if (det == 0)
                return dealed;
            opp[0, 0] = vv[1, 1] / det;
            opp[0, 1] = -1 * vv[0, 1] / det;
            opp[1, 0] = -1 * vv[1, 0] / det;
            opp[1, 1] = vv[0, 0] / det;
            // 常数项矩阵
            float ch1, ch2;
            // ch1 and ch2 are the right-hand constants of the two line equations; for the first
            // line, ch1 is a.X*b.Y - b.X*a.Y.
            ch1 = -1 * (b.X * a.Y - b.Y * a.X);
            ch2 = -1 * (d.X * c.Y - d.Y * c.X);
            // 计算交点座标
            IntersectPoint.X = opp[0, 0] * ch1 + opp[0, 1] * ch2;
            IntersectPoint.Y = opp[1, 0] * ch1 + opp[1, 1] * ch2;
            dealed = true;
            return dealed;
        }
        #endregion

        /// <summary>
        /// Draws a computed point from its four parents and returns whether the point itself could
        /// be placed. Lines through p4 and through p2, parallel to p3-p1, are each represented by a
        /// second point at x 0 (f34 and f12). The feet of the perpendiculars from p1 and p3 onto
        /// both lines form a rectangle, whose sides and diagonals are drawn dashed. The diagonals
        /// cross at the rectangle's centre, where the red marker and FullName label go. The parents
        /// are fetched without an existence check, so each must be loaded.
        /// </summary>
        static bool GetCalCulatePointImage(Graphics g, CephPoint p, int halfpointsize, int fontsize)
        {
            bool dealed = false;
            CephPoint pointp1 = QueryByName(p.ParentP1Name);
            CephPoint pointp2 = QueryByName(p.ParentP2Name);
            CephPoint pointp3 = QueryByName(p.ParentP3Name);
            CephPoint pointp4 = QueryByName(p.ParentP4Name);
            PointF pointf3 = new PointF(pointp3.X, pointp3.Y);
            PointF pointf1 = new PointF(pointp1.X, pointp1.Y);
            PointF pointf4 = new PointF(pointp4.X, pointp4.Y);
            PointF pointf2 = new PointF(pointp2.X, pointp2.Y);
            PointF f34 = new PointF();
            // Returns early when p3 and p1 share an x or p4 already lies on x = 0. In both cases
            // there is no usable parallel line through p4.
            dealed = GetPointForPara(pointf3, pointf1, pointf4, 0, ref f34);
            if (!dealed)
            {
                return dealed;
            }
            PointF f12 = new PointF();
            dealed = GetPointForPara(pointf3, pointf1, pointf2, 0, ref f12);
            // footp1 and footp3 lie on the line through p4, and footp2 and footp4 on the line
            // through p2. So footp1-footp3 and footp2-footp4 are the parallel sides, and
            // footp1-footp2 and footp4-footp3 are the perpendiculars through p1 and p3.
            PointF footp1 = GetFootPoint(pointf1, f34, pointf4);
            PointF footp2 = GetFootPoint(pointf1, f12, pointf2);
            PointF footp3 = GetFootPoint(pointf3, f34, pointf4);
            PointF footp4 = GetFootPoint(pointf3, f12, pointf2);
            Pen dashPen = new Pen(Color.Blue, 2);
            dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(dashPen, footp1, footp3);
            g.DrawLine(dashPen, footp2, footp4);
            g.DrawLine(dashPen, footp1, footp2);
            g.DrawLine(dashPen, footp4, footp3);
            g.DrawLine(dashPen, footp1, footp4);
            g.DrawLine(dashPen, footp3, footp2);
            //draw detail

            Font drawFont = new Font(SystemFonts.DefaultFont.Name, fontsize);
            float typicalh = g.MeasureString(p.FullName, drawFont).Height;
            // Each parent is drawn with its own green marker and arrow, labelled p1: to p4: in
            // parent order.
            DrawOnePoint(g, pointp1, "p1:", halfpointsize, fontsize);
            DrawOnePoint(g, pointp2, "p2:", halfpointsize, fontsize);
            DrawOnePoint(g, pointp3, "p3:", halfpointsize, fontsize);
            DrawOnePoint(g, pointp4, "p4:", halfpointsize, fontsize);

            int pwidth = Utility.Properties.Resources.newnavimage_HD.Width;
            int pheight = Utility.Properties.Resources.newnavimage_HD.Height;
            PointF result = new PointF();

            // Returns false when the diagonals footp1-footp4 and footp2-footp3 are parallel or
            // either collapses to a point; the parents are then drawn but there is no red marker
            // or label.
            dealed = GetLineIntersectPoint(footp1, footp4, footp2, footp3, ref result);
            if (!dealed)
            {
                return false;
            }
            StringFormat f = new StringFormat();
            // The label starts two radii right of and below the marker centre and is clipped to
            // the newnavimage_HD size.
            g.DrawString(p.FullName, drawFont, Brushes.White, new RectangleF(result.X + 2 * halfpointsize, result.Y + 2 * halfpointsize, pwidth - (result.X + 2 * halfpointsize), pheight - (result.Y + 2 * halfpointsize)), f);
            drawFont.Dispose();
            g.FillEllipse(Brushes.Red, new RectangleF(result.X - halfpointsize, result.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
            dealed = true;
            return dealed;
        }

        /// <summary>
        /// Replaces PointBitmap with a picture of point p: the caller's old bitmap is disposed
        /// first, then a background is chosen and the point is drawn onto it. A null p yields the
        /// plain newnavimage_HD background with nothing drawn. Computed points are drawn by
        /// GetCalCulatePointImage. Other points get a red name label kept inside the newnavimage_HD
        /// size, a green arrow and a red disc. If that drawing throws, PointBitmap is left null.
        /// </summary>
        public static void GetPointImage(CephPoint p, ref Bitmap PointBitmap)
        {
            int pointsize = 6;
            int fontsize = 18;
            if (PointBitmap != null)
            {
                // The caller's previous bitmap is released here, so the caller must not use that
                // object afterwards.
                PointBitmap.Dispose();
                PointBitmap = null;
            }
            if (p == null)
            {
                PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                return;
            }
            // For an image-backed point, a missing file falls back to newnavimage_HD. Points
            // without an image leave PointBitmap null here for the fallback below.
            if (p.Attribute_HasImage == 1)
            {
                if (!File.Exists(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath))
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                }
                else
                {
                    // The file is read through a stream inside using, so the stream closes when
                    // the block ends; the image read from it is cloned before the original is
                    // disposed.
                    using (var bmpTemp = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, FileMode.Open))
                    {// light the file
                        var img = new System.Drawing.Bitmap(bmpTemp);
                        PointBitmap = img.Clone() as Bitmap;
                        img.Dispose();
                    }
                }
            }
            List<String> normalpoints = new List<string>() { "U7d", "U7r", "U4d", "U5d" };
            // When no image was loaded, these four names use the background with more teeth, and
            // every other name uses the standard one.
            if (PointBitmap == null)
            {
                if (normalpoints.Contains(p.Attribute_Name))
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_MoreTooth;
                }
                else
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                }
            }
            if (PointBitmap == null)
            {
                using (var bmpTemp = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, FileMode.Open))
                {// light the file
                    var img = new System.Drawing.Bitmap(bmpTemp);
                    PointBitmap = img.Clone() as Bitmap;
                    img.Dispose();
                }
            }
            if (PointBitmap == null)
            {
                return;
            }
            Graphics g;
            // Computed points skip the label-and-arrow drawing; their Graphics is released as soon
            // as GetCalCulatePointImage returns.
            if (p.Attribute_IsCompute == 1)
            {
                g = Graphics.FromImage(PointBitmap);
                GetCalCulatePointImage(g, p, pointsize, fontsize);
                g.Dispose();
                return;
            }
            try
            {
                g = Graphics.FromImage(PointBitmap);
                Pen pp = new Pen(Color.Green, 2);
                AdjustableArrowCap lineCap = new AdjustableArrowCap(6, 6, true);
                Font drawFont = new Font(SystemFonts.DefaultFont.Name, fontsize);
                SolidBrush drawBrush = new SolidBrush(Color.Red);
                StringFormat drawFormat = new StringFormat();
                SizeF descSize = g.MeasureString(p.Attribute_Name, drawFont);
                int pwidth = Utility.Properties.Resources.newnavimage_HD.Width;
                int pheight = Utility.Properties.Resources.newnavimage_HD.Height;
                Point rightdesctextlocation = new Point(p.TextX, p.TextY);
                // The label position is clamped so the measured name fits in the newnavimage_HD
                // area and does not start at a negative coordinate. If that area were 1000 wide,
                // TextX 980 with a name 60 wide gives X = 1000 - 60 = 940. A name wider than the
                // area would clamp to a negative X and then to 0.
                if (rightdesctextlocation.X + descSize.Width >= pwidth)
                {
                    rightdesctextlocation.X = pwidth - (int)descSize.Width;
                }
                if (rightdesctextlocation.X < 0)
                {
                    rightdesctextlocation.X = 0;
                }
                if (rightdesctextlocation.Y + descSize.Height >= pheight)
                {
                    rightdesctextlocation.Y = pheight - (int)descSize.Height;
                }
                if (rightdesctextlocation.Y < 0)
                {
                    rightdesctextlocation.Y = 0;
                }
                Rectangle rect = new Rectangle(rightdesctextlocation.X, rightdesctextlocation.Y, pwidth - rightdesctextlocation.X, pheight - rightdesctextlocation.Y);
                g.DrawString(p.Attribute_Name, drawFont, drawBrush, rect, drawFormat);
                pp.DashStyle = DashStyle.Solid;
                pp.CustomEndCap = lineCap;

                // width and height are the label box used to pick the arrow's starting corner, cut
                // back to the area's edge if the text still reaches it.
                int width = 0;
                int height = 0;
                if (rightdesctextlocation.X + descSize.Width >= pwidth)
                {
                    width = pwidth - rightdesctextlocation.X;
                }
                else
                {
                    width = (int)descSize.Width;
                }
                if (rightdesctextlocation.Y + descSize.Height >= pheight)
                {
                    height = pheight - rightdesctextlocation.Y;
                }
                else
                {
                    height = (int)descSize.Height;
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Same corner choice as DrawOnePoint, but taken from the clamped label position.
                switch (p.PointTextLoc)
                {
                    case TextLocation.LeftUp:
                        g.DrawLine(pp, rightdesctextlocation.X, rightdesctextlocation.Y, p.X, p.Y);
                        break;
                    case TextLocation.RightUp:
                        g.DrawLine(pp, rightdesctextlocation.X + width, rightdesctextlocation.Y, p.X, p.Y);
                        break;
                    case TextLocation.LeftBottom:
                        g.DrawLine(pp, rightdesctextlocation.X, rightdesctextlocation.Y + height, p.X, p.Y);
                        break;
                    case TextLocation.RightBottom:
                        g.DrawLine(pp, rightdesctextlocation.X + width, rightdesctextlocation.Y + height, p.X, p.Y);
                        break;
                }
                g.SmoothingMode = SmoothingMode.Default;
                pp.Dispose();

                // The red disc is drawn after the arrow so it covers the arrow tip; pointsize 6 is
                // its radius, giving a 12 by 12 box.
                g.FillEllipse(Brushes.Red, new Rectangle(p.X - pointsize, p.Y - pointsize, 2 * pointsize, 2 * pointsize));
                g.Dispose();
            }
            catch (Exception ex)
            {
                // A drawing failure leaves the caller with null rather than a half-drawn picture.
                PointBitmap = null;
            }
        }

        /// <summary>
        /// Same background choice and computed-point drawing as GetPointImage, but a non-computed
        /// point gets only the red disc at (X, Y), with no label or arrow.
        /// </summary>
        public static void GetPointImageForNav(CephPoint p, ref Bitmap PointBitmap)
        {
            int pointsize = 6;//it's radius
            int fontsize = 18;
            if (PointBitmap != null)
            {
                PointBitmap.Dispose();
                PointBitmap = null;
            }
            if (p == null)
            {
                PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                return;
            }
            if (p.Attribute_HasImage == 1)
            {
                if (!File.Exists(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath))
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                }
                else
                {
                    using (var bmpTemp = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, FileMode.Open))
                    {// light the file
                        var img = new System.Drawing.Bitmap(bmpTemp);
                        PointBitmap = img.Clone() as Bitmap;
                        img.Dispose();
                    }
                }
            }
            List<String> normalpoints = new List<string>() { "U7d", "U7r", "U4d", "U5d" };
            if (PointBitmap == null)
            {
                if (normalpoints.Contains(p.Attribute_Name))
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_MoreTooth;
                }
                else
                {
                    PointBitmap = Utility.Properties.Resources.newnavimage_HD;
                }
            }
            if (PointBitmap == null)
            {
                using (var bmpTemp = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, FileMode.Open))
                {// light the file
                    var img = new System.Drawing.Bitmap(bmpTemp);
                    PointBitmap = img.Clone() as Bitmap;
                    img.Dispose();
                }
            }
            if (PointBitmap == null)
            {
                return;
            }
            Graphics g;
            if (p.Attribute_IsCompute == 1)
            {
                g = Graphics.FromImage(PointBitmap);
                GetCalCulatePointImage(g, p, pointsize, fontsize);
                g.Dispose();
                return;
            }
            try
            {
                g = Graphics.FromImage(PointBitmap);
                g.FillEllipse(Brushes.Red, new Rectangle(p.X - pointsize, p.Y - pointsize, 2 * pointsize, 2 * pointsize));
                g.Dispose();
            }
            catch (Exception ex)
            {
                PointBitmap = null;
            }
        }

        /// <summary>
        /// Appends a Point element for each point to the caller's root, in the same layout
        /// AddNewPoint writes, without saving anything. The loop stops at the first point that
        /// throws and returns false; elements appended before that stay in root. An empty plist
        /// returns true.
        /// </summary>
        public static bool AddPointToRoot(XElement root, List<CephPoint> plist)
        {
            bool result = true;
            foreach (CephPoint p in plist)
            {
                XElement ele = new XElement("Point");
                try
                {
                    ele.SetAttributeValue("Name", p.Attribute_Name);
                    ele.SetAttributeValue("IsBuildIn", p.Attribute_IsBuildIn);
                    ele.SetAttributeValue("HasImage", p.Attribute_HasImage);
                    ele.SetAttributeValue("IsCompute", p.Attribute_IsCompute);
                    ele.SetElementValue("Describe", p.Describe);
                    if (p.Attribute_IsCompute == 0)
                    {
                        if (p.Attribute_HasImage == 0)
                        {
                            ele.SetElementValue("X", p.X);
                            ele.SetElementValue("Y", p.Y);
                            ele.SetElementValue("TextX", p.TextX);
                            ele.SetElementValue("TextY", p.TextY);
                            ele.SetElementValue("PointTextLoc", ((int)(p.PointTextLoc)));
                        }
                        else
                        {
                            ele.SetElementValue("ImagePath", p.ImagePath);
                        }
                    }
                    else
                    {
                        // Parent1 to Parent4 are written for computed points from their parent
                        // names. SetElementValue adds no element for a null value, so a null name
                        // leaves that element out, while an empty one is written empty.
                        if (!String.IsNullOrEmpty(p.ParentP1Name))
                            ele.SetElementValue("Parent1", p.ParentP1Name);
                        else
                            ele.SetElementValue("Parent1", p.ParentP1Name);
                        if (!String.IsNullOrEmpty(p.ParentP1Name))
                            ele.SetElementValue("Parent2", p.ParentP2Name);
                        else
                            ele.SetElementValue("Parent2", p.ParentP2Name);
                        if (!String.IsNullOrEmpty(p.ParentP1Name))
                            ele.SetElementValue("Parent3", p.ParentP3Name);
                        else
                            ele.SetElementValue("Parent3", p.ParentP3Name);
                        if (!String.IsNullOrEmpty(p.ParentP1Name))
                            ele.SetElementValue("Parent4", p.ParentP4Name);
                        else
                            ele.SetElementValue("Parent4", p.ParentP4Name);
                    }
                    ele.SetElementValue("FullName", p.FullName);
                    root.Add(ele);
                }
                catch (Exception ex)
                {
                    result = false;
                }
                if (!result)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Calls PrintInfo on every loaded point in list order.
        /// </summary>
        public static void PrintDetail()
        {
            foreach (CephPoint p in PointList)
            {
                p.PrintInfo();
            }
        }
    }
}
