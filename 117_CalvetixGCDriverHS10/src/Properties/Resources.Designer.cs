namespace Calvetix.GCDriver.HS10.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Consumables {
            get {
                object obj = ResourceManager.GetObject("Consumables", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Consumables_L {
            get {
                object obj = ResourceManager.GetObject("Consumables_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_down {
            get {
                object obj = ResourceManager.GetObject("icon_expand_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_left {
            get {
                object obj = ResourceManager.GetObject("icon_expand_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_right {
            get {
                object obj = ResourceManager.GetObject("icon_expand_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OFF {
            get {
                object obj = ResourceManager.GetObject("OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OFF_L {
            get {
                object obj = ResourceManager.GetObject("OFF_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ON {
            get {
                object obj = ResourceManager.GetObject("ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ON_L {
            get {
                object obj = ResourceManager.GetObject("ON_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tray {
            get {
                object obj = ResourceManager.GetObject("Tray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tray_L {
            get {
                object obj = ResourceManager.GetObject("Tray_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Valve {
            get {
                object obj = ResourceManager.GetObject("Valve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Valve_L {
            get {
                object obj = ResourceManager.GetObject("Valve_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Vial {
            get {
                object obj = ResourceManager.GetObject("Vial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Vial_Abstruct {
            get {
                object obj = ResourceManager.GetObject("Vial_Abstruct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Vial_L {
            get {
                object obj = ResourceManager.GetObject("Vial_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型の調整されたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Vial_L_Abstruct {
            get {
                object obj = ResourceManager.GetObject("Vial_L_Abstruct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
