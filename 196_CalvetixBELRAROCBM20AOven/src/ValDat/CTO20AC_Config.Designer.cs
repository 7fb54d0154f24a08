namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動的に生成されました
    // クラスのメンバを変更または削除する必要がある場合は、.ResX ファイルを編集して、
    // StronglyTypedResourceBuilder を再実行するか、または VC++ プロジェクトの場合は
    // ResGen を実行し直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CTO20AC_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CTO20AC_Config() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.CTO20AC_Config", typeof(CTO20AC_Config).Assembly);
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
        
        internal static string Column1_Nickname {
            get {
                return ResourceManager.GetString("Column1_Nickname", resourceCulture);
            }
        }
        
        internal static string Column2_Nickname {
            get {
                return ResourceManager.GetString("Column2_Nickname", resourceCulture);
            }
        }
        
        internal static string Column3_Nickname {
            get {
                return ResourceManager.GetString("Column3_Nickname", resourceCulture);
            }
        }
        
        internal static string Column4_Nickname {
            get {
                return ResourceManager.GetString("Column4_Nickname", resourceCulture);
            }
        }
        
        internal static string Column5_Nickname {
            get {
                return ResourceManager.GetString("Column5_Nickname", resourceCulture);
            }
        }
        
        internal static string Column6_Nickname {
            get {
                return ResourceManager.GetString("Column6_Nickname", resourceCulture);
            }
        }
        
        internal static string UseColumnSettings {
            get {
                return ResourceManager.GetString("UseColumnSettings", resourceCulture);
            }
        }
        
        internal static string ValveL_Installed {
            get {
                return ResourceManager.GetString("ValveL_Installed", resourceCulture);
            }
        }
        
        internal static string ValveL_Model {
            get {
                return ResourceManager.GetString("ValveL_Model", resourceCulture);
            }
        }
        
        internal static string ValveL_SerialNumber {
            get {
                return ResourceManager.GetString("ValveL_SerialNumber", resourceCulture);
            }
        }
        
        internal static string ValveL_UnitID {
            get {
                return ResourceManager.GetString("ValveL_UnitID", resourceCulture);
            }
        }
        
        internal static string ValveR_Installed {
            get {
                return ResourceManager.GetString("ValveR_Installed", resourceCulture);
            }
        }
        
        internal static string ValveR_Model {
            get {
                return ResourceManager.GetString("ValveR_Model", resourceCulture);
            }
        }
        
        internal static string ValveR_SerialNumber {
            get {
                return ResourceManager.GetString("ValveR_SerialNumber", resourceCulture);
            }
        }
        
        internal static string ValveR_UnitID {
            get {
                return ResourceManager.GetString("ValveR_UnitID", resourceCulture);
            }
        }
    }
}
