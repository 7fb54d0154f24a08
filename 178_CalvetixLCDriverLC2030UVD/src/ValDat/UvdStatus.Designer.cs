namespace Calvetix.LCDriver.LC2030.UVD.ValDat {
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
    internal class UvdStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UvdStatus() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.UvdStatus", typeof(UvdStatus).Assembly);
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
        ///   CellTemperature_Actual に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Actual {
            get {
                return ResourceManager.GetString("CellTemperature_Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2LampOperatingTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2LampOperatingTime {
            get {
                return ResourceManager.GetString("D2LampOperatingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataAcquisition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataAcquisition {
            get {
                return ResourceManager.GetString("DataAcquisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorState {
            get {
                return ResourceManager.GetString("ErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KeyLock に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyLock {
            get {
                return ResourceManager.GetString("KeyLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReadyState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReadyState {
            get {
                return ResourceManager.GetString("ReadyState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReferenceEnergy に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceEnergy {
            get {
                return ResourceManager.GetString("ReferenceEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Response に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RunState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RunState {
            get {
                return ResourceManager.GetString("RunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SampleEnergy に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SampleEnergy {
            get {
                return ResourceManager.GetString("SampleEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal1 {
            get {
                return ResourceManager.GetString("Signal1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal2 {
            get {
                return ResourceManager.GetString("Signal2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UseTemperatureControl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl {
            get {
                return ResourceManager.GetString("UseTemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength1 {
            get {
                return ResourceManager.GetString("Wavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength2 {
            get {
                return ResourceManager.GetString("Wavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WavelengthMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WavelengthMode {
            get {
                return ResourceManager.GetString("WavelengthMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLampOperatingTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WLampOperatingTime {
            get {
                return ResourceManager.GetString("WLampOperatingTime", resourceCulture);
            }
        }
    }
}
