namespace Calvetix.BELRARO.DataHelper.AuditTrail {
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
    internal class AuditTrailTemplate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

		internal AuditTrailTemplate() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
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
        ///   '{0}'が追加されました。(設定値：{1}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Added {
            get {
                return ResourceManager.GetString("Config_Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が追加されました。(設定値：{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Category_Added {
            get {
                return ResourceManager.GetString("Config_Category_Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が変更されました。(旧設定値：{2}) (新設定値：{3}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Category_Changed {
            get {
                return ResourceManager.GetString("Config_Category_Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が削除されました。(設定値：{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Category_Deleted {
            get {
                return ResourceManager.GetString("Config_Category_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'が変更されました。(旧設定値：{1}) (新設定値：{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Changed {
            get {
                return ResourceManager.GetString("Config_Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'が削除されました。(設定値：{1}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config_Deleted {
            get {
                return ResourceManager.GetString("Config_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が追加されました。(設定値：{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Method_Added {
            get {
                return ResourceManager.GetString("Method_Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が変更されました。(旧設定値：{2}) (新設定値：{3}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Method_Changed {
            get {
                return ResourceManager.GetString("Method_Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}'内の'{1}'が削除されました。(設定値：{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Method_Deleted {
            get {
                return ResourceManager.GetString("Method_Deleted", resourceCulture);
            }
        }
    }
}
