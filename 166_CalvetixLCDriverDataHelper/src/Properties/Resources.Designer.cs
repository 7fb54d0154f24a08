namespace Calvetix.LCDriver.DataHelper.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.DataHelper.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   この厳密に型指定されたリソース クラスを使用して、すべての resource lookup の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string AuditLog_FalseLabel {
            get {
                return ResourceManager.GetString("AuditLog_FalseLabel", resourceCulture);
            }
        }
        
        internal static string AuditLog_TrueLabel {
            get {
                return ResourceManager.GetString("AuditLog_TrueLabel", resourceCulture);
            }
        }
        
        internal static string AuditLog_VlaueFormat_WithUnit {
            get {
                return ResourceManager.GetString("AuditLog_VlaueFormat_WithUnit", resourceCulture);
            }
        }
        
        internal static string Exception_InvalidRequestXml {
            get {
                return ResourceManager.GetString("Exception_InvalidRequestXml", resourceCulture);
            }
        }
        
        internal static string Format_ActivityLogWithLabel {
            get {
                return ResourceManager.GetString("Format_ActivityLogWithLabel", resourceCulture);
            }
        }
        
        internal static string Format_AuditLog {
            get {
                return ResourceManager.GetString("Format_AuditLog", resourceCulture);
            }
        }
        
        internal static string Message_ConfigAlreadySet {
            get {
                return ResourceManager.GetString("Message_ConfigAlreadySet", resourceCulture);
            }
        }
        
        internal static string Message_InvalidConfigSettings {
            get {
                return ResourceManager.GetString("Message_InvalidConfigSettings", resourceCulture);
            }
        }
        
        internal static string Message_NoConfigSettings {
            get {
                return ResourceManager.GetString("Message_NoConfigSettings", resourceCulture);
            }
        }
    }
}
