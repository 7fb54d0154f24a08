namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties {
    /// <summary>
    ///   指定された型が厳密に型指定されたリソース クラスであり、リソースの検索など各リソースの 
    ///   Resources プロパティにアクセスするためのものです。手動による編集はしないでください。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        ///   リソースと設定されている System.Resources.ResourceManager が格納されます。
        /// </summary>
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string AutoConfigUI_DemoMode {
            get {
                return ResourceManager.GetString("AutoConfigUI_DemoMode", resourceCulture);
            }
        }
        
        internal static string AutoConfigUI_IPAddress {
            get {
                return ResourceManager.GetString("AutoConfigUI_IPAddress", resourceCulture);
            }
        }
        
        internal static string AutoConfigUI_Offline {
            get {
                return ResourceManager.GetString("AutoConfigUI_Offline", resourceCulture);
            }
        }
        
        internal static string ConnctionType_CBM {
            get {
                return ResourceManager.GetString("ConnctionType_CBM", resourceCulture);
            }
        }
        
        internal static string ConnctionType_TCPIP {
            get {
                return ResourceManager.GetString("ConnctionType_TCPIP", resourceCulture);
            }
        }
        
        internal static string Message_InstNotConnected {
            get {
                return ResourceManager.GetString("Message_InstNotConnected", resourceCulture);
            }
        }
        
        internal static string Message_InstNotSupported {
            get {
                return ResourceManager.GetString("Message_InstNotSupported", resourceCulture);
            }
        }
        
        internal static string Message_OldRomVersion {
            get {
                return ResourceManager.GetString("Message_OldRomVersion", resourceCulture);
            }
        }
        
        internal static string Message_OldRomVersion_LC30AD {
            get {
                return ResourceManager.GetString("Message_OldRomVersion_LC30AD", resourceCulture);
            }
        }
        
        internal static string Message_OldRomVersion_RF20A {
            get {
                return ResourceManager.GetString("Message_OldRomVersion_RF20A", resourceCulture);
            }
        }
        
        internal static string Message_OldRomVersion_SPD20A {
            get {
                return ResourceManager.GetString("Message_OldRomVersion_SPD20A", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedModule {
            get {
                return ResourceManager.GetString("Message_UnsupportedModule", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedOption {
            get {
                return ResourceManager.GetString("Message_UnsupportedOption", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedPDA {
            get {
                return ResourceManager.GetString("Message_UnsupportedPDA", resourceCulture);
            }
        }
        
        internal static string ModelName_AD1 {
            get {
                return ResourceManager.GetString("ModelName_AD1", resourceCulture);
            }
        }
        
        internal static string ModelName_AD2 {
            get {
                return ResourceManager.GetString("ModelName_AD2", resourceCulture);
            }
        }
        
        internal static string ModelName_RackChanger {
            get {
                return ResourceManager.GetString("ModelName_RackChanger", resourceCulture);
            }
        }
        
        internal static string ModelName_SUBCON {
            get {
                return ResourceManager.GetString("ModelName_SUBCON", resourceCulture);
            }
        }
        
        internal static string ModelName_SUBCONB {
            get {
                return ResourceManager.GetString("ModelName_SUBCONB", resourceCulture);
            }
        }
        
        internal static string PumpMode_BinaryGradient {
            get {
                return ResourceManager.GetString("PumpMode_BinaryGradient", resourceCulture);
            }
        }
        
        internal static string PumpMode_BinaryGradientx2 {
            get {
                return ResourceManager.GetString("PumpMode_BinaryGradientx2", resourceCulture);
            }
        }
        
        internal static string PumpMode_Isocratic {
            get {
                return ResourceManager.GetString("PumpMode_Isocratic", resourceCulture);
            }
        }
        
        internal static string PumpMode_LowPressureGradient {
            get {
                return ResourceManager.GetString("PumpMode_LowPressureGradient", resourceCulture);
            }
        }
        
        internal static string PumpMode_TernaryGradient {
            get {
                return ResourceManager.GetString("PumpMode_TernaryGradient", resourceCulture);
            }
        }
        
        internal static string VirtualConfig_AnalogPortName {
            get {
                return ResourceManager.GetString("VirtualConfig_AnalogPortName", resourceCulture);
            }
        }
        
        internal static string VirtualConfig_ModleName_None {
            get {
                return ResourceManager.GetString("VirtualConfig_ModleName_None", resourceCulture);
            }
        }
        
        internal static string VirtualConfig_PortName {
            get {
                return ResourceManager.GetString("VirtualConfig_PortName", resourceCulture);
            }
        }
        
        internal static string VirtualConfig_SubcontrollerName {
            get {
                return ResourceManager.GetString("VirtualConfig_SubcontrollerName", resourceCulture);
            }
        }
        
        internal static string VirtualConfig_SystemName {
            get {
                return ResourceManager.GetString("VirtualConfig_SystemName", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_ChannelDualMode {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_ChannelDualMode", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_ChannelQuadMode {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_ChannelQuadMode", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FcvType {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FcvType", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FcvType0 {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FcvType0", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FcvType1 {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FcvType1", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FcvType2 {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FcvType2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FLDetectorCellTemperatureControl {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FLDetectorCellTemperatureControl", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_FLDetectorChannelMode {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_FLDetectorChannelMode", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_InjectionType {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_InjectionType", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_InjectionTypeDirect {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_InjectionTypeDirect", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_InjectionTypeLoop {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_InjectionTypeLoop", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_NeedleLoopVolume {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_NeedleLoopVolume", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_OvenValveL {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_OvenValveL", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_OvenValveR {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_OvenValveR", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_OvenValveTypeNone {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_OvenValveTypeNone", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_OvenValveTypeSixPosition {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_OvenValveTypeSixPosition", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_OvenValveTypeTwoPosition {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_OvenValveTypeTwoPosition", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_PDA_IPaddress {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_PDA_IPaddress", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_PDAUVCutFilterInstalled {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_PDAUVCutFilterInstalled", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_RackChangerInstalled {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_RackChangerInstalled", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_RackOrder {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_RackOrder", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_RackOrderColumnMajor {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_RackOrderColumnMajor", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_RackOrderRowMajor {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_RackOrderRowMajor", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_RomVersion {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_RomVersion", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SerialNumber {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SerialNumber", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SubconSolenoidValve {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SubconSolenoidValve", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SubconValveA {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SubconValveA", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SubconValveB {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SubconValveB", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SubconValveC {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SubconValveC", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_SubconValveD {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_SubconValveD", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetail_ValveLoopVolume {
            get {
                return ResourceManager.GetString("VirtualConfigDetail_ValveLoopVolume", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_FLDetectorCellTemperatureControl {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_FLDetectorCellTemperatureControl", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_FLDetectorChannelMode {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_FLDetectorChannelMode", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_FlowChannelValveType {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_FlowChannelValveType", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_InjectionType {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_InjectionType", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_NeedleLoopVolume {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_NeedleLoopVolume", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_OvenValveL {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_OvenValveL", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_OvenValveR {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_OvenValveR", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_RackChangerInstalled {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_RackChangerInstalled", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_RackOrder {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_RackOrder", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_ROMVersion {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_ROMVersion", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_SerialNumber {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_SerialNumber", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_SubconValveA {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_SubconValveA", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_SubconValveB {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_SubconValveB", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_SubconValveC {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_SubconValveC", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_SubconValveD {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_SubconValveD", resourceCulture);
            }
        }
        
        internal static string VirtualConfigDetailID_ValveLoopVolume {
            get {
                return ResourceManager.GetString("VirtualConfigDetailID_ValveLoopVolume", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ACOven {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ACOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ACPump {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ACPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ACSampler {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ACSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ADMPSampler {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ADMPSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ADOven {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ADOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ADPump {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ADPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_ADSampler {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_ADSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_CBM20A_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_CBM20A_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_CBM20ALite_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_CBM20ALite_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_Exion100 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_Exion100", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_HPLCPump {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_HPLCPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_JasperController {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_JasperController", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_JasperOven {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_JasperOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_JasperOven2 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_JasperOven2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_JasperPump {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_JasperPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_JasperSampler {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_JasperSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_SPD20AV_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_SPD20AV_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigModelName_SPDM30A_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigModelName_SPDM30A_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ACOven {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ACOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ACPump {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ACPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ACSampler {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ACSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ADMPSampler {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ADMPSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ADOven {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ADOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ADPump {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ADPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_ADSampler {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_ADSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_Exion100 {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_Exion100", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_HPLCPump {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_HPLCPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_JasperOven {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_JasperOven", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_JasperOven2 {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_JasperOven2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_JasperPump {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_JasperPump", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_JasperSampler {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_JasperSampler", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_SPD20AV_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_SPD20AV_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualConfigShortName_SPDM30A_Oem2 {
            get {
                return ResourceManager.GetString("VirtualConfigShortName_SPDM30A_Oem2", resourceCulture);
            }
        }
        
        internal static string VirtualModule_AnalogInput {
            get {
                return ResourceManager.GetString("VirtualModule_AnalogInput", resourceCulture);
            }
        }
    }
}
