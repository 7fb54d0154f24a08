namespace Calvetix.BELRARO.CBM20A.Pump.Resources {
    /// <summary>
    ///   ローカル化された文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedValues() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Pump.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてオーバーライドします。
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

        internal static string CompressMode_0 {
            get {
                return ResourceManager.GetString("CompressMode_0", resourceCulture);
            }
        }
        
        internal static string CompressMode_1 {
            get {
                return ResourceManager.GetString("CompressMode_1", resourceCulture);
            }
        }
        
        internal static string CompressMode_2 {
            get {
                return ResourceManager.GetString("CompressMode_2", resourceCulture);
            }
        }
        
        internal static string CompressMode_3 {
            get {
                return ResourceManager.GetString("CompressMode_3", resourceCulture);
            }
        }
        
        internal static string CompressMode_4 {
            get {
                return ResourceManager.GetString("CompressMode_4", resourceCulture);
            }
        }
        
        internal static string InitConcReplacement_False {
            get {
                return ResourceManager.GetString("InitConcReplacement_False", resourceCulture);
            }
        }
        
        internal static string InitConcReplacement_True {
            get {
                return ResourceManager.GetString("InitConcReplacement_True", resourceCulture);
            }
        }
        
        internal static string OperationMode_BGE {
            get {
                return ResourceManager.GetString("OperationMode_BGE", resourceCulture);
            }
        }
        
        internal static string OperationMode_ISO {
            get {
                return ResourceManager.GetString("OperationMode_ISO", resourceCulture);
            }
        }
        
        internal static string OperationMode_LPGE {
            get {
                return ResourceManager.GetString("OperationMode_LPGE", resourceCulture);
            }
        }
        
        internal static string OperationMode_QGE_LPGE {
            get {
                return ResourceManager.GetString("OperationMode_QGE_LPGE", resourceCulture);
            }
        }
        
        internal static string OperationMode_TGE {
            get {
                return ResourceManager.GetString("OperationMode_TGE", resourceCulture);
            }
        }
        
        internal static string PumpA_Valve_MobilePhaseMixingEnabled_False {
            get {
                return ResourceManager.GetString("PumpA_Valve_MobilePhaseMixingEnabled_False", resourceCulture);
            }
        }
        
        internal static string PumpA_Valve_MobilePhaseMixingEnabled_True {
            get {
                return ResourceManager.GetString("PumpA_Valve_MobilePhaseMixingEnabled_True", resourceCulture);
            }
        }
        
        internal static string PumpB_Valve_MobilePhaseMixingEnabled_False {
            get {
                return ResourceManager.GetString("PumpB_Valve_MobilePhaseMixingEnabled_False", resourceCulture);
            }
        }
        
        internal static string PumpB_Valve_MobilePhaseMixingEnabled_True {
            get {
                return ResourceManager.GetString("PumpB_Valve_MobilePhaseMixingEnabled_True", resourceCulture);
            }
        }
        
        internal static string PumpC_Valve_MobilePhaseMixingEnabled_False {
            get {
                return ResourceManager.GetString("PumpC_Valve_MobilePhaseMixingEnabled_False", resourceCulture);
            }
        }
        
        internal static string PumpC_Valve_MobilePhaseMixingEnabled_True {
            get {
                return ResourceManager.GetString("PumpC_Valve_MobilePhaseMixingEnabled_True", resourceCulture);
            }
        }
        
        internal static string PurgeLine_0 {
            get {
                return ResourceManager.GetString("PurgeLine_0", resourceCulture);
            }
        }
        
        internal static string PurgeLine_1 {
            get {
                return ResourceManager.GetString("PurgeLine_1", resourceCulture);
            }
        }
        
        internal static string PurgeLine_2 {
            get {
                return ResourceManager.GetString("PurgeLine_2", resourceCulture);
            }
        }
        
        internal static string PurgeLine_3 {
            get {
                return ResourceManager.GetString("PurgeLine_3", resourceCulture);
            }
        }
        
        internal static string PurgeLine_4 {
            get {
                return ResourceManager.GetString("PurgeLine_4", resourceCulture);
            }
        }
        
        internal static string UseCompressibilitySetting_False {
            get {
                return ResourceManager.GetString("UseCompressibilitySetting_False", resourceCulture);
            }
        }
        
        internal static string UseCompressibilitySetting_True {
            get {
                return ResourceManager.GetString("UseCompressibilitySetting_True", resourceCulture);
            }
        }
        
        internal static string Valve_Model_FCV10AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV10AL", resourceCulture);
            }
        }
        
        internal static string Valve_Model_FCV10ALvp {
            get {
                return ResourceManager.GetString("Valve_Model_FCV10ALvp", resourceCulture);
            }
        }
        
        internal static string Valve_Model_FCV11AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV11AL", resourceCulture);
            }
        }

        internal static string Valve_Model_FCV11ALS {
            get {
                return ResourceManager.GetString("Valve_Model_FCV11ALS", resourceCulture);
            }
        }
        
        internal static string Valve_Model_FCV15AL {
            get {
                return ResourceManager.GetString("Valve_Model_FCV15AL", resourceCulture);
            }
        }

        internal static string Valve_Model_LPGEUnit {
            get {
                return ResourceManager.GetString("Valve_Model_LPGEUnit", resourceCulture);
            }
        }
        
        internal static string Valve_Model_None {
            get {
                return ResourceManager.GetString("Valve_Model_None", resourceCulture);
            }
        }
        
        internal static string Valve_Model_RSV30A {
            get {
                return ResourceManager.GetString("Valve_Model_RSV30A", resourceCulture);
            }
        }
    }
}
