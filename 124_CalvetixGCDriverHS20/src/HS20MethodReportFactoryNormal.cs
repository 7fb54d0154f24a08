/*
 * Builds the "Method" report for HS20 method data in two passes. GetOrderedDataList first chooses
 * which metadata items appear, and in what order, from the loop/trap process mode, the
 * overlap-injection setting and several batch flags. Create then walks that list, skipping
 * unavailable items. A struct item opens a new section and deepens the indent. A value item
 * becomes a parameter row carrying its display text and unit.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.HS20Definitions;
using static Calvetix.GCDriver.HS20Definitions.HS20BatchPreprocess;
using static Calvetix.GCDriver.HS20Definitions.HS20BatchTable;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Method report information factory for "Normal" process mode.
    /// </summary>
    public class HS20MethodReportFactoryNormal : IReportDataFactory<HS20MethodData>
    {
        /// <summary>
        /// The list order is the report order, since Create adds rows in exactly this sequence.
        /// Items that do not apply to the current modes are left out here rather than filtered
        /// later.
        /// </summary>
        private List<IIDMetaData> GetOrderedDataList(HS20MethodData methodData)
        {
            var configData = methodData.ConfigData;

            // Pressure items pass through this converter so that they are reported in the pressure
            // unit chosen in the configuration data.
            var converter = new ConvertedPressureDataFactory(configData.PressureUnit);
            var loopTrapMode = methodData.LoopTrapMode.GetEnumValue<ProcessMode>();
            var list = new List<IIDMetaData>();

            list.Add(methodData.LoopTrapMode);

            list.Add(methodData.OvenTemp);
            list.Add(methodData.ValveTemp);
            list.Add(methodData.TransferLineTemp);

            // The three trap temperatures are listed only in TrapMode. In any other mode they are
            // absent from the report.
            if (loopTrapMode == ProcessMode.TrapMode) {
                list.Add(methodData.TrapCoolingTemperature);
                list.Add(methodData.TrapHeatingTemperature);
                list.Add(methodData.TrapEquilibriumTemperature);
            }

            list.Add(methodData.AgitationLevel);
            list.Add(methodData.MHITimes);
            // Vent pressure is always converted. Dry purge pressure is converted and listed only
            // in TrapMode.
            list.Add(converter.CreateMetaData(methodData.VentGasPressure));
            if (loopTrapMode == ProcessMode.TrapMode) {
                list.Add(converter.CreateMetaData(methodData.DryPurgeGasPressure));
            }

            list.Add(methodData.ThermostaticTime);
            list.Add(methodData.PressurizationTime);
            list.Add(methodData.PressurizeEquilibriumTime);
            list.Add(methodData.VentTime);
            list.Add(methodData.VentEquilibriumTime);

            if (loopTrapMode == ProcessMode.TrapMode) {
                list.Add(methodData.DryPurgeTime);
            }

            list.Add(methodData.InjectTime);
            list.Add(methodData.NeedleFlushTime);
            list.Add(methodData.GCCycleTime);

            // The batch block appears only when overlap injection is disabled. BatchData itself is
            // added first so that Create opens its section before the batch values that follow.
            if (configData.EnableOverlapInjection.GetBoolValue() == false) {
                list.Add(methodData.BatchData);
                list.Add(methodData.BatchData.SystemReady);
                // Each extend time is listed only when its matching ready flag is true. For
                // example, if SystemReady is false, SystemReadyExtendTime is left out.
                if (methodData.BatchData.SystemReady.GetBoolValue() == true) {
                    list.Add(methodData.BatchData.SystemReadyExtendTime);
                }
                list.Add(methodData.BatchData.GCReady);
                if (methodData.BatchData.GCReady.GetBoolValue() == true) {
                    list.Add(methodData.BatchData.GCReadyExtendTime);
                }
                if (loopTrapMode == ProcessMode.TrapMode) {
                    list.Add(methodData.BatchData.TrapCoolingReady);
                    if (methodData.BatchData.TrapCoolingReady.GetBoolValue() == true) {
                        list.Add(methodData.BatchData.TrapReadyExtendTime);
                    }
                }
                list.Add(methodData.BatchData.NeedleCheck);
                list.Add(methodData.BatchData.PressureProfileErrorAction);
                // The skip-times threshold is listed only when the pressure-profile error action
                // is Skip. For any other action it is omitted.
                if (methodData.BatchData.PressureProfileErrorAction.GetEnumValue<PressProfileFailedActions>() == PressProfileFailedActions.Skip) {
                    list.Add(methodData.BatchData.SkipTimesThreshold);
                }
                list.Add(methodData.BatchData.NoVialAction);
            }

            return list;
        }

        /// <summary>
        /// Create method report data.
        /// </summary>
        /// <param name="rootData">Method data.</param>
        /// <returns>Created report data.</returns>
        public ReportData Create(HS20MethodData rootData)
        {
            ReportData document = new ReportData();
            document.ID = "Method";
            document.Name = ReportResource.Title_Method;
            document.ModuleDisplayName = ReportResource.ModuleDisplayName;
            document.ModuleType = ReportResource.ModuleType;

            TextReportIndent currentIndent = new TextReportIndent(0);
            ModelNameTitleFormat titleFormat = new ModelNameTitleFormat(ReportResource.ModuleDisplayName);
            document.SetFormat(titleFormat);

            var dataList = GetOrderedDataList(rootData);

            // This stays null until the first struct is reached. Value rows met before that point
            // are added directly to the document.
            SectionData currentStructSection = null;
            SectionData generalSection = new SectionData("General", string.Empty);
            generalSection.SetFormat(new SectionTitleFormat(currentIndent));
            var sectionIndent = currentIndent;

            foreach (var data in dataList) {
                // An unavailable struct is skipped as well. Its children then go into whichever
                // section, or top level, was current before it.
                if (data.IsAvailable() == false) {
                    continue;
                }

                // A struct opens a section at the current indent, and the indent is then deepened
                // for the rows after it. The current section is never reset, so every later value
                // lands in the most recent struct section. Example: BatchData opens a section at
                // indent 0, and SystemReady becomes a row at the sub-indent inside it.
                if (data is IIDDataStruct) {
                    // Data struct
                    var structSection = new SectionData(data.GetID(), data.GetDisplayName());
                    structSection.SetFormat(new SectionTitleFormat(sectionIndent));
                    document.Add(structSection);

                    currentStructSection = structSection;
                    sectionIndent = sectionIndent.CreateSub();
                }
                else {
                    // Data value.
                    var iidData = data as IIDData;

                    var vr = new ParameterData();
                    vr.SetFormat(new DefaultFormat(sectionIndent));
                    vr.ID = iidData.GetID();
                    vr.Name = iidData.GetDisplayName();

                    // When the item can format its own display value, that text is used. Otherwise
                    // the raw value's display string is used.
                    var dataValue = iidData.GetValue() as IValue;
                    var displayDataValue = iidData as IMetaDataDisplayValue;
                    if (displayDataValue != null) {
                        vr.Value = displayDataValue.GetDisplayValue(dataValue);
                    }
                    else {
                        vr.Value = dataValue.GetDisplayString();
                    }

                    // A unit is filled in only for items that supply one. For other items the unit
                    // is left unset.
                    var metaDataUnit = iidData as IMetaDataUnit;
                    if (metaDataUnit != null) {
                        vr.Unit = metaDataUnit.GetUnitString();
                    }

                    if (currentStructSection == null) {
                        document.Add(vr);
                    } else {
                        currentStructSection.Add(vr);
                    }
                }
            }

            return document;
        }
    }
}
