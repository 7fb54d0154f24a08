namespace Calvetix.LCDriver.CBM20A.PDA.ValDat {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class M20A_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal M20A_Config() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.M20A_Config", typeof(M20A_Config).Assembly);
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
        ///   DetectorName のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetectorName {
            get {
                return ResourceManager.GetString("DetectorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPAddress のローカライズされた文字列を検索します。
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsStandAlone のローカライズされた文字列を検索します。
        /// </summary>
        internal static string IsStandAlone {
            get {
                return ResourceManager.GetString("IsStandAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ModelName のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROMVersion のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ROMVersion {
            get {
                return ResourceManager.GetString("ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SerialNumber のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemCheck_D2LampChangeInterval のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_D2LampChangeInterval {
            get {
                return ResourceManager.GetString("SystemCheck_D2LampChangeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemCheck_MinimumD2LampEnergy のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_MinimumD2LampEnergy {
            get {
                return ResourceManager.GetString("SystemCheck_MinimumD2LampEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemCheck_MinimumWLampEnergy のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_MinimumWLampEnergy {
            get {
                return ResourceManager.GetString("SystemCheck_MinimumWLampEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemCheck_WLampChangeInterval のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_WLampChangeInterval {
            get {
                return ResourceManager.GetString("SystemCheck_WLampChangeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UnitID のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
    }
}
