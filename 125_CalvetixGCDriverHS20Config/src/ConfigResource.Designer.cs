namespace Calvetix.GCDriver.HS20Config {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ConfigResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS20Config.ConfigResource", typeof(ConfigResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AlarmOn { get { return ResourceManager.GetString("AlarmOn", resourceCulture); } }
        internal static string AllInjectorName_Single { get { return ResourceManager.GetString("AllInjectorName_Single", resourceCulture); } }
        internal static string AssociatedGC { get { return ResourceManager.GetString("AssociatedGC", resourceCulture); } }
        internal static string AutoConfigInfo { get { return ResourceManager.GetString("AutoConfigInfo", resourceCulture); } }
        internal static string BarcodeErrorAction { get { return ResourceManager.GetString("BarcodeErrorAction", resourceCulture); } }
        internal static string BoolCheck { get { return ResourceManager.GetString("BoolCheck", resourceCulture); } }
        internal static string BoolInstalled { get { return ResourceManager.GetString("BoolInstalled", resourceCulture); } }
        internal static string BoolNotCheck { get { return ResourceManager.GetString("BoolNotCheck", resourceCulture); } }
        internal static string BoolNotInstalled { get { return ResourceManager.GetString("BoolNotInstalled", resourceCulture); } }
        internal static string BoolNoUse { get { return ResourceManager.GetString("BoolNoUse", resourceCulture); } }
        internal static string BoolOff { get { return ResourceManager.GetString("BoolOff", resourceCulture); } }
        internal static string BoolOn { get { return ResourceManager.GetString("BoolOn", resourceCulture); } }
        internal static string BoolUse { get { return ResourceManager.GetString("BoolUse", resourceCulture); } }
        internal static string DeviceName { get { return ResourceManager.GetString("DeviceName", resourceCulture); } }
        internal static string DllID { get { return ResourceManager.GetString("DllID", resourceCulture); } }
        internal static string DryPurgeAPC { get { return ResourceManager.GetString("DryPurgeAPC", resourceCulture); } }
        internal static string EnabledBarcode { get { return ResourceManager.GetString("EnabledBarcode", resourceCulture); } }
        internal static string EnableOverlapInjection { get { return ResourceManager.GetString("EnableOverlapInjection", resourceCulture); } }
        internal static string GCReady { get { return ResourceManager.GetString("GCReady", resourceCulture); } }
        internal static string GCReadyExtendTime { get { return ResourceManager.GetString("GCReadyExtendTime", resourceCulture); } }
        internal static string HS20Batchtable { get { return ResourceManager.GetString("HS20Batchtable", resourceCulture); } }
        internal static string HS20Config { get { return ResourceManager.GetString("HS20Config", resourceCulture); } }
        internal static string HS20DemoConfig { get { return ResourceManager.GetString("HS20DemoConfig", resourceCulture); } }
        internal static string HS20InstType_Loop { get { return ResourceManager.GetString("HS20InstType_Loop", resourceCulture); } }
        internal static string HS20InstType_Trap { get { return ResourceManager.GetString("HS20InstType_Trap", resourceCulture); } }
        internal static string InjectionLoaction { get { return ResourceManager.GetString("InjectionLoaction", resourceCulture); } }
        internal static string IsDemo_Demomode { get { return ResourceManager.GetString("IsDemo_Demomode", resourceCulture); } }
        internal static string IsDemo_Simulation { get { return ResourceManager.GetString("IsDemo_Simulation", resourceCulture); } }
        internal static string LineNo { get { return ResourceManager.GetString("LineNo", resourceCulture); } }
        internal static string LoadInject { get { return ResourceManager.GetString("LoadInject", resourceCulture); } }
        internal static string LoopTrap { get { return ResourceManager.GetString("LoopTrap", resourceCulture); } }
        internal static string LoopUnitTimes { get { return ResourceManager.GetString("LoopUnitTimes", resourceCulture); } }
        internal static string Message_ValueIsNotCorrect { get { return ResourceManager.GetString("Message_ValueIsNotCorrect", resourceCulture); } }
        internal static string ModelType { get { return ResourceManager.GetString("ModelType", resourceCulture); } }
        internal static string NeedleCheck { get { return ResourceManager.GetString("NeedleCheck", resourceCulture); } }
        internal static string NeedleThresholdPercent { get { return ResourceManager.GetString("NeedleThresholdPercent", resourceCulture); } }
        internal static string NeedleThresholdType { get { return ResourceManager.GetString("NeedleThresholdType", resourceCulture); } }
        internal static string NeedleThresholdValue { get { return ResourceManager.GetString("NeedleThresholdValue", resourceCulture); } }
        internal static string NeedleTimes { get { return ResourceManager.GetString("NeedleTimes", resourceCulture); } }
        internal static string NoVialAction { get { return ResourceManager.GetString("NoVialAction", resourceCulture); } }
        internal static string OperationTimes { get { return ResourceManager.GetString("OperationTimes", resourceCulture); } }
        internal static string PossibleAPCRange { get { return ResourceManager.GetString("PossibleAPCRange", resourceCulture); } }
        internal static string PressProfileFailedActions_Abort { get { return ResourceManager.GetString("PressProfileFailedActions_Abort", resourceCulture); } }
        internal static string PressProfileFailedActions_Continue { get { return ResourceManager.GetString("PressProfileFailedActions_Continue", resourceCulture); } }
        internal static string PressProfileFailedActions_Skip { get { return ResourceManager.GetString("PressProfileFailedActions_Skip", resourceCulture); } }
        internal static string PressThresholdPercent { get { return ResourceManager.GetString("PressThresholdPercent", resourceCulture); } }
        internal static string PressThresholdType { get { return ResourceManager.GetString("PressThresholdType", resourceCulture); } }
        internal static string PressThresholdValue { get { return ResourceManager.GetString("PressThresholdValue", resourceCulture); } }
        internal static string PressureProfileErrorAction { get { return ResourceManager.GetString("PressureProfileErrorAction", resourceCulture); } }
        internal static string PressureUnit { get { return ResourceManager.GetString("PressureUnit", resourceCulture); } }
        internal static string PurgeAPC { get { return ResourceManager.GetString("PurgeAPC", resourceCulture); } }
        internal static string ReadySignalPolarity { get { return ResourceManager.GetString("ReadySignalPolarity", resourceCulture); } }
        internal static string RegKey { get { return ResourceManager.GetString("RegKey", resourceCulture); } }
        internal static string RomVer { get { return ResourceManager.GetString("RomVer", resourceCulture); } }
        internal static string SampleLoop { get { return ResourceManager.GetString("SampleLoop", resourceCulture); } }
        internal static string SerialNumber { get { return ResourceManager.GetString("SerialNumber", resourceCulture); } }
        internal static string SkipTimesThreshold { get { return ResourceManager.GetString("SkipTimesThreshold", resourceCulture); } }
        internal static string StartSignalPolarity { get { return ResourceManager.GetString("StartSignalPolarity", resourceCulture); } }
        internal static string SV1 { get { return ResourceManager.GetString("SV1", resourceCulture); } }
        internal static string SV2 { get { return ResourceManager.GetString("SV2", resourceCulture); } }
        internal static string SV3 { get { return ResourceManager.GetString("SV3", resourceCulture); } }
        internal static string SystemCheck { get { return ResourceManager.GetString("SystemCheck", resourceCulture); } }
        internal static string SystemCheck_NeedleCheckGasPressure { get { return ResourceManager.GetString("SystemCheck_NeedleCheckGasPressure", resourceCulture); } }
        internal static string SystemReady { get { return ResourceManager.GetString("SystemReady", resourceCulture); } }
        internal static string SystemReadyExtendTime { get { return ResourceManager.GetString("SystemReadyExtendTime", resourceCulture); } }
        internal static string TransferLine { get { return ResourceManager.GetString("TransferLine", resourceCulture); } }
        internal static string TrapCoolingReady { get { return ResourceManager.GetString("TrapCoolingReady", resourceCulture); } }
        internal static string TrapReadyExtendTime { get { return ResourceManager.GetString("TrapReadyExtendTime", resourceCulture); } }
        internal static string TrapUnitTimes { get { return ResourceManager.GetString("TrapUnitTimes", resourceCulture); } }
        internal static string UnitID { get { return ResourceManager.GetString("UnitID", resourceCulture); } }
        internal static string UseBarcode { get { return ResourceManager.GetString("UseBarcode", resourceCulture); } }
        internal static string UsingHS { get { return ResourceManager.GetString("UsingHS", resourceCulture); } }
        internal static string ValveType { get { return ResourceManager.GetString("ValveType", resourceCulture); } }
        internal static string VendorShortName { get { return ResourceManager.GetString("VendorShortName", resourceCulture); } }
        internal static string VentAPC { get { return ResourceManager.GetString("VentAPC", resourceCulture); } }
        internal static string VialCarryOutFailedAction { get { return ResourceManager.GetString("VialCarryOutFailedAction", resourceCulture); } }
        internal static string VialData { get { return ResourceManager.GetString("VialData", resourceCulture); } }
        internal static string VialDefault { get { return ResourceManager.GetString("VialDefault", resourceCulture); } }
        internal static string VialMax { get { return ResourceManager.GetString("VialMax", resourceCulture); } }
        internal static string VialMin { get { return ResourceManager.GetString("VialMin", resourceCulture); } }
    }
}
