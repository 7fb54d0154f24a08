/*
 * Decides, for each key-value ID, whether a method parameter appears on the report, using the
 * method's settings and an autosampler property built from the method's configuration XML. Most
 * IDs require UseAutosampler. Many also depend on the model, the rinse type, loop injection, rack
 * checking or the selected rack type. The pretreatment dilution and reagent entries ignore
 * UseAutosampler and look only at their own vial or use values. InjectionVolume follows a global
 * optional setting, and any ID not listed is shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
  public class ReportItemFilter : IReportItemFilter
  {
    private MethodData _method;
    private AutosamplerProperty _property;
    /// <summary>
    /// Rack type code for the changer rack; TypeToNameService_RackPlate maps the same value 72 to
    /// the changer rack name.
    /// </summary>
    private readonly int SAMPLER_RACK_IS_CHANGER = 72;

    public ReportItemFilter(MethodData method)
    {
      this._method = method;
      // Built once here from the configuration XML; every IsLoopInjection check below goes through
      // this object.
      this._property = new AutosamplerProperty(this._method.ConfigurationXml);
    }

    public bool IsThisShownOnReport(string rcKeyValueID)
    {
      switch (rcKeyValueID)
      {
        case "PretreatmentOverlapTime":
          // The overlap time appears only when overlap mode is Manual; in any other mode the value
          // is not used.
          return this._method.UseAutosampler && this._method.PretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Manual;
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
          return this._method.UseAutosampler;
        case "SamplingSpeed":
          // Hidden when RinseType is 3, even with the autosampler on.
          return this._method.UseAutosampler && this._method.RinseType != 3;
        case "ControlVialNeedleStroke":
          return this._method.UseAutosampler && this._method.Model != EnumSamplerType.SIL30ACMP;
        case "PretreatmentProgram":
        case "PretreatmentProgramComment":
        case "CoolerTemperature_IsUsed":
        case "Pretreat_Mode":
          return this._method.UseAutosampler && this._method.Model != EnumSamplerType.SIL30ACMP;
        case "RackL_UseTemperatureControl":
        case "RackM_UseTemperatureControl":
        case "RackR_UseTemperatureControl":
          return this._method.UseAutosampler && this._method.Model == EnumSamplerType.SIL30ACMP;
        case "NeedleStrokeOffsetValue":
        case "StackA_NeedleStrokeOffsetValue":
        case "StackB_NeedleStrokeOffsetValue":
        case "StackC_NeedleStrokeOffsetValue":
        case "StackD_NeedleStrokeOffsetValue":
          return this._method.UseAutosampler && this._method.NeedleStrokeRelativeMode;
        case "RinsingSpeed":
        case "MeasuringLinePurgeVolume":
          return this._method.UseAutosampler && 3 != this._method.RinseType;
        case "SampleDischargeSpeed":
          return this._method.UseAutosampler && 3 != this._method.RinseType && this._property.IsLoopInjection();
        case "RinsingPortPurgeVolume":
        case "ExternalRinse_RinseMode":
        case "ExternalRinse_DipTime":
        case "ExternalRinse_RinsePumpMethod":
        case "ExternalRinse_RinseTime":
          // For models other than SIL30AC and SIL30ACMP, these show whenever the autosampler is
          // used; for those two models, RinseType must also be 1 or 2, so SIL30AC with RinseType 3
          // hides them.
          return this._method.Model != EnumSamplerType.SIL30AC && this._method.Model != EnumSamplerType.SIL30ACMP ? this._method.UseAutosampler : this._method.UseAutosampler && (1 == this._method.RinseType || 2 == this._method.RinseType);
        case "InternalRinse_RinsingSequence":
        case "InternalRinse_RinseVolume":
        case "InternalRinse_DoSampleEquilibration":
        case "InternalRinse_RinsingPortSolution":
        case "PurgeTimeR0":
        case "PurgeTimeR1":
        case "PurgeTimeR2":
          // Internal rinse settings and the per-solution purge times belong only to RinseType 2.
          return this._method.UseAutosampler && 2 == this._method.RinseType;
        case "PurgeTime":
          return this._method.UseAutosampler && (EnumSamplerType.SIL20A == this._method.Model || EnumSamplerType.SIL20A == this._method.Model || (EnumSamplerType.SIL30AC == this._method.Model || EnumSamplerType.SIL30AC == this._method.Model));
        case "InternalRinse_SpecifyRinsingStartTime":
          return this._method.UseAutosampler && 2 == this._method.RinseType && !this._property.IsLoopInjection();
        case "InternalRinse_RinsingStartTime":
          // Adds to the previous case: the start time is shown only when specifying it is switched
          // on, besides RinseType 2 and no loop injection.
          return this._method.UseAutosampler && 2 == this._method.RinseType && !this._property.IsLoopInjection() && this._method.InternalRinse_SpecifyRinsingStartTime;
        case "InternalRinse_EquilibrationStartTime":
          // Unlike the start-time case above, this one does not check loop injection.
          return this._method.UseAutosampler && 2 == this._method.RinseType && this._method.InternalRinse_SpecifyRinsingStartTime && this._method.InternalRinse_DoSampleEquilibration;
        case "InternalRinse_EquilibrationHoldTime":
          return this._method.UseAutosampler && 2 == this._method.RinseType && this._method.InternalRinse_DoSampleEquilibration;
        case "InternalRinse_InjectionPortRinsingR0":
          // Each of R0, R1 and R2 is shown only when the rinsing sequence contains that solution's
          // digit.
          return this._method.UseAutosampler && 2 == this._method.RinseType && this._method.InternalRinse_RinsingSequence.Contains("0");
        case "InternalRinse_InjectionPortRinsingR1":
          return this._method.UseAutosampler && 2 == this._method.RinseType && this._method.InternalRinse_RinsingSequence.Contains("1");
        case "InternalRinse_InjectionPortRinsingR2":
          return this._method.UseAutosampler && 2 == this._method.RinseType && this._method.InternalRinse_RinsingSequence.Contains("2");
        case "PurgeTimeRP":
        case "PurgeTimeML":
          // The complement of the internal rinse cases: shown for any RinseType other than 2.
          return this._method.UseAutosampler && 2 != this._method.RinseType;
        case "AirGapVolume":
          // Loop injection forces the air gap onto the report even when UseAirGapVolume is false.
          return this._method.UseAutosampler && (this._method.UseAirGapVolume || this._property.IsLoopInjection());
        case "LoopFillFactor":
          // Needs both loop injection and LoopInjectionType 1; any other type hides the fill
          // factor.
          return this._method.UseAutosampler && this._property.IsLoopInjection() && this._method.LoopInjectionType == 1;
        case "CheckRackInAnalysis":
          return this._method.UseAutosampler;
        case "SamplerRack":
          return this._method.UseAutosampler && this._method.CheckRackInAnalysis && this._method.Model != EnumSamplerType.SIL30ACMP;
        case "ChangerStackA":
        case "ChangerStackB":
        case "ChangerStackC":
        case "ChangerStackD":
          // Changer stacks appear only when the selected rack is the changer, so SamplerRack 72
          // shows them and 49 hides them.
          return this._method.UseAutosampler && this._method.CheckRackInAnalysis && (this._method.Model != EnumSamplerType.SIL30ACMP && this._method.SamplerRack == this.SAMPLER_RACK_IS_CHANGER);
        case "RackPlateL":
        case "RackPlateM":
        case "RackPlateR":
          // Hidden for SIL30AC and shown for every other model, SIL30ACMP included.
          return this._method.UseAutosampler && this._method.CheckRackInAnalysis && this._method.Model != EnumSamplerType.SIL30AC;
        case "ExecuteSamplerPurge":
          return this._method.UseAutosampler;
        case "Pretreat_Dilution_SourceVialTrayNumber":
        case "Pretreat_Dilution_SourceVialNumber":
          // These entries pair with the offset case below: a nonzero source vial shows tray and
          // vial numbers, and zero shows the offset, so exactly one of the two appears.
          return this._method.Pretreat_Dilution_SourceVial != 0;
        case "Pretreat_Dilution_SourceVialOffset":
          return this._method.Pretreat_Dilution_SourceVial == 0;
        case "Pretreat_Dilution_DiluentVialTrayNumber":
        case "Pretreat_Dilution_DiluentVialNumber":
          return this._method.Pretreat_Dilution_DiluentVial != 0;
        case "Pretreat_Reagent_SourceVialTrayNumber":
        case "Pretreat_Reagent_SourceVialNumber":
          return this._method.Pretreat_Reagent_SourceVial != 0;
        case "Pretreat_Reagent_SourceVialOffset":
          return this._method.Pretreat_Reagent_SourceVial == 0;
        case "Pretreat_Reagent_Reagent1TrayNumber":
        case "Pretreat_Reagent_Reagent1VialNumber":
        case "Pretreat_Reagent_Reagent1Volume":
          // Each reagent's tray, vial and volume follow its own Use flag; the reagent table
          // factory shows "-" for those cells in the same case.
          return this._method.Pretreat_Reagent_Reagent1Use;
        case "Pretreat_Reagent_Reagent2TrayNumber":
        case "Pretreat_Reagent_Reagent2VialNumber":
        case "Pretreat_Reagent_Reagent2Volume":
          return this._method.Pretreat_Reagent_Reagent2Use;
        case "Pretreat_Reagent_Reagent3TrayNumber":
        case "Pretreat_Reagent_Reagent3VialNumber":
        case "Pretreat_Reagent_Reagent3Volume":
          return this._method.Pretreat_Reagent_Reagent3Use;
        case "InjectionVolume":
          // Depends on a global setting, not on the method.
          return OptionalSettings.Settings.MethodVolumeEnabled;
        default:
          // Any ID not listed above is always shown.
          return true;
      }
    }
  }
}
