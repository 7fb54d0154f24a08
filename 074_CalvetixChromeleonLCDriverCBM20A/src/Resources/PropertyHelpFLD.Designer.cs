namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索するなどのために使用します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という 
    // ツールが ResGen またはビジュアル スタジオという 
    // ツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class PropertyHelpFLD {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelpFLD() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpFLD", typeof(PropertyHelpFLD).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて同じ大文字しないリソース ルックアップを使用してこの厳密に型付けされたリソース クラスを上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            [param: global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Acquisition Stop Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AcquisitionStopTime {
            get {
                return ResourceManager.GetString("AcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analog に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog {
            get {
                return ResourceManager.GetString("Analog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output Mode に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_OutputMode {
            get {
                return ResourceManager.GetString("Analog_OutputMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output Range に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_OutputRange {
            get {
                return ResourceManager.GetString("Analog_OutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto Zero に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autozero {
            get {
                return ResourceManager.GetString("Autozero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nominal に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Nominal {
            get {
                return ResourceManager.GetString("CellTemperature_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Value {
            get {
                return ResourceManager.GetString("CellTemperature_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data Collection Rate に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Data_Collection_Rate {
            get {
                return ResourceManager.GetString("Data_Collection_Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data Acquisition に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataAcquisition {
            get {
                return ResourceManager.GetString("DataAcquisition", resourceCulture);
            }
        }

        /// <summary>
        ///   Firmware Version に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Xe Ignition Count に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string XeLampIgnitionCount {
            get {
                return ResourceManager.GetString("XeLampIgnitionCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Xe Lamp On Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LampOnTime {
            get {
                return ResourceManager.GetString("LampOnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp On Time [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LampOnTime_OK {
            get {
                return ResourceManager.GetString("LampOnTime_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp Replace Time [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LampReplaceTime {
            get {
                return ResourceManager.GetString("LampReplaceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mark {
            get {
                return ResourceManager.GetString("Mark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mode に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Module Port に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModulePort {
            get {
                return ResourceManager.GetString("ModulePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recorder Settings Gain に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderSettings_Gain {
            get {
                return ResourceManager.GetString("RecorderSettings_Gain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sensitivity に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderSettings_Sensitivity {
            get {
                return ResourceManager.GetString("RecorderSettings_Sensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reference Energy に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceEnergy {
            get {
                return ResourceManager.GetString("ReferenceEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Response に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RF Plot に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RFPlot {
            get {
                return ResourceManager.GetString("RFPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample Energy に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SampleEnergy {
            get {
                return ResourceManager.GetString("SampleEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EmWavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_EmWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal_EmWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ExWavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_ExWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal_ExWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   旧バージョンオーブンのTemp Ctrlです に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TempCtrl {
            get {
                return ResourceManager.GetString("TempCtrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAXTIME REACHED EVENT に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto Zero に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAutoZero {
            get {
                return ResourceManager.GetString("UseAutoZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EM Zero Order に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseEmZeroOrder {
            get {
                return ResourceManager.GetString("UseEmZeroOrder", resourceCulture);
            }
        }
    }
}
