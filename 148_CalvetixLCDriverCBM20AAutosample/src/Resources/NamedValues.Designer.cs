namespace Calvetix.LCDriver.CBM20A.Autosampler.Resources {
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
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Autosampler.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string CheckRackInAnalysis_False {
            get {
                return ResourceManager.GetString("CheckRackInAnalysis_False", resourceCulture);
            }
        }
        
        internal static string CheckRackInAnalysis_True {
            get {
                return ResourceManager.GetString("CheckRackInAnalysis_True", resourceCulture);
            }
        }
        
        internal static string CoolerTemperature_IsUsed_False {
            get {
                return ResourceManager.GetString("CoolerTemperature_IsUsed_False", resourceCulture);
            }
        }
        
        internal static string CoolerTemperature_IsUsed_True {
            get {
                return ResourceManager.GetString("CoolerTemperature_IsUsed_True", resourceCulture);
            }
        }
        
        internal static string ExecuteSamplerPurge_False {
            get {
                return ResourceManager.GetString("ExecuteSamplerPurge_False", resourceCulture);
            }
        }
        
        internal static string ExecuteSamplerPurge_True {
            get {
                return ResourceManager.GetString("ExecuteSamplerPurge_True", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinseMode_0 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinseMode_0", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinseMode_1 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinseMode_1", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinseMode_2 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinseMode_2", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinseMode_3 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinseMode_3", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_0 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_0", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_1 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_1", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_2 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_2", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_3 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_3", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_4 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_4", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_5 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_5", resourceCulture);
            }
        }
        
        internal static string ExternalRinse_RinsePumpMethod_6 {
            get {
                return ResourceManager.GetString("ExternalRinse_RinsePumpMethod_6", resourceCulture);
            }
        }
        
        internal static string Inject_0 {
            get {
                return ResourceManager.GetString("Inject_0", resourceCulture);
            }
        }
        
        internal static string Inject_1 {
            get {
                return ResourceManager.GetString("Inject_1", resourceCulture);
            }
        }
        
        internal static string InjectionType_Direct {
            get {
                return ResourceManager.GetString("InjectionType_Direct", resourceCulture);
            }
        }
        
        internal static string InjectionType_Loop {
            get {
                return ResourceManager.GetString("InjectionType_Loop", resourceCulture);
            }
        }
        
        internal static string InternalRinse_DoSampleEquilibration_False {
            get {
                return ResourceManager.GetString("InternalRinse_DoSampleEquilibration_False", resourceCulture);
            }
        }
        
        internal static string InternalRinse_DoSampleEquilibration_True {
            get {
                return ResourceManager.GetString("InternalRinse_DoSampleEquilibration_True", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR0_False {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR0_False", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR0_True {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR0_True", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR1_False {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR1_False", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR1_True {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR1_True", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR2_False {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR2_False", resourceCulture);
            }
        }
        
        internal static string InternalRinse_InjectionPortRinsingR2_True {
            get {
                return ResourceManager.GetString("InternalRinse_InjectionPortRinsingR2_True", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingPortSolution_0 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingPortSolution_0", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingPortSolution_1 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingPortSolution_1", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingPortSolution_2 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingPortSolution_2", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingSequence_Item_0 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingSequence_Item_0", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingSequence_Item_1 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingSequence_Item_1", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingSequence_Item_2 {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingSequence_Item_2", resourceCulture);
            }
        }
        
        internal static string InternalRinse_RinsingSequence_Item_sp {
            get {
                return ResourceManager.GetString("InternalRinse_RinsingSequence_Item_sp", resourceCulture);
            }
        }
        
        internal static string InternalRinse_SpecifyRinsingStartTime_False {
            get {
                return ResourceManager.GetString("InternalRinse_SpecifyRinsingStartTime_False", resourceCulture);
            }
        }
        
        internal static string InternalRinse_SpecifyRinsingStartTime_True {
            get {
                return ResourceManager.GetString("InternalRinse_SpecifyRinsingStartTime_True", resourceCulture);
            }
        }
        
        internal static string LoopInjectionType_0 {
            get {
                return ResourceManager.GetString("LoopInjectionType_0", resourceCulture);
            }
        }
        
        internal static string LoopInjectionType_1 {
            get {
                return ResourceManager.GetString("LoopInjectionType_1", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVial_0 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVial_0", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVial_1 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVial_1", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVial_0 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVial_0", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVial_1 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVial_1", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_UseMixingUpperAir_False {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir_False", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_UseMixingUpperAir_True {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir_True", resourceCulture);
            }
        }
        
        internal static string Pretreat_Mode_Dilution {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Dilution", resourceCulture);
            }
        }
        
        internal static string Pretreat_Mode_Program {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Program", resourceCulture);
            }
        }
        
        internal static string Pretreat_Mode_Reagent {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Reagent", resourceCulture);
            }
        }
        
        internal static string Pretreat_Mode_Standard {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Standard", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use_False", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use_True", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use_False", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use_True", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use_False", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use_True", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVial_0 {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVial_0", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVial_1 {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVial_1", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_UseMixingUpperAir_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir_False", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_UseMixingUpperAir_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir_True", resourceCulture);
            }
        }
        
        internal static string PretreatmentOverlapMode_Automatic {
            get {
                return ResourceManager.GetString("PretreatmentOverlapMode_Automatic", resourceCulture);
            }
        }
        
        internal static string PretreatmentOverlapMode_Manual {
            get {
                return ResourceManager.GetString("PretreatmentOverlapMode_Manual", resourceCulture);
            }
        }
        
        internal static string PretreatmentOverlapMode_Off {
            get {
                return ResourceManager.GetString("PretreatmentOverlapMode_Off", resourceCulture);
            }
        }
        
        internal static string RackL_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackL_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        internal static string RackL_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackL_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        internal static string RackM_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackM_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        internal static string RackM_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackM_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        internal static string RackOrder_0 {
            get {
                return ResourceManager.GetString("RackOrder_0", resourceCulture);
            }
        }
        
        internal static string RackOrder_1 {
            get {
                return ResourceManager.GetString("RackOrder_1", resourceCulture);
            }
        }
        
        internal static string RackR_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackR_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        internal static string RackR_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackR_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        internal static string Rinse_0 {
            get {
                return ResourceManager.GetString("Rinse_0", resourceCulture);
            }
        }
        
        internal static string Rinse_1 {
            get {
                return ResourceManager.GetString("Rinse_1", resourceCulture);
            }
        }
        
        internal static string RinsePumpOption_False {
            get {
                return ResourceManager.GetString("RinsePumpOption_False", resourceCulture);
            }
        }
        
        internal static string RinsePumpOption_True {
            get {
                return ResourceManager.GetString("RinsePumpOption_True", resourceCulture);
            }
        }
        
        internal static string RinseType_0 {
            get {
                return ResourceManager.GetString("RinseType_0", resourceCulture);
            }
        }
        
        internal static string RinseType_1 {
            get {
                return ResourceManager.GetString("RinseType_1", resourceCulture);
            }
        }
        
        internal static string RinseType_2 {
            get {
                return ResourceManager.GetString("RinseType_2", resourceCulture);
            }
        }
        
        internal static string RinseType_3 {
            get {
                return ResourceManager.GetString("RinseType_3", resourceCulture);
            }
        }
        
        internal static string Spurge_0 {
            get {
                return ResourceManager.GetString("Spurge_0", resourceCulture);
            }
        }
        
        internal static string Spurge_1 {
            get {
                return ResourceManager.GetString("Spurge_1", resourceCulture);
            }
        }
        
        internal static string SynchronizeInjectionWithExternalInput_False {
            get {
                return ResourceManager.GetString("SynchronizeInjectionWithExternalInput_False", resourceCulture);
            }
        }
        
        internal static string SynchronizeInjectionWithExternalInput_True {
            get {
                return ResourceManager.GetString("SynchronizeInjectionWithExternalInput_True", resourceCulture);
            }
        }
        
        internal static string UseAirGapVolume_False {
            get {
                return ResourceManager.GetString("UseAirGapVolume_False", resourceCulture);
            }
        }
        
        internal static string UseAirGapVolume_True {
            get {
                return ResourceManager.GetString("UseAirGapVolume_True", resourceCulture);
            }
        }
        
        internal static string UseAutosampler_False {
            get {
                return ResourceManager.GetString("UseAutosampler_False", resourceCulture);
            }
        }
        
        internal static string UseAutosampler_True {
            get {
                return ResourceManager.GetString("UseAutosampler_True", resourceCulture);
            }
        }
        
        internal static string UseRackChanger_False {
            get {
                return ResourceManager.GetString("UseRackChanger_False", resourceCulture);
            }
        }
        
        internal static string UseRackChanger_True {
            get {
                return ResourceManager.GetString("UseRackChanger_True", resourceCulture);
            }
        }
    }
}
