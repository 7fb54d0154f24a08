/*
 * Builds the co-injection report section as a single table with one row per aspiration in the
 * method's vial settings. SectionReportDataCollector creates the empty section from the given
 * resource manager, and the table copies its ID and name. CoInjectionHelper parses
 * Pretreat_CoInjection_VialSettings into the injection list that drives the rows. Each row holds
 * four cells in a fixed order: order, tray, vial and volume, which matches the four column
 * headers.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    public class PretreatCoInjectionDataFactory
    {

        private ParameterDataFactory _parameterDataFactory;
        private System.Resources.ResourceManager _resourceReportSection;

        public PretreatCoInjectionDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // 空のセクションを作成する
            var resultSection = new SectionReportDataCollector(sectionID, _resourceReportSection, null).CreateEmptySection();

            // The table is added to the section before any rows exist, and rows are added to this
            // same table object. An empty injection list therefore gives a section with headers
            // and no rows.
            TableData table = new TableData();

            table.ID = resultSection.ID;
            table.Name = resultSection.Name;
            CoInjectionHelper coInjectionHelperData = new CoInjectionHelper(methodData.Pretreat_CoInjection_VialSettings);
            var injectionList = coInjectionHelperData.Injections;
            var count = injectionList.Length;

            var addTableFormat = new List<string>
            {
            Resources.MethodReportStrings.Pretreat_CoInjection_AspirationOrder,
            Resources.MethodReportStrings.Pretreat_CoInjection_AspirationTray,
            Resources.MethodReportStrings.Pretreat_CoInjection_AspirationVial,
            Resources.MethodReportStrings.Pretreat_CoInjection_AspirationVolume_ColumnName
            };
            // The header order here must stay in step with the order in which each row adds its
            // cells below.
            table.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(addTableFormat, (string)null, (List<string>)null, false));
            resultSection.Add(table);

            for (int index = 0; index < count; index++)
            {
                RowData row = new RowData();
                // RowIndex is zero-based, but the Order cell shows a one-based number, so index 0
                // is displayed as "1".
                row.RowIndex = index;

                // 注入順
                ParameterData dataOrder = new ParameterData();
                dataOrder.ID = "Order";
                dataOrder.Name = Resources.MethodReportStrings.Pretreat_CoInjection_AspirationOrder;
                dataOrder.Value = (index + 1).ToString();
                row.Add(dataOrder);

                // 吸引トレイ
                ParameterData dataTray = new ParameterData();
                dataTray.ID = "Tray";
                dataTray.Name = Resources.MethodReportStrings.Pretreat_CoInjection_AspirationTray;
                // An aspiration from the sample vial shows the sample text in place of a tray.
                if (injectionList[index].UseSampleVial)
                {
                    dataTray.Value = Resources.MethodReportStrings.Pretreat_CoInjection_AspirationTray_Sample;
                }
                else
                {
                    // The tray value is passed through as stored, with no formatting.
                    dataTray.Value = injectionList[index].Tray;
                }
                row.Add(dataTray);

                // 吸引バイアル
                ParameterData dataVial = new ParameterData();
                dataVial.ID = "Vial";
                dataVial.Name = Resources.MethodReportStrings.Pretreat_CoInjection_AspirationVial;
                dataVial.Value = injectionList[index].Vial;
                row.Add(dataVial);

                // 注入量
                ParameterData dataVolume = new ParameterData();
                dataVolume.ID = "Volume";
                dataVolume.Name = Resources.MethodReportStrings.Pretreat_CoInjection_AspirationVolume;

                // These three cases are exclusive and are checked in order, so UseSampleVial wins
                // even if UseSampleVolume is also set. Only the last case sets a unit; the other
                // two leave it unset.
                if (injectionList[index].UseSampleVial)
                {
                    // 使用できない
                    dataVolume.Value = string.Empty;
                }
                else if (injectionList[index].UseSampleVolume)
                {
                    dataVolume.Value = Resources.MethodReportStrings.Pretreat_CoInjection_ReagentVolume_SameAsSample;
                }
                else
                {
                    dataVolume.Unit = UnitString.Unit_uL;
                    var tempValue = injectionList[index].VolumeValue;
                    // This is the same digit rule the string provider uses for injection volume,
                    // for example 9.5 gives "9.5" and 12.4 gives "12".
                    dataVolume.Value = (tempValue < 10) ? tempValue.ToString("f1") : tempValue.ToString("f0");
                }
                row.Add(dataVolume);

                // Each row is added to the table only after all four of its cells have been
                // filled.
                table.Add(row);
            }


            // The section is returned rather than the table, and it already contains the filled
            // table.
            return resultSection;
        }
    }
}
