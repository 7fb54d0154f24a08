namespace Calvetix.ChromeleonGCDriver.ConfigUI.Properties {
    /// <summary>
    ///   指定された型の厳密に型指定されたリソース クラスで、ローカライズされた文字列などを検索します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.ConfigUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   オート・コンフィギュレーション に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AutoConfiguration {
            get {
                return ResourceManager.GetString("AutoConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一般 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Caption_GeneralPage {
            get {
                return ResourceManager.GetString("Caption_GeneralPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モジュール に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionModulesPage {
            get {
                return ResourceManager.GetString("CaptionModulesPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名には英字から始まる英数字のみ使えます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEVICENAME_ERROR_1ST_CHAR {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_1ST_CHAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEVICENAME_ERROR_EMPTY {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名は 24 文字以内で入力可能です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEVICENAME_ERROR_LENGTH {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名として使われていない文字を使用しています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEVICENAME_ERROR_NOTAVAILABLECHARS {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_NOTAVAILABLECHARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NextButtonLabel_Finish {
            get {
                return ResourceManager.GetString("NextButtonLabel_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次へ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NextButtonLabel_Next {
            get {
                return ResourceManager.GetString("NextButtonLabel_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択肢の名前は重複できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SIGNALS_NAME_DUPLICATED {
            get {
                return ResourceManager.GetString("SIGNALS_NAME_DUPLICATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チャンネル単位が長すぎます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SIGNALS_UNIT_ERROR_LENGTH {
            get {
                return ResourceManager.GetString("SIGNALS_UNIT_ERROR_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正な値です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UNSUITABLEVALUE {
            get {
                return ResourceManager.GetString("UNSUITABLEVALUE", resourceCulture);
            }
        }
    }
}
