namespace Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties
{
    /// <summary>
    ///    ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドしなおします。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FCVModel_None {
            get {
                return ResourceManager.GetString("FCVModel_None", resourceCulture);
            }
        }
        
        internal static string FCVModel_LPGEUnit {
            get {
                return ResourceManager.GetString("FCVModel_LPGEUnit", resourceCulture);
            }
        }
        
        internal static string FCVModel_FCV10AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV10AL", resourceCulture);
            }
        }
        
        internal static string FCVModel_FCV10ALvp {
            get {
                return ResourceManager.GetString("FCVModel_FCV10ALvp", resourceCulture);
            }
        }
        
        internal static string FCVModel_FCV11AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV11AL", resourceCulture);
            }
        }
        
        internal static string FCVModel_FCV11ALS {
            get {
                return ResourceManager.GetString("FCVModel_FCV11ALS", resourceCulture);
            }
        }
        
        internal static string FCVModel_FCV15AL {
            get {
                return ResourceManager.GetString("FCVModel_FCV15AL", resourceCulture);
            }
        }
        
        internal static string FCVModel_RSV30A {
            get {
                return ResourceManager.GetString("FCVModel_RSV30A", resourceCulture);
            }
        }
        
        internal static string MTPORDERTYPE_COLUMNMAJOR {
            get {
                return ResourceManager.GetString("MTPORDERTYPE_COLUMNMAJOR", resourceCulture);
            }
        }
        
        internal static string MTPORDERTYPE_ROWMAJOR {
            get {
                return ResourceManager.GetString("MTPORDERTYPE_ROWMAJOR", resourceCulture);
            }
        }
        
        internal static string RACKTYPE_1P5ML {
            get {
                return ResourceManager.GetString("RACKTYPE_1P5ML", resourceCulture);
            }
        }

        internal static string RACKTYPE_CHANGERRACK {
            get {
                return ResourceManager.GetString("RACKTYPE_CHANGERRACK", resourceCulture);
            }
        }

        internal static string RACKTYPE_DWP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_DWP384", resourceCulture);
            }
        }

        internal static string RACKTYPE_DWP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_DWP96", resourceCulture);
            }
        }

        internal static string RACKTYPE_MTP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_MTP384", resourceCulture);
            }
        }

        internal static string RACKTYPE_MTP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_MTP96", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_1ML {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_1ML", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_1P5ML {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_1P5ML", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_4ML {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_4ML", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_DWP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_DWP384", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_DWP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_DWP96", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_MTP384 {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_MTP384", resourceCulture);
            }
        }

        internal static string RACKTYPE_PLATE_MTP96 {
            get {
                return ResourceManager.GetString("RACKTYPE_PLATE_MTP96", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_1ML_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1ML_COOL", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_1P5ML_105 {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1P5ML_105", resourceCulture);
            }
        }
        
        internal static string RACKTYPE_RACK_1P5ML_70 {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_1P5ML_70", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_4ML_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_4ML_COOL", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_DEEPWELL384_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_DEEPWELL384_COOL", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_DEEPWELL96_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_DEEPWELL96_COOL", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_MTP384_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_MTP384_COOL", resourceCulture);
            }
        }

        internal static string RACKTYPE_RACK_MTP96_COOL {
            get {
                return ResourceManager.GetString("RACKTYPE_RACK_MTP96_COOL", resourceCulture);
            }
        }
    }
}
