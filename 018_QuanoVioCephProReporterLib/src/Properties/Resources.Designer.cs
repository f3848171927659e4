namespace QuanoVio.CephPro.ReporterLib.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuanoVio.CephPro.ReporterLib.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap CephProNew {
            get {
                object obj = ResourceManager.GetObject("CephProNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NoThumbnail {
            get {
                object obj = ResourceManager.GetObject("NoThumbnail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Template0 {
            get {
                object obj = ResourceManager.GetObject("Template0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template0_EN {
            get {
                object obj = ResourceManager.GetObject("Template0_EN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template0_TC {
            get {
                object obj = ResourceManager.GetObject("Template0_TC", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template1 {
            get {
                object obj = ResourceManager.GetObject("Template1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template1_EN {
            get {
                object obj = ResourceManager.GetObject("Template1_EN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template1_TC {
            get {
                object obj = ResourceManager.GetObject("Template1_TC", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template2 {
            get {
                object obj = ResourceManager.GetObject("Template2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Template3 {
            get {
                object obj = ResourceManager.GetObject("Template3", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
