using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace QuanoVio.CephPro.CloudDiagnosis.Properties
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
                    resourceMan = new ResourceManager("QuanoVio.CephPro.CloudDiagnosis.Properties.Resources", typeof(Resources).Assembly);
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

        internal static Bitmap _checked
        {
            get { return (Bitmap)ResourceManager.GetObject("_checked", resourceCulture); }
        }

        internal static Bitmap CephProNew
        {
            get { return (Bitmap)ResourceManager.GetObject("CephProNew", resourceCulture); }
        }

        internal static Bitmap DoctorImage
        {
            get { return (Bitmap)ResourceManager.GetObject("DoctorImage", resourceCulture); }
        }

        internal static Bitmap EditImage
        {
            get { return (Bitmap)ResourceManager.GetObject("EditImage", resourceCulture); }
        }

        internal static Bitmap FemaleIcon
        {
            get { return (Bitmap)ResourceManager.GetObject("FemaleIcon", resourceCulture); }
        }

        internal static Bitmap MaleIcon
        {
            get { return (Bitmap)ResourceManager.GetObject("MaleIcon", resourceCulture); }
        }

        internal static Bitmap RichEditControlHide
        {
            get { return (Bitmap)ResourceManager.GetObject("RichEditControlHide", resourceCulture); }
        }

        internal static Bitmap RichEditControlShow
        {
            get { return (Bitmap)ResourceManager.GetObject("RichEditControlShow", resourceCulture); }
        }

        internal static Bitmap RichEditImportImages
        {
            get { return (Bitmap)ResourceManager.GetObject("RichEditImportImages", resourceCulture); }
        }

        internal static Bitmap Step2Active
        {
            get { return (Bitmap)ResourceManager.GetObject("Step2Active", resourceCulture); }
        }

        internal static Bitmap Step2Inactive
        {
            get { return (Bitmap)ResourceManager.GetObject("Step2Inactive", resourceCulture); }
        }

        internal static Bitmap Step3Active
        {
            get { return (Bitmap)ResourceManager.GetObject("Step3Active", resourceCulture); }
        }

        internal static Bitmap Step3Inactive
        {
            get { return (Bitmap)ResourceManager.GetObject("Step3Inactive", resourceCulture); }
        }
    }
}
