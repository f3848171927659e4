namespace Transfer.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Transfer.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string cannotFindXml {
            get {
                return ResourceManager.GetString("cannotFindXml", resourceCulture);
            }
        }
        
        internal static string enterLineMode {
            get {
                return ResourceManager.GetString("enterLineMode", resourceCulture);
            }
        }
        
        internal static string exitLineMode {
            get {
                return ResourceManager.GetString("exitLineMode", resourceCulture);
            }
        }
        
        internal static string loadLabel {
            get {
                return ResourceManager.GetString("loadLabel", resourceCulture);
            }
        }
        
        internal static string LoadXml_noMatchState {
            get {
                return ResourceManager.GetString("LoadXml_noMatchState", resourceCulture);
            }
        }
        
        internal static string RenderBase_OnPaint_Grayscale {
            get {
                return ResourceManager.GetString("RenderBase_OnPaint_Grayscale", resourceCulture);
            }
        }
        
        internal static string tsbChangeZoomStyle_Click_enterZoomMode {
            get {
                return ResourceManager.GetString("tsbChangeZoomStyle_Click_enterZoomMode", resourceCulture);
            }
        }
        
        internal static string tsbChangeZoomStyle_Click_exitZoomMode {
            get {
                return ResourceManager.GetString("tsbChangeZoomStyle_Click_exitZoomMode", resourceCulture);
            }
        }
        
        internal static string tsbSave_Click_createDirError {
            get {
                return ResourceManager.GetString("tsbSave_Click_createDirError", resourceCulture);
            }
        }
        
        internal static string tsbtnLoadOrDelete_Click_delLabel {
            get {
                return ResourceManager.GetString("tsbtnLoadOrDelete_Click_delLabel", resourceCulture);
            }
        }
        
        internal static string tscbLoad_SelectedIndexChanged_loadStateFail {
            get {
                return ResourceManager.GetString("tscbLoad_SelectedIndexChanged_loadStateFail", resourceCulture);
            }
        }
    }
}
