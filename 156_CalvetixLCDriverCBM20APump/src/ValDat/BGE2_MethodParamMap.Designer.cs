namespace Calvetix.LCDriver.CBM20A.Pump.ValDat {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使って自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BGE2_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BGE2_MethodParamMap() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.ValDat.BGE2_MethodParamMap", typeof(BGE2_MethodParamMap).Assembly);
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
        
        internal static string CurveB {
            get {
                return ResourceManager.GetString("CurveB", resourceCulture);
            }
        }
        
        internal static string Flow {
            get {
                return ResourceManager.GetString("Flow", resourceCulture);
            }
        }
        
        internal static string MaximumPressureLimit {
            get {
                return ResourceManager.GetString("MaximumPressureLimit", resourceCulture);
            }
        }
        
        internal static string MinimumPressureLimit {
            get {
                return ResourceManager.GetString("MinimumPressureLimit", resourceCulture);
            }
        }
        
        internal static string PercentB {
            get {
                return ResourceManager.GetString("PercentB", resourceCulture);
            }
        }
        
        internal static string PumpA_CompressA_Value {
            get {
                return ResourceManager.GetString("PumpA_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string PumpA_CompressB_Value {
            get {
                return ResourceManager.GetString("PumpA_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string PumpA_CompressC_Value {
            get {
                return ResourceManager.GetString("PumpA_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string PumpA_CompressD_Value {
            get {
                return ResourceManager.GetString("PumpA_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string PumpB_CompressA_Value {
            get {
                return ResourceManager.GetString("PumpB_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string PumpB_CompressB_Value {
            get {
                return ResourceManager.GetString("PumpB_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string PumpB_CompressC_Value {
            get {
                return ResourceManager.GetString("PumpB_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string PumpB_CompressD_Value {
            get {
                return ResourceManager.GetString("PumpB_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentD", resourceCulture);
            }
        }
    }
}
