namespace Calvetix.LCDriver.CBM20A.PDA.ValDat {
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
    internal class M20A_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal M20A_Method() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.M20A_Method", typeof(M20A_Method).Assembly);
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
        ///   CellTemperature のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature {
            get {
                return ResourceManager.GetString("CellTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   FromWavelength3D のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FromWavelength3D {
            get {
                return ResourceManager.GetString("FromWavelength3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReferenceBandwidth のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceBandwidth {
            get {
                return ResourceManager.GetString("ReferenceBandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReferenceWavelength のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceWavelength {
            get {
                return ResourceManager.GetString("ReferenceWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SamplingRate のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate {
            get {
                return ResourceManager.GetString("SamplingRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SlitWidth のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SlitWidth {
            get {
                return ResourceManager.GetString("SlitWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Step のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Step {
            get {
                return ResourceManager.GetString("Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TimeConstant のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeConstant {
            get {
                return ResourceManager.GetString("TimeConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToWavelength3D のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToWavelength3D {
            get {
                return ResourceManager.GetString("ToWavelength3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UseTemperatureControl のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl {
            get {
                return ResourceManager.GetString("UseTemperatureControl", resourceCulture);
            }
        }
    }
}
