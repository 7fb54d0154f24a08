namespace Calvetix.LCDriver.LCBase.ValDat {
    /// <summary>
    ///   一個類型建構的強類型資源類別，用以查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具自動產生。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TP_Fld {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TP_Fld() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.ValDat.TP_Fld", typeof(TP_Fld).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象為所有
        ///   使用這個強類型資源類別的資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 AnalogOutput1Range 的當地語系化字串。
        /// </summary>
        internal static string AnalogOutput1Range {
            get {
                return ResourceManager.GetString("AnalogOutput1Range", resourceCulture);
            }
        }
        
        internal static string AnalogOutput2Range {
            get {
                return ResourceManager.GetString("AnalogOutput2Range", resourceCulture);
            }
        }
        
        internal static string EmissionWavelength1 {
            get {
                return ResourceManager.GetString("EmissionWavelength1", resourceCulture);
            }
        }
        
        internal static string EmissionWavelength2 {
            get {
                return ResourceManager.GetString("EmissionWavelength2", resourceCulture);
            }
        }
        
        internal static string EmissionWavelength3 {
            get {
                return ResourceManager.GetString("EmissionWavelength3", resourceCulture);
            }
        }
        
        internal static string EmissionWavelength4 {
            get {
                return ResourceManager.GetString("EmissionWavelength4", resourceCulture);
            }
        }
        
        internal static string ExcitationWavelength1 {
            get {
                return ResourceManager.GetString("ExcitationWavelength1", resourceCulture);
            }
        }
        
        internal static string ExcitationWavelength2 {
            get {
                return ResourceManager.GetString("ExcitationWavelength2", resourceCulture);
            }
        }
        
        internal static string ExcitationWavelength3 {
            get {
                return ResourceManager.GetString("ExcitationWavelength3", resourceCulture);
            }
        }
        
        internal static string ExcitationWavelength4 {
            get {
                return ResourceManager.GetString("ExcitationWavelength4", resourceCulture);
            }
        }
        
        internal static string Gain {
            get {
                return ResourceManager.GetString("Gain", resourceCulture);
            }
        }
        
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        internal static string Mark {
            get {
                return ResourceManager.GetString("Mark", resourceCulture);
            }
        }
        
        internal static string Plot {
            get {
                return ResourceManager.GetString("Plot", resourceCulture);
            }
        }
        
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        internal static string Sensitivity {
            get {
                return ResourceManager.GetString("Sensitivity", resourceCulture);
            }
        }
        
        internal static string UseTemperatureControl {
            get {
                return ResourceManager.GetString("UseTemperatureControl", resourceCulture);
            }
        }
        
        internal static string Zero {
            get {
                return ResourceManager.GetString("Zero", resourceCulture);
            }
        }
    }
}
