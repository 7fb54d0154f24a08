/*
 * Looks up localized strings in the embedded resource
 * "Calvetix.ChromeleonGCDriver.HS20.Driver.DriverInfo" of this assembly, through one
 * ResourceManager that is created on first use and then cached. Culture, when set, overrides the
 * culture for every lookup; while it is null, ResourceManager falls back to the current thread's
 * UI culture. DeviceManufacturer and FriendlyName each return the string stored under the key of
 * the same name.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonGCDriver.HS20.Driver {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DriverInfo {
        
        /// <summary>
        /// Cached manager, filled on the first read of ResourceManager and reused by every later
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Passed to every GetString call, so setting Culture changes all later lookups at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DriverInfo() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without a lock: two threads arriving together may each build a
                // manager, and the later assignment is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.HS20.Driver.DriverInfo", typeof(DriverInfo).Assembly);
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
        ///   DeviceManufacturer に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DeviceManufacturer {
            get {
                // ResourceManager.GetString returns null when no resource has this key.
                return ResourceManager.GetString("DeviceManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FriendlyName に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FriendlyName {
            get {
                return ResourceManager.GetString("FriendlyName", resourceCulture);
            }
        }
    }
}
