namespace Calvetix.BELRARO.CBM20A.FLD.Report {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportSection() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.FLD.Report.ReportSection", typeof(ReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentCulture プロパティをオーバーライドします。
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
        ///   Item_sAdvanced + Member に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Advanced_Member {
            get {
                return ResourceManager.GetString("Advanced_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sAdvanced に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Advanced_Name {
            get {
                return ResourceManager.GetString("Advanced_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sTemperature Settings + Member に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Member {
            get {
                return ResourceManager.GetString("CellTemperature_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sTemperature Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Name {
            get {
                return ResourceManager.GetString("CellTemperature_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sAnalog Output + Member に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DAOutput_Member {
            get {
                return ResourceManager.GetString("DAOutput_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sAnalog Output に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DAOutput_Name {
            get {
                return ResourceManager.GetString("DAOutput_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sGeneral Settings + Member に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sGeneral Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sWavelength Settings + Member に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength_Member {
            get {
                return ResourceManager.GetString("Wavelength_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item_sWavelength Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength_Name {
            get {
                return ResourceManager.GetString("Wavelength_Name", resourceCulture);
            }
        }
    }
}
