namespace Calvetix.ChromeleonDriver.InstrumentDomain.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.InstrumentDomain.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての検索リソースの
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
        ///   FCV-10-AL に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_FCV10AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-10AL (vp) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_FCV10ALvp {
            get {
                return ResourceManager.GetString("FCVModel_FCV10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11-AL に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_FCV11AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11AL-S に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_FCV11ALS {
            get {
                return ResourceManager.GetString("FCVModel_FCV11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-15-AL に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_FCV15AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPGE 用に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_LPGEUnit {
            get {
                return ResourceManager.GetString("FCVModel_LPGEUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [NONE] に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_None {
            get {
                return ResourceManager.GetString("FCVModel_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RSV-30-A に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCVModel_RSV30A {
            get {
                return ResourceManager.GetString("FCVModel_RSV30A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル容器 1.5ml に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_1P5ML {
            get {
                return ResourceManager.GetString("RACKTYPE_1P5ML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート 384穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_DWP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_DWP384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート 96穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_DWP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_DWP96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プレート 384穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_MTP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_MTP384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プレート 96穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_MTP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_MTP96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック 1ml(cool) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_1ML_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1ML_COOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック バイアル容器 1.5ml（105本） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_1P5ML_105 {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1P5ML_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック バイアル容器 1.5ml（70本） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_1P5ML_70 {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1P5ML_70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック 4ml(cool) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_4ML_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_4ML_COOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック ディープウェルプレート(cool) 384穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_DEEPWELL384_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_DEEPWELL384_COOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック ディープウェルプレート(cool) 96穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_DEEPWELL96_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_DEEPWELL96_COOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック プレート(cool) 384穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_MTP384_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_MTP384_COOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラック プレート(cool) 96穴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACKTYPE_RACK_MTP96_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_MTP96_COOL", resourceCulture);
            }
        }
    }
}
