/*
 * Indexes language-specific resource files and hands them out by base name. Setting
 * CurrentLangauge rescans the Resources folder for that language under the application base
 * directory. It sorts the files into image, Word document and PowerPoint maps keyed by file name
 * without extension, and the getters look names up in those maps. The instance is a lazily created
 * singleton, and the static InitFlag turns true at the first language assignment.
 */
using DevExpress.Utils.Svg;
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace QuanoVio.CephPro.Config
{
    /// <summary>
    /// 资源文件 使用cache缓存
    /// </summary>
    public class LanguageResourcesHelper
    {

        private static readonly object locker = new object();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private static LanguageResourcesHelper languagereshelper;

        private CultureLanguageEnum cultureLanguage;

        /// <summary>
        /// Compared against lowercased extensions, so "Logo.PNG" counts as an image.
        /// </summary>
        private static readonly List<String> ExtensionList = new List<string> { ".png",".jpg",".jpeg",".bmp",".svg",".gif", ".ico"};


        /// <summary>
        /// Set at the first language assignment and never cleared. It stays true even when that
        /// language's folder does not exist.
        /// </summary>
        private static bool initFlag = false;

        public static bool InitFlag
        {
            get
            {
                return LanguageResourcesHelper.initFlag;
            }
        }

        private Dictionary<string, string> imgdict = new Dictionary<string, string>();
        private Dictionary<string, string> docdict = new Dictionary<string, string>();
        private Dictionary<string, string> pptdict = new Dictionary<string, string>();


        private  LanguageResourcesHelper()
        {
           
        }

        public CultureLanguageEnum CurrentLangauge
        {
            // The maps are cleared before the folder check, so choosing a language without a
            // folder leaves every lookup empty. The folder path is the base directory, then
            // Resources\, then the enum member's name.
            set {
                initFlag = true;
                cultureLanguage = value;
                this.imgdict.Clear();
                this.docdict.Clear();
                this.pptdict.Clear();
                DirectoryInfo directoryInfo = new DirectoryInfo(string.Format("{0}Resources\\{1}",AppDomain.CurrentDomain.BaseDirectory,this.cultureLanguage));
                if (!directoryInfo.Exists)
                    return;

                // Only files directly in the folder are read. When two images share a base name,
                // such as a.png and a.svg, the first one enumerated is kept and the other is
                // ignored.
                foreach (FileInfo f in directoryInfo.GetFiles())
                {
                    if (LanguageResourcesHelper.ExtensionList.Contains(f.Extension.ToLower()))
                    {
                        if (!this.imgdict.ContainsKey(Path.GetFileNameWithoutExtension(f.FullName)))
                            this.imgdict.Add(Path.GetFileNameWithoutExtension(f.FullName), f.FullName);

                    }
                
                    // An image and a document with the same base name do not clash, because each
                    // kind has its own map.
                    if(f.Extension.ToLower().Equals(".doc")|| f.Extension.ToLower().Equals(".docx"))
                    {
                        if (!this.docdict.ContainsKey(Path.GetFileNameWithoutExtension(f.FullName)))
                            this.docdict.Add(Path.GetFileNameWithoutExtension(f.FullName), f.FullName);
                    }

                    if(f.Extension.ToLower().Equals(".ppt") || f.Extension.ToLower().Equals(".pptx"))
                    {
                        if (!this.pptdict.ContainsKey(Path.GetFileNameWithoutExtension(f.FullName)))
                            this.pptdict.Add(Path.GetFileNameWithoutExtension(f.FullName), f.FullName);
                    }
                }
            }
        }

        public static LanguageResourcesHelper GetInstance()
        {
            // The unlocked check returns an existing instance without locking. The check inside
            // the lock keeps two first callers from creating two instances.
            if (languagereshelper != null)
            {
                return LanguageResourcesHelper.languagereshelper;
            }
            lock (LanguageResourcesHelper.locker)
            {
                if (languagereshelper == null)
                {
                    languagereshelper = new LanguageResourcesHelper();
                }
            }
            return LanguageResourcesHelper.languagereshelper;
        }

        public string GetResourceDocPath(string name)
        {
            if (this.docdict.ContainsKey(name))
            {
                return this.docdict[name];
            }

            return string.Empty;
        }

        public string GetResourcePPTPath(string name)
        {
            if (this.pptdict.ContainsKey(name))
            {
                return this.pptdict[name];
            }

            return string.Empty;
        }

        public Bitmap GetResourceImage(string name)
        {
            try
            {

                // Image.FromFile keeps the file open until the image is disposed. An unknown name,
                // an unreadable file or a format Image.FromFile cannot load, such as SVG, throws
                // and becomes null.
                return (Bitmap)Image.FromFile(this.imgdict[name]);


            }
            catch (Exception)
            {
                return null;
            }
        }

        public SvgImage GetResourceSVGImage(string name)
        {
            try
            {

                // Same lookup as GetResourceImage, loaded through the DevExpress SVG reader. Any
                // exception, including one for an unknown name, gives null.
                return SvgImage.FromFile(this.imgdict[name]);


            }
            catch (Exception)
            {
                return null;
            }
        }

        public Bitmap GetResourceImageMulti(string baseName)
        {
            // Checking the key first gives the same null as GetResourceImage for an unknown name,
            // without throwing and catching KeyNotFoundException.
            if (!this.imgdict.ContainsKey(baseName))
                return null;

            return this.GetResourceImage(baseName);
        }
        public SvgImage GetResourceSVGImageMulti(string baseName)
        {
            if (!this.imgdict.ContainsKey(baseName))
                return null;

            return this.GetResourceSVGImage(baseName);
        }
    }
}
