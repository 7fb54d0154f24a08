/*
 * Decides, for each setting key, whether that setting appears in the autosampler method report.
 * The constructor keeps the MethodData and builds an AutosamplerProperty from its
 * ConfigurationXml, which is only used to ask IsLoopInjection. IsThisShownOnReport switches on the
 * key string. Most cases return false when the conditions on UseAutosampler, Model, RinseType or
 * related flags fail and otherwise break to the final true. Some cases return a computed result
 * directly, and any key not listed is shown.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
namespace Calvetix.BELRARO.CBM20A.Autosampler.Report {
    public class ReportItemFilter: IReportItemFilter {
        private MethodData _method;
        private AutosamplerProperty _property;
        /// <summary>
        /// Compared with _method.SamplerRack. The changer stack settings are shown only when
        /// SamplerRack equals this value.
        /// </summary>
        private readonly int SAMPLER_RACK_IS_CHANGER = 72;

        public ReportItemFilter(MethodData method) {
            _method = method;
            // All IsLoopInjection answers come from this one object, built once here from the
            // method's configuration XML.
            _property = new AutosamplerProperty(_method.ConfigurationXml);
        }
        /// <summary>
        /// Returns false to hide the setting and true to show it.
        /// </summary>
        public bool IsThisShownOnReport(string rcKeyValueID) {
            // Judge these collectively by false. Otherwise, it is true.
            switch (rcKeyValueID) {
                // "Autosampler tab" / "Sample Pretreatment Settings" / "Manual" / "Dead volume" / "PretreatmentOverlapTime"(RC_USE_AS_PRETREATMENT_DEAD_VOLUME)
                case "PretreatmentOverlapTime":
                    // The overlap time is shown only when the autosampler is used and the mode is
                    // Manual. With the autosampler on and any other mode, it is hidden.
                    if (_method.UseAutosampler) {
                        return _method.PretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Manual;
                    }
                    return false;
                /* "Autosampler tab" / "Basic Settings" */
                case "ExcessVolume":
                case "NeedleStrokeRelativeMode":
                case "RinseType":
                case "UseRinseSolutionName":
                case "RinseSolutionNameR0":
                case "RinseSolutionNameR1":
                case "RinseSolutionNameR2":
                case "LoopInjectionType":
                case "UseAirGapVolume":
                case "CoolerTemperature":
                    // These basic settings depend only on UseAutosampler. When it is on, they
                    // break to the final return true.
                    if (_method.UseAutosampler == false) { return false; }
                    break;
                // "Autosampler tab" / "Basic Settings" / "Sampling Speed"
                case "SamplingSpeed": if (_method.UseAutosampler == false || _method.RinseType == 3) { return false; }
                    break;
                // "Autosampler tab" / "Basic Settings" / "Auto-executed manual purge"
                case "ControlVialNeedleStroke":
                    if (_method.UseAutosampler == false) { return false; }
                    // Shown for every model except SIL30ACMP, as long as the autosampler is used.
                    return (int) EnumSamplerType.SIL30ACMP != (int) _method.Model;
                case "ExecuteSamplerPurge":
                    if (_method.UseAutosampler == false) { return false; }
                    break;
                // "Autosampler tab" / "Basic Settings"
                case "PretreatmentProgram":
                case "PretreatmentProgramComment":
                case "CoolerTemperature_IsUsed":
                case "Pretreat_Mode":
                    // Hidden for SIL30ACMP, the reverse of the rack temperature settings below,
                    // which are shown only for that model.
                    if (_method.UseAutosampler == false || (int) EnumSamplerType.SIL30ACMP == (int) _method.Model) { return false; }
                    break;
                // "Autosampler tab" / "Sample Rack"
                case "RackL_UseTemperatureControl":
                case "RackM_UseTemperatureControl":
                case "RackR_UseTemperatureControl":
                    if (_method.UseAutosampler == false) { return false; }
                    // Returns true only for SIL30ACMP with the autosampler in use.
                    return (int) EnumSamplerType.SIL30ACMP == (int) _method.Model;
                // "Autosampler tab" / "Basic Settings" / "Needle stroke offset"
                case "NeedleStrokeOffsetValue":
                case "StackA_NeedleStrokeOffsetValue":
                case "StackB_NeedleStrokeOffsetValue":
                case "StackC_NeedleStrokeOffsetValue":
                case "StackD_NeedleStrokeOffsetValue":
                    // Offset values also need NeedleStrokeRelativeMode to be on.
                    if (_method.UseAutosampler == false || _method.NeedleStrokeRelativeMode == false) { return false; }
                    break;
                case "RinsingSpeed":
                case "MeasuringLinePurgeVolume":
                    if (_method.UseAutosampler == false || _method.RinseType == 3) { return false; }
                    break;
                case "SampleDischargeSpeed":
                    // Needs all of these at once: the autosampler in use, RinseType not 3, and
                    // loop injection.
                    if (_method.UseAutosampler == false || _method.RinseType == 3 || _property.IsLoopInjection() == false) { return false; }
                    break;
                case "RinsingPortPurgeVolume":
                case "ExternalRinse_RinseMode":
                case "ExternalRinse_DipTime":
                case "ExternalRinse_RinsePumpMethod":
                case "ExternalRinse_RinseTime":
                    // For SIL30AC and SIL30ACMP, the external rinse settings also need RinseType 1
                    // or 2. Other models show them whenever the autosampler is used. For example,
                    // SIL30AC with RinseType 3 returns false, while SIL20A with RinseType 3 and
                    // the autosampler on returns true.
                    if ((int) EnumSamplerType.SIL30AC == (int) _method.Model || (int) EnumSamplerType.SIL30ACMP == (int) _method.Model)
                        return _method.UseAutosampler && (_method.RinseType == 1 || _method.RinseType == 2);
                    return _method.UseAutosampler;
                   
                case "InternalRinse_RinsingSequence":
                case "InternalRinse_RinseVolume":
                case "InternalRinse_DoSampleEquilibration":
                case "InternalRinse_RinsingPortSolution":
                case "PurgeTimeR0":
                case "PurgeTimeR1":
                case "PurgeTimeR2":
                    // These internal rinse settings need RinseType to be exactly 2.
                    if (_method.UseAutosampler == false || _method.RinseType != 2) { return false; }
                    break;
                case "PurgeTime":
                    if (_method.UseAutosampler == false) { return false;}
                    // PurgeTime is shown only for SIL20AC and SIL20A. Any other model returns
                    // false even with the autosampler in use.
                    if ((int) EnumSamplerType.SIL20AC == (int) _method.Model ||
                        (int) EnumSamplerType.SIL20A == (int) _method.Model) {
                        return true;
                    }
                    return false;


                case "InternalRinse_SpecifyRinsingStartTime":
                    if (_method.UseAutosampler && _method.RinseType == 2) {
                        // With the autosampler on and RinseType 2, the switch is shown only when
                        // loop injection is off.
                        return _property.IsLoopInjection() == false;
                    }
                    return false;
                case "InternalRinse_RinsingStartTime":
                    if (_method.UseAutosampler && _method.RinseType == 2 && _property.IsLoopInjection() == false) {
                        // Even when the autosampler, RinseType and loop conditions all hold, the
                        // start time is shown only if InternalRinse_SpecifyRinsingStartTime is
                        // true.
                        return _method.InternalRinse_SpecifyRinsingStartTime;
                    }
                    return false;
                case "InternalRinse_EquilibrationStartTime":
                    // The equilibration start time needs both the specify flag and
                    // DoSampleEquilibration. The hold time below needs only DoSampleEquilibration.
                    if (_method.UseAutosampler == false || _method.RinseType != 2 || _method.InternalRinse_SpecifyRinsingStartTime == false 
                        || _method.InternalRinse_DoSampleEquilibration == false) { return false; }
                    break;
                case "InternalRinse_EquilibrationHoldTime":
                    if (_method.UseAutosampler == false || _method.RinseType != 2 || _method.InternalRinse_DoSampleEquilibration == false) { return false; }
                    break;
                case "InternalRinse_InjectionPortRinsingR0":
                    // Each port rinsing setting is shown only when the RinsingSequence string
                    // contains its digit. For example, the sequence "02" shows R0 and R2 and hides
                    // R1.
                    if (_method.UseAutosampler == false || _method.RinseType != 2 || !_method.InternalRinse_RinsingSequence.Contains("0")) { return false; }
                    break;
                case "InternalRinse_InjectionPortRinsingR1":
                    if (_method.UseAutosampler == false || _method.RinseType != 2 || !_method.InternalRinse_RinsingSequence.Contains("1")) { return false; }
                    break;
                case "InternalRinse_InjectionPortRinsingR2":
                    if (_method.UseAutosampler == false || _method.RinseType != 2 || !_method.InternalRinse_RinsingSequence.Contains("2")) { return false; }
                    break;

                case "PurgeTimeRP":
                case "PurgeTimeML":
                    // Uses the reverse RinseType test from the internal rinse settings: these are
                    // hidden when RinseType is 2.
                    if (_method.UseAutosampler == false || _method.RinseType == 2) { return false; }
                    break;

                case "AirGapVolume":
                    // Shown if either UseAirGapVolume or loop injection is true. It is hidden only
                    // when both are false.
                    if (_method.UseAutosampler == false || (_method.UseAirGapVolume == false && _property.IsLoopInjection() == false)) { return false; }
                    break;
                case "LoopFillFactor":
                    // LoopFillFactor needs loop injection and LoopInjectionType 1.
                    if (_method.UseAutosampler == false || _property.IsLoopInjection() == false || _method.LoopInjectionType != 1) { return false; }
                    break;

                case "CheckRackInAnalysis":
                    if (_method.UseAutosampler == false) { return false; }
                    break;
                case "SamplerRack":
                    // The rack choice is shown only when CheckRackInAnalysis is on and the model
                    // is not SIL30ACMP.
                    if (_method.UseAutosampler == false || _method.CheckRackInAnalysis == false || (int) EnumSamplerType.SIL30ACMP == (int) _method.Model) { return false; }
                    break;
                case "ChangerStackA":
                case "ChangerStackB":
                case "ChangerStackC":
                case "ChangerStackD":
                    // The same conditions as SamplerRack, plus SamplerRack must equal
                    // SAMPLER_RACK_IS_CHANGER.
                    if (_method.UseAutosampler == false || _method.CheckRackInAnalysis == false ||
                        (int) EnumSamplerType.SIL30ACMP == (int) _method.Model || (_method.SamplerRack != SAMPLER_RACK_IS_CHANGER)) {
                        return false;
                    }
                    break;
                case "RackPlateL":
                case "RackPlateM":
                case "RackPlateR":
                    // Rack plates are hidden for SIL30AC, while SIL30ACMP still shows them.
                    if (_method.UseAutosampler == false || _method.CheckRackInAnalysis == false || (int) EnumSamplerType.SIL30AC == (int) _method.Model) {
                        return false;
                    }
                    break;

                #region "Sampling Control" / "Dilution"
                case "Pretreat_Dilution_SourceVialTrayNumber":
                case "Pretreat_Dilution_SourceVialNumber":
                    // Tray and vial number are shown when the source vial value is nonzero, and
                    // the offset when it is zero, so exactly one of the two appears. This test
                    // does not check UseAutosampler.
                    return _method.Pretreat_Dilution_SourceVial != 0;
                case "Pretreat_Dilution_SourceVialOffset":
                    return _method.Pretreat_Dilution_SourceVial == 0;
                case "Pretreat_Dilution_DiluentVialTrayNumber":
                case "Pretreat_Dilution_DiluentVialNumber":
                    return _method.Pretreat_Dilution_DiluentVial != 0;
                #endregion //  "Sampling Control" / "Dilution"

                #region "Sampling Control" / "Reagent"
                case "Pretreat_Reagent_SourceVialTrayNumber":
                case "Pretreat_Reagent_SourceVialNumber":
                    // Same nonzero or zero split as the dilution source vial settings above.
                    return _method.Pretreat_Reagent_SourceVial != 0;
                case "Pretreat_Reagent_SourceVialOffset":
                    return _method.Pretreat_Reagent_SourceVial == 0;
                case "Pretreat_Reagent_Reagent1TrayNumber":
                case "Pretreat_Reagent_Reagent1VialNumber":
                case "Pretreat_Reagent_Reagent1Volume":
                    // Each reagent's tray, vial and volume simply follow that reagent's Use flag.
                    return _method.Pretreat_Reagent_Reagent1Use;
                case "Pretreat_Reagent_Reagent2TrayNumber":
                case "Pretreat_Reagent_Reagent2VialNumber":
                case "Pretreat_Reagent_Reagent2Volume":
                    return _method.Pretreat_Reagent_Reagent2Use;
                case "Pretreat_Reagent_Reagent3TrayNumber":
                case "Pretreat_Reagent_Reagent3VialNumber":
                case "Pretreat_Reagent_Reagent3Volume":
                    return _method.Pretreat_Reagent_Reagent3Use;
                #endregion //  "Sampling Control" / "Reagent"
            }
            // Keys that are not listed, and keys whose case broke out of the switch, reach here
            // and are shown.
            return true;
        }
    }
}
