namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration.Properties {
    /// <summary>
    ///   リソースなどを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Configuration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての資源検索に対して現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string DialogCaption {
            get {
                return ResourceManager.GetString("DialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string DialogCaptionPDA {
            get {
                return ResourceManager.GetString("DialogCaptionPDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Error_AlreadyCreated {
            get {
                return ResourceManager.GetString("Error_AlreadyCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string ErrorMessageCaption {
            get {
                return ResourceManager.GetString("ErrorMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_AD {
            get {
                return ResourceManager.GetString("Resource_AD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_BGE {
            get {
                return ResourceManager.GetString("Resource_BGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_FLD {
            get {
                return ResourceManager.GetString("Resource_FLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_ISO {
            get {
                return ResourceManager.GetString("Resource_ISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_LPGE {
            get {
                return ResourceManager.GetString("Resource_LPGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_OVEN {
            get {
                return ResourceManager.GetString("Resource_OVEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_PDA {
            get {
                return ResourceManager.GetString("Resource_PDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_RID {
            get {
                return ResourceManager.GetString("Resource_RID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_SAMPLER {
            get {
                return ResourceManager.GetString("Resource_SAMPLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_SUBCON {
            get {
                return ResourceManager.GetString("Resource_SUBCON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_SUBCONB {
            get {
                return ResourceManager.GetString("Resource_SUBCONB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_Syscon {
            get {
                return ResourceManager.GetString("Resource_Syscon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_TGE {
            get {
                return ResourceManager.GetString("Resource_TGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特殊な名前に一致する型指定された文字列を検索します。
        /// </summary>
        internal static string Resource_UVD {
            get {
                return ResourceManager.GetString("Resource_UVD", resourceCulture);
            }
        }
    }
}
