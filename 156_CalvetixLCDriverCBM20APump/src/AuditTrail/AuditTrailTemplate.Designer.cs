namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail {
    #region AuditTrailTemplate Designer
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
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
        
        /// <summary>
        ///   流量補正（{0}） (Valid) が登録されました。への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Method_Compressibility_Added {
            get {
                return ResourceManager.GetString("Method_Compressibility_Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   流量補正（{0} - {2}） の値が変更されました。(Modified: {0} - {1} {2} -> {3} - {4} {5}) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Method_Compressibility_Changed {
            get {
                return ResourceManager.GetString("Method_Compressibility_Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   流量補正（{0}） が削除されました。への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Method_Compressibility_Deleted {
            get {
                return ResourceManager.GetString("Method_Compressibility_Deleted", resourceCulture);
            }
        }
        
        internal static string Rename_BlendingPercentB {
            get {
                return ResourceManager.GetString("Rename_BlendingPercentB", resourceCulture);
            }
        }
        
        internal static string Rename_BlendingPercentC {
            get {
                return ResourceManager.GetString("Rename_BlendingPercentC", resourceCulture);
            }
        }
        
        internal static string Rename_BlendingPercentD {
            get {
                return ResourceManager.GetString("Rename_BlendingPercentD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_PurgeLine {
            get {
                return ResourceManager.GetString("Rename_PurgeLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Time への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_PurgeTime {
            get {
                return ResourceManager.GetString("Rename_PurgeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (1) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder1st {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder1st", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (2) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder2nd {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder2nd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (3) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder3rd {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder3rd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (4) への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_Title_PurgeOrder4th {
            get {
                return ResourceManager.GetString("Rename_Title_PurgeOrder4th", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Port への型指定されたローカライズ文字列を検索します。
        /// </summary>
        internal static string Rename_ValvePosition {
            get {
                return ResourceManager.GetString("Rename_ValvePosition", resourceCulture);
            }
        }
    }
    #endregion
}
