/*
 * Imports a set of measurement points, items and methods from a folder the user picks, into a
 * shared in-memory cache and into the stores behind PointXMLHelper, ItemXMLHelper and
 * MethodXMLHelper2. LoadDataFromXml checks the folder layout, then runs ImportPoints, ImportItems
 * and ImportMethods in that order, and stops at the first one that returns non-zero. Each importer
 * first parses its whole XML file into a local list, then updates the matching public list, then
 * writes each entry to its store. Before it overwrites a stored entry that has the same name but
 * different data, it asks the user. Method parsing runs on a background task behind a modal
 * progress dialog.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.MethodDataSet;
using TelteRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// Holds the point, item and method lists that the importers below update; the shared copy is
    /// reached through Instance.
    /// </summary>
    public class MeasurementClassHelper
    {
        /// <summary>
        /// ImportMethods replaces an entry here when an imported method has the same name but is
        /// not Equal to it; this class does not append methods with new names.
        /// </summary>
        public List<CephMethod> cephMethods = new List<CephMethod>();
        public List<CephMethod> cephAlternativeMethods = new List<CephMethod>();
        public List<CephMethod> cephSelectedMethods = new List<CephMethod>();
      
        /// <summary>
        /// ImportItems replaces an entry here when a fully parsed item has the same name but is not
        /// Equal to it; this class does not append items with new names.
        /// </summary>
        public List<CephItem> cephItems = new List<CephItem>();
        public List<CephItem> cephAlternativeItems = new List<CephItem>();
        public List<CephItem> cephSelectedItems = new List<CephItem>();

        /// <summary>
        /// ImportPoints merges every parsed point into this list with Union before any store write,
        /// so points stay cached even if a later write fails.
        /// </summary>
        public List<CephPoint> cephPoints = new List<CephPoint>();
        public List<CephPoint> cephAlternativePoints = new List<CephPoint>();
        public List<CephPoint> cephSelectedPoints = new List<CephPoint>();

        #region  单例模式

        /// <summary>
        /// Created when the type is first initialised; every caller of Instance shares this object
        /// and its public lists.
        /// </summary>
        private static MeasurementClassHelper instance = new MeasurementClassHelper();
      

        public static MeasurementClassHelper Instance
        {
            get { return instance; }
        }
        #endregion 

        /// <summary>
        /// Returns true only when the chosen folder has XML and Images subfolders, plus
        /// Methods.xml, Items.xml and Points.xml under XML, and all three importers return 0.
        /// Cancelling the dialog, or a missing folder or file, returns false before any list or
        /// store is touched. A failure part way keeps the earlier stages' writes: if ImportItems
        /// returns 2, the points are already stored and Methods.xml is never read. Exceptions from
        /// XmlDocument.Load in the importers are not caught here.
        /// </summary>
        public bool LoadDataFromXml()
        {
           
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

         
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                string path = folderBrowserDialog1.SelectedPath;


                // Paths are joined with backslashes, so the layout is checked as Windows paths;
                // both subfolders are required, though only ImportPoints reads Images.
                if (!Directory.Exists(path + "\\XML") || !Directory.Exists(path + "\\Images"))
                {
          
                    XtraMessageBox.Show(I18N.I18N._("不是正确的方法文件夹请重新选择"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

              
                if (!File.Exists(path + @"\XML\Methods.xml") || !File.Exists(path + @"\XML\Items.xml") || !File.Exists(path + @"\XML\Points.xml"))
                {
           
                    XtraMessageBox.Show(I18N.I18N._("文件夹内缺失重要文件导入失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                string PointpPath = path + @"\XML\Points.xml";
                // Items list point names and methods list item names, so each stage runs only
                // after the one before it has returned 0.
                if (ImportPoints(PointpPath, path + "\\Images") == 0)
                {
                    string ItemPath = path + @"\XML\Items.xml";
                    if (ImportItems(ItemPath) == 0)
                    {
                        if(ImportMethods(path + @"\XML\Methods.xml") == 0)
                        {
                            return true;
                        }
                    }
                   
                }
              


            }


            return false;
        }

        #region 导入函数相关

        /// <summary>
        /// 导入点
        /// </summary>
        /// <param name="pointxmlpath"></param>
        /// <param name="bmpdir"></param>
        /// <returns>0: 成功;1:导入点中出错;</returns>
        private int ImportPoints(string pointxmlpath, string bmpdir)
        {
            // Set to 1 by a parse exception or by a database write that breaks out of the loop
            // below.
            int judge = 0;

            
            // Load sits outside the try, so a missing or malformed Points.xml throws to the caller
            // instead of returning 1.
            XmlDocument doc = new XmlDocument();

            doc.Load(pointxmlpath);
            XmlElement root = doc.DocumentElement;
            List<CephPoint> cepList = new List<CephPoint>();
            try
            {
                // Parsing stops at the first child with no Name attribute, and later children are
                // ignored. Any parse error, such as a non-numeric IsBuildIn, returns 1 before the
                // cache or the store is touched.
                foreach (XmlElement item in root.ChildNodes)
                {
                    CephPoint point;
                    string name = item.GetAttribute("Name");
                    if (string.IsNullOrEmpty(name)) break;
                    int isbuildin = int.Parse(item.GetAttribute("IsBuildIn"));

                    //判断点类型决定重建方式
                    int isCompute = int.Parse(item.GetAttribute("IsCompute"));
                    // IsCompute 1 builds the point from the Parent1 to Parent4 texts. Otherwise
                    // HasImage 0 gives a point with X, Y, TextX and TextY and a PointTextLoc
                    // number cast to TextLocation, and any other HasImage gives a point that
                    // carries only Describe and FullName.
                    if (isCompute == 1) //计算出来的点
                    {
                        point = new CephPoint(name, isbuildin,
                            item.SelectSingleNode("Parent1").InnerText,
                            item.SelectSingleNode("Parent2").InnerText,
                            item.SelectSingleNode("Parent3").InnerText,
                            item.SelectSingleNode("Parent4").InnerText,
                            item.SelectSingleNode("Describe").InnerText,
                            item.SelectSingleNode("FullName").InnerText
                            );
                    }
                    else  //自建点
                    {
                        int hasimage = int.Parse(item.GetAttribute("HasImage"));
                        if (hasimage == 0) //没图的点
                        {
                            point = new CephPoint(name, isbuildin,
                                item.SelectSingleNode("Describe").InnerText,
                                int.Parse(item.SelectNodes("X")[0].InnerText),
                                int.Parse(item.SelectNodes("Y")[0].InnerText),
                                int.Parse(item.SelectNodes("TextX")[0].InnerText),
                                int.Parse(item.SelectNodes("TextY")[0].InnerText),
                                (TextLocation)int.Parse(item.SelectSingleNode("PointTextLoc").InnerText),
                                item.SelectSingleNode("FullName").InnerText

                                );
                        }
                        else //有相应点图的重建
                        {
                            point = new CephPoint(name, isbuildin,
                                item.SelectSingleNode("Describe").InnerText,
                                item.SelectSingleNode("FullName").InnerText
                                );
                        }

                    }
                    cepList.Add(point);
                }
            }
            catch (Exception ee)
            {
                judge = 1;

                // The full exception text, stack trace included, is what the user sees.
                XtraMessageBox.Show(ee.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return judge;
            }
           
            // Union keeps the cached points first and adds only the imported points that
            // CephPoint's equality does not find already present.
            cephPoints = cephPoints.Union(cepList).ToList();
            // 导入到数据库
            for (int i = 0; i < cepList.Count; i++)
            {
                // Points are handled in file order. A name already in the store is replaced only
                // if the stored point is not Equal and the user answers Yes, so equal data or a No
                // leaves it untouched. A new name is inserted. Any failed store write breaks the
                // loop with 1, and the points written before it stay written.
                if (PointXMLHelper.IsNameExists(cepList[i].Attribute_Name))
                {
                    var exPoint = PointXMLHelper.QueryByName(cepList[i].Attribute_Name);
                    if (!exPoint.Equals(cepList[i]))
                    {
                        if (XtraMessageBox.Show("存在重名点" + exPoint.Attribute_Name + "是否替换该点", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A failed update stops the remaining points and returns 1, so
                            // items are not imported.
                            if (PointXMLHelper.ImportUpdate(cepList[i]) == 1)
                            {
                                XtraMessageBox.Show("导入点" + exPoint.Attribute_Name + "失败", I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                judge = 1;
                                break;
                            }
                            // Image copy errors, including a name rejected by
                            // EnsurePointImageFileName, only show a message; judge is unchanged
                            // and the loop goes on.
                            if (cepList[i].Attribute_HasImage == 1)  //需要重建图
                            {
                                try
                                {
                                    EnsurePointImageFileName(cepList[i].Attribute_Name);
                                    // Images\<name>.jpg is decoded with Image.FromStream and
                                    // written out again through Image.Save, rather than copied
                                    // byte for byte.
                                    FileStream fs = new FileStream(bmpdir + "//" + cepList[i].Attribute_Name + ".jpg", FileMode.Open);
                                    Image image = Image.FromStream(fs);
                                    // A replaced point's image is written under
                                    // TraceImageFullDir, like a new point's image.
                                    image.Save(MethodBasicInfo.TraceImageFullDir + "\\" + cepList[i].Attribute_Name + ".jpg");
                                    // The image is disposed before its stream is closed, because a
                                    // GDI+ image read from a stream needs that stream open for as
                                    // long as the image lives.
                                    image.Dispose();
                                    fs.Close();
                                    fs.Dispose();
                                }
                                catch (System.Exception ee)
                                {
                                    XtraMessageBox.Show(ee.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // ImportPoint signals failure with false, while ImportUpdate above signals it
                    // with 1.
                    if (!PointXMLHelper.ImportPoint(cepList[i])) //导入点
                    {
                        XtraMessageBox.Show("导入点" + cepList[i].ToString() + "失败", I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        judge = 1;
                        break;
                    }
                    //导入图片
                    if (cepList[i].Attribute_HasImage == 1)  //需要重建图
                    {
                        try
                        {
                            EnsurePointImageFileName(cepList[i].Attribute_Name);
                            FileStream fs = new FileStream(bmpdir + "\\" + cepList[i].Attribute_Name + ".jpg", FileMode.Open);
                            Image image = Image.FromStream(fs);
                            string tracePath = MethodBasicInfo.TraceImageFullDir + "\\" + cepList[i].Attribute_Name + ".jpg";
                            // An existing trace image is deleted first. If the delete or the save
                            // fails, the error is swallowed silently, unlike the outer catch,
                            // which shows it.
                            if (File.Exists(tracePath))
                            {
                                try
                                {
                                    File.Delete(tracePath);
                                    image.Save(tracePath);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                            else
                            {
                                image.Save(tracePath);
                            }

                            image.Dispose();
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (System.Exception ee)
                        {
                            XtraMessageBox.Show(ee.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // Returns 0 when every parsed point was stored; image problems never change it.
            return judge;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty name, or for one containing any character
        /// from Path.GetInvalidFileNameChars; for example "S/N" fails on '/'. This happens before
        /// the name is joined into a file path. The callers catch the exception and show it, by
        /// which time the point itself is already stored.
        /// </summary>
        private static void EnsurePointImageFileName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Invalid point image file name: " + name);
            }
        }

        /// <summary>
        /// 导入项目
        /// </summary>
        /// <param name="itemxmlpath"></param>
        /// <returns>0: 成功;1:解析项目中出错;2:导入项目中错误；</returns>
        private int ImportItems(string itemxmlpath)
        {
            int judge = 0;
            
            XmlDocument doc = new XmlDocument();

            // As with points, Load is outside the try, so a bad Items.xml throws to
            // LoadDataFromXml.
            doc.Load(itemxmlpath);
            XmlElement root = doc.DocumentElement;
            List<CephItem> celist = new List<CephItem>();

            try
            {
                foreach (XmlElement item in root.ChildNodes)
                {

                    string name = item.GetAttribute("Name");
                    if (string.IsNullOrEmpty(name)) break;
                    int isbuildin = int.Parse(item.GetAttribute("IsBuildIn"));

                    // Enum.Parse accepts a CephItemType member name or its number as text, and
                    // throws for anything else. Mean, SD and their _T, Male and Female forms are
                    // passed as raw strings; GetAttribute returns an empty string for a missing
                    // attribute.
                    CephItem ceItem = new CephItem(name,

                        (CephItemType)Enum.Parse(typeof(CephItemType), item.GetAttribute("Type")),
                    isbuildin,

                   item.GetAttribute("Mean_T"),item.GetAttribute("Mean"),item.GetAttribute("SD_T"),item.GetAttribute("SD"),

                   item.GetAttribute("Mean_T_Male"), item.GetAttribute("Mean_Male"), item.GetAttribute("SD_T_Male"), item.GetAttribute("SD_Male")
                   ,item.GetAttribute("Mean_T_Female"), item.GetAttribute("Mean_Female"), item.GetAttribute("SD_T_Female"), item.GetAttribute("SD_Female"),

                   item.GetAttribute("Reference"),item.GetAttribute("Desc")
                        
                        );
                    // Point names come from the Name attribute of the Point1 to PointN children.
                    // The two-point types read three names, the four-point types four,
                    // MeasureItemFive five and the one-point types two. Other types get no points,
                    // and a missing PointN element throws, which ends parsing with 1.
                    switch (ceItem.ItemType)
                    {
                        case CephItemType.SippiMeasureItemTwoPoint:
                        case CephItemType.MeasureItemTwoPoint:
                        case CephItemType.SippiMixMeasureItemTwoPoint:
                        case CephItemType.MixMeasureItemTwoPoint:
                            ceItem.AddPoint(item.SelectNodes("Point1")[0].Attributes["Name"].Value, item.SelectNodes("Point2")[0].Attributes["Name"].Value,
                                item.SelectNodes("Point3")[0].Attributes["Name"].Value);

                            break;
                        case CephItemType.SippiMeasureItemFourPoint:
                        case CephItemType.MeasureItemFourPoint:
                        case CephItemType.SippiMixMeasureItemFourPoint:
                        case CephItemType.MixMeasureItemFourPoint:
                            ceItem.AddPoint(item.SelectNodes("Point1")[0].Attributes["Name"].Value, item.SelectNodes("Point2")[0].Attributes["Name"].Value,
                               item.SelectNodes("Point3")[0].Attributes["Name"].Value, item.SelectNodes("Point4")[0].Attributes["Name"].Value);
                            break;
                        case CephItemType.MeasureItemFive:
                            ceItem.AddPoint(item.SelectNodes("Point1")[0].Attributes["Name"].Value, item.SelectNodes("Point2")[0].Attributes["Name"].Value,
                              item.SelectNodes("Point3")[0].Attributes["Name"].Value, item.SelectNodes("Point4")[0].Attributes["Name"].Value,
                              item.SelectNodes("Point5")[0].Attributes["Name"].Value);
                            break;

                        case CephItemType.MeasureItemOnePoint:
                        case CephItemType.SippiMeasureItemOnePoint:
                            ceItem.AddPoint(item.SelectNodes("Point1")[0].Attributes["Name"].Value,
                            item.SelectNodes("Point2")[0].Attributes["Name"].Value);
                            break;
                        default:
                            break;

                    }

                    celist.Add(ceItem);

                }

                //修改重名项目
                foreach (var celItem in celist)
                {
                    // Runs only if every item parsed. A cached item with the same name but unequal
                    // data is replaced at its existing index.
                    string name = celItem.Attribute_Name;
                    var cachedItem = cephItems.Find(i => i.Attribute_Name == name);
                    if (cachedItem != null)
                    {
                        if (!cachedItem.Equals(celItem))
                        {
                            cephItems[cephItems.IndexOf(cachedItem)] = celItem;
                        }
                    }
                }



            }
            catch (Exception ee)
            {
                // Unlike ImportPoints, a parse error does not return here. Items parsed before the
                // failing one still go through the store loop below, and a later store failure
                // overwrites 1 with 2.
                judge = 1;

                XtraMessageBox.Show(ee.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



            foreach (var celItem in celist)
            {
                // Same rules as for points: a same-name item that differs is overwritten only on
                // Yes, and a failed insert or update stops the loop with 2, keeping the items
                // written so far.
                if (ItemXMLHelper.IsNameExist(celItem.Attribute_Name))
                {
                    var cexistItem = ItemXMLHelper.QueryByName(celItem.Attribute_Name);
                    if (!cexistItem.Equals(celItem))
                    {
                        if (XtraMessageBox.Show("出现重名项目" + cexistItem.Attribute_Name + "是否覆盖", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (ItemXMLHelper.ImportUpdate(celItem)) { continue; }
                            else
                            {
                                XtraMessageBox.Show("导入项目" + celItem.Attribute_Name + "失败", I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                judge = 2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (ItemXMLHelper.ImportItem(celItem)) { continue; }
                    else
                    {
                        judge = 2;
                        XtraMessageBox.Show("导入项目" + celItem.Attribute_Name + "失败", I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }

            // Any non-zero value makes LoadDataFromXml skip ImportMethods and return false.
            return judge;
        }

        /// <summary>
        /// 导入方法
        /// </summary>
        /// <param name="methodxmlpath"></param>
        /// <returns>0: 成功;1:解析方法中出错;2:导入方法中错误；</returns>
        private int ImportMethods(string methodxmlpath)
        {
            int judge = 0;
            int currentIndex;  //解析进度
            int totalCount;
            XmlDocument doc = new XmlDocument();

            doc.Load(methodxmlpath);
            XmlElement methodroot = doc.DocumentElement;

            
            List<CephMethod> melist = new List<CephMethod>();
      
            try
            {
              
                // The dialog runs modally on the calling thread while the task parses. The task's
                // finally sets ToBeClosed whether parsing completes or not.
                using (LvProgressBar progressForm = new LvProgressBar())
                {
                    totalCount = methodroot.ChildNodes.Count;
                    currentIndex =1 ;
                
                  Task task =  Task.Factory.StartNew(()=> {
                      try
                      {
                      
                      
                        foreach (XmlElement methodItem in methodroot.ChildNodes)
                        {
                            // Progress is set before each element is parsed, divided by the count
                            // of all child nodes: with 4 children, the first reports 1/4 = 0.25
                            // and the last 4/4 = 1.0. This property is written from the task's
                            // thread.
                            progressForm.Progress = (float)currentIndex / (float)totalCount;
                            currentIndex++;
                            string name = methodItem.GetAttribute("Name");
                            if (string.IsNullOrEmpty(name)) break;
                            int isbuildin = int.Parse(methodItem.GetAttribute("IsBuildIn"));

                            // HasParent is parsed as an int. Only the value 1 reads the Parent
                            // child's Name into ParentName, and if the Parent element is then
                            // missing, parsing throws.
                            CephMethod met = new CephMethod(name, isbuildin,

                            methodItem.GetAttribute("Desc"), int.Parse(methodItem.GetAttribute("HasParent")));
                            // Each Item child adds its Name attribute through ImportAddItem, in
                            // document order.
                            foreach (XmlElement itemname in methodItem.SelectNodes("Item"))
                            {
                                met.ImportAddItem(itemname.GetAttribute("Name"));
                            }

                            if (met.Attribute_HasParent == 1)
                            {
                                XmlElement Parement = (XmlElement)methodItem.SelectSingleNode("Parent");
                                met.ParentName = Parement.GetAttribute("Name");
                            }
                            melist.Add(met);

                        }

                      }
                      finally
                      {
                      // When the loop breaks early or throws, this flag is still set.
                      progressForm.ToBeClosed = true;
                      }
                    });
                    // ShowDialog blocks until the dialog closes. GetResult then waits for the task
                    // and rethrows its exception unwrapped, which the outer catch turns into 1.
                    // melist is read only after this point, once the task has finished filling it.
                    progressForm.ShowDialog();
                    task.GetAwaiter().GetResult();

                }



                // Cached methods that differ are replaced in the cache, just like items. The
                // database write waits for the prompt below.
                foreach (var item in melist)
                {
                    string name = item.Attribute_Name;
                    var cachedMethod = cephMethods.Find(i => i.Attribute_Name == name);
                    if (cachedMethod != null)
                    {
                        if (!cachedMethod.Equals(item))
                        {
                            cephMethods[cephMethods.IndexOf(cachedMethod)] = item;
                        }
                    }


                }
             
            }
            catch (Exception ee)
            {

              
                // As in ImportItems, methods parsed before the error are still written by the loop
                // below.
                judge = 1;

                XtraMessageBox.Show(ee.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            foreach (var item in melist)
            {
                // Store rules match ImportItems: a same-name method that differs is overwritten
                // only on Yes, and any failed write ends the loop with 2.
                if (MethodXMLHelper2.IsNameExist(item.Attribute_Name))
                {
                    var exmet = MethodXMLHelper2.QueryByName(item.Attribute_Name);
                    if (!exmet.Equals(item))
                    {
                        if (XtraMessageBox.Show("出现重名方法" + exmet.Attribute_Name + "是否覆盖", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MethodXMLHelper2.ImportUpdate(item)) { continue; }
                            else
                            {
                                XtraMessageBox.Show("导入方法" + item.Attribute_Name + "失败", I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                judge = 2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (MethodXMLHelper2.ImportMethod(item)) { continue; }
                    else
                    {
                        judge = 2;
                        XtraMessageBox.Show("导入方法" + item.Attribute_Name + "失败", I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }
            // Also returns 0 when the file has no children or the first child has no Name, since
            // then nothing is parsed or written.
            return judge;
        }
        #endregion

    }


    /// <summary>
    /// A holder with a single settable ItemName string.
    /// </summary>
    public class MeasurementItemDisplay
    {
     
        public string ItemName { get; set; }
  
    }

}
