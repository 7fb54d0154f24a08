/*
 * Gives strongly typed access to the ParamTileUI string resources. A lazily created
 * ResourceManager reads the embedded resource set, and each static property looks up one key
 * through it, passing the Culture override. Setting Culture changes the language of every later
 * lookup, while leaving it null falls back to the current thread's UI culture.
 */
using System.Reflection;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        /// <summary>
        /// Created on first access to ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; passing null to GetString makes the lookup use the thread's
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal constructor: the class is used only through its static members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // No lock is taken, so concurrent first calls may each create a manager; the last
                // assignment is kept and both read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this assembly,
                    // otherwise lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                // The returned instance is shared by every property of this class.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Assigning affects all properties, since each one passes resourceCulture on every
            // read.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Blending (%A) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string Blending {
            get {
                // Each read performs a fresh lookup; nothing is cached per property, so a Culture
                // change takes effect on the next read.
                return ResourceManager.GetString("Blending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Concentration への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string Concentration {
            get {
                // Returns null if the key is missing from the chosen culture and from every
                // fallback culture down to the neutral resources.
                return ResourceManager.GetString("Concentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve1 への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string GroupBoxHeader_11AL_Valve1 {
            // GroupBoxHeader_11AL_Valve1 to Valve3 are three separate keys, each read on its own.
            get {
                return ResourceManager.GetString("GroupBoxHeader_11AL_Valve1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve2 への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string GroupBoxHeader_11AL_Valve2 {
            get {
                return ResourceManager.GetString("GroupBoxHeader_11AL_Valve2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve3 への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string GroupBoxHeader_11AL_Valve3 {
            get {
                return ResourceManager.GetString("GroupBoxHeader_11AL_Valve3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   On への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rinsing pump への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string RinsingPump {
            get {
                return ResourceManager.GetString("RinsingPump", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextA to TextD follow the same lookup pattern; their text lives only in the resource
        /// file.
        /// </summary>
        public static string TextA {
            get {
                return ResourceManager.GetString("TextA", resourceCulture);
            }
        }
        
        public static string TextB {
            get {
                return ResourceManager.GetString("TextB", resourceCulture);
            }
        }
        
        public static string TextC {
            get {
                return ResourceManager.GetString("TextC", resourceCulture);
            }
        }
        
        public static string TextD {
            get {
                return ResourceManager.GetString("TextD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve への型指定されたローカライズ文字列を検索します。
        /// </summary>
        public static string Valve {
            // Like the other properties, the result depends on the Culture set at the moment of
            // the read.
            get {
                return ResourceManager.GetString("Valve", resourceCulture);
            }
        }
    }
}
