/*
 * Keeps XML catalogs of measurement methods, items and points in step with edits made in the UI,
 * and manages the guide images for points. XmlFileState picks the Chinese or English method, item
 * and point files from the thread's UI culture, and each member that reads those paths calls it
 * first. The working copy at strNewMethodXMLPath has a fixed path. Edits go through that copy:
 * CopyMethodxmlToNewMethodXml fills it from the method file, the *NewXML members change it, and
 * CopyNewMethodxmlToMethodXml writes it back and deletes it. Rows come back as lists of attribute
 * strings in fixed orders, and edits load a whole XmlDocument, change it and save it over the
 * file.
 */
using DevExpress.XtraEditors;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Console = System.Console;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// Holds no state beyond four path strings and a shared logger. Each call reopens its file from
    /// disk, so nothing read earlier is cached between calls.
    /// </summary>
    public class XmlFilesHelper
    {
        /// <summary>
        /// Shared by all instances. It receives success and failure messages from the image and
        /// copy members, and a trace of values from the point lookups.
        /// </summary>
        private static NLog.Logger m_NLogger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Null until XmlFileState runs, which sets this field and the next two together from the
        /// same culture test.
        /// </summary>
        private string strMethodXMLPath;
        private string strItemXMLPath;
        private string strPointXMLPath;
        /// <summary>
        /// Working copy of the method catalog. It is the same file for every culture, so members
        /// that touch only this path do not call XmlFileState. CopyMethodxmlToNewMethodXml creates
        /// or overwrites it, and CopyNewMethodxmlToMethodXml deletes it.
        /// </summary>
        private string strNewMethodXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//NewMethods.XML";

        /// <summary>
        /// 判断当前的语言环境，选择相应的XML文件，中文和english
        /// </summary>
        public void XmlFileState()
        {
            // The culture is read on every call, so a change of UI culture between calls moves
            // later reads and writes to the other language's files. The working copy path is not
            // affected.
            String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            // The comparison is case-sensitive, so culture names must match exactly; any other
            // culture falls through to the English files.
            if (language == "zh-CN" || language == "zh-TW")
            {
                // All three paths are rebuilt from BaseDirectory each time, so the result depends
                // only on the current culture and not on earlier calls.
                strMethodXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Methods.XML";
                strItemXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Items.XML";
                strPointXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Points.XML";
            }
            else
            {
                strMethodXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Methods_En.XML";
                strItemXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Items_En.XML";
                strPointXMLPath = AppDomain.CurrentDomain.BaseDirectory + "//XMLFile//Points_En.XML";
            }
        }

        /// <summary>
        /// 查询Methods.xml文件包含的所有Method列表
        /// </summary>
        /// <param name="m_listMethods"></param>

        public bool SelectAllMethods(List<List<string>> m_listMethods)
        {
            // The paths are refreshed first, so the list comes from the method file of the current
            // UI culture.
            XmlFileState();
            // A missing file returns false before the list is cleared, so the caller's list keeps
            // whatever it held.
            bool flag = File.Exists(strMethodXMLPath);
            if (!flag)
            {
                return false;
            }
            XmlReader xmlreader = XmlReader.Create(strMethodXMLPath);
            //读取xml文档
            m_listMethods.Clear();
            // Every Method element at any depth in the file yields one row [Name, Desc, Type,
            // Flag]. An absent attribute gives a null entry, because XmlReader.GetAttribute
            // returns null for it.
            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Method")
                {
                    List<string> listReport = new List<string>();
                    listReport.Add(xmlreader.GetAttribute("Name"));
                    listReport.Add(xmlreader.GetAttribute("Desc"));
                    listReport.Add(xmlreader.GetAttribute("Type"));
                    listReport.Add(xmlreader.GetAttribute("Flag"));
                    m_listMethods.Add(listReport);
                }
            }
            xmlreader.Close();
            // True means the file was read, even when it held no Method elements and the list is
            // now empty.
            return true;
        }

        /// <summary>
        /// 查询Methods.xml文件中指定方法包含的所有Item列表
        /// </summary>
        /// <param name="m_listItems"></param>
        /// 
        public void SelectMehodInfo(string selectmethod, int phase, List<List<string>> m_listItems)
        {
            XmlFileState();
            // The file is opened without an existence test, so if it is absent XmlReader.Create
            // throws.
            XmlReader xmlreader = XmlReader.Create(strMethodXMLPath);

            m_listItems.Clear();

            // Turns on at the opening tag of the first Method whose Name equals selectmethod. It
            // stays on until that Method's end tag breaks the loop, so only that one method's
            // items are read and later methods with the same name are ignored.
            bool bIsExistMedth = false;
            // Holds the row being built. It is replaced at each Item start, Points append to it,
            // and it is added to the result at the Item end tag.
            List<string> listReport = new List<string>();

            while (xmlreader.Read())
            {
                // The name test is case-sensitive. With no match the flag never turns on and the
                // list stays empty after the Clear above.
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Method" && xmlreader.GetAttribute("Name") == selectmethod)
                {
                    bIsExistMedth = true;
                }
                else if ((xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Method") && bIsExistMedth)
                {
                    break;
                }

                if (bIsExistMedth)
                {
                    if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item")
                    {
                        // The row layout depends on phase. Phase 1 gives [Name, Type, Mean_T,
                        // SD_T, Ref, Flag], phase 2 gives [Name, Type, Mean, SD, Ref, Flag], and
                        // any other value gives [Name, Type, Ref, Flag], which shifts later
                        // indexes down by two. Example: phase 1 with two Points gives 10 entries,
                        // with the Point names at 6 and 8.
                        listReport = new List<string>();
                        listReport.Add(xmlreader.GetAttribute("Name"));
                        listReport.Add(xmlreader.GetAttribute("Type"));
                        if (phase == 1)
                        {
                            listReport.Add(xmlreader.GetAttribute("Mean_T"));
                            listReport.Add(xmlreader.GetAttribute("SD_T"));
                        }
                        if (phase == 2)
                        {
                            listReport.Add(xmlreader.GetAttribute("Mean"));
                            listReport.Add(xmlreader.GetAttribute("SD"));
                        }
                        listReport.Add(xmlreader.GetAttribute("Ref"));
                        // A missing Flag becomes an empty string, so the Flag slot is never null
                        // and the Point pairs start right after it.
                        if (xmlreader.GetAttribute("Flag") != null)
                        {
                            listReport.Add(xmlreader.GetAttribute("Flag"));
                        }
                        else
                        {
                            listReport.Add("");
                        }
                    }
                    else if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point")
                    {
                        // Each Point inside the current Item appends a Name and Desc pair to that
                        // Item's row.
                        listReport.Add(xmlreader.GetAttribute("Name"));
                        listReport.Add(xmlreader.GetAttribute("Desc"));
                    }
                    else if (xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Item")
                    {
                        // Rows are committed only at an Item end tag, so an Item must be written
                        // with a closing tag to appear in the list.
                        m_listItems.Add(listReport);
                    }
                }
            }
            xmlreader.Close();
        }
        /// <summary>
        /// Reads one method from the working copy with the same rules as SelectMehodInfo: only the
        /// first matching method is read, and rows are committed at the Item end tag. There is no
        /// phase choice. Rows are [Name, Type, Mean, SD, Ref, Mean_T, SD_T, Flag, then Point
        /// Name/Desc pairs]. That layout matches GetAllItemsFromItemsXML and is the one
        /// AddChoosedItemToNewXML writes back, so rows from here can be passed straight to it.
        /// </summary>
        public void SelectNewMehodInfo(string selectmethod, List<List<string>> m_listItems)
        {
            // No XmlFileState call is needed, because the working copy path does not depend on
            // culture.
            XmlReader xmlreader = XmlReader.Create(strNewMethodXMLPath);

            m_listItems.Clear();
            bool isExit = false;
            List<string> listReport = new List<string>();

            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Method" && xmlreader.GetAttribute("Name") == selectmethod)
                {
                    isExit = true;
                }
                else if ((xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Method") && isExit)
                {
                    break;
                }

                if (isExit)
                {
                    if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item")
                    {
                        listReport = new List<string>();
                        listReport.Add(xmlreader.GetAttribute("Name"));
                        listReport.Add(xmlreader.GetAttribute("Type"));
                        listReport.Add(xmlreader.GetAttribute("Mean"));
                        listReport.Add(xmlreader.GetAttribute("SD"));
                        listReport.Add(xmlreader.GetAttribute("Ref"));
                        listReport.Add(xmlreader.GetAttribute("Mean_T"));
                        listReport.Add(xmlreader.GetAttribute("SD_T"));
                        // A missing Flag is stored as an empty string, so the Points start at
                        // index 8. Example: an Item with one Point gives 10 entries, with the
                        // attributes at 0-7, the Point Name at 8 and its Desc at 9.
                        if (xmlreader.GetAttribute("Flag") != null)
                        {
                            listReport.Add(xmlreader.GetAttribute("Flag"));
                        }
                        else
                        {
                            listReport.Add("");
                        }
                    }
                    else if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point")
                    {
                        listReport.Add(xmlreader.GetAttribute("Name"));
                        listReport.Add(xmlreader.GetAttribute("Desc"));
                    }
                    else if (xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Item")
                    {
                        m_listItems.Add(listReport);

                    }
                }
            }
            xmlreader.Close();
        }
        /// <summary>
        /// 新增选择方法到新方法XML中，用于编辑方法
        /// </summary>
        /// <param name="selectmethod"></param>
        /// <param name="addmethodNameText"></param>
        /// <param name="addmethodDescText"></param>
        /// <param name="addmethodTypeText"></param>
        /// <param name="m_listItems"></param>
        public void AddSelectMethodToNewXML(string selectmethod, string addmethodNameText, string addmethodDescText, string addmethodTypeText, List<List<string>> m_listItems)
        {
            // Nothing happens when the working copy does not exist. The method is only added to an
            // existing copy.
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);
                XmlElement xmlele_1 = xmldoc.CreateElement("Method");
                // The new Method is appended as the last child of the root, after every existing
                // method.
                XmlNode xmlel = xmldoc.DocumentElement.AppendChild(xmlele_1);

                // Setting Value or InnerText on an attribute both store its text, so all four
                // attributes end up written the same way.
                XmlAttribute methodName = xmldoc.CreateAttribute("Name");
                methodName.Value = addmethodNameText;
                xmlel.Attributes.Append(methodName);
                XmlAttribute methodDesc = xmldoc.CreateAttribute("Desc");
                methodDesc.InnerText = addmethodDescText;
                xmlel.Attributes.Append(methodDesc);
                XmlAttribute methodType = xmldoc.CreateAttribute("Type");
                methodType.InnerText = addmethodTypeText;
                xmlel.Attributes.Append(methodType);
                XmlAttribute methodFlag = xmldoc.CreateAttribute("Flag");
                // Flag New marks the method as user-created, and ShowNewMethodsList reports this
                // in its fourth column.
                methodFlag.InnerText = "New";
                xmlel.Attributes.Append(methodFlag);
                // The save must come before the item copy. AddChoosedItemToNewXML reloads the file
                // from disk and looks the method up by addmethodNameText, and the file as it was
                // would not contain it. If another method already has that name, its XPath finds
                // the earlier one; IsSameMethodsName can test for this beforehand.
                xmldoc.Save(strNewMethodXMLPath);
                // A null item name copies every row of m_listItems. Each row must therefore hold
                // at least the eight entries AddChoosedItemToNewXML indexes, as SelectNewMehodInfo
                // produces.
                AddChoosedItemToNewXML(selectmethod, null, addmethodNameText, m_listItems);
            }
        }
        /// <summary>
        /// 新增自定义方法放在XML中
        /// </summary>
        /// <param name="addmethodNameText"></param>
        /// <param name="addmethodDescText"></param>
        /// <param name="addmethodTypeText"></param>
        public void AddMethodToNewXML(string addmethodNameText, string addmethodDescText, string addmethodTypeText)
        {
            // Same steps as AddSelectMethodToNewXML without copying items. The new Method starts
            // empty, and AddItemToNewXML or AddChoosedItemToNewXML add Items to it later.
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);
                XmlElement xmlele_1 = xmldoc.CreateElement("Method");
                XmlNode xmlel = xmldoc.DocumentElement.AppendChild(xmlele_1);

                XmlAttribute methodName = xmldoc.CreateAttribute("Name");
                methodName.Value = addmethodNameText;
                xmlel.Attributes.Append(methodName);
                XmlAttribute methodDesc = xmldoc.CreateAttribute("Desc");
                methodDesc.InnerText = addmethodDescText;
                xmlel.Attributes.Append(methodDesc);
                XmlAttribute methodType = xmldoc.CreateAttribute("Type");
                methodType.InnerText = addmethodTypeText;
                // Echoes the type text to standard output. The saved file is unaffected.
                Console.WriteLine(addmethodTypeText);
                xmlel.Attributes.Append(methodType);
                XmlAttribute methodFlag = xmldoc.CreateAttribute("Flag");
                methodFlag.InnerText = "New";
                xmlel.Attributes.Append(methodFlag);
                xmldoc.Save(strNewMethodXMLPath);
            }
        }

        /// <summary>
        /// 编辑新方法XML中的方法
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="addmethodNameText"></param>
        /// <param name="addmethodDescText"></param>
        public void EditMethodToNewXML(string choosedmethod, string addmethodNameText, string addmethodDescText)
        {
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                // Path.Combine with a single argument returns it unchanged, so this is the working
                // copy path.
                string path = Path.Combine(strNewMethodXMLPath);
                xmldoc.Load(path);

                // Selects the root element by name. The rename then scans only its direct
                // children.
                XmlNode xnf = xmldoc.SelectSingleNode("Methods");
                foreach (XmlElement xe in xnf.ChildNodes)
                {
                    // Only the first method with the old name is changed, and its Type, Flag and
                    // child Items stay as they were. No duplicate-name test is made here;
                    // IsSameMethodsNameEditState provides one.
                    if (xe.GetAttribute("Name") == choosedmethod)
                    {
                        xe.SetAttribute("Name", addmethodNameText);
                        xe.SetAttribute("Desc", addmethodDescText);
                        break;
                    }
                }
                // The file is saved whether or not a method matched.
                xmldoc.Save(path);
            }
        }
        /// <summary>
        /// 从Items.XML删除一个Item
        /// </summary>
        /// <param name="itemname"></param>
        public void DeleteItemFormItemsXML(string itemname)
        {
            XmlFileState();
            bool flag = File.Exists(strItemXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strItemXMLPath);

                // Root element of the item file. Only its direct children are compared, and each
                // is cast to XmlElement.
                XmlNode xnf = xmldoc.SelectSingleNode("Items");
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == itemname)
                    {
                        // Removing the Item also drops its Point children. The break right after
                        // the removal stops the foreach from going on over a child list that just
                        // changed, so only the first Item with that name is removed.
                        xmldoc.DocumentElement.RemoveChild(xn);
                        break;
                    }
                }
                xmldoc.Save(strItemXMLPath);
            }
        }
        /// <summary>
        /// 删除新方法
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="addmethodNameText"></param>
        /// <param name="addmethodDescText"></param>
        public void DeleteMethodToNewXML(string choosedmethod, string addmethodNameText, string addmethodDescText)
        {
            // Removes the first Method whose Name matches choosedmethod, together with all its
            // Items and Points. Nothing happens when the working copy is absent.
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);

                XmlNode xnf = xmldoc.SelectSingleNode("Methods");
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == choosedmethod)
                    {
                        xmldoc.DocumentElement.RemoveChild(xn);
                        break;
                    }
                }
                xmldoc.Save(strNewMethodXMLPath);
            }
        }

        /// <summary>
        /// 新方法xml添加选择的那个新Item
        /// </summary>
        /// <param name="choosedMethod"></param>
        /// <param name="choosedItem"></param>
        /// <param name="editMethodName"></param>
        /// <param name="itemslist"></param>
        public void AddChoosedItemToNewXML(string choosedMethod, string choosedItem, string editMethodName, List<List<string>> itemslist)
        {
            // Loads the working copy without an existence test, so if the file is absent the
            // exception from Load reaches the caller.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Finds the first Method whose Name equals editMethodName exactly. The new Items are
            // appended under that node.
            XmlNode xn = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + editMethodName + "\"]");

            // Each row is read by position. Entries 0-7 become Name, Type, Mean, SD, Ref, Mean_T,
            // SD_T and Flag, and entries from 8 on are Point Name/Desc pairs. This is the layout
            // of SelectNewMehodInfo and GetAllItemsFromItemsXML.
            for (int i = 0; i < itemslist.Count; i++)
            {
                // A null choosedItem copies every row. Otherwise only rows whose Name equals it
                // are copied, and every such row if names repeat. Example: rows X, Y, X with
                // choosedItem X add two Items named X.
                if (choosedItem == null || choosedItem == itemslist[i][0])
                {
                    XmlElement xmleles = xmldoc.CreateElement("Item");
                    xmleles.SetAttribute("Name", itemslist[i][0]);
                    xmleles.SetAttribute("Type", itemslist[i][1]);
                    xmleles.SetAttribute("Mean", itemslist[i][2]);
                    xmleles.SetAttribute("SD", itemslist[i][3]);
                    xmleles.SetAttribute("Ref", itemslist[i][4]);
                    xmleles.SetAttribute("Mean_T", itemslist[i][5]);
                    xmleles.SetAttribute("SD_T", itemslist[i][6]);
                    xmleles.SetAttribute("Flag", itemslist[i][7]);

                    // The Item is appended to the method once, whether or not the row has points.
                    xn.AppendChild(xmleles);
                    // Steps two entries per Point. Example: a row of 12 entries gives two Points,
                    // from entries 8/9 and 10/11, and a row of exactly 8 entries gives none.
                    for (int j = 8; j < itemslist[i].Count; j += 2)
                    {
                        XmlElement xmlelep = xmldoc.CreateElement("Point");
                        xmlelep.SetAttribute("Name", itemslist[i][j]);
                        xmlelep.SetAttribute("Desc", itemslist[i][j + 1]);
                        xmleles.AppendChild(xmlelep);
                    }
                }
            }
            xmldoc.Save(strNewMethodXMLPath);
        }
        /// <summary>
        /// 添加新方法的新Item到指定的XML里
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="addItemNameText"></param>
        /// <param name="addItemTypeText"></param>
        /// <param name="addItemMeanTText"></param>
        /// <param name="addItemSDTText"></param>
        /// <param name="addItemMeanText"></param>
        /// <param name="addItemSDText"></param>
        /// <param name="addItemRefText"></param>

        public void AddItemToNewXML(string choosedmethod, string addItemNameText, string addItemTypeText, string addItemMeanTText,
            string addItemSDTText, string addItemMeanText, string addItemSDText, string addItemRefText)
        {
            // Appends one Item with Flag New and no Points to the first Method named
            // choosedmethod. AddPointToNewXML adds the Points separately.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            XmlNode xn = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedmethod + "\"]");

            XmlElement xmlele = xmldoc.CreateElement("Item");
            xmlele.SetAttribute("Name", addItemNameText);
            xmlele.SetAttribute("Type", addItemTypeText);
            // The attributes are written in a different order than AddChoosedItemToNewXML uses.
            // Readers look them up by name, so the order does not change what they return.
            xmlele.SetAttribute("Mean_T", addItemMeanTText);
            xmlele.SetAttribute("SD_T", addItemSDTText);
            xmlele.SetAttribute("Mean", addItemMeanText);
            xmlele.SetAttribute("SD", addItemSDText);
            xmlele.SetAttribute("Ref", addItemRefText);
            xmlele.SetAttribute("Flag", "New");
            xn.AppendChild(xmlele);

            xmldoc.Save(strNewMethodXMLPath);
        }
        /// <summary>
        /// 新增自定义测量项目放在XML
        /// </summary>
        /// <param name="addItemNameText"></param>
        /// <param name="addItemTypeText"></param>
        /// <param name="addItemMeanTText"></param>
        /// <param name="addItemSDTText"></param>
        /// <param name="addItemMeanText"></param>
        /// <param name="addItemSDText"></param>
        /// <param name="addItemRefText"></param>
        public void AddItemToItemsXML(string addItemNameText, string addItemTypeText, string addItemMeanTText, string addItemSDTText, string addItemMeanText, string addItemSDText, string addItemRefText)
        {
            // Adds a user-created Item to the item catalog of the current culture. Nothing happens
            // when that file is absent, and no duplicate test is made here; IsExitSameItem
            // provides one.
            XmlFileState();
            bool flag = File.Exists(strItemXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strItemXMLPath);
                XmlElement xmlele_1 = xmldoc.CreateElement("Item");
                // The new Item goes last under the root and has no Points yet. AddPointToItmesXML
                // adds them.
                XmlNode xmlel = xmldoc.DocumentElement.AppendChild(xmlele_1);

                XmlAttribute itemName = xmldoc.CreateAttribute("Name");
                itemName.Value = addItemNameText;
                xmlel.Attributes.Append(itemName);
                XmlAttribute itemType = xmldoc.CreateAttribute("Type");
                itemType.InnerText = addItemTypeText;
                xmlel.Attributes.Append(itemType);
                XmlAttribute itemMeanT = xmldoc.CreateAttribute("Mean_T");
                itemMeanT.InnerText = addItemMeanTText;
                xmlel.Attributes.Append(itemMeanT);
                XmlAttribute itemSDT = xmldoc.CreateAttribute("SD_T");
                itemSDT.InnerText = addItemSDTText;
                xmlel.Attributes.Append(itemSDT);
                XmlAttribute itemMean = xmldoc.CreateAttribute("Mean");
                itemMean.InnerText = addItemMeanText;
                xmlel.Attributes.Append(itemMean);
                XmlAttribute itemSD = xmldoc.CreateAttribute("SD");
                itemSD.InnerText = addItemSDText;
                xmlel.Attributes.Append(itemSD);
                XmlAttribute itemRef = xmldoc.CreateAttribute("Ref");
                itemRef.InnerText = addItemRefText;
                xmlel.Attributes.Append(itemRef);

                //增加一个属性区分这个是自己创建的
                XmlAttribute itemFlag = xmldoc.CreateAttribute("Flag");
                itemFlag.InnerText = "New";
                xmlel.Attributes.Append(itemFlag);

                // The whole catalog is rewritten with the new Item at the end.
                xmldoc.Save(strItemXMLPath);
            }
        }
        /// <summary>
        /// 编辑方法时修改方法中的测量项目
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="chooseditem"></param>
        public void EditChoosedItemToNewXML(string choosedmethod, string chooseditem)
        {
            // Replaces the method's copy of an item with its current catalog version. Deleting
            // first keeps the re-add from producing two Items of the same name. The re-added Item
            // ends up last in the method, so its position changes. If the catalog has no such
            // item, the Item is removed and nothing is added back.
            DeleteItemToNewXML(choosedmethod, chooseditem);
            List<List<string>> itemslist = new List<List<string>>();
            // Reads the item catalog of the current culture, and the rows have the layout
            // AddChoosedItemToNewXML expects.
            GetAllItemsFromItemsXML(itemslist);
            // Passing chooseditem limits the copy to matching rows, and the last argument names
            // the target method in the working copy.
            AddChoosedItemToNewXML(choosedmethod, chooseditem, choosedmethod, itemslist);
        }

        /// <summary>
        /// Reads every Item in the item catalog into rows [Name, Type, Mean, SD, Ref, Mean_T, SD_T,
        /// Flag, then Point Name/Desc pairs]. Like the method readers, it commits each row at the
        /// Item end tag and stores a missing Flag as an empty string. The list is cleared first.
        /// </summary>
        public void GetAllItemsFromItemsXML(List<List<string>> allitemlist)
        {
            XmlFileState();
            XmlReader xmlreader = XmlReader.Create(strItemXMLPath);

            allitemlist.Clear();
            List<string> listReport = new List<string>();

            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item")
                {
                    listReport = new List<string>();
                    listReport.Add(xmlreader.GetAttribute("Name"));
                    listReport.Add(xmlreader.GetAttribute("Type"));
                    listReport.Add(xmlreader.GetAttribute("Mean"));
                    listReport.Add(xmlreader.GetAttribute("SD"));
                    listReport.Add(xmlreader.GetAttribute("Ref"));
                    listReport.Add(xmlreader.GetAttribute("Mean_T"));
                    listReport.Add(xmlreader.GetAttribute("SD_T"));
                    if (xmlreader.GetAttribute("Flag") != null)
                    {
                        listReport.Add(xmlreader.GetAttribute("Flag"));
                    }
                    else
                    {
                        listReport.Add("");
                    }
                }
                else if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point")
                {
                    listReport.Add(xmlreader.GetAttribute("Name"));
                    listReport.Add(xmlreader.GetAttribute("Desc"));
                }
                else if (xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Item")
                {
                    allitemlist.Add(listReport);
                }
            }
            xmlreader.Close();
        }

        /// <summary>
        /// Changes the seven value attributes of one Item in the working copy, leaving its Flag and
        /// Points untouched. Nothing happens when the working copy is absent.
        /// </summary>
        public void EditItemToNewXML(string choosedmethod, string chooseditem, string addItemNameText, string addItemTypeText, string addItemMeanTText,
            string addItemSDTText, string addItemMeanText, string addItemSDText, string addItemRefText)
        {
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);

                XmlNode xnf = xmldoc.SelectSingleNode("Methods");
                // Searches the root's direct children for the first Method named choosedmethod,
                // then searches that method's children for the first Item named chooseditem.
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == choosedmethod)
                    {
                        foreach (XmlNode xnm in xe.ChildNodes)
                        {
                            XmlElement xem = (XmlElement)xnm;
                            if (xem.GetAttribute("Name") == chooseditem)
                            {
                                xem.SetAttribute("Name", addItemNameText);
                                xem.SetAttribute("Type", addItemTypeText);
                                xem.SetAttribute("Mean", addItemMeanText);
                                xem.SetAttribute("SD", addItemSDText);
                                xem.SetAttribute("Ref", addItemRefText);
                                xem.SetAttribute("Mean_T", addItemMeanTText);
                                xem.SetAttribute("SD_T", addItemSDTText);
                                break;
                            }
                        }
                        // Leaves the outer loop after the first matching method whether or not the
                        // item was found there, so later methods of the same name are never
                        // searched.
                        break;
                    }
                }
                // The file is saved even when nothing matched.
                xmldoc.Save(strNewMethodXMLPath);
            }
        }
        /// <summary>
        /// 更改Item.xml中的检测项目
        /// </summary>
        /// <param name="chooseditem"></param>
        /// <param name="addItemNameText"></param>
        /// <param name="addItemTypeText"></param>
        /// <param name="addItemMeanTText"></param>
        /// <param name="addItemSDTText"></param>
        /// <param name="addItemMeanText"></param>
        /// <param name="addItemSDText"></param>
        /// <param name="addItemRefText"></param>
        public void EditItemToItemXML(string chooseditem, string addItemNameText, string addItemTypeText, string addItemMeanTText,
            string addItemSDTText, string addItemMeanText, string addItemSDText, string addItemRefText)
        {
            // Applies the same update as EditItemToNewXML to the item catalog of the current
            // culture. Only the first Item with the old name changes, and its Flag and Points
            // stay.
            XmlFileState();
            bool flag = File.Exists(strItemXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strItemXMLPath);

                XmlNode xnf = xmldoc.SelectSingleNode("Items");
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == chooseditem)
                    {
                        xe.SetAttribute("Name", addItemNameText);
                        xe.SetAttribute("Type", addItemTypeText);
                        xe.SetAttribute("Mean_T", addItemMeanTText);
                        xe.SetAttribute("SD_T", addItemSDTText);
                        xe.SetAttribute("Mean", addItemMeanText);
                        xe.SetAttribute("SD", addItemSDText);
                        xe.SetAttribute("Ref", addItemRefText);
                        break;
                    }
                }
                xmldoc.Save(strItemXMLPath);
            }
        }

        /// <summary>
        /// 从新创建的新Method的Xml文件中删除一个Item
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="chooseditem"></param>
        public void DeleteItemToNewXML(string choosedmethod, string chooseditem)
        {
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);

                // Finds the first Method named choosedmethod. Its first child Item named
                // chooseditem is then removed, together with that Item's Points.
                XmlNode xnf = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedmethod + "\"]");
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == chooseditem)
                    {
                        // The removal goes through the method node, which is the Item's parent.
                        // The break stops the loop from going on over the changed child list.
                        xnf.RemoveChild(xn);
                        break;
                    }
                }
                xmldoc.Save(strNewMethodXMLPath);
            }
        }
        /// <summary>
        /// 添加检测新增项目对应的检测点到Items.xml
        /// </summary>
        /// <param name="chooseditem"></param>
        /// <param name="pointinfo"></param>
        public void AddPointToItmesXML(string chooseditem, List<List<string>> pointinfo)
        {
            XmlFileState();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strItemXMLPath);

            // Finds the first Item named chooseditem in the item catalog. Points already under it
            // stay, and DeletePointToItmeXML is the member that clears them.
            XmlNode xn = xmldoc.SelectSingleNode("/Items/Item[@Name=\"" + chooseditem + "\"]");

            for (int i = 0; i < pointinfo.Count; i++)
            {
                // Empty rows are skipped. Every other row supplies Name at index 0 and Desc at
                // index 1, so it needs both entries.
                if (pointinfo[i].Count > 0)
                {
                    XmlElement xel = xmldoc.CreateElement("Point");
                    xel.SetAttribute("Name", pointinfo[i][0]);
                    xel.SetAttribute("Desc", pointinfo[i][1]);
                    xn.AppendChild(xel);
                }
            }
            xmldoc.Save(strItemXMLPath);
        }
        /// <summary>
        /// 添加检测新增项目对应的检测点到新的方法
        /// </summary>
        /// <param name="choosedmethod"></param>
        /// <param name="chooseditem"></param>
        /// <param name="pointinfo"></param>
        public void AddPointToNewXML(string choosedmethod, string chooseditem, List<List<string>> pointinfo)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // These are the children of the first Method named choosedmethod, that is, its Items.
            // Each must carry a Name attribute for the test below.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedmethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                // Every Item of that method with the matching Name receives the Points, not only
                // the first.
                if (chooseditem == xnl[i].Attributes["Name"].Value)
                {
                    // Rows use the layout SetSelectPointInfo produces: [Name, Desc, Type,
                    // CaluMethod, Flag]. Empty rows, which that method leaves for names it could
                    // not find, are skipped.
                    for (int j = 0; j < pointinfo.Count; j++)
                    {
                        if (pointinfo[j].Count > 0)
                        {
                            XmlElement xel = xmldoc.CreateElement("Point");
                            xel.SetAttribute("Name", pointinfo[j][0]);
                            xel.SetAttribute("Desc", pointinfo[j][1]);
                            xel.SetAttribute("Type", pointinfo[j][2]);
                            xel.SetAttribute("CaluMethod", pointinfo[j][3]);
                            xel.SetAttribute("Flag", pointinfo[j][4]);
                            // With a non-empty CaluMethod, the Point gets one CaluPoint child
                            // whose Name is the CaluMethod text; without it, the Point has no
                            // children. Both branches append the Point to the Item.
                            if (!string.IsNullOrEmpty(pointinfo[j][3]))
                            {
                                XmlElement caluPoint = xmldoc.CreateElement("CaluPoint");
                                caluPoint.SetAttribute("Name", pointinfo[j][3]);
                                xel.AppendChild(caluPoint);
                                xnl[i].AppendChild(xel);
                            }
                            else
                            {
                                xnl[i].AppendChild(xel);
                            }
                        }
                    }
                }
            }
            xmldoc.Save(strNewMethodXMLPath);
        }
        /// <summary>
        ///从新创建的新Method的Xml文件中删除一个Item下的所有Point
        /// </summary>
        public void DeletePointToNewXML(string choosedmethod, string chooseditem)
        {
            bool flag = File.Exists(strNewMethodXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strNewMethodXMLPath);

                // Children of the first Method named choosedmethod. Each must carry a Name
                // attribute for the comparison below.
                XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedmethod + "\"]").ChildNodes;
                for (int i = 0; i < xnl.Count; i++)
                {
                    // Every Item of the method with that Name is cleared, not only the first.
                    if (xnl[i].Attributes["Name"].Value == chooseditem)
                    {
                        XmlNodeList xml = xnl[i].ChildNodes;
                        // The child list is live, so the count is taken once and the first child
                        // is removed that many times. Example: three Points give j = 3, and three
                        // removals of index 0 leave none.
                        for (int j = xml.Count, k = 0; k < j; k++)
                        {
                            xml[0].ParentNode.RemoveChild(xml[0]);
                        }
                    }
                }
                xmldoc.Save(strNewMethodXMLPath);
            }
        }
        /// <summary>
        /// 删检测点修改Items，检测项目这里删除，存在Items.xml的
        /// </summary>
        /// <param name="pointName"></param>
        public void DeletePointedItemToItemXML(string pointName)
        {
            // Removes whole user-created Items that contain a Point named pointName. Built-in
            // Items are left in place even if they use that point.
            XmlFileState();
            if (File.Exists(strItemXMLPath))
            {
                // Matches are collected first and removed after the scan. Removing from the live
                // child list during the indexed loop would shift the remaining Items and skip
                // some.
                List<XmlNode> searchlist = new List<XmlNode>();
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strItemXMLPath);
                XmlNodeList xnl = xmldoc.SelectSingleNode("/Items").ChildNodes;
                for (int i = 0; i < xnl.Count; i++)
                {
                    //只删新增加的检测项目
                    if (xnl[i].Attributes["Flag"].Value == "New")
                    {
                        // Each Item is listed once even if several of its Points match, because
                        // the inner loop stops at the first match.
                        XmlNodeList xnlchild = xnl[i].ChildNodes;
                        int xnlCount = xnlchild.Count;
                        bool flag = false;
                        for (int j = 0; j < xnlCount; j++)
                        {
                            if (xnlchild[j].Attributes["Name"].Value == pointName)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            searchlist.Add(xnl[i]);

                            flag = false;
                        }
                    }
                }
                if (searchlist.Count > 0)
                {
                    for (int i = 0; i < searchlist.Count; i++)
                    {
                        xmldoc.DocumentElement.RemoveChild(searchlist[i]);
                    }
                }
                // The file is saved even when nothing matched.
                xmldoc.Save(strItemXMLPath);
            }
        }
        /// <summary>
        /// Removes every Point from each Item named chooseditem in the item catalog but keeps the
        /// Items themselves. It uses the same take-the-count-once, remove-the-first-child technique
        /// as DeletePointToNewXML.
        /// </summary>
        public void DeletePointToItmeXML(string chooseditem)
        {
            XmlFileState();
            bool flag = File.Exists(strItemXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strItemXMLPath);

                XmlNodeList xnl = xmldoc.SelectSingleNode("/Items").ChildNodes;
                for (int i = 0; i < xnl.Count; i++)
                {
                    if (xnl[i].Attributes["Name"].Value == chooseditem)
                    {
                        XmlNodeList xnlchild = xnl[i].ChildNodes;
                        for (int j = xnlchild.Count, k = 0; k < j; k++)
                        {
                            xnlchild[0].ParentNode.RemoveChild(xnlchild[0]);
                        }
                    }
                }
                xmldoc.Save(strItemXMLPath);
            }
        }
        /// <summary>
        /// 显示新增的检测方法列表
        /// </summary>
        public void ShowNewMethodsList(List<List<string>> listMethods)
        {
            // Clears the list, then adds one row [Name, Desc, Type, Flag] for each direct child of
            // the working copy's root. This is the same layout SelectAllMethods returns from the
            // method catalog.
            listMethods.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Each child must carry all four attributes, because their values are read without a
            // null test.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                List<string> list = new List<string>();
                list.Clear();
                list.Add(xnl[i].Attributes["Name"].Value);
                list.Add(xnl[i].Attributes["Desc"].Value);
                list.Add(xnl[i].Attributes["Type"].Value);
                list.Add(xnl[i].Attributes["Flag"].Value);
                listMethods.Add(list);
            }
        }
        /// <summary>
        /// 显示新增的检测项目列表
        /// </summary>
        /// <param name="choosemethod"></param>
        /// <param name="m_listItems"></param>
        public void ShowNewItemList(string choosemethod, List<List<string>> m_listItems)
        {
            // Rows are appended to m_listItems without clearing it first, so a caller that reuses
            // the list must clear it itself.
            string selectmethod = choosemethod;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + selectmethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                // The row length varies: Ref is included only when present, and Flag only when it
                // is New. Example: an Item with Ref and Flag New gives [Name, Type, Mean, SD, Ref,
                // Mean_T, SD_T, New]. An Item without Ref and with another Flag gives six entries,
                // with Mean_T at 4 instead of 5. Points are not included.
                List<string> list = new List<string>();
                list.Add(xnl[i].Attributes["Name"].Value);
                list.Add(xnl[i].Attributes["Type"].Value);
                list.Add(xnl[i].Attributes["Mean"].Value);
                list.Add(xnl[i].Attributes["SD"].Value);
                if (xnl[i].Attributes["Ref"] != null)
                {
                    list.Add(xnl[i].Attributes["Ref"].Value);
                }
                list.Add(xnl[i].Attributes["Mean_T"].Value);
                list.Add(xnl[i].Attributes["SD_T"].Value);
                if (xnl[i].Attributes["Flag"] != null && xnl[i].Attributes["Flag"].Value == "New")
                {
                    list.Add(xnl[i].Attributes["Flag"].Value);
                }
                m_listItems.Add(list);
            }
        }
        /// <summary>
        /// 显示新增的检测点列表
        /// </summary>
        /// <param name="m_listPoints"></param>
        /// <param name="choosedMethod"></param>
        /// <param name="choosedItem"></param>
        public void ShowNewPointList(List<List<string>> m_listPoints, string choosedMethod, string choosedItem)
        {
            string selectmethod = choosedMethod;
            string selectitem = choosedItem;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + selectmethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                // Every Item of the method with that Name contributes, and each child Point adds a
                // [Name, Desc] row. The list is appended to, not cleared.
                if (selectitem == xnl[i].Attributes["Name"].Value)
                {
                    XmlNodeList xnll = xnl[i].ChildNodes;
                    for (int j = 0; j < xnll.Count; j++)
                    {
                        List<string> list = new List<string>();
                        list.Clear();
                        list.Add(xnll[j].Attributes["Name"].Value);
                        list.Add(xnll[j].Attributes["Desc"].Value);
                        m_listPoints.Add(list);
                    }
                }
            }
        }
        /// <summary>
        /// 判断该新方法名是否与以有的方法名重复
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public bool IsSameMethodsName(string method)
        {
            bool SameName = false;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Compares exactly, including case, against the Name of each direct child of the
            // working copy's root. The first match stops the scan.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                //比较是否重名
                if (method == xnl[i].Attributes["Name"].Value)
                {
                    SameName = true;
                    break;
                }
            }
            return SameName;
        }
        public bool IsSameMethodsNameEditState(string method, string Editmethod, bool isEditMethod)
        {
            m_NLogger.Info("method = " + method + ",Editmethod=" + Editmethod + ",isEditMethod=" + isEditMethod);
            bool SameName = false;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods").ChildNodes;
            // A match on the name under edit is allowed only when isEditMethod is set and the
            // proposed name equals Editmethod. The scan then goes on, so another method with the
            // same name still reports true. Example: editing A and keeping the name A returns
            // false, while renaming A to an existing B returns true.
            for (int i = 0; i < xnl.Count; i++)
            {
                //比较是否重名
                if (method == xnl[i].Attributes["Name"].Value)
                {
                    //当修改的时候是否修改了测量方法的名称，未修改测量方法的名称时表明当前
                    //的测量方法就是需要修改的那个文件名，可以给与通过
                    //否则修改了名称，当是将文件名修改为未修改名称之前的那个文件名时需要提示已经重名了
                    if (isEditMethod && method == Editmethod)
                    {
                        m_NLogger.Info("方法名");
                    }
                    else
                    {
                        m_NLogger.Info("方法名重复");
                        SameName = true;
                        break;
                    }
                }
            }
            return SameName;
        }

        /// <summary>
        /// 新增方法时判断选择的Item是否与新创建的Item重复
        /// </summary>
        /// <param name="choosedMethod"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsSameItemsName(string choosedMethod, string item)
        {
            bool SameName = false;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Looks only at the Items of the first Method named choosedMethod. A match under
            // another method does not count.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedMethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                //比较是否重名
                if (item == xnl[i].Attributes["Name"].Value)
                {
                    SameName = true;
                    break;
                }
            }
            return SameName;
        }
        /// <summary>
        /// 新增检测项目时判断是否与原来的Itmes里面的项目名称重名
        /// </summary>
        /// <param name="itemname"></param>
        /// <returns></returns>
        public bool IsExitSameItem(string itemname)
        {
            XmlFileState();
            bool sameName = false;

            XmlDocument xmldoc = new XmlDocument();
            // Scans every Item element in the item catalog of the current culture, built-in and
            // user-created alike. The Name test is case-sensitive, unlike the point test in
            // IsExitSamePoint.
            XmlReader xmlreader = XmlReader.Create(strItemXMLPath);
            while (xmlreader.Read())
            {
                //查找与当前的检测项目重名的名称
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item" && xmlreader.GetAttribute("Name") == itemname)
                {
                    sameName = true;
                    break;
                }
            }
            xmlreader.Close();
            return sameName;
        }
        /// <summary>
        /// 判断修改时的测量项目是否与内部名称重复
        /// </summary>
        /// <param name="choosedMethod"></param>
        /// <param name="choosedItem"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsSameEditItemsName(string choosedMethod, string choosedItem, string item)
        {
            bool sameName = false;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + choosedMethod + "\"]").ChildNodes;
            // Keeping the item's own name passes, because a match counts only when the new name
            // differs from choosedItem. Example: renaming X to X returns false, while renaming X
            // to Y where the method already has Y returns true.
            for (int i = 0; i < xnl.Count; i++)
            {
                //比较是否重名
                if (item == xnl[i].Attributes["Name"].Value && item != choosedItem)
                {
                    sameName = true;
                    break;
                }
            }
            return sameName;
        }
        /// <summary>
        /// 重置检测点下拉框
        /// </summary>
        /// <param name="SelectCustPintBox"></param>
        public void RestPointBox(ComboBox SelectCustPintBox, string type)
        {
            XmlFileState();
            // The box is refilled from scratch and starts with the fixed first entry added next.
            SelectCustPintBox.Items.Clear();
            SelectCustPintBox.Items.Add("自定义");

            XmlDocument xmldoc = new XmlDocument();
            XmlReader xmlreader = XmlReader.Create(strPointXMLPath);
            while (xmlreader.Read())
            {
                // Only user-created points (Flag New) are listed. A blank type adds every such
                // point, Y or N adds only points with that Type, and any other type leaves just
                // the first entry.
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point" && xmlreader.GetAttribute("Flag") != null && xmlreader.GetAttribute("Flag") == "New")
                {
                    if (string.IsNullOrWhiteSpace(type))
                    {
                        SelectCustPintBox.Items.Add(xmlreader.GetAttribute("Name"));
                    }
                    if (type == "Y" || type == "N")
                    {
                        if (type == xmlreader.GetAttribute("Type"))
                        {
                            SelectCustPintBox.Items.Add(xmlreader.GetAttribute("Name"));
                        }
                    }
                }
            }
            xmlreader.Close();
        }

        /// <summary>
        /// 判断即将新增的检测点时候与当前的检测点有重复
        /// </summary>
        /// <param name="pintname"></param>
        /// <returns></returns>
        public bool IsExitSamePoint(string pintname)
        {
            XmlFileState();
            bool sameName = false;

            XmlDocument xmldoc = new XmlDocument();
            XmlReader xmlreader = XmlReader.Create(strPointXMLPath);
            // Every Point in the point file is checked, built-in or user-created. string.Compare
            // with ignoreCase set makes the name test case-insensitive, so P1 and p1 count as the
            // same.
            while (xmlreader.Read())
            {
                //查找与当前的检测点重名的名称
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point" && string.Compare(xmlreader.GetAttribute("Name"), pintname, true) == 0)
                {
                    sameName = true;
                    break;
                }
            }
            xmlreader.Close();
            return sameName;
        }

        /// <summary>
        /// 选择检测点时查出他的相关信息
        /// </summary>
        /// <param name="pointname"></param>
        /// <param name="listinfo"></param>
        public void SetSelectPointInfo(List<string> pointname, List<List<string>> listinfo)
        {
            XmlFileState();
            // One empty row is appended for each requested name first, so that listinfo[j] answers
            // pointname[j]. This alignment holds only when listinfo is empty on entry. Names not
            // found in the point file keep their empty row.
            for (int i = 0; i < pointname.Count; i++)
            {
                List<string> listReport = new List<string>();
                listReport.Clear();
                listinfo.Add(listReport);
            }

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Points").ChildNodes;

            for (int i = 0; i < xnl.Count; i++)
            {
                for (int j = 0; j < pointname.Count; j++)
                {
                    // Rows are [Name, Desc, Type, CaluMethod or empty, Flag], the input layout of
                    // AddPointToNewXML. If the point file holds the same name twice, the later
                    // entry overwrites the earlier.
                    if (xnl[i].Attributes["Name"].Value == pointname[j])
                    {
                        List<string> listReport = new List<string>();
                        listReport.Add(xnl[i].Attributes["Name"].Value);
                        listReport.Add(xnl[i].Attributes["Desc"].Value);
                        listReport.Add(xnl[i].Attributes["Type"].Value);
                        if (xnl[i].Attributes["CaluMethod"] != null)
                        {
                            listReport.Add(xnl[i].Attributes["CaluMethod"].Value);
                        }
                        else
                        {
                            listReport.Add("");
                        }
                        listReport.Add(xnl[i].Attributes["Flag"].Value);
                        listinfo[j] = listReport;
                    }
                }
            }
        }
        /// <summary>
        /// 在选中依赖于某实际点的计算点时判断当前选中计算点的同级计算点是否也是选中其依赖的实际点的兄弟节点
        /// </summary>
        /// <param name="pointname">被选中的实际点</param>
        /// <param name="listinfo">选中点的信息</param>
        /// <param name="choosedMethod">当前归属的方法</param>
        /// <returns></returns>
        public bool SetSelectCaluPointInfo(List<string> pointname, List<List<string>> listinfo, string choosedMethod)
        {
            XmlFileState();
            //记录依赖的计算点里面所依赖的实际点，判断此计算点所依赖的实际点是否添加了两次
            List<string> allcaluallpoints = new List<string>();
            // Collects the dependency names of every selected calculated point, to be tested
            // against the Points the method already holds.
            allcaluallpoints.Clear();
            //通过这个被选中的实际点查找其依赖的计算点
            for (int i = 0; i < pointname.Count; i++)
            {
                List<string> listReport = new List<string>();
                listReport.Clear();
                listinfo.Add(listReport);
            }
            XmlDocument xpointsdoc = new XmlDocument();
            xpointsdoc.Load(strPointXMLPath);
            XmlNodeList xnlpoints = xpointsdoc.SelectSingleNode("/Points").ChildNodes;
            //列出初始化时声明的依赖的实际点
            for (int i = 0; i < xnlpoints.Count; i++)
            {
                for (int j = 0; j < pointname.Count; j++)
                {
                    if (xnlpoints[i].Attributes["Name"].Value == pointname[j])
                    {
                        List<string> listReport = new List<string>();
                        listReport.Add(xnlpoints[i].Attributes["Name"].Value);
                        listReport.Add(xnlpoints[i].Attributes["Desc"].Value);
                        listReport.Add(xnlpoints[i].Attributes["Type"].Value);
                        // A CaluMethod attribute that is present, even an empty one, makes every
                        // child of that point count as a dependency to check.
                        if (xnlpoints[i].Attributes["CaluMethod"] != null)
                        {
                            listReport.Add(xnlpoints[i].Attributes["CaluMethod"].Value);
                            XmlNodeList xnlnext = xnlpoints[i].ChildNodes;
                            for (int k = 0; k < xnlnext.Count; k++)
                            {
                                allcaluallpoints.Add(xnlnext[k].Attributes["Name"].Value);
                            }
                        }
                        else
                        {
                            listReport.Add("");
                        }
                        listReport.Add(xnlpoints[i].Attributes["Flag"].Value);
                        listinfo[j] = listReport;
                    }
                }
            }
            //查找选择的检测项目包含的计算点
            List<string> list = new List<string>();
            list.Clear();
            List<string> pointsMehodlist = new List<string>();
            pointsMehodlist.Clear();
            string selectmethod = choosedMethod;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Collects the names of all Points under every Item of the first Method named
            // choosedMethod.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + selectmethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                XmlNodeList xnlnext = xnl[i].ChildNodes;
                for (int j = 0; j < xnlnext.Count; j++)
                {
                    //这里是记录了当前的是所有计算点名称
                    list.Add(xnlnext[j].Attributes["Name"].Value);
                }
            }
            // Starts true and turns false once any dependency name is already a Point of the
            // method. Example: selected point C depends on A and B, and if the method's Items
            // already hold A the result is false. With no dependencies the result stays true.
            bool IsHaveSamePoints = true;
            for (int i = 0; i < allcaluallpoints.Count; i++)
            {
                for (int j = 0; j < list.Count; j++)
                {
                    if (allcaluallpoints[i] == list[j])
                    {
                        IsHaveSamePoints = false;
                        // Leaves only the inner loop. The outer loop keeps going, but it cannot
                        // turn the result back to true.
                        break;
                    }
                }
            }
            return IsHaveSamePoints;
        }
        /// <summary>
        /// 选择的计算点是否是原定声明依依赖的实际点
        /// </summary>
        /// <param name="pointname"></param>
        /// <param name="choosedMethod"></param>
        /// <returns></returns>
        public bool SetCaluPointInfo(List<string> pointname, string choosedMethod)
        {
            List<string> allcaluallpoints = new List<string>();
            allcaluallpoints.Clear();
            bool isExist = true;
            // An empty selection returns true without reading any file.
            if (pointname.Count > 0)
            {
                allcaluallpoints.Clear();
                SelectALLCaluPointsInfo(pointname, allcaluallpoints);

                // Walks SelectALLCaluPointsInfo output block by block, starting at offset 4 (the
                // first CaluPoint). Each block is [Name, Desc, CaluMethod, Flag, deps...], and
                // SelectCaluPoints gives [Name, CaluMethod, deps...] for its point, so the block's
                // dependencies are checked and the next block starts after them.
                List<string> calupoints = new List<string>();
                // Example: block A with dependencies p1 and p2 and block B with dependency p3 give
                // [A, dA, mA, fA, p1, p2, B, dB, mB, fB, p3]. At i = 4 the name is A, and
                // SelectCaluPoints yields 4 entries, so i moves to 10. The name at 6 is B with 3
                // entries, so i moves to 15 and the loop ends.
                for (int i = 4; i < allcaluallpoints.Count; i += calupoints.Count + 2)
                {
                    SelectCaluPoints(allcaluallpoints[i - 4], calupoints);
                    for (int j = 0; j < pointname.Count; j++)
                    {
                        // Searching from index 2 skips the point's own name and CaluMethod, so
                        // only its dependencies are compared. A match on any selected name makes
                        // the result false, and the break leaves only the inner loop.
                        if (calupoints.IndexOf(pointname[j], 2) >= 0)
                        {
                            isExist = false;
                            break;
                        }
                    }
                }
            }
            return isExist;
        }
        /// <summary>
        /// 获取实际点用于实际点不能被计算点声明依赖
        /// </summary>
        /// <param name="pointname"></param>
        /// <param name="choosedMethod"></param>
        /// <returns></returns>
        public bool SetPointInfo(List<string> pointname, string choosedMethod)
        {
            // With no method chosen there is nothing to collide with, so the test passes.
            if (string.IsNullOrEmpty(choosedMethod))
            {
                return true;
            }
            List<string> allpoints = new List<string>();
            allpoints.Clear();

            string selectmethod = choosedMethod;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strNewMethodXMLPath);
            // Collects the Point names under every Item of the first Method named choosedMethod.
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Methods/Method[@Name=\"" + selectmethod + "\"]").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                XmlNodeList xnlnext = xnl[i].ChildNodes;
                for (int j = 0; j < xnlnext.Count; j++)
                {
                    allpoints.Add(xnlnext[j].Attributes["Name"].Value);
                }
            }
            // False when any selected name is already a Point of the method. An empty selection
            // passes, and the break leaves only the inner loop, which does not affect the outcome.
            bool IsHaveSamePoints = true;
            if (pointname.Count > 0)
            {
                for (int i = 0; i < allpoints.Count; i++)
                {
                    for (int j = 0; j < pointname.Count; j++)
                    {
                        if (allpoints[i] == pointname[j])
                        {
                            IsHaveSamePoints = false;
                            break;
                        }
                    }
                }
            }
            return IsHaveSamePoints;
        }
        /// <summary>
        /// 选择点时找到计算点计算所用到的点
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="calupoints"></param>
        public void SelectCaluPoints(string pointName, List<string> calupoints)
        {
            XmlFileState();
            // The list is cleared, then each Point entry whose Name equals pointName appends a
            // block. The block is [Name, CaluMethod, dependency names...] when CaluMethod is
            // non-blank, or [Name, ""] otherwise. Example: point P with CaluMethod M and CaluPoint
            // children A and B gives [P, M, A, B], and SetCaluPointInfo relies on the dependencies
            // starting at index 2.
            calupoints.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            string name = "";
            foreach (XmlNode xn in xmldoc.SelectSingleNode("Points").ChildNodes)
            {
                XmlElement xe = (XmlElement)xn;
                name = xe.GetAttribute("Name").ToString();
                if (name == pointName)
                {
                    calupoints.Add(pointName);
                    // A blank or absent CaluMethod counts as no calculation, so no dependencies
                    // are read.
                    if (xe.GetAttribute("CaluMethod") != null && !string.IsNullOrWhiteSpace(xe.GetAttribute("CaluMethod")))
                    {
                        XmlNodeList xn2 = xe.ChildNodes;
                        calupoints.Add(xe.GetAttribute("CaluMethod"));
                        foreach (XmlNode xn3 in xn2)
                        {
                            XmlElement xe2 = (XmlElement)xn3;
                            calupoints.Add(xe2.GetAttribute("Name"));
                        }
                    }
                    else
                    {
                        calupoints.Add("");
                    }
                }
            }
        }
        /// <summary>
        /// 选择点时找到当前计算点名称等信息
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="calupoints"></param>
        public void SelectCaluPointsInfo(string pointName, List<string> calupoints)
        {
            XmlFileState();
            // Works like SelectCaluPoints but adds Desc and Flag. A calculated point gives [Name,
            // Desc, CaluMethod, Flag, dependencies...], and any other point gives [Name, Desc, "",
            // Flag].
            calupoints.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            string name = "", desc = "", flag = "";
            foreach (XmlNode xn in xmldoc.SelectSingleNode("Points").ChildNodes)
            {
                XmlElement xe = (XmlElement)xn;
                name = xe.GetAttribute("Name").ToString();
                desc = xe.GetAttribute("Desc").ToString();
                flag = xe.GetAttribute("Flag").ToString();
                if (name == pointName)
                {
                    calupoints.Add(pointName);
                    calupoints.Add(desc);
                    if (xe.GetAttribute("CaluMethod") != null && !string.IsNullOrWhiteSpace(xe.GetAttribute("CaluMethod")))
                    {
                        XmlNodeList xn2 = xe.ChildNodes;
                        calupoints.Add(xe.GetAttribute("CaluMethod"));
                        calupoints.Add(flag);
                        foreach (XmlNode xn3 in xn2)
                        {
                            XmlElement xe2 = (XmlElement)xn3;
                            calupoints.Add(xe2.GetAttribute("Name"));
                        }
                    }
                    else
                    {
                        calupoints.Add("");
                        calupoints.Add(flag);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the concatenated blocks that SetCaluPointInfo walks. For each point entry in file
        /// order, and each selected name it equals, a block [Name, Desc, CaluMethod, Flag,
        /// dependencies...] is appended if CaluMethod is non-blank. Points without a calculation
        /// add nothing, and the block order follows the point file, not pointName.
        /// </summary>
        public void SelectALLCaluPointsInfo(List<string> pointName, List<string> calupoints)
        {
            XmlFileState();
            calupoints.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            string name = "", desc = "", flag = "";
            foreach (XmlNode xn in xmldoc.SelectSingleNode("Points").ChildNodes)
            {
                XmlElement xe = (XmlElement)xn;
                name = xe.GetAttribute("Name").ToString();
                desc = xe.GetAttribute("Desc").ToString();
                flag = xe.GetAttribute("Flag").ToString();
                for (int i = 0; i < pointName.Count; i++)
                {
                    if (name == pointName[i] && xe.GetAttribute("CaluMethod") != null && !string.IsNullOrWhiteSpace(xe.GetAttribute("CaluMethod")))
                    {
                        XmlNodeList xn2 = xe.ChildNodes;
                        //计算底层依赖的点的详细信息>>>>
                        calupoints.Add(pointName[i]);
                        // Each block value is also written to the log as it is added.
                        m_NLogger.Info(pointName[i]);
                        calupoints.Add(desc);
                        m_NLogger.Info(desc);
                        calupoints.Add(xe.GetAttribute("CaluMethod"));
                        m_NLogger.Info(xe.GetAttribute("CaluMethod"));
                        calupoints.Add(flag);
                        m_NLogger.Info(flag);
                        foreach (XmlNode xn3 in xn2)
                        {
                            XmlElement xe2 = (XmlElement)xn3;
                            calupoints.Add(xe2.GetAttribute("Name"));
                            m_NLogger.Info(xe2.GetAttribute("Name"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加点到 Points.xml文件
        /// </summary>
        /// <param name="pointname"></param>
        /// <param name="pointdesc"></param>
        /// <param name="type"></param>
        /// <param name="calumethod"></param>
        /// <param name="listpoints"></param>
        public void addPointToPointXML(string pointname, string pointdesc, string type, string calumethod, List<string> listpoints)
        {
            XmlFileState();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);

            //获取最后一个节点
            XmlNode nd = xmldoc.LastChild;
            // LastChild of the document node is the root element as long as nothing, such as a
            // trailing comment, follows it in the file. The new Point is appended there.
            XmlElement xmlele_1 = xmldoc.CreateElement("Point");
            xmlele_1.SetAttribute("Name", pointname);
            xmlele_1.SetAttribute("Desc", pointdesc);
            xmlele_1.SetAttribute("Type", type);
            // CaluMethod is written even when empty. Flag New marks the point as user-created for
            // RestPointBox and the other Flag tests.
            xmlele_1.SetAttribute("CaluMethod", calumethod);
            xmlele_1.SetAttribute("Flag", "New");

            // The same element is appended on every pass. Appending a node that is already a child
            // moves it instead of copying it, so the result is one Point with one CaluPoint per
            // listed name. Example: [A, B] gives a single Point with CaluPoint children A and B.
            if (listpoints.Count > 0)
            {
                for (int i = 0; i < listpoints.Count; i++)
                {
                    XmlElement xmlele_2 = xmldoc.CreateElement("CaluPoint");
                    xmlele_2.SetAttribute("Name", listpoints[i]);
                    xmlele_1.AppendChild(xmlele_2);
                    //将此节点作为Nd的子节点
                    nd.AppendChild(xmlele_1);
                }
            }
            else
            {
                //将此节点作为Nd的子节点
                nd.AppendChild(xmlele_1);
            }
            xmldoc.Save(strPointXMLPath);
        }
        /// <summary>
        /// 从Points.xml删除一个检测点
        /// </summary>
        /// <param name="selectpoint"></param>
        public void DeletePointToPointXML(string selectpoint)
        {
            XmlFileState();
            bool flag = File.Exists(strPointXMLPath);
            if (flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strPointXMLPath);
                XmlNode xnf = xmldoc.SelectSingleNode("Points");
                foreach (XmlNode xn in xnf.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("Name") == selectpoint)
                    {
                        // Removes the first Point with that name along with its CaluPoint
                        // children. CaluPoint references to it under other points stay, and
                        // IsPointBelongCaluPoint finds the point that holds one.
                        xmldoc.DocumentElement.RemoveChild(xn);
                        break;
                    }
                }
                xmldoc.Save(strPointXMLPath);
            }
        }
        /// <summary>
        /// 删除检测点图片
        /// </summary>
        /// <param name="selectpoint"></param>
        public void DeletePointImage(string selectpoint)
        {
            // The file name is used as passed, with no extension added, under the Trace Image
            // folder beside the executable. EditPointImg, by contrast, appends .jpg itself.
            string sourcePath = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace Image\\\\"), selectpoint);
            if (System.IO.File.Exists(sourcePath))
            {
                // A failed delete is logged and swallowed, so the caller sees no exception.
                try
                {
                    System.IO.File.Delete(sourcePath);
                    m_NLogger.Info(sourcePath + "导航图片删除成功");
                }
                catch
                {
                    m_NLogger.Info(sourcePath + "导航图片删除失败");
                }
            }
            else
            {
                m_NLogger.Info(sourcePath + "导航图片不存在");
            }
        }
        /// <summary>
        /// 修改点的图像功能
        /// </summary>
        /// <param name="selectpointname"></param>
        /// <param name="updatepointname"></param>
        public void EditPointImg(string selectpointname, string updatepointname)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace Image\\\\");
            string currentimgpath = Path.Combine(file, selectpointname) + ".jpg";
            string updatepath = Path.Combine(file, updatepointname) + ".jpg";
            string saveorigepath = "";
            // When the name is unchanged, an uploaded upload.jpg, if present, replaces <name>.jpg
            // and is then deleted. With no upload nothing changes.
            if (selectpointname == updatepointname)
            {
                if (System.IO.File.Exists(Path.Combine(file, "upload.jpg")))
                {
                    saveorigepath = Path.Combine(file, "upload.jpg");
                    try
                    {
                        System.IO.File.Copy(saveorigepath, currentimgpath, true);
                        m_NLogger.Info("复制图片成功从" + saveorigepath + "复制到" + currentimgpath);
                        m_NLogger.Info("更新导航图片成功");
                    }
                    catch (Exception ex)
                    {
                        m_NLogger.Info("更新导航图片失败" + ex.Message);
                    }
                    System.IO.File.Delete(saveorigepath);
                    m_NLogger.Info("删除" + currentimgpath);
                    return;
                }
                else
                {
                    return;
                }
            }
            else
            {
                //存在上传的点的图像用上传的
                if (System.IO.File.Exists(Path.Combine(file, "upload.jpg")))
                {
                    saveorigepath = Path.Combine(file, "upload.jpg");
                }
                //不存在上传的点的图像用自定义的老的点的图像
                else if (System.IO.File.Exists(currentimgpath))
                {
                    saveorigepath = currentimgpath;
                }
                //老的自定义的点的图像也没有用默认点的图像
                else
                {
                    saveorigepath = Path.Combine(file, "NewPoint.jpg");
                }
                try
                {
                    // The copy overwrites any image already stored under the new name. A copy
                    // failure is logged and the steps below still run.
                    System.IO.File.Copy(saveorigepath, updatepath, true);
                    m_NLogger.Info("复制图片成功从" + saveorigepath + "复制到" + updatepath);
                    m_NLogger.Info("更新导航图片成功");
                }
                catch (Exception ex)
                {
                    m_NLogger.Info("更新导航图片失败" + ex.Message);
                }

                // Only an uploaded file is used up here. NewPoint.jpg and the old image are not
                // deleted at this step.
                if (saveorigepath == Path.Combine(file, "upload.jpg"))
                {
                    System.IO.File.Delete(saveorigepath);
                    m_NLogger.Info("删除" + updatepath);
                }
                // The old image is removed last, after its content has been copied if it was the
                // source. Example: renaming A to B with no upload and A.jpg present copies A.jpg
                // to B.jpg and then deletes A.jpg, in effect a rename.
                if (System.IO.File.Exists(currentimgpath))
                {
                    try
                    {
                        System.IO.File.Delete(currentimgpath);
                        m_NLogger.Info("删除旧点图片" + currentimgpath + "成功");
                    }
                    catch (Exception ey)
                    {
                        m_NLogger.Info(ey.Message);
                        m_NLogger.Info("删除图片" + currentimgpath + "失败");
                    }
                }
            }
        }
        /// <summary>
        /// Gives a point its guide image under imgname, used as passed with no extension added. The
        /// source is upload.jpg if present, otherwise NewPoint.jpg. An uploaded source is deleted
        /// after the copy, and if the chosen source is absent a message box reports it.
        /// </summary>
        public void UploadPointImage(string imgname)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace Image\\\\");
            string copypath = "";
            if (System.IO.File.Exists(Path.Combine(file, "upload.jpg")))
            {
                copypath = Path.Combine(file, "upload.jpg");
            }
            else
            {
                copypath = Path.Combine(file, "NewPoint.jpg");
            }
            string uploadimgpath = Path.Combine(file, imgname);
            if (System.IO.File.Exists(copypath))
            {
                try
                {
                    System.IO.File.Copy(copypath, uploadimgpath, true);
                    m_NLogger.Info("复制图片成功从_CephContainerMESSAGE_273" + copypath + "复制到_CephContainerMESSAGE_274" + uploadimgpath);
                    m_NLogger.Info("zdyddtjmrdhtx_MESSAGE_307");
                }
                catch (Exception ex)
                {
                    m_NLogger.Info(ex.Message);
                }
                if (copypath == Path.Combine(file, "upload.jpg"))
                {
                    try
                    {
                        System.IO.File.Delete(copypath);
                        m_NLogger.Info("删除_CephContainerMESSAGE_275" + copypath);
                    }
                    catch (Exception ex)
                    {
                        m_NLogger.Info(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("自定义点的图像不存在路径_CephContainerMESSAGE_276" + copypath);
                m_NLogger.Info(copypath + "不存在_CephContainerMESSAGE_277");
            }
        }
        /// <summary>
        /// 在新增或修改方法的检测项目时是否有删除使用检测项目的时候进行判断
        /// </summary>
        /// <param name="choosemethod"></param>
        /// <param name="choosedItem"></param>
        /// <returns></returns>
        public bool IsChoosedItemIsUsing(string choosemethod,string choosedItem)
        {
            bool isUsed = false;

            XmlReader xmlreader = XmlReader.Create(strNewMethodXMLPath);

            // Tracks whether the reader is inside a method other than choosemethod. Each Method
            // start tag sets it: false for that method and true for any other. Items are compared
            // only while it is true.
            bool bIsUsing = false;
            List<string> listReport = new List<string>();

            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Method" && xmlreader.GetAttribute("Name") == choosemethod)
                {
                    bIsUsing = false;
                }
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Method" && xmlreader.GetAttribute("Name") != choosemethod)
                {
                    bIsUsing = true;
                }

                if (bIsUsing)
                {
                    // Example: methods A and B both list X, and asking for A and X returns true
                    // because of B. If only A lists X the result is false.
                    if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item" && xmlreader.GetAttribute("Name") == choosedItem)
                    {
                        isUsed = true;

                        break;
                    }
                }
            }
            xmlreader.Close();
            return isUsed;
        }
        /// <summary>
        /// True if any Item element in the working copy, under any method, has the given Name. The
        /// first hit ends the scan.
        /// </summary>
        public bool IsChoosedItemIsUsingByAnyMethod(string choosedItem)
        {
            bool bIsUsing = false;

            XmlReader xmlreader = XmlReader.Create(strNewMethodXMLPath);

            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item" && xmlreader.GetAttribute("Name") == choosedItem)
                {
                    bIsUsing = true;
                    break;
                }
            }
            xmlreader.Close();
            if (bIsUsing)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是否是新增项目
        /// </summary>
        /// <param name="chooseitem"></param>
        /// <returns></returns>
        public bool IsNewItems(string chooseitem)
        {
            XmlFileState();
            bool bIsChoosedItemNew = false;

            XmlDocument xmldoc = new XmlDocument();
            XmlReader xmlreader = XmlReader.Create(strItemXMLPath);
            // True only for an Item in the current culture's catalog that has both the given Name
            // and Flag New. Built-in items give false.
            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item" && xmlreader.GetAttribute("Flag") == "New" && xmlreader.GetAttribute("Name") == chooseitem)
                {
                    bIsChoosedItemNew = true;
                    break;
                }
            }
            xmlreader.Close();
            return bIsChoosedItemNew;
        }

        /// <summary>
        /// 删除计算点时需要判断删除的计算点是否是被计算点依赖的实际点，以删除其同时删除依赖的计算点
        /// </summary>
        /// <param name="choosedPoint"></param>
        /// <param name="calupoints"></param>
        /// <returns></returns>
        public bool IsPointBelongCurrentCaluPoint(string choosedPoint, List<string> calupoints)
        {
            bool IsPointBelongCaluPoint = false;

            XmlFileState();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            foreach (XmlNode xn in xmldoc.SelectSingleNode("Points").ChildNodes)
            {
                XmlElement xe = (XmlElement)xn;
                string name = xe.GetAttribute("Name").ToString();
                m_NLogger.Info("点的信息_CephContainerMESSAGE_278" + xe.GetAttribute("Name"));
                // Only calculated points (Type Y) whose Name is in calupoints are examined, and
                // their CaluPoint children are the dependencies. IsChoosedPointIsUsing fills such
                // a list with the Type Y point names of the working copy.
                if (xe.GetAttribute("Type") == "Y")
                {
                    for (int i = 0; i < calupoints.Count; i++)
                    {
                        m_NLogger.Info("需要比较的点的信息_CephContainerMESSAGE_279" + calupoints[i].ToString());
                        if (calupoints[i].ToString() == name)
                        {
                            foreach (XmlNode xnnext in xe.ChildNodes)
                            {
                                XmlElement xem = (XmlElement)xnnext;
                                // Each dependency name seen is appended to the caller's calupoints
                                // before the comparison, so the list grows in place.
                                calupoints.Add(xem.GetAttribute("Name"));
                                m_NLogger.Info("依赖的点的信息_CephContainerMESSAGE_280" + xem.GetAttribute("Name"));
                                if (choosedPoint == xem.GetAttribute("Name"))
                                {
                                    // The break leaves only the innermost loop. Scanning
                                    // continues, but once the result is true it stays true.
                                    IsPointBelongCaluPoint = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return IsPointBelongCaluPoint;
        }
        /// <summary>
        /// 删除点时需要删除使用当前点的计算点
        /// </summary>
        /// <param name="choosedPoint"></param>
        /// <returns></returns>
        public string IsPointBelongCaluPoint(string choosedPoint)
        {
            // Returns the Name of a calculated point (Type Y) that lists choosedPoint as a
            // CaluPoint, or an empty string if none does.
            string IsPointBelongCaluPoint = "";

            XmlFileState();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            foreach (XmlNode xn in xmldoc.SelectSingleNode("Points").ChildNodes)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.GetAttribute("Type") == "Y")
                {
                    foreach (XmlNode xnnext in xe.ChildNodes)
                    {
                        XmlElement xem = (XmlElement)xnnext;
                        m_NLogger.Info("依赖的点的信息_CephContainerMESSAGE_281" + xem.GetAttribute("Name"));
                        if (choosedPoint == xem.GetAttribute("Name"))
                        {
                            IsPointBelongCaluPoint = xe.GetAttribute("Name").ToString();
                            // The break ends only the inner loop, so when several calculated
                            // points depend on this point, the last one in file order is returned.
                            break;
                        }
                    }
                }
            }
            return IsPointBelongCaluPoint;
        }
        /// <summary>
        /// 判断当前检测点是否被正在使用
        /// </summary>
        /// <param name="choosedPonit"></param>
        /// <returns></returns>
        public bool IsChoosedPointIsUsing(string choosedPonit, List<string> calupoints)
        {
            bool IsUsing = false;
            // The caller's list is cleared and then receives the name of every Type Y Point in the
            // working copy, once per occurrence, so names used by several Items repeat.
            calupoints.Clear();

            XmlReader xmlreader = XmlReader.Create(strNewMethodXMLPath);

            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point")
                {
                    m_NLogger.Info("标记点_CephContainerMESSAGE_282" + xmlreader.GetAttribute("Name"));
                    if (xmlreader.GetAttribute("Type") == "Y")
                    {
                        m_NLogger.Info("记录计算的标记点_CephContainerMESSAGE_283" + xmlreader.GetAttribute("Name"));
                        calupoints.Add(xmlreader.GetAttribute("Name"));
                    }
                    if (xmlreader.GetAttribute("Name") == choosedPonit)
                    {
                        // There is no break here. The scan runs to the end so calupoints is
                        // complete, and the result is true if any Point in any method has this
                        // name.
                        IsUsing = true;
                    }
                }
            }
            xmlreader.Close();
            return IsUsing;
        }

        public string IsChoosedPointIsUsingByItems(string choosedPonit)
        {
            // Returns the Name of a user-created Item (Flag New) in the item catalog that holds a
            // Point with this name, or an empty string if none does. The break leaves only the
            // inner loop, so when several such Items exist the last one wins.
            string itemname = "";
            XmlFileState();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strItemXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Items").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                if (xnl[i].Attributes["Flag"].Value == "New")
                {
                    XmlNodeList xnlchild = xnl[i].ChildNodes;
                    int xnlCount = xnlchild.Count;

                    for (int j = 0; j < xnlCount; j++)
                    {
                        if (xnlchild[j].Attributes["Name"].Value == choosedPonit)
                        {
                            itemname = xnl[i].Attributes["Name"].Value;
                            break;
                        }
                    }
                }
            }

            return itemname;
        }

        /// <summary>
        /// 从Items.XML读取测量项目列表
        /// </summary>
        /// <param name="addItemNameBoxList"></param>
        public void ReadItemsFromItemsXML(ComboBox addItemNameBoxList)
        {
            XmlFileState();
            addItemNameBoxList.Items.Clear();
            addItemNameBoxList.Items.Add("自定义_CephContainerMESSAGE_285");

            XmlDocument xmldoc = new XmlDocument();
            XmlReader xmlreader = XmlReader.Create(strItemXMLPath);
            // Set by any Point inside the current Item and reset at each Item start, so at the
            // Item end tag it tells whether that Item had at least one Point. Only such Items are
            // listed after the fixed first entry.
            bool isHaveChild = false;
            string itemname = "";
            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item")
                {
                    isHaveChild = false;
                    itemname = xmlreader.GetAttribute("Name");
                }
                else if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Point")
                {
                    isHaveChild = true;
                }
                else if (xmlreader.NodeType == XmlNodeType.EndElement && xmlreader.Name == "Item")
                {
                    if (isHaveChild)
                    {
                        addItemNameBoxList.Items.Add(itemname);
                    }
                    else
                    {
                        itemname = "";
                    }
                }
            }
            xmlreader.Close();
        }
        /// <summary>
        /// 读取Items.XML里新增的检测项目列表
        /// </summary>
        /// <param name="addItemNameBoxList"></param>
        public void ReadNewItemsFromItemsXML(ComboBox addItemNameBoxList)
        {
            XmlFileState();
            addItemNameBoxList.Items.Clear();
            addItemNameBoxList.Items.Add("自定义_CephContainerMESSAGE_286");
            XmlDocument xmldoc = new XmlDocument();
            XmlReader xmlreader = XmlReader.Create(strItemXMLPath);
            while (xmlreader.Read())
            {
                // Lists user-created Items (Flag New) after the fixed first entry, whether or not
                // they have Points.
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == "Item" && xmlreader.GetAttribute("Flag") != null && xmlreader.GetAttribute("Flag") == "New")
                {
                    addItemNameBoxList.Items.Add(xmlreader.GetAttribute("Name"));
                }
            }
            xmlreader.Close();
        }
        /// <summary>
        /// 将Method.XML中数据添加到新Method
        /// </summary>
        public void CopyMethodxmlToNewMethodXml()
        {
            XmlFileState();
            m_NLogger.Info(strMethodXMLPath);
            string sourcePath = strMethodXMLPath;
            string destinationPath = strNewMethodXMLPath;
            try
            {
                // Overwrites any existing working copy with the current culture's method file. A
                // failure is shown in a message box and logged, not thrown.
                File.Copy(sourcePath, destinationPath, true);
                m_NLogger.Info("fzdcg_MESSAGE_156");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_NLogger.Info("fzdsb_MESSAGE_157");
            }
        }
        /// <summary>
        /// 用在关于创建新方法，编辑新方法的操作，用新方法XML来替换老方法XML，然后删除新方法XML
        /// </summary>
        public void CopyNewMethodxmlToMethodXml()
        {
            XmlFileState();
            string sourcePath = strNewMethodXMLPath;
            string destinationPath = strMethodXMLPath;
            try
            {
                // The working copy replaces the method file of the current UI culture, so a
                // culture change during editing writes to the other language's file.
                File.Copy(sourcePath, destinationPath, true);
                m_NLogger.Info("fzdcg_MESSAGE_154");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_NLogger.Info("fzdsb_MESSAGE_155");
                // A failed copy returns before the delete, so the edits stay in the working copy.
                return;
            }
            try
            {
                // After this delete, members that load or open the working copy throw until
                // CopyMethodxmlToNewMethodXml recreates it, and members that test File.Exists do
                // nothing.
                File.Delete(sourcePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Performs the same write-back as CopyNewMethodxmlToMethodXml but leaves the working copy
        /// in place for further *NewXML calls.
        /// </summary>
        public void OnlyCopyNewMethodxmlToMethodXml()
        {
            XmlFileState();
            string sourcePath = strNewMethodXMLPath;
            string destinationPath = strMethodXMLPath;
            try
            {
                File.Copy(sourcePath, destinationPath, true);
                m_NLogger.Info("fzdcg_MESSAGE_154");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_NLogger.Info("fzdsb_MESSAGE_155");
            }
        }

        /// <summary>
        /// 选择检测项目时查出他的相关信息
        /// </summary>
        /// <param name="selectItemText"></param>
        /// <param name="listinfo"></param>
        /// <returns></returns>
        public bool SelectItemIsNew(string selectItemText, List<string> listinfo)
        {
            XmlFileState();
            bool isNew = false;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strItemXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Items").ChildNodes;

            // Appends to listinfo without clearing it. A matching Item adds [Name, Type, Mean, SD,
            // Ref if present, Mean_T, SD_T], which is 7 entries with Ref and 6 without. Every Item
            // with that name is added.
            for (int i = 0; i < xnl.Count; i++)
            {
                if (xnl[i].Attributes["Name"].Value == selectItemText)
                {
                    listinfo.Add(xnl[i].Attributes["Name"].Value);
                    listinfo.Add(xnl[i].Attributes["Type"].Value);
                    listinfo.Add(xnl[i].Attributes["Mean"].Value);
                    listinfo.Add(xnl[i].Attributes["SD"].Value);
                    if (xnl[i].Attributes["Ref"] != null)
                    {
                        listinfo.Add(xnl[i].Attributes["Ref"].Value);
                    }
                    listinfo.Add(xnl[i].Attributes["Mean_T"].Value);
                    listinfo.Add(xnl[i].Attributes["SD_T"].Value);
                    if (xnl[i].Attributes["Flag"] != null && xnl[i].Attributes["Flag"].Value == "New")
                    {
                        // The result is true when a matching Item has Flag New.
                        isNew = true;
                    }
                }
            }
            // When fewer than four entries exist, as when nothing matched and listinfo began
            // empty, four empty strings are added so the caller can read indexes 0 to 3. Example:
            // an unknown name gives four empty strings and returns false.
            if (listinfo.Count < 4)
            {
                listinfo.Add("");
                listinfo.Add("");
                listinfo.Add("");
                listinfo.Add("");
            }
            return isNew;
        }
        /// <summary>
        /// 更新测量点
        /// </summary>
        /// <param name="pointslist"></param>
        public void UpdatePointList(List<string> pointslist)
        {
            XmlFileState();
            // Clears the list and refills it with the Name of every direct child of the point
            // file's root, in file order, built-in and user-created alike.
            pointslist.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strPointXMLPath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("/Points").ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                pointslist.Add(xnl[i].Attributes["Name"].Value);
            }
        }
    }
}
