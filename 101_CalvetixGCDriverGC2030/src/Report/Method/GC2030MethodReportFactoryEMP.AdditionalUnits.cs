/*
 * Builds the "additional units" part of a method report: a heading section, then one section per
 * auxiliary flow (APC) module and one per additional heater, each followed by its program table.
 * CreateAdditionalUnitSections drives the order, calling a Create…Section method for the section
 * body and then a Set…Program method that appends the table to that same section. A brief report
 * keeps only units marked for use, while a full report also appends the units that the filters
 * left out. Method values come from the _dicAddFlowMethod and _dicAddHeaterMethod lookups, keyed
 * by each module's ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData>
    {
        protected List<SectionData> CreateAdditionalUnitSections()
        {
            List<SectionData> list = new List<SectionData>();

            // The first entry carries no title of its own; its one parameter holds the level-3
            // heading text for the whole block.
            SectionData top = new SectionData("AdditionalUnit", string.Empty);
            ParameterData tem = new ParameterData("AdditionalUnit", CreateSectionTitle(ReportResources.Title_Method_AdditionalUnit, 3), string.Empty, string.Empty);
            top.Add(tem);

            list.Add(top);

            // The index rises before each section is built, even if that section is then dropped.
            // For example, in a brief report with three used APC modules whose second method is
            // unavailable, only sections titled 1 and 3 appear.
            int additionalUnitIndex = 0;
            List<APCModuleConfig> apcModules = _configData.Modules.GCAPCs.GetAPCConfigList().Where(n => n.IsAvailable()).ToList();

            if (_briefReport)
            {
                apcModules = apcModules.Where(n => n.Use.GetBoolValue() == true).ToList();
            }
            foreach (APCModuleConfig onemodule in apcModules)
            {
                additionalUnitIndex++;
                SectionData oneApc = CreateAddFlowSection(onemodule, additionalUnitIndex);
                // Null comes back only in a brief report whose APC method is unavailable; such a
                // module is left out entirely.
                if (oneApc == null)
                {
                    continue;
                }
                SetAddFlowProgram(onemodule, oneApc, additionalUnitIndex);
                list.Add(oneApc);
            }

            // In a full report, unavailable modules are listed after the available ones, and their
            // numbering carries on from the first loop.
            if (_briefReport == false)
            {
                List<APCModuleConfig> flows = _configData.Modules.GCAPCs.GetAPCConfigList().Where(n => n.IsAvailable() == false).ToList();
                foreach (APCModuleConfig onemodule in flows)
                {
                    additionalUnitIndex++;
                    SectionData oneApc = CreateAddFlowSection(onemodule, additionalUnitIndex);
                    // CreateAddFlowSection never returns null outside a brief report, so the
                    // section can be used here without a check.
                    SetAddFlowProgram(onemodule, oneApc, additionalUnitIndex);
                    list.Add(oneApc);
                }
            }

            int heaterIndex = 0;
            List<HeaterModuleConfig> heaters = _configData.Modules.GCHeaters.GetAvailableHeaters().Where
                                                                                        (
                                                                                            n => n.Purpose.GetEnumValue() == HeaterUseType.AddHeater &&
                                                                                            n.IsAvailable()
                                                                                        ).ToList();
            if (_briefReport)
            {
                heaters = heaters.Where(n => n.Use.GetBoolValue() == true).ToList();
            }
            foreach (HeaterModuleConfig oneHeater in heaters)
            {
                heaterIndex++;
                SectionData oneHeaterSection = CreateAddHeaterSection(oneHeater, heaterIndex);
                SetAddHeaterProgram(oneHeater, oneHeaterSection, heaterIndex);
                list.Add(oneHeaterSection);
            }

            if (_briefReport == false)
            {
                // This walks every heater in the collection, not just AddHeater ones, and skips
                // those already listed. Heaters with another purpose, or unavailable ones,
                // therefore get title-only sections numbered after the listed heaters.
                foreach (HeaterModuleConfig oneHeater in _configData.Modules.GCHeaters.OfType<HeaterModuleConfig>())
                {
                    if (heaters.Contains(oneHeater))
                    {
                        continue;
                    }
                    heaterIndex++;
                    SectionData oneHeaterSection = CreateAddHeaterSection(oneHeater, heaterIndex);
                    SetAddHeaterProgram(oneHeater, oneHeaterSection, heaterIndex);
                    list.Add(oneHeaterSection);
                }
            }

            return list;
        }

        protected SectionData CreateAddFlowSection(APCModuleConfig apcModule, int index)
        {
            string title = CreateSectionTitle(string.Format(ReportResources.Title_Method_AddFlow_Format, index), 3);
            APCMethod apc = _dicAddFlowMethod[apcModule.GetID()];
            SectionData top = new SectionData(apc.GetID(), title);

            // An unavailable method gives a section with only its title in a full report, and
            // nothing at all in a brief one.
            if (apc.IsAvailable() == false)
            {
                if (_briefReport)
                {
                    return null;
                }
                else
                {
                    return top;
                }
            }

            ParameterData tem;
            tem = new ParameterData(apcModule.Name.GetID(), apcModule.Name.GetDisplayName(), apcModule.Name.GetStringValue(), string.Empty);
            SetSectionData(apcModule.Name, tem, top);

            tem = new ParameterData(apcModule.GasType.GetID(), apcModule.GasType.GetDisplayName(), apcModule.GasType.GetDisplayValue(), string.Empty);
            SetSectionData(apcModule.GasType, tem, top);

            // This reduces to: show pressure in a full report, or in a brief report only when the
            // module is in pressure control mode.
            if (!_briefReport || (_briefReport && apcModule.ControlMode.GetEnumValue() == AuxAPCControlMode.Press))
            {
                // The pressure goes through the shared pressure factory before it becomes a report
                // parameter, so it is shown in that factory's form rather than as the raw method
                // value.
                IIDMetaData pressureMetaData = _convertPressureDataFactory.CreateMetaData(apc.Pressure);
                tem = CreateParamForMetaData(pressureMetaData, new string[] { });
                SetSectionData(apc.Pressure, tem, top);
            }

            return top;
        }

        private void SetAddFlowProgram(APCModuleConfig apcModule, SectionData section, int index)
        {
            // This guards against the null that CreateAddFlowSection returns for skipped modules
            // in a brief report.
            if (section == null)
            {
                return;
            }
            APCMethod apc = _dicAddFlowMethod[apcModule.GetID()];

            TextReportIndent indent    = new TextReportIndent(0);
            TableData        addFlowPT = null;
            MethodProgramReportData methodData = new MethodProgramReportData(apc.PressureProgram.GetID(), apc.PressureProgram.GetDisplayName());
            {
                // The pressure factory is attached before the program data is loaded and the table
                // is built.
                methodData.SetConvertPressureFactory(_convertPressureDataFactory);
                if (methodData.SetProgramData<PressProgramElement>(apc.PressureProgram.Elements))
                {
                    // The table is built only when SetProgramData reports success; otherwise
                    // addFlowPT stays null.
                    addFlowPT = methodData.CreateTableData(indent, 0);
                }
            }

            PressProgramElement inner = apc.PressureProgram.Elements.EntryMetaData;
            // The section is always given this entry, even when the table is null. The entry
            // element's Rate, Press and HoldTime members are passed along with the table.
            section.Add(CreateTableData(addFlowPT, apc.PressureProgram.GetID(), string.Format(ReportResources.Title_Method_AddFlowPressProgram_Format, index), inner.Rate, inner.Press, inner.HoldTime));
        }

        protected SectionData CreateAddHeaterSection(HeaterModuleConfig oneHeater, int index)
        {
            string title = CreateSectionTitle(string.Format(ReportResources.Title_Method_AddHeater_Format, index), 3);
            DoubleData heaterParam = _dicAddHeaterMethod[oneHeater.GetID()];
            SectionData heaterSection = new SectionData(heaterParam.GetID(), title);

            // A section with only its title is returned when the heater's method value is
            // unavailable or when the heater is not an AddHeater. That covers the extra heaters
            // added by the full-report loop.
            if (heaterParam.IsAvailable() == false || oneHeater.Purpose.GetEnumValue() != HeaterUseType.AddHeater)
            {
                return heaterSection;
            }

            ParameterData paramData;
            paramData = new ParameterData(oneHeater.Name.GetID(), oneHeater.Name.GetDisplayName(), oneHeater.Name.GetStringValue(), string.Empty);
            heaterSection.Add(paramData);
            // The text uses the value's own precision. For example, 150 with 2 decimal places
            // gives "150.00", followed by the unit string.
            paramData = new ParameterData(heaterParam.GetID(), ReportResources.Temperature, heaterParam.GetDoubleValue().ToString("F" + heaterParam.GetDecimalPlaces()), heaterParam.GetUnitString());
            heaterSection.Add(paramData);

            return heaterSection;
        }

        private void SetAddHeaterProgram(HeaterModuleConfig oneHeater, SectionData section, int index)
        {
            // Only a heater on the satellite oven port gets a program table, and that table always comes
            // from the one shared heater temperature program, not from anything per heater.
            if (oneHeater.Port.GetEnumValue() != HeaterPort.SatelliteOven)
            {
                return;
            }

            // As in the flow program, a failed SetProgramData leaves data null, and a null table
            // is still added below.
            TableData data = null;
            TextReportIndent indent = new Calvetix.GCGenericReport.TextReportIndent(0);
            MethodProgramReportData methodData = new MethodProgramReportData(_methodData.HeatersMethod.HeaterTempProgram.GetID(), _methodData.HeatersMethod.HeaterTempProgram.GetDisplayName());
            if (methodData.SetProgramData<TempProgramElement>(_methodData.HeatersMethod.HeaterTempProgram.Elements))
            {
                data = methodData.CreateTableData(indent, 0);
            }

            // The entry element's Rate, Temp and HoldTime members are passed with the table, and
            // the title uses this heater's index.
            TempProgramElement inner = _methodData.HeatersMethod.HeaterTempProgram.Elements.EntryMetaData;
            section.Add(CreateTableData(data, _methodData.HeatersMethod.HeaterTempProgram.GetID(), string.Format(ReportResources.Title_Method_AddHeaterTempProgram_Format, index), inner.Rate, inner.Temp, inner.HoldTime));
        }

    }
}
