namespace Calvetix.GCUCDriverDomain {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを使用して、ローカライズされた文字列などを検索するリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CommandMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommandMessageResource() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCUCDriverDomain.CommandMessageResource", typeof(CommandMessageResource).Assembly);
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
        ///   Off に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BoolValue_Off {
            get {
                return ResourceManager.GetString("BoolValue_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   On に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BoolValue_On {
            get {
                return ResourceManager.GetString("BoolValue_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} 実行しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Performed {
            get {
                return ResourceManager.GetString("FORMAT_Performed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}{1} 実行しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Performed_arg {
            get {
                return ResourceManager.GetString("FORMAT_Performed_arg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}{1}{2} 実行しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Performed_arg_unit {
            get {
                return ResourceManager.GetString("FORMAT_Performed_arg_unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} は {1} で、失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Rejected {
            get {
                return ResourceManager.GetString("FORMAT_Rejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}{1} は {2} で失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Rejected_arg {
            get {
                return ResourceManager.GetString("FORMAT_Rejected_arg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}{1}{2} は {3} で失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORMAT_Rejected_arg_unit {
            get {
                return ResourceManager.GetString("FORMAT_Rejected_arg_unit", resourceCulture);
            }
        }
    }
}
