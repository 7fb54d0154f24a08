/*
 * Exposes the strings of the BELRARO_Method resource set as static read-only properties, each one
 * a lookup of its own key. One ResourceManager is created on first access, cached in a static
 * field and shared by all properties. Each lookup passes the Culture value, and a null value means
 * the thread's current UI culture applies. Several keys here, such as Lamp and ToWavelength3D,
 * also exist in BELRARO_Status, but lookups here use only this class's own resource set.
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
    internal class BELRARO_Method {
        /// <summary>
        /// Static cache for the manager; it is filled by the ResourceManager getter on first use
        /// and never cleared.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Shared by all properties; while it is null, ResourceManager falls back to
        /// CurrentUICulture for each call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BELRARO_Method() {
        }
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created only when the cache is empty, so later Culture changes
                // reuse the same manager and affect only the culture passed to each lookup.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This base name identifies the method resource set; keys are looked up only
                    // there, so the same key in another class can map to different text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.BELRARO_Method", typeof(BELRARO_Method).Assembly);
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
                // Assigning a culture here also applies to lookups on other threads, because the
                // field is static.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.FromWavelength3D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FromWavelength3D {
            get {
                // This key is also present in BELRARO_Status, but each class reads its own resource
                // file, so the two texts can differ.
                return ResourceManager.GetString("FromWavelength3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                // Lamp is also a key in BELRARO_Status; each class resolves it from its own
                // resources.
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.ReferenceBandwidth に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceBandwidth {
            get {
                return ResourceManager.GetString("ReferenceBandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.ReferenceWavelength に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceWavelength {
            get {
                return ResourceManager.GetString("ReferenceWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.SamplingRate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate {
            get {
                // If the key is absent for both the requested culture and the neutral resources,
                // the property returns null.
                return ResourceManager.GetString("SamplingRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.SlitWidth に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SlitWidth {
            get {
                return ResourceManager.GetString("SlitWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.Step に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Step {
            get {
                return ResourceManager.GetString("Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.TimeConstant に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeConstant {
            get {
                // Each read calls GetString again; the value is not stored in this class.
                return ResourceManager.GetString("TimeConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Method.ToWavelength3D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToWavelength3D {
            get {
                // ToWavelength3D has a counterpart in BELRARO_Status that reads a different
                // resource set.
                return ResourceManager.GetString("ToWavelength3D", resourceCulture);
            }
        }
    }
}
