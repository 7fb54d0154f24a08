namespace Calvetix.LCDriver.LC2030.Pump.AuditTrail {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という、ResGen または Visual Studio のようなツールを使用して
    // 自動生成されました。
    // 
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen を
    // 再実行するか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AuditTrailTemplate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AuditTrailTemplate() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Pump.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        
        internal static string Method_Compressibility_Added {
            get {
                return ResourceManager.GetString("Method_Compressibility_Added", resourceCulture);
            }
        }
        
        internal static string Method_Compressibility_Changed {
            get {
                return ResourceManager.GetString("Method_Compressibility_Changed", resourceCulture);
            }
        }
        
        internal static string Method_Compressibility_Deleted {
            get {
                return ResourceManager.GetString("Method_Compressibility_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配管 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_PurgeLine {
            get {
                return ResourceManager.GetString("Rename_PurgeLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ時間(分) について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_PurgeTime {
            get {
                return ResourceManager.GetString("Rename_PurgeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相A についての一連の変更点。 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseA {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相A1 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseA1 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseA1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相A2 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseA2 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseA2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相B についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseB {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相B1 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseB1 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseB1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相B2 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseB2 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseB2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相C についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseC {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相C1 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseC1 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相C2 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseC2 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相D についての一連の変更点。 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseD {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相D1 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseD1 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseD1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相D2 についての一連の変更点 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_MobilePhaseD2 {
            get {
                return ResourceManager.GetString("Rename_Title_MobilePhaseD2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ・プライム 1流路目-配置 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder1st {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder1st", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ・プライム 2流路目-配置 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder2nd {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder2nd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ・プライム 3流路目-配置 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder3rd {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder3rd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ・プライム 4流路目-配置 について、類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder4th {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder4th", resourceCulture);
            }
        }
    }
}
