namespace Calvetix.BELRARO.CBM20A.Subcontroller.Resources {
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を調べるなどのために使用します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedValues() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   0: None を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string DegassingUnitMode_0 {
            get {
                return ResourceManager.GetString("DegassingUnitMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1: Auto を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string DegassingUnitMode_1 {
            get {
                return ResourceManager.GetString("DegassingUnitMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2: Manual を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string DegassingUnitMode_2 {
            get {
                return ResourceManager.GetString("DegassingUnitMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string RinsingPump_Off {
            get {
                return ResourceManager.GetString("RinsingPump_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   On を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string RinsingPump_On {
            get {
                return ResourceManager.GetString("RinsingPump_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV10AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_FCV10AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV10ALvp を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_FCV10ALvp {
            get {
                return ResourceManager.GetString("Valve_Model_FCV10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV11AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_FCV11AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV11ALS を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_FCV11ALS {
            get {
                return ResourceManager.GetString("Valve_Model_FCV11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV15AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_FCV15AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPGEUnit を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_LPGEUnit {
            get {
                return ResourceManager.GetString("Valve_Model_LPGEUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_None {
            get {
                return ResourceManager.GetString("Valve_Model_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RSV30A を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string Valve_Model_RSV30A {
            get {
                return ResourceManager.GetString("Valve_Model_RSV30A", resourceCulture);
            }
        }
    }
}
