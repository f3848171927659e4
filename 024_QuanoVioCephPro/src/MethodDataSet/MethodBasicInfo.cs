/*
 * Holds the file locations and labels used for measurement-method data. Static folder and file
 * names are joined onto the application's base directory to build full paths for the working XML
 * folder, a default XML folder and two image folders. GetItemTypeStr turns a CephItemType into a
 * display label. Restore replaces the working Methods, Items and Points XML files with copies from
 * the default folder. Every path property is rebuilt on each read, so changing a public name field
 * changes all paths built from it afterwards.
 */
using System;
using System.IO;
using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephPro.MethodDataSet
{
    public static class MethodBasicInfo
    {
        /// <summary>
        /// These names are public and writable, and every full-path property reads them at call
        /// time rather than caching a result.
        /// </summary>
        public static string ParentPath = "XMLFile";
        public static string DefaultParentPath = "DefaultXMLFile";
        public static string MethodXMLName = "Methods.XML";
        public static string ItemXMLName = "Items.XML";
        public static string PointXMLName = "Points.XML";
        public static string TraceImageDir = "Trace Image";
        public static string ItemTypeImageDir = "ItemTypeImg";
        public static string SpecialItemXMLName = "SpecialItems.XML";
        public static string MethodXMLFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                               "//" + ParentPath + "//" + MethodXMLName;
            }
        }

        public static string ItemXMLFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                               "//" + ParentPath + "//" + ItemXMLName;
            }
        }
        public static string SpecialItemXMLFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                               "//" + ParentPath + "//" + SpecialItemXMLName;
            }
        }
        public static string PointXMLFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                               "//" + ParentPath + "//" + PointXMLName;
            }
        }


        /// <summary>
        /// The Default* properties point at the same file names under DefaultParentPath. Restore
        /// copies from these paths onto the matching working paths.
        /// </summary>
        public static string DefaultMethodFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                               "//" + DefaultParentPath + "//" + MethodXMLName;
            }
        }

        public static string DefaultItemFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                              "//" + DefaultParentPath + "//" + ItemXMLName;
            }
        }
        public static string DefaultSpecialItemFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                              "//" + DefaultParentPath + "//" + SpecialItemXMLName;
            }
        }
        public static string DefaultPointFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                              "//" + DefaultParentPath + "//" + PointXMLName;
            }
        }

        public static string DefaultFileDirPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory +
                              "//" + DefaultParentPath;
            }
        }

        public static string XMLFileParentFullPath
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory + "//" + ParentPath;
            }
        }
        public static string TraceImageFullDir
        {
            get
            { return System.AppDomain.CurrentDomain.BaseDirectory + "\\" + TraceImageDir; }
        }
        public static string ItemTypeImageFullDir
        {
            get
            {
                return System.AppDomain.CurrentDomain.BaseDirectory + "//" + ItemTypeImageDir;
            }
        }


        /// <summary>
        /// Any CephItemType not listed in the switch falls through and yields an empty string.
        /// </summary>
        public static string GetItemTypeStr(CephItemType ty)
        {
            string type = "";
            switch (ty)
            {
                case CephItemType.Angle_3P_Four_Item:
                    type = "三点角度";
                    break;
                case CephItemType.Angle_3P_Five_Item:
                    type = "三点角度2";
                    break;
                case CephItemType.Angle_4P_Six_Item:
                    type = "四点角度";
                    break;
                case CephItemType.Angle_4P_Seven_Item:
                    type = "四点角度II";
                    break;
                case CephItemType.FootPoint_2P_Five_Item:
                    type = "垂足距离";
                    break;
                case CephItemType.PointToLine_3P_Eight_Item:
                    type = "两点垂直距离";
                    break;
                case CephItemType.PointToLine_2P_Eight_Item:
                    type = "点到直线的距离1";
                    break;
                case CephItemType.PointToLine_2P_Nine_Item:
                    type = "点到直线的距离2";
                    break;
                case CephItemType.PointToPoint_2P_Six_Item:
                    type = "点到点的距离";
                    break;
                case CephItemType.Ratio_4P_Six_Item:
                    type = "四点比值"; 
                    break;
                case CephItemType.Ratio_8P_Eleven_Item:
                    type = "垂直距离2";
                    break;
            }
            return type;
        }

        /// <summary>
        /// 恢复资源默认文件和对应的图片信息。没有恢复总定义的尺规标记和下面的头顶部统计曲线设置。
        /// </summary>
        /// <returns>0：成功 1:默认文件路径不存在,2:默认文件不全，3:文件拷贝出错：3为覆盖不了文件,4：建立父亲路径失败,
        /// 5:移除文件出错,</returns>
        public static int Restore()
        {
            int statue = 0;
            // Status 1 is returned before any file is touched.
            if(!Directory.Exists(DefaultFileDirPath))
            {
                statue = 1;
                return statue;
            }
            // Only the three files that Restore copies are required. SpecialItems.XML is neither
            // checked nor restored.
            if(!File.Exists(DefaultMethodFullPath) || !File.Exists(DefaultItemFullPath) || !File.Exists(DefaultPointFullPath))
            {
                statue = 2;
                return statue;
            }
            // A failed CreateDirectory sets 4 but does not return. The later steps still run and
            // can overwrite that status.
            if (!Directory.Exists(XMLFileParentFullPath))
            {
                try
                {
                    Directory.CreateDirectory(XMLFileParentFullPath);
                }
                catch (Exception)
                {
                    statue = 4;                  
                }
            }
            // The working files are deleted first because File.Copy without the overwrite flag
            // throws when the destination exists. An exception here skips the remaining deletions
            // and sets 5.
            try
            {
                if (File.Exists(MethodXMLFullPath))
                {
                    File.Delete(MethodXMLFullPath);
                }
                if (File.Exists(ItemXMLFullPath))
                {
                    File.Delete(ItemXMLFullPath);
                }
                if (File.Exists(PointXMLFullPath))
                {
                    File.Delete(PointXMLFullPath);
                }

            }
            catch
            {
                statue = 5;
            }

            // All three copies share one try, so the first failing copy skips the rest and sets 3.
            // A target left behind by a failed delete also makes its copy throw.
            try
            {
                File.Copy(DefaultMethodFullPath, MethodXMLFullPath);
                File.Copy(DefaultItemFullPath, ItemXMLFullPath);
                File.Copy(DefaultPointFullPath, PointXMLFullPath);
  
            }catch(Exception)
            {
                statue = 3;
            }



            // The status holds the last failing step. For example, a failed directory creation (4)
            // followed by a failed copy returns 3, and 0 means no step failed.
            return statue;
        }
    }
}
