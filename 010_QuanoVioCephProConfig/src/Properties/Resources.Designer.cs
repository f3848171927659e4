using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace QuanoVio.CephPro.Config.Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("QuanoVio.CephPro.Config.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap Chin
        {
            get { return (Bitmap)ResourceManager.GetObject("Chin", resourceCulture); }
        }

        internal static Bitmap Ephippium
        {
            get { return (Bitmap)ResourceManager.GetObject("Ephippium", resourceCulture); }
        }

        internal static Bitmap ExternalEarOutline
        {
            get { return (Bitmap)ResourceManager.GetObject("ExternalEarOutline", resourceCulture); }
        }

        internal static Bitmap LowerJaw
        {
            get { return (Bitmap)ResourceManager.GetObject("LowerJaw", resourceCulture); }
        }

        internal static Bitmap NasalBone
        {
            get { return (Bitmap)ResourceManager.GetObject("NasalBone", resourceCulture); }
        }

        internal static Bitmap Orbit
        {
            get { return (Bitmap)ResourceManager.GetObject("Orbit", resourceCulture); }
        }

        internal static Bitmap PTM
        {
            get { return (Bitmap)ResourceManager.GetObject("PTM", resourceCulture); }
        }

        internal static Bitmap SoftLine
        {
            get { return (Bitmap)ResourceManager.GetObject("SoftLine", resourceCulture); }
        }

        internal static Bitmap UpperJaw
        {
            get { return (Bitmap)ResourceManager.GetObject("UpperJaw", resourceCulture); }
        }
    }
}
