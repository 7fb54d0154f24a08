/*
 * Builds two sections of a method report from configuration data. The first lists general
 * instrument settings taken from the shared _configData. The second lists auto-injector settings
 * for one line, taken from the module in _autosampleModuleList that matches that line. Each
 * setting becomes a ParameterData row of ID, label, display value and unit, and is passed to
 * SetSectionData together with its source item and the section being filled. Most rows are built
 * by hand, while some timing and start/stop settings go through a ParameterDataFactory configured
 * from _briefReport and _naString. Both methods get their title from CreateSectionTitle, expect
 * the shared fields to be set before they run, and return the section object.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GC2030.Report.Method
{
    /// <summary>
    /// メソッドレポートファクトリークラス（EMP Include Spec以外）
    /// </summary>
    public partial class GC2030MethodReportFactoryEMP :
		IReportDataFactory<GCZMethodData>
    {
        #region Create Section

        /// <summary>
        /// GC共通情報のSectionデータ作成
        /// </summary>
        protected SectionData CreateGCGeneralConfigSection()
        {
            // The body has no loop and no branch that skips a row, so the same sequence of rows
            // goes to SetSectionData on every call, whatever the configuration holds. Whether a
            // row actually shows is not decided in this method. The second argument is 1, the same
            // value the auto-sampler section passes.
            string sectionTitle = CreateSectionTitle(ReportResources.Title_Config_GCGeneral, 1);
            // The literal key is kept apart from the resource-based display title, so changing the
            // title resource does not change the key the section is created with.
            SectionData sectionData = new SectionData("Config_GCGeneral", sectionTitle);
			// The factory receives the negation of _briefReport, along with _naString. Only rows
			// created through dataFactory use these two settings, because none of the hand-built
			// ParameterData rows in this method pass either field.
			ParameterDataFactory dataFactory = new ParameterDataFactory(!_briefReport, _naString);

			// One variable is reused for every hand-built row. Each block assigns a new
			// ParameterData before its SetSectionData call, so no row object is handed over twice.
			ParameterData p = null;
 
			//LineModule
			p = new ParameterData( _configData.Modules.NumberOfLines.GetID(),
										  _configData.Modules.NumberOfLines.GetDisplayName(),
										  _configData.Modules.NumberOfLines.GetIntValue().ToString(),
										  string.Empty);
			// The line count is shown as a plain integer string with an empty unit column; for
			// example, a value of 2 becomes "2".
			SetSectionData(_configData.Modules.NumberOfLines, p, sectionData);
            
            // 圧BPG update start 2010.12.5 -----------------
            p = new ParameterData(_configData.GCGeneral.PressUnitMax.PressUnit.GetID(),
                                          _configData.GCGeneral.PressUnitMax.PressUnit.GetDisplayName(),
                                          _configData.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue(),
                                          string.Empty);
            // Pressure unit and pressure digits use the parameterless GetDisplayValue. By
            // contrast, the on/off style items further down pass their own current value into
            // GetDisplayValue.
            SetSectionData(_configData.GCGeneral.PressUnitMax.PressUnit, p, sectionData);

            p = new ParameterData(_configData.GCGeneral.PressUnitMax.PressDigits.GetID(),
                                          _configData.GCGeneral.PressUnitMax.PressDigits.GetDisplayName(),
                                          _configData.GCGeneral.PressUnitMax.PressDigits.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCGeneral.PressUnitMax.PressDigits, p, sectionData);
            // 圧BPG update end ----------------------------

            //GCGeneral
            p = new ParameterData(_configData.GCGeneral.AUXTrace.EnableAUXTraces.GetID(),
                                          _configData.GCGeneral.AUXTrace.EnableAUXTraces.GetDisplayName(),
                                          _configData.GCGeneral.AUXTrace.EnableAUXTraces.GetDisplayValue(_configData.GCGeneral.AUXTrace.EnableAUXTraces.GetValue() as IValue),
                                          string.Empty);
            // For items of this kind, GetDisplayValue receives GetValue() cast with "as IValue".
            // If the stored value is not an IValue, the cast yields null, and null is what
            // GetDisplayValue receives, without any exception at this point.
            SetSectionData(_configData.GCGeneral.AUXTrace.EnableAUXTraces, p, sectionData);

            p = new ParameterData(_configData.GCGeneral.AUXTrace.AUXSamplingPeriod.GetID(),
                                          _configData.GCGeneral.AUXTrace.AUXSamplingPeriod.GetDisplayName(),
                                          _configData.GCGeneral.AUXTrace.AUXSamplingPeriod.GetIntValue().ToString(),
                                          _configData.GCGeneral.AUXTrace.AUXSamplingPeriod.GetUnitString());
            // The sampling period is written as an integer with the item's own unit string, so,
            // unlike the switch rows around it, this row fills the unit column.
            SetSectionData(_configData.GCGeneral.AUXTrace.AUXSamplingPeriod, p, sectionData);

            p = new ParameterData(_configData.GCGeneral.EnableAtmComp.GetID(),
                                          _configData.GCGeneral.EnableAtmComp.GetDisplayName(),
                                          _configData.GCGeneral.EnableAtmComp.GetDisplayValue(_configData.GCGeneral.EnableAtmComp.GetValue() as IValue),
                                          string.Empty);
            // Same pattern as the AUX trace switch: the value is rendered from the item's own
            // current value, and the unit is empty.
            SetSectionData(_configData.GCGeneral.EnableAtmComp, p, sectionData);

            // LCD BackLight添加 20100405 ----start----
            p = new ParameterData(_configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetID(),
                                          _configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetDisplayName(),
                                          _configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetDisplayValue(_configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetValue() as IValue),
                                          string.Empty);
            SetSectionData(_configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff, p, sectionData);

            p = new ParameterData(_configData.GCGeneral.LCDBackLight.TimeToBackLightOff.GetID(),
                                          _configData.GCGeneral.LCDBackLight.TimeToBackLightOff.GetDisplayName(),
                                          _configData.GCGeneral.LCDBackLight.TimeToBackLightOff.GetIntValue().ToString(),
                                          _configData.GCGeneral.LCDBackLight.TimeToBackLightOff.GetUnitString());
            // The backlight delay follows the sampling-period pattern: an integer value plus the
            // unit string supplied by the item.
            SetSectionData(_configData.GCGeneral.LCDBackLight.TimeToBackLightOff, p, sectionData);
            // LCD BackLight添加 end -------

            p = new ParameterData(_configData.GCGeneral.SystemOn.PrepRunWaitTime.GetID(),
                                          _configData.GCGeneral.SystemOn.PrepRunWaitTime.GetDisplayName(),
                                          _configData.GCGeneral.SystemOn.PrepRunWaitTime.GetDoubleValue().ToString("F" + _configData.GCGeneral.SystemOn.PrepRunWaitTime.GetDecimalPlaces()),
                                          _configData.GCGeneral.SystemOn.PrepRunWaitTime.GetUnitString());
            // The format string is assembled from the item's decimal places. With 1 place and a
            // value of 3, the format is "F1" and the text is "3.0"; with 0 places it is "F0" and
            // the text is "3". The conversion uses the current culture, so the decimal separator
            // follows the running system's settings.
            SetSectionData(_configData.GCGeneral.SystemOn.PrepRunWaitTime, p, sectionData);

            // From here the SystemOn and SystemOff rows come from dataFactory. Create receives the
            // whole _configData as well as the single item, and the row it returns is stored under
            // that item.
            ParameterData pair = dataFactory.Create(_configData.GCGeneral.SystemOn.SystemStartMode, _configData);
            SetSectionData(_configData.GCGeneral.SystemOn.SystemStartMode, pair, sectionData);

            // CreateEnableValuePair combines an enable flag and a value into one row. The row is
            // registered under the value item (StartTime), not under the EnableStartTime flag.
            // FlowOffTime and SleepTime follow the same pattern.
            pair = dataFactory.CreateEnableValuePair(_configData.GCGeneral.SystemOn.EnableStartTime, _configData.GCGeneral.SystemOn.StartTime, _configData);
            SetSectionData(_configData.GCGeneral.SystemOn.StartTime, pair, sectionData);

            pair = dataFactory.Create(_configData.GCGeneral.SystemOn.DetOnAtStart, _configData);
            SetSectionData(_configData.GCGeneral.SystemOn.DetOnAtStart, pair, sectionData);

            pair = dataFactory.Create(_configData.GCGeneral.SystemOn.CleanUpAtStart, _configData);
            SetSectionData(_configData.GCGeneral.SystemOn.CleanUpAtStart, pair, sectionData);

            // StopTime uses plain Create with no separate enable flag, unlike FlowOffTime and
            // SleepTime in the same SystemOff group.
            pair = dataFactory.Create(_configData.GCGeneral.SystemOff.StopTime, _configData);
            SetSectionData(_configData.GCGeneral.SystemOff.StopTime, pair, sectionData);

            pair = dataFactory.CreateEnableValuePair(_configData.GCGeneral.SystemOff.EnableFlowOffTime, _configData.GCGeneral.SystemOff.FlowOffTime, _configData);
            SetSectionData(_configData.GCGeneral.SystemOff.FlowOffTime, pair, sectionData);

            // EnableAutoPowerOff is a flag on its own, so it goes through Create rather than being
            // paired with a value item.
            pair = dataFactory.Create(_configData.GCGeneral.SystemOff.EnableAutoPowerOff, _configData);
            SetSectionData(_configData.GCGeneral.SystemOff.EnableAutoPowerOff, pair, sectionData);

            pair = dataFactory.CreateEnableValuePair(_configData.GCGeneral.SystemOff.EnableSleepTime, _configData.GCGeneral.SystemOff.SleepTime, _configData);
            SetSectionData(_configData.GCGeneral.SystemOff.SleepTime, pair, sectionData);
          
            // The label is the fixed resource CRGColumnOven rather than the item's
            // GetDisplayName(), so this row's wording does not follow the item's display name.
            p = new ParameterData(_configData.GCConfig.GCCRG.EnableOvenCRG.GetID(),
                                          ReportResources.CRGColumnOven,
                                          _configData.GCConfig.GCCRG.EnableOvenCRG.GetDisplayValue(_configData.GCConfig.GCCRG.EnableOvenCRG.GetValue() as IValue),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.GCCRG.EnableOvenCRG, p, sectionData);

            // The fan switch goes back to the item's own display name for its label, and renders
            // its value from its own current value.
            p = new ParameterData(_configData.GCConfig.EnableOCIPTVFan.GetID(),
                                          _configData.GCConfig.EnableOCIPTVFan.GetDisplayName(),
                                          _configData.GCConfig.EnableOCIPTVFan.GetDisplayValue(_configData.GCConfig.EnableOCIPTVFan.GetValue() as IValue),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.EnableOCIPTVFan, p, sectionData);

            // update start 2010.12.5 -----------------
            List<IValueAbstruct> valueList = new List<IValueAbstruct>();
            // valueList collects the current trigger values of all four relays and both inputs
            // before any relay row is built. Each Polarity row below is checked with IsEnabled
            // against this full list of six, not only against its own trigger. A new relay or
            // input must add its trigger here, or its value is missing from every polarity check.
            valueList.Add(_configData.GCConfig.Relays.Relay1.Trigger.GetValue());
            valueList.Add(_configData.GCConfig.Relays.Relay2.Trigger.GetValue());
            valueList.Add(_configData.GCConfig.Relays.Relay3.Trigger.GetValue());
            valueList.Add(_configData.GCConfig.Relays.Relay4.Trigger.GetValue());
            valueList.Add(_configData.GCConfig.Relays.Input1.Trigger.GetValue());
            valueList.Add(_configData.GCConfig.Relays.Input2.Trigger.GetValue());
            // Relay labels come from format resources, with the channel number inserted by
            // string.Format. Relays are numbered 1 to 4 and inputs 1 to 2, each series using its
            // own resources, while the row IDs still come from the items.
            p = new ParameterData(_configData.GCConfig.Relays.Relay1.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_OutputEvent, 1),
                                          _configData.GCConfig.Relays.Relay1.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay1.Trigger, p, sectionData);
            
            p = new ParameterData(_configData.GCConfig.Relays.Relay1.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_OutputPolarity, 1),
                                          _configData.GCConfig.Relays.Relay1.Polarity.GetDisplayValue(),
                                          string.Empty);
            // Polarity rows use the SetSectionData overload that takes an extra bool, here the
            // result of IsEnabled(valueList). Trigger rows use the overload without it.
            SetSectionData(_configData.GCConfig.Relays.Relay1.Polarity, _configData.GCConfig.Relays.Relay1.Polarity.IsEnabled(valueList), p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay2.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_OutputEvent, 2),
                                          _configData.GCConfig.Relays.Relay2.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay2.Trigger, p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay2.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_OutputPolarity, 2),
                                          _configData.GCConfig.Relays.Relay2.Polarity.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay2.Polarity, _configData.GCConfig.Relays.Relay2.Polarity.IsEnabled(valueList), p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay3.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_OutputEvent, 3),
                                          _configData.GCConfig.Relays.Relay3.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay3.Trigger, p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay3.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_OutputPolarity, 3),
                                          _configData.GCConfig.Relays.Relay3.Polarity.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay3.Polarity, _configData.GCConfig.Relays.Relay3.Polarity.IsEnabled(valueList), p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay4.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_OutputEvent, 4),
                                          _configData.GCConfig.Relays.Relay4.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay4.Trigger, p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Relay4.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_OutputPolarity, 4),
                                          _configData.GCConfig.Relays.Relay4.Polarity.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Relay4.Polarity, _configData.GCConfig.Relays.Relay4.Polarity.IsEnabled(valueList), p, sectionData);

            // Inputs repeat the relay pattern with Relay_InputEvent and Relay_InputPolarity. Their
            // numbering starts at 1 again, independent of the output relays.
            p = new ParameterData(_configData.GCConfig.Relays.Input1.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_InputEvent, 1),
                                          _configData.GCConfig.Relays.Input1.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Input1.Trigger, p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Input1.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_InputPolarity, 1),
                                          _configData.GCConfig.Relays.Input1.Polarity.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Input1.Polarity, _configData.GCConfig.Relays.Input1.Polarity.IsEnabled(valueList), p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.Input2.Trigger.GetID(),
                                          string.Format(ReportResources.Relay_InputEvent, 2),
                                          _configData.GCConfig.Relays.Input2.Trigger.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.Input2.Trigger, p, sectionData);
            
            p = new ParameterData(_configData.GCConfig.Relays.Input2.Polarity.GetID(),
                                          string.Format(ReportResources.Relay_InputPolarity, 2),
                                          _configData.GCConfig.Relays.Input2.Polarity.GetDisplayValue(),
                                          string.Empty);
            // Last use of valueList; it is not read after the input polarity rows.
            SetSectionData(_configData.GCConfig.Relays.Input2.Polarity, _configData.GCConfig.Relays.Input2.Polarity.IsEnabled(valueList), p, sectionData);
            // update end 2010.12.5 -------------------

            // バルブ切替え機能　ここから
            p = new ParameterData(_configData.GCConfig.Relays.EnablePRGAB.GetID(),
                                          _configData.GCConfig.Relays.EnablePRGAB.GetDisplayName(),
                                          _configData.GCConfig.Relays.EnablePRGAB.GetDisplayValue(_configData.GCConfig.Relays.EnablePRGAB.GetValue() as IValue),
                                          string.Empty);
            // The two switching flags are shown like the other on/off items: display name as the
            // label, own value passed to GetDisplayValue, empty unit.
            SetSectionData(_configData.GCConfig.Relays.EnablePRGAB, p, sectionData);

            p = new ParameterData(_configData.GCConfig.Relays.EnablePRGAC.GetID(),
                                          _configData.GCConfig.Relays.EnablePRGAC.GetDisplayName(),
                                          _configData.GCConfig.Relays.EnablePRGAC.GetDisplayValue(_configData.GCConfig.Relays.EnablePRGAC.GetValue() as IValue),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.Relays.EnablePRGAC, p, sectionData);
            // バルブ切替え機能　ここまで

            p = new ParameterData(_configData.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold.GetID(),
                                          ReportResources.CRGCoolantColumnOven,
                                          _configData.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold.GetIntValue().ToString(),
                                          "min");
            // The label is the fixed resource CRGCoolantColumnOven. The unit is the literal text
            // "min" instead of GetUnitString(), so this row's unit does not follow the item's unit
            // setting.
            SetSectionData(_configData.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold, p, sectionData);

            //GCInfo
            string nameValue = string.IsNullOrEmpty(_configData.GCInfo.EditableName.GetStringValue()) ? _emptyString : _configData.GCInfo.EditableName.GetStringValue();
            // A null or empty editable name is replaced by _emptyString, so the value column never
            // receives null or "" from the name itself. The injector section applies the same
            // substitution to both of its unit IDs.
            p = new ParameterData(_configData.GCInfo.EditableName.GetID(),
                                          _configData.GCInfo.EditableName.GetDisplayName(),
                                          nameValue,
                                          string.Empty);
            SetSectionData(_configData.GCInfo.EditableName, p, sectionData);

            //FlowControllers
            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController1.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController1.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController1.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController1.UnitType.GetDisplayValue(),
                                          string.Empty);
            // Each flow-controller label is the controller's display name in parentheses, a space,
            // then the unit-type display name. For a controller named "X" and a unit type named
            // "Y", the label is "(X) Y". The six controllers are written out one by one, so
            // another controller needs its own block.
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController1.UnitType, p, sectionData);

            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController2.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController2.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController2.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController2.UnitType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController2.UnitType, p, sectionData);

            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController3.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController3.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController3.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController3.UnitType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController3.UnitType, p, sectionData);

            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController4.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController4.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController4.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController4.UnitType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController4.UnitType, p, sectionData);

            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController5.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController5.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController5.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController5.UnitType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController5.UnitType, p, sectionData);

            p = new ParameterData(_configData.GCConfig.FlowControllers.FlowController6.UnitType.GetID(),
                                          "(" + _configData.GCConfig.FlowControllers.FlowController6.GetDisplayName() + ") " + _configData.GCConfig.FlowControllers.FlowController6.UnitType.GetDisplayName(),
                                          _configData.GCConfig.FlowControllers.FlowController6.UnitType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.FlowControllers.FlowController6.UnitType, p, sectionData);

            //HePurifiers
            p = new ParameterData(_configData.GCConfig.HePurifiers.He1FlowControl.GetID(),
                                          _configData.GCConfig.HePurifiers.He1FlowControl.GetDisplayName(),
                                          _configData.GCConfig.HePurifiers.He1FlowControl.GetDisplayValue(),
                                          string.Empty);
            // He purifier rows use the parameterless GetDisplayValue and no unit, and their labels
            // come from the items.
            SetSectionData(_configData.GCConfig.HePurifiers.He1FlowControl, p, sectionData);

            p = new ParameterData(_configData.GCConfig.HePurifiers.He2FlowControl.GetID(),
                                          _configData.GCConfig.HePurifiers.He2FlowControl.GetDisplayName(),
                                          _configData.GCConfig.HePurifiers.He2FlowControl.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(_configData.GCConfig.HePurifiers.He2FlowControl, p, sectionData);

            return sectionData; //メソッドの返却値をvoidからSectionDataに変更 20100223
        }

        /// <summary>
        /// オートインジェクタのSectionデータ作成
        /// </summary>
        protected SectionData CreateAutoInjectorConfigSection(ELineNo lineNo)
        {
            // Built the same way as the general section, with the auto-sampler resource, key
            // "Config_AutoSampler" and the same second argument of 1.
            string sectionTitle = CreateSectionTitle(ReportResources.Title_Config_AutoSampler, 1);
            SectionData sectionData = new SectionData("Config_AutoSampler", sectionTitle);

            // Null entries are skipped, and the first module whose LineNo enum value equals lineNo
            // is used. If several modules match one line, all after the first are ignored. The
            // list itself must not be null, since Where throws on a null source.
            AutoSamplerModuleConfig autoInjectorConfig = _autosampleModuleList.Where(n => n != null && n.LineNo.GetEnumValue() == lineNo).FirstOrDefault();
            if (autoInjectorConfig == null)
            {
                // When no module matches the line, the caller still gets a section with its key
                // and title, but no rows are added to it here.
                return sectionData;
            }

            ParameterData p = null;

            // One UnitStrings instance supplies the mL and uL texts. For vial and syringe
            // capacity, the unit comes from this lookup rather than from the item's
            // GetUnitString().
            UnitStrings unit = new UnitStrings();

            p = new ParameterData(autoInjectorConfig.VialCapacity.GetID(),
                                          autoInjectorConfig.VialCapacity.GetDisplayName(),
                                          autoInjectorConfig.VialCapacity.GetDisplayValue(),
                                          unit.Get(UnitStrings.Eid.Unit_mL));
            // Vial capacity always gets the mL text in the unit column, whatever the item's
            // display value contains.
            SetSectionData(autoInjectorConfig.VialCapacity, p, sectionData);

            p = new ParameterData(autoInjectorConfig.RackType.GetID(),
                                          autoInjectorConfig.RackType.GetDisplayName(),
                                          autoInjectorConfig.RackType.GetDisplayValue(),
                                          string.Empty);
            SetSectionData(autoInjectorConfig.RackType, p, sectionData);

            p = new ParameterData(autoInjectorConfig.SyringeCapacity.GetID(),
                                          autoInjectorConfig.SyringeCapacity.GetDisplayName(),
                                          autoInjectorConfig.SyringeCapacity.GetDisplayValue(),
                                          unit.Get(UnitStrings.Eid.Unit_uL));
            // Syringe capacity gets the uL text in the same way, even though, like vial capacity,
            // its value comes from GetDisplayValue().
            SetSectionData(autoInjectorConfig.SyringeCapacity, p, sectionData);

            // MACのマルチシリンジ対応　20071105 start -------
            IntData syringeUsedData = (autoInjectorConfig.GetAOCNo() == AOCNo.AOC2) ? _configData.Modules.GCAutoSamplers.SyringeUsedSlave : _configData.Modules.GCAutoSamplers.SyringeUsed;
            // syringeUsedData comes from the shared _configData, not from the module. A module
            // whose AOC number is AOC2 reads SyringeUsedSlave, and any other AOC number reads
            // SyringeUsed. Two modules on different lines that are both not AOC2 therefore show
            // the same value.
            p = new ParameterData(syringeUsedData.GetID(),
                                          syringeUsedData.GetDisplayName(),
                                          syringeUsedData.GetIntValue().ToString(),
                                          syringeUsedData.GetUnitString());
            SetSectionData(syringeUsedData, p, sectionData);
            // MACのマルチシリンジ対応　20071105 end ---------

            p = new ParameterData(autoInjectorConfig.UseBarcode.GetID(),
                                          autoInjectorConfig.UseBarcode.GetDisplayName(),
                                          autoInjectorConfig.UseBarcode.GetDisplayValue(autoInjectorConfig.UseBarcode.GetValue() as IValue),
                                          string.Empty);
            // Barcode and AOC20s usage are rendered from their own current values through the "as
            // IValue" cast, so a non-IValue value reaches GetDisplayValue as null.
            SetSectionData(autoInjectorConfig.UseBarcode, p, sectionData);

            p = new ParameterData(autoInjectorConfig.UseAOC20s.GetID(),
                                          autoInjectorConfig.UseAOC20s.GetDisplayName(),
                                          autoInjectorConfig.UseAOC20s.GetDisplayValue(autoInjectorConfig.UseAOC20s.GetValue() as IValue),
                                          string.Empty);
            SetSectionData(autoInjectorConfig.UseAOC20s, p, sectionData);

            // モジュール追加　(12/03/30)　-------------START
            // As with the unit ID rows below, the label is a fixed resource instead of the item's
            // display name.
            p = new ParameterData(autoInjectorConfig.AOCInfo.RomVersion.GetID(),
                                          ReportResources.AOC20iRomVersion,
                                          autoInjectorConfig.AOCInfo.RomVersion.GetStringValue(),
                                          string.Empty);
            // The ROM version is written as the raw string value. Unlike the two unit ID rows
            // below, there is no empty-value substitution, so an empty version stays empty.
            SetSectionData(autoInjectorConfig.AOCInfo.RomVersion, p, sectionData);
            // モジュール追加　(12/03/30)　-------------END

            string nameValue = string.IsNullOrEmpty(autoInjectorConfig.AOCInfo.EditableName.GetStringValue()) ? _emptyString : autoInjectorConfig.AOCInfo.EditableName.GetStringValue();
            // The AOC unit ID row is registered under the AOCInfo name item. Its value has already
            // been through the null-or-empty substitution on the line above.
            p = new ParameterData(autoInjectorConfig.AOCInfo.EditableName.GetID(),
                                          ReportResources.AOC20iUnitId,
                                          nameValue,
                                          string.Empty);
            SetSectionData(autoInjectorConfig.AOCInfo.EditableName, p, sectionData);

            // nameValue is reused for the sampler's name and goes through the same check against
            // _emptyString.
            nameValue = string.IsNullOrEmpty(autoInjectorConfig.SamplerInfo.EditableName.GetStringValue()) ? _emptyString : autoInjectorConfig.SamplerInfo.EditableName.GetStringValue();
            p = new ParameterData(autoInjectorConfig.SamplerInfo.EditableName.GetID(),
                                          ReportResources.AOC20sUnitId,
                                          nameValue,
                                          string.Empty);
            // The sampler unit ID row is the last one added. The section is returned with whatever
            // rows SetSectionData has taken in.
            SetSectionData(autoInjectorConfig.SamplerInfo.EditableName, p, sectionData);

            return sectionData; //メソッドの返却値をvoidからSectionDataに変更 20100223
        }
        #endregion
    }
}
