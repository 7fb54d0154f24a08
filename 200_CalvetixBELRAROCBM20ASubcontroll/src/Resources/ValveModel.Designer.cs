namespace Calvetix.BELRARO.CBM20A.Subcontroller.Resources {
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を調べるなどのために使用します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValveModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValveModel() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.Resources.ValveModel", typeof(ValveModel).Assembly);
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
        ///   DGU10A を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string DGU10A {
            get {
                return ResourceManager.GetString("DGU10A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV10AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV10AL {
            get {
                return ResourceManager.GetString("FCV10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV10ALvp を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV10ALvp {
            get {
                return ResourceManager.GetString("FCV10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV11AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV11AL {
            get {
                return ResourceManager.GetString("FCV11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV11ALS を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV11ALS {
            get {
                return ResourceManager.GetString("FCV11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV12AH を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV12AH {
            get {
                return ResourceManager.GetString("FCV12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV13AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV13AL {
            get {
                return ResourceManager.GetString("FCV13AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV14AH を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV14AH {
            get {
                return ResourceManager.GetString("FCV14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV15AL を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV15AL {
            get {
                return ResourceManager.GetString("FCV15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV32AH を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string FCV32AH {
            get {
                return ResourceManager.GetString("FCV32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None を型指定のルックアップ リソース に似たものである値で検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
    }
}
