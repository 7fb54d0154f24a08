/*
 * Exposes the strings of one embedded resource set as static properties, each fetched by its own
 * key through one shared ResourceManager. The manager is created on the first read of
 * ResourceManager, bound to the base name given there and to the assembly that holds this class,
 * and then reused by every property. Each lookup passes resourceCulture; while Culture is unset
 * that value is null, and ResourceManager then uses the current thread's UI culture. A key missing
 * from the resources makes GetString return null instead of throwing.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.ValDat {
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
    internal class BELRARO_Config {
        /// <summary>
        /// Cached manager; it stays null until the ResourceManager getter first runs.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture override shared by every lookup in this class; null means lookups follow the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BELRARO_Config() {
        }
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only while this field is still null, and is then returned
                // unchanged on later reads.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's name; if no matching
                    // resource set is found, GetString throws MissingManifestResourceException
                    // instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.BELRARO_Config", typeof(BELRARO_Config).Assembly);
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
                // Setting this changes the culture of every later lookup through this class, not
                // just one property.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.Attribute_CellTemperatureControlInstalled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Attribute_CellTemperatureControlInstalled {
            get {
                // The lookup runs again on every read; no string is cached per key here, although
                // ResourceManager keeps the resource sets it has loaded.
                return ResourceManager.GetString("Attribute_CellTemperatureControlInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.Attribute_UVCutFilterInstalled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Attribute_UVCutFilterInstalled {
            get {
                return ResourceManager.GetString("Attribute_UVCutFilterInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.DetectorName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetectorName {
            get {
                // The property name and the resource key are the same text, so renaming the key in
                // the resources without changing this string makes the lookup return null.
                return ResourceManager.GetString("DetectorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.IPAddress に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.IsStandAlone に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IsStandAlone {
            get {
                return ResourceManager.GetString("IsStandAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.ModelName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.ROMVersion に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ROMVersion {
            get {
                return ResourceManager.GetString("ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.SerialNumber に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.SystemCheck_D2LampChangeInterval に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_D2LampChangeInterval {
            get {
                return ResourceManager.GetString("SystemCheck_D2LampChangeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.SystemCheck_MinimumD2LampEnergy に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_MinimumD2LampEnergy {
            get {
                return ResourceManager.GetString("SystemCheck_MinimumD2LampEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Config.UnitID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                // Like every property above, this returns the raw resource text for its key and
                // does no parsing or formatting.
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
    }
}
