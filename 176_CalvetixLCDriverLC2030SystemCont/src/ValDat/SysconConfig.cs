/*
 * Exposes the system controller's configuration labels as static string properties. Each property
 * looks up its own key from a ResourceManager bound to this assembly's embedded resources. The
 * manager is created on the first access and kept in a static field for all later lookups. Every
 * lookup passes the Culture value; while that value is null, ResourceManager resolves strings for
 * the current thread's UI culture.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.ValDat {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって、ResGen
    // または Visual Studio のようなツールを使って自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集し、/str オプションを指定して
    // ResGen を再実行するか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SysconConfig {
        
        /// <summary>
        /// A cached manager shared by all properties. It stays null until ResourceManager is read
        /// for the first time.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// The culture passed to every lookup. It is null unless Culture is set.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SysconConfig() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created without locking. If two threads read it for the first
                // time together, each may build one and the last assignment is kept; both managers
                // read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name is a fixed string and must match the name of the embedded
                    // resource. The assembly is taken from this type.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.SystemController.ValDat.SysconConfig", typeof(SysconConfig).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべての
        ///   リソース参照に対してオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until a caller assigns a culture.
                return resourceCulture;
            }
            set {
                // The new culture applies to every property below from its next read, because none
                // of them cache their strings.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   FireStartRelayOn のローカライズされている文字列を検索します。
        /// </summary>
        internal static string FireStartRelayOn {
            get {
                // Each property reads afresh on every access. GetString returns null when the key
                // is found in no culture, including the fallback.
                return ResourceManager.GetString("FireStartRelayOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string ModelName {
            get {
                // The property name matches its key here, as it does for every property in this
                // class, except that the casing of the key must match the resource entry exactly.
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OptionalADInstalled とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string OptionalADInstalled {
            get {
                return ResourceManager.GetString("OptionalADInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay1 とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string Relay1 {
            get {
                // Each of the four relays has its own key, so each one can carry its own text.
                return ResourceManager.GetString("Relay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay2 とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string Relay2 {
            get {
                return ResourceManager.GetString("Relay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay3 とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string Relay3 {
            get {
                return ResourceManager.GetString("Relay3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay4 とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string Relay4 {
            get {
                return ResourceManager.GetString("Relay4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROMVERSION とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string ROMVersion {
            get {
                return ResourceManager.GetString("ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SerialNumber とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemProtectionEnabled とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string SystemProtectionEnabled {
            get {
                // Like the other flag-style entries, this returns only a label string; the flag
                // value itself is not held here.
                return ResourceManager.GetString("SystemProtectionEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID とよく似たローカライズされている文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
    }
}
