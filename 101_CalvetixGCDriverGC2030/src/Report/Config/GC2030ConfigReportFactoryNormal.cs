/*
 * Turns a GC-2030 configuration object into a tree of report sections and parameter rows. Two
 * builders reset three ID-keyed dictionaries, which hold child lists, section markers and title
 * overrides; one builder serves the audit report and the other the normal report. Each builder
 * then fills a root list through a series of Set methods that register child lists under parent
 * IDs. CreateAndAddParameterData walks the root list recursively and looks each structured entry's
 * ID up in those dictionaries to find its children, marker and title. The dictionaries are
 * instance state, so a builder must run before each walk, and each ID may be registered only once
 * per build.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Calvetix.GCDriver.GC2030.Report.Config
{

    /// <summary>
    /// Report-data factory for GCZConfigData. Create yields the normal report, grouped by
    /// analytical line. CreateAuditReport yields the audit report, which registers entries for each
    /// autosampler, injection port, detector and AFT slot, and it also returns the IDs of rows this
    /// class synthesizes only for the report.
    /// </summary>
    public class GC2030ConfigReportFactoryNormal : IReportDataFactory<GCZConfigData>
    {
        #region private

        /// <summary>
        /// Maps a parent ID to its ordered child entries. CreateAndAddParameterData expands a
        /// structured entry only when its ID is a key here.
        /// </summary>
        private Dictionary<string, List<IIDMetaData>> dictSubSectionDataList;
        /// <summary>
        /// Maps an ID to the bracket style passed to GC2030SectionFormat; IDs missing here are
        /// drawn with Marker.None.
        /// </summary>
        private Dictionary<string, GC2030SectionFormat.Marker> dictMarkerDataList;
        /// <summary>
        /// Maps an ID to a title that replaces the entry's own display name, for section headers
        /// and leaf rows alike.
        /// </summary>
        private Dictionary<string, string> dictRenameData;
        /// <summary>
        /// Holds the IDs of the ReportMetatData rows this class creates itself for the available
        /// and line summaries. It is filled only during the audit build and handed back through
        /// CreateAuditReport's out parameter.
        /// </summary>
        private List<string> _addedIdList;
        private ConvertedPressureDataFactory _convertPressureDataFactory;
        /// <summary>
        /// Prefix for line summary titles. It is empty until the audit build sets it, and only the
        /// audit-only All-info methods read it.
        /// </summary>
        private string _lineModifyTemplate = string.Empty;
        /// <summary>
        /// Maps a resource key plus an enum value name to display text; used here for the
        /// primary-pressure row of injection ports.
        /// </summary>
        private GCZEnumResourceProvider _enumProvider = new GCZEnumResourceProvider();

        /// <summary>
        /// Builds the audit root list in this order: connection, GC general, then autosamplers,
        /// injection ports, detectors and AFTs with every slot plus summary rows, then additional
        /// heaters and flow controllers. The analytical-line grouping of the normal report is not
        /// used here.
        /// </summary>
        List<IIDMetaData> GetAuditOrderedDataList(GCZConfigData configData)
        {
            List<IIDMetaData> rootMetaDataList = new List<IIDMetaData>();

            // Each build gets fresh dictionaries. Dictionary.Add throws ArgumentException on a
            // repeated key, so keeping the previous build's maps would fail on the second report
            // made by the same instance.
            dictSubSectionDataList = new Dictionary<string, List<IIDMetaData>>();
            dictMarkerDataList = new Dictionary<string, GC2030SectionFormat.Marker>();
            dictRenameData = new Dictionary<string, string>();

            // The audit ID list and the line template are reset only here; GetOrderedDataList
            // leaves them as the last audit build left them.
            _addedIdList = new List<string>();
            // The All-info methods pass the line number to String.Format on this template, so the
            // number appears only where the joined resource text contains a {0} placeholder.
            _lineModifyTemplate = ReportResources.LineInfo + " - " + ReportResources.AnalyticalLine + " - ";
            _convertPressureDataFactory = new ConvertedPressureDataFactory(configData.GCGeneral.PressUnitMax);

            // Communication settings are added first, so they form the first top-level section of
            // the report.
            SetConnectionInfo(configData, rootMetaDataList);

            // The synthetic section ID is the GCGeneral ID plus "Settings". That keeps it apart
            // from GCGeneral's own ID, under which SetGCGeneralWhole registers a separate child
            // list.
            SectionMetaData GCGeneralSection = new SectionMetaData(configData.GCGeneral.GetID() + "Settings", ReportResources.GCGeneral);
            List<IIDMetaData> _GCGeneralList = new List<IIDMetaData>();
            // Each of these six entries is expanded later through the child list that its Set
            // method below registers under the entry's ID.
            _GCGeneralList.Add(configData.GCGeneral);
            _GCGeneralList.Add(configData.GCGeneral.SystemOn);
            _GCGeneralList.Add(configData.GCGeneral.SystemOff);
            _GCGeneralList.Add(configData.GCConfig.GCCRG);
            _GCGeneralList.Add(configData.GCInfo);
            _GCGeneralList.Add(configData.GCConfig.HePurifiers);

            dictSubSectionDataList.Add(GCGeneralSection.GetID(), _GCGeneralList);
            dictMarkerDataList.Add(GCGeneralSection.GetID(), GC2030SectionFormat.Marker.SquareBracket);
            rootMetaDataList.Add(GCGeneralSection);

            // These calls register the child lists for the six entries above. Output order follows
            // _GCGeneralList, not the order of these calls, but all of them must run before
            // CreateAndAddParameterData.
            SetGCGeneralWhole(configData);
            SetGCGeneralStart(configData);
            SetGCGeneralStop(configData);
            SetGCGeneralCRGRelay(configData);
            // Passing false leaves the six flow-controller subsections out of the device
            // information.
            SetGCGeneralDevice(configData, false);
            SetGCGeneralHePurifiers(configData);

            // Each All-info method appends its available, line and per-slot sections straight to
            // the root list rather than to a wrapping section.
            SetAutosamplerAllInfo(configData, rootMetaDataList);
            SetInjectionPortAllInfo(configData, rootMetaDataList);
            SetDetectorAllInfo(configData, rootMetaDataList);
            SetAftAllInfo(configData, rootMetaDataList);

            // Passing false adds the available and line summary sections and keeps every available
            // heater or flow controller, not only those in use.
            SetAddHeater(configData, rootMetaDataList, false);
            SetAddFlow(configData, rootMetaDataList, false);

            return rootMetaDataList;
        }

        /// <summary>
        /// Builds the normal root list. It holds the same connection and GC general sections, then
        /// one section per configured analytical line with that line's modules, then the additional
        /// heaters and flow controllers that are in use.
        /// </summary>
        List<IIDMetaData> GetOrderedDataList(GCZConfigData configData)
        {
            List<IIDMetaData> rootMetaDataList = new List<IIDMetaData>();

            // Same reset as the audit build, without _addedIdList and the line template, which the
            // normal path does not read.
            dictSubSectionDataList = new Dictionary<string, List<IIDMetaData>>();
            dictMarkerDataList = new Dictionary<string, GC2030SectionFormat.Marker>();
            dictRenameData = new Dictionary<string, string>();
            _convertPressureDataFactory = new ConvertedPressureDataFactory(configData.GCGeneral.PressUnitMax);

            SetConnectionInfo(configData, rootMetaDataList);

            SectionMetaData GCGeneralSection = new SectionMetaData(configData.GCGeneral.GetID() + "Settings", ReportResources.GCGeneral);
            List<IIDMetaData> _GCGeneralList = new List<IIDMetaData>();
            _GCGeneralList.Add(configData.GCGeneral);
            _GCGeneralList.Add(configData.GCGeneral.SystemOn);
            _GCGeneralList.Add(configData.GCGeneral.SystemOff);
            _GCGeneralList.Add(configData.GCConfig.GCCRG);
            _GCGeneralList.Add(configData.GCInfo);
            _GCGeneralList.Add(configData.GCConfig.HePurifiers);

            dictSubSectionDataList.Add(GCGeneralSection.GetID(), _GCGeneralList);
            dictMarkerDataList.Add(GCGeneralSection.GetID(), GC2030SectionFormat.Marker.SquareBracket);
            rootMetaDataList.Add(GCGeneralSection);

            SetGCGeneralWhole(configData);
            SetGCGeneralStart(configData);
            SetGCGeneralStop(configData);
            SetGCGeneralCRGRelay(configData);
            // Passing true adds the six flow-controller subsections to the device information.
            SetGCGeneralDevice(configData, true);
            SetGCGeneralHePurifiers(configData);

            // Replaces the four All-info calls of the audit build with grouping by line.
            SetAnalysisLineInfo(configData, rootMetaDataList);

            // Passing true drops the summary sections and keeps only heaters and flow controllers
            // whose IsUsing() is true.
            SetAddHeater(configData, rootMetaDataList, true);
            SetAddFlow(configData, rootMetaDataList, true);

            return rootMetaDataList;
        }

        /// <summary>
        /// Creates one section per analytical line up to Modules.NumberOfLines and fills it with
        /// that line's autosampler, injection port, detectors and AFT. All line sections are then
        /// wrapped in a single AnalyticalLine section on the root list.
        /// </summary>
        private void SetAnalysisLineInfo(GCZConfigData configData, List<IIDMetaData> rootMetaDataList)
        {
            List<IIDMetaData> lineSetList = new List<IIDMetaData>();

            // Enum.GetValues returns the values in ascending order of their underlying values.
            // Lines are therefore visited in rising order, and the break below ends the scan at
            // the first line beyond the configured count.
            foreach (ELineNo lineNo in Enum.GetValues(typeof(ELineNo)))
            {
                if (lineNo == ELineNo.NotInLine)
                {
                    continue;
                }
                else if ((int)lineNo > configData.Modules.NumberOfLines.GetIntValue())
                {
                    // Example: if NumberOfLines returns 1, a line whose value is 1 is built, and
                    // the first line whose value is 2 stops the loop, so no later line is built
                    // either.
                    break;
                }
                // The numeric enum value names the section; a line whose value is 2 becomes
                // "AnalyticalLine2", and the same number fills the display-name resource.
                string sectionName = String.Format("AnalyticalLine{0}", ((int)lineNo).ToString());
                string displayName = String.Format(ConfigReportResources.MainTreeNode_AnalyticalLine, ((int)lineNo).ToString());
                SectionMetaData LineSection = new SectionMetaData(sectionName, displayName);
                // Line sections use the Equal marker, while the module entries inside them get the
                // Inquality marker from their own Set methods.
                dictMarkerDataList.Add(LineSection.GetID(), GC2030SectionFormat.Marker.Equal);
                lineSetList.Add(LineSection);

                List<IIDMetaData> _lineList = new List<IIDMetaData>();

                // Modules are appended in this fixed order. Each Set method returns without adding
                // anything when the line has no module of its kind, so a line section can end up
                // empty.
                SetAutosamplerInfo(configData, _lineList, lineNo);
                SetInjectionPortInfo(configData, _lineList, lineNo);
                SetDetectorInfo(configData, _lineList, lineNo);
                SetAftInfo(configData, _lineList, lineNo);

                // The child list is keyed by sectionName, the same string passed as the section's
                // ID above.
                dictSubSectionDataList.Add(sectionName, _lineList);
            }

            // The wrapping section is added only when at least one line passed the count check;
            // otherwise the report has no line settings at all.
            if (lineSetList.Count > 0)
            {
                SectionMetaData LineSettingSection = new SectionMetaData("AnalyticalLine", ReportResources.LineSetting);
                rootMetaDataList.Add(LineSettingSection);
                dictSubSectionDataList.Add(LineSettingSection.GetID(), lineSetList);
                dictMarkerDataList.Add(LineSettingSection.GetID(), GC2030SectionFormat.Marker.SquareBracket);
            }
        }

        /// <summary>
        /// Audit view of the four AFT slots. It builds a summary of available units, a summary of
        /// the units on Line1 and Line2, then a detail section registered for every slot, whether
        /// or not it is available.
        /// </summary>
        private void SetAftAllInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList)
        {
            List<AFTModuleConfig> allAftList = new List<AFTModuleConfig>();
            allAftList.Add(configData.Modules.GCAFTs.AFT1);
            allAftList.Add(configData.Modules.GCAFTs.AFT2);
            allAftList.Add(configData.Modules.GCAFTs.AFT3);
            allAftList.Add(configData.Modules.GCAFTs.AFT4);

            // Summary sections carry an empty title. Their IDs add an "available" or "line" suffix
            // to the group ID, so they cannot clash with the group's own ID.
            SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCAFTs.GetID() + "available", string.Empty);
            lineSettingList.Add(avaiableSection);

            List<IIDMetaData> avaiableList = new List<IIDMetaData>();
            // Only available units get a summary row. Each row's value is the unit's display name,
            // and its ID is the unit ID plus "available", which is also recorded in _addedIdList.
            List<AFTModuleConfig> connectedAftList = allAftList.Where(n => n.IsAvailable()).ToList();
            foreach (AFTModuleConfig aftModule in connectedAftList)
            {
                ReportMetatData reportMetaData = new ReportMetatData(aftModule.GetID() + "available", string.Empty, aftModule.GetDisplayName());
                avaiableList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

            SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCAFTs.GetID() + "line", string.Empty);
            lineSettingList.Add(lineSection);

            List<IIDMetaData> lineList = new List<IIDMetaData>();
            // FirstOrDefault takes the first slot, in AFT1 to AFT4 order, assigned to Line1. Any
            // further units on that line are not listed in this summary.
            AFTModuleConfig lineContents = allAftList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line1);
            if (lineContents != null)
            {
                // The title is the formatted template followed by the AFT group display name. The
                // row value is the unit's AFTNo display value, and the ID is the group ID plus
                // "Line1".
                string lineDisplayName = String.Format(_lineModifyTemplate, 1)
                                        + configData.Modules.GCAFTs.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCAFTs.GetID() + ELineNo.Line1.ToString(),
                                            lineDisplayName,
                                            lineContents.AFTNo.GetDisplayValue());
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            // Same lookup for Line2; a line with no AFT adds no row, so lineList may be empty.
            lineContents = allAftList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line2);
            if (lineContents != null)
            {
                string lineDisplayName = String.Format(_lineModifyTemplate, 2)
                                        + configData.Modules.GCAFTs.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCAFTs.GetID() + ELineNo.Line2.ToString(),
                                            lineDisplayName,
                                            lineContents.AFTNo.GetDisplayValue());
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(lineSection.GetID(), lineList);

            // Detail sections are keyed by the module ID and titled with the module's AFTNo
            // display value.
            foreach (AFTModuleConfig aftModule in allAftList)
            {
                SectionMetaData aftSection = new SectionMetaData(aftModule.GetID(), aftModule.AFTNo.GetDisplayValue());
                lineSettingList.Add(aftSection);

                List<IIDMetaData> aftList = new List<IIDMetaData>();
                aftList.Add(aftModule.Name);
                aftList.Add(aftModule.UnitType);

                aftList.Add(aftModule.APCPort);
                // The APC port row gets a fixed title. Because Dictionary.Add rejects repeats,
                // each AFT's APCPort must have a distinct ID across the four slots.
                dictRenameData.Add(aftModule.APCPort.GetID(), ReportResources.AFT_APCPort );

                List<APCModuleConfig> allApcList = configData.Modules.GCAPCs.GetAPCConfigList();
                // The first APC whose port equals this AFT's APC port supplies a Flow Control
                // subsection listing its type, port and slot; with no match the subsection is left
                // out. The subsection ID is the APC ID plus "_FlowCtrl", so each APC port may back
                // only one AFT per build.
                APCModuleConfig apc = allApcList.FirstOrDefault(n => n.Port.GetEnumValue() == aftModule.APCPort.GetEnumValue());
                if (apc != null)
                {
                    //Flow Control
                    SectionMetaData flowCtrlSection = new SectionMetaData(apc.GetID() + "_FlowCtrl", ReportResources.FlowCtrlTitle);
                    aftList.Add(flowCtrlSection);

                    List<IIDMetaData> flowCtrlChildList = new List<IIDMetaData>();
                    flowCtrlChildList.Add(apc.UnitType);
                    flowCtrlChildList.Add(apc.Port);
                    flowCtrlChildList.Add(apc.Slot);
                    dictSubSectionDataList.Add(flowCtrlSection.GetID(), flowCtrlChildList);
                }

                // The restrictor count and restrictor 1, with its length and inner diameter, are
                // listed for every unit type.
                aftList.Add(aftModule.Restrictors.NumberOfRestrictors);
                aftList.Add(aftModule.Restrictors.Restrictor1);
                List<IIDMetaData> restrictorChildList1 = new List<IIDMetaData>();

                restrictorChildList1.Add(aftModule.Restrictors.Restrictor1.Length);
                restrictorChildList1.Add(aftModule.Restrictors.Restrictor1.InnerDiameter);
                dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor1.GetID(), restrictorChildList1);
                dictRenameData.Add(aftModule.Restrictors.Restrictor1.GetID(), ReportResources.Restrictor1);

                // Restrictor 2 is listed only for Divider and Switch units, and restrictor 3 only
                // inside that case when three restrictors are selected. Whatever
                // NumberOfRestrictors says, other unit types show restrictor 1 alone.
                if (aftModule.UnitType.GetEnumValue() == AFTType.Divider || aftModule.UnitType.GetEnumValue() == AFTType.Switch)
                {
                    aftList.Add(aftModule.Restrictors.Restrictor2);
                    List<IIDMetaData> restrictorChildList2 = new List<IIDMetaData>();

                    restrictorChildList2.Add(aftModule.Restrictors.Restrictor2.Length);
                    restrictorChildList2.Add(aftModule.Restrictors.Restrictor2.InnerDiameter);
                    dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor2.GetID(), restrictorChildList2);

                    if (aftModule.Restrictors.NumberOfRestrictors.GetEnumValue() == ENumOfRestrictor.Three)
                    {
                        aftList.Add(aftModule.Restrictors.Restrictor3);
                        List<IIDMetaData> restrictorChildList3 = new List<IIDMetaData>();

                        restrictorChildList3.Add(aftModule.Restrictors.Restrictor3.Length);
                        restrictorChildList3.Add(aftModule.Restrictors.Restrictor3.InnerDiameter);
                        dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor3.GetID(), restrictorChildList3);

                    }
                }

                // The detail list is registered after all nested lists. Its order is name, unit
                // type, APC port, optional flow control, restrictor count, then the restrictors.
                dictSubSectionDataList.Add(aftSection.GetID(), aftList);
            }
        }

        /// <summary>
        /// Per-line AFT builder for the normal report. It adds the line's AFT module itself as the
        /// entry and registers its details under the module ID. It also gives the entry the
        /// Inquality marker and the AFT group display name as title.
        /// </summary>
        private void SetAftInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList, ELineNo lineNo)
        {
            AFTModuleConfig aftModule = configData.Modules.GCAFTs.GetAFTConfig(lineNo);
            // When GetAFTConfig returns null, nothing is added or registered for this line.
            if (aftModule == null)
            {
                return;
            }

            // The module object itself is the entry here. Its IsAvailable decides whether the
            // section renders, and its ID keys the details registered below.
            lineSettingList.Add(aftModule);

            List<IIDMetaData> aftList = new List<IIDMetaData>();
            aftList.Add(aftModule.Name);
            // Unlike the audit detail list, this list has no APC port row; the port only shows
            // through the flow-control subsection.
            aftList.Add(aftModule.UnitType);

            List<APCModuleConfig> allApcList = configData.Modules.GCAPCs.GetAPCConfigList();
            APCModuleConfig apc = allApcList.FirstOrDefault(n => n.Port.GetEnumValue() == aftModule.APCPort.GetEnumValue());
            if (apc != null)
            {
                //Flow Control
                SectionMetaData flowCtrlSection = new SectionMetaData(apc.GetID() + "_FlowCtrl", ReportResources.FlowCtrlTitle);
                aftList.Add(flowCtrlSection);

                List<IIDMetaData> flowCtrlChildList = new List<IIDMetaData>();
                flowCtrlChildList.Add(apc.UnitType);
                flowCtrlChildList.Add(apc.Port);
                flowCtrlChildList.Add(apc.Slot);
                dictSubSectionDataList.Add(flowCtrlSection.GetID(), flowCtrlChildList);
            }    

            aftList.Add(aftModule.Restrictors.NumberOfRestrictors);
            aftList.Add(aftModule.Restrictors.Restrictor1);
            List<IIDMetaData> restrictorChildList1 = new List<IIDMetaData>();

            restrictorChildList1.Add(aftModule.Restrictors.Restrictor1.Length);
            restrictorChildList1.Add(aftModule.Restrictors.Restrictor1.InnerDiameter);
            dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor1.GetID(), restrictorChildList1);
            dictRenameData.Add(aftModule.Restrictors.Restrictor1.GetID(), ReportResources.Restrictor1);

            // Restrictors 2 and 3 follow the same gating as in SetAftAllInfo.
            if (aftModule.UnitType.GetEnumValue() == AFTType.Divider || aftModule.UnitType.GetEnumValue() == AFTType.Switch)
            {
                aftList.Add(aftModule.Restrictors.Restrictor2);
                List<IIDMetaData> restrictorChildList2 = new List<IIDMetaData>();

                restrictorChildList2.Add(aftModule.Restrictors.Restrictor2.Length);
                restrictorChildList2.Add(aftModule.Restrictors.Restrictor2.InnerDiameter);
                dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor2.GetID(), restrictorChildList2);

                if (aftModule.Restrictors.NumberOfRestrictors.GetEnumValue() == ENumOfRestrictor.Three)
                {
                    aftList.Add(aftModule.Restrictors.Restrictor3);
                    List<IIDMetaData> restrictorChildList3 = new List<IIDMetaData>();

                    restrictorChildList3.Add(aftModule.Restrictors.Restrictor3.Length);
                    restrictorChildList3.Add(aftModule.Restrictors.Restrictor3.InnerDiameter);
                    dictSubSectionDataList.Add(aftModule.Restrictors.Restrictor3.GetID(), restrictorChildList3);
                }
            }

            // The section shows the AFT group display name rather than the module's own display
            // name, through dictRenameData.
            dictSubSectionDataList.Add(aftModule.GetID(), aftList);
            dictMarkerDataList.Add(aftModule.GetID(), GC2030SectionFormat.Marker.Inquality);
            dictRenameData.Add(aftModule.GetID(), configData.Modules.GCAFTs.GetDisplayName());
        }


        /// <summary>
        /// Audit view of the four autosampler slots. It adds available and line summaries, then the
        /// autosampler group entry, whose child list holds one detail section per slot.
        /// </summary>
        private void SetAutosamplerAllInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList)
        {
            List<AutoSamplerModuleConfig> allAutoSamplerList = new List<AutoSamplerModuleConfig>();
            allAutoSamplerList.Add(configData.Modules.GCAutoSamplers.AOC20i);
            allAutoSamplerList.Add(configData.Modules.GCAutoSamplers.AOC20is);
            allAutoSamplerList.Add(configData.Modules.GCAutoSamplers.AOC20dM);
            allAutoSamplerList.Add(configData.Modules.GCAutoSamplers.AOC20dS);

            SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCAutoSamplers.GetID() + "available", string.Empty);
            lineSettingList.Add(avaiableSection);

            List<IIDMetaData> avaiableList = new List<IIDMetaData>();
            // Summary rows and their IDs follow the same pattern as the AFT summary, with each
            // available unit's display name as the value.
            List<AutoSamplerModuleConfig> connectedAutoSampler = allAutoSamplerList.Where(n => n.IsAvailable()).ToList();
            foreach (AutoSamplerModuleConfig autoSamplerModule in connectedAutoSampler)
            {
                ReportMetatData reportMetaData = new ReportMetatData(autoSamplerModule.GetID() + "available", string.Empty, autoSamplerModule.GetDisplayName());
                avaiableList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

            SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCAutoSamplers.GetID() + "line", string.Empty);
            lineSettingList.Add(lineSection);

            List<IIDMetaData> lineList = new List<IIDMetaData>();
            // As with AFTs, only the first slot assigned to each line is listed, and the value is
            // that unit's display name.
            AutoSamplerModuleConfig lineContents = allAutoSamplerList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line1);
            if (lineContents != null)
            {
                string lineDisplayName = String.Format(_lineModifyTemplate, 1)
                                        + configData.Modules.GCAutoSamplers.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCAutoSamplers.GetID() + ELineNo.Line1.ToString(),
                                            lineDisplayName,
                                            lineContents.GetDisplayName());
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            lineContents = allAutoSamplerList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line2);
            if (lineContents != null)
            {
                string lineDisplayName = String.Format(_lineModifyTemplate, 2)
                                        + configData.Modules.GCAutoSamplers.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCAutoSamplers.GetID() + ELineNo.Line2.ToString(),
                                            lineDisplayName,
                                            lineContents.GetDisplayName());
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }

            dictSubSectionDataList.Add(lineSection.GetID(), lineList);

            // Unlike the other module kinds, autosampler detail sections sit under the group
            // entry, whose child list is registered after the loop.
            lineSettingList.Add(configData.Modules.GCAutoSamplers);
            List<IIDMetaData> autoSamplerInfoList = new List<IIDMetaData>();
            foreach (AutoSamplerModuleConfig autoSampler in allAutoSamplerList)
            {
                SectionMetaData autoSamplerSection = new SectionMetaData(autoSampler.GetID(), autoSampler.GetDisplayName());
                autoSamplerInfoList.Add(autoSamplerSection);

                List<IIDMetaData> autoSamplerConfigList = new List<IIDMetaData>();
                autoSamplerConfigList.Add(autoSampler.VialCapacity);
                autoSamplerConfigList.Add(autoSampler.SyringeCapacity);
                autoSamplerConfigList.Add(autoSampler.RackType);

                // The system check shows a syringe-use counter taken from the group rather than
                // the unit. AOC20s units read SyringeUsedSlave; every other type reads
                // SyringeUsed.
                SectionMetaData systemCheckSection = new SectionMetaData(autoSampler.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
                autoSamplerConfigList.Add(systemCheckSection);
                List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
                if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20s)
                {
                    systemCheckMetaDataList.Add(configData.Modules.GCAutoSamplers.SyringeUsedSlave);
                }
                else
                {
                    systemCheckMetaDataList.Add(configData.Modules.GCAutoSamplers.SyringeUsed);
                }
                dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);

                // Barcode use is listed for AOC20dMaster and AOC20dSlave units, while the
                // UseAOC20s flag is listed only for AOC20dSlave.
                if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dMaster || autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
                {
                    autoSamplerConfigList.Add(autoSampler.UseBarcode);
                }

                if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
                {
                    autoSamplerConfigList.Add(autoSampler.UseAOC20s);
                }

                string infoCaption = string.Empty;
                // AOC20i units get their own device-information caption; every other type uses the
                // general caption.
                if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20i)
                {
                    infoCaption = ConfigReportResources.AOC_GroupCaption_Aoc20iDeviceInfo;
                }
                else
                {
                    infoCaption = ConfigReportResources.AOC_GroupCaption_DeviceInfo;
                }
                // The "_SystemCheck" and "_DeviceInformation" suffixes on the module ID keep these
                // subsection IDs unique per slot.
                SectionMetaData deviceInfoSection = new SectionMetaData(autoSampler.GetID() + "_DeviceInformation", infoCaption);
                autoSamplerConfigList.Add(deviceInfoSection);

                List<IIDMetaData> deviceInfoMetaDataList = new List<IIDMetaData>();
                deviceInfoMetaDataList.Add(autoSampler.AOCInfo.SerialNumber);
                deviceInfoMetaDataList.Add(autoSampler.AOCInfo.RomVersion);
                deviceInfoMetaDataList.Add(autoSampler.AOCInfo.EditableName);
                dictSubSectionDataList.Add(deviceInfoSection.GetID(), deviceInfoMetaDataList);

                // Sampler info is nested only for AOC20d master or slave units whose UseAOC20s is
                // true, even though the flag row itself is listed only for the slave. Here its
                // rows are serial number, ROM version and WUnitID.
                if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dMaster || autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
                {
                    if (autoSampler.UseAOC20s.GetBoolValue())
                    {
                        autoSamplerConfigList.Add(autoSampler.SamplerInfo);

                        List<IIDMetaData> samplerInfoMetaDataList = new List<IIDMetaData>();
                        samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.SerialNumber);
                        samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.RomVersion);
                        samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.WUnitID);
                        dictSubSectionDataList.Add(autoSampler.SamplerInfo.GetID(), samplerInfoMetaDataList);
                    }
                }

                dictSubSectionDataList.Add(autoSamplerSection.GetID(), autoSamplerConfigList);
            }
            // Registered after the loop, so the group's list holds every slot section in AOC20i,
            // AOC20is, AOC20dM, AOC20dS order.
            dictSubSectionDataList.Add(configData.Modules.GCAutoSamplers.GetID(), autoSamplerInfoList);
        }

        /// <summary>
        /// Per-line autosampler builder for the normal report; it shows at most one unit per line.
        /// </summary>
        private void SetAutosamplerInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList, ELineNo lineNo)
        {
            AutoSamplerModuleConfig autoSampler = null;
            // The checks run in AOC20i, AOC20is, AOC20dM, AOC20dS order and stop at the first
            // match. If AOC20i and AOC20dM report the same line, only AOC20i is shown.
            if (configData.Modules.GCAutoSamplers.AOC20i.LineNo.GetEnumValue() == lineNo)
            {
                autoSampler = configData.Modules.GCAutoSamplers.AOC20i;
            }
            else if (configData.Modules.GCAutoSamplers.AOC20is.LineNo.GetEnumValue() == lineNo)
            {
                autoSampler = configData.Modules.GCAutoSamplers.AOC20is;
            }
            else if (configData.Modules.GCAutoSamplers.AOC20dM.LineNo.GetEnumValue() == lineNo)
            {
                autoSampler = configData.Modules.GCAutoSamplers.AOC20dM;
            }
            else if (configData.Modules.GCAutoSamplers.AOC20dS.LineNo.GetEnumValue() == lineNo)
            {
                autoSampler = configData.Modules.GCAutoSamplers.AOC20dS;
            }
            // With no unit on the line, the line section gets no autosampler entry.
            if (autoSampler == null)
            {
                return;
            }

            lineSettingList.Add(autoSampler);

            List<IIDMetaData> autoSamplerConfigList = new List<IIDMetaData>();
            // The unit type is listed first here; the audit detail list does not include it.
            autoSamplerConfigList.Add(autoSampler.AOCInfo.UnitType);
            autoSamplerConfigList.Add(autoSampler.VialCapacity);
            autoSamplerConfigList.Add(autoSampler.SyringeCapacity);
            autoSamplerConfigList.Add(autoSampler.RackType);

            SectionMetaData systemCheckSection = new SectionMetaData(autoSampler.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
            autoSamplerConfigList.Add(systemCheckSection);
            List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
            if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20s)
            {
                systemCheckMetaDataList.Add(configData.Modules.GCAutoSamplers.SyringeUsedSlave);
            }
            else
            {
                systemCheckMetaDataList.Add(configData.Modules.GCAutoSamplers.SyringeUsed);
            }
            dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);

            if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dMaster || autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
            {
                autoSamplerConfigList.Add(autoSampler.UseBarcode);
            }

            if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
            {
                autoSamplerConfigList.Add(autoSampler.UseAOC20s);
            }

            string infoCaption = string.Empty;
            if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20i)
            {
                infoCaption = ConfigReportResources.AOC_GroupCaption_Aoc20iDeviceInfo;
            }
            else
            {
                infoCaption = ConfigReportResources.AOC_GroupCaption_DeviceInfo;
            }
            SectionMetaData deviceInfoSection = new SectionMetaData(autoSampler.GetID() + "_DeviceInformation", infoCaption);
            autoSamplerConfigList.Add(deviceInfoSection);

            List<IIDMetaData> deviceInfoMetaDataList = new List<IIDMetaData>();
            deviceInfoMetaDataList.Add(autoSampler.AOCInfo.SerialNumber);
            deviceInfoMetaDataList.Add(autoSampler.AOCInfo.RomVersion);
            deviceInfoMetaDataList.Add(autoSampler.AOCInfo.EditableName);
            dictSubSectionDataList.Add(deviceInfoSection.GetID(), deviceInfoMetaDataList);

            if (autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dMaster || autoSampler.AOCInfo.UnitType.GetEnumValue() == EAOCType.AOC20dSlave)
            {
                // Same gating as the audit view, but the third sampler-info row is EditableName
                // rather than WUnitID.
                if (autoSampler.UseAOC20s.GetBoolValue())
                {
                    autoSamplerConfigList.Add(autoSampler.SamplerInfo);

                    List<IIDMetaData> samplerInfoMetaDataList = new List<IIDMetaData>();
                    samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.SerialNumber);
                    samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.RomVersion);
                    samplerInfoMetaDataList.Add(autoSampler.SamplerInfo.EditableName);
                    dictSubSectionDataList.Add(autoSampler.SamplerInfo.GetID(), samplerInfoMetaDataList);
                }
            }
            // Details, the Inquality marker and the group display name as title are all keyed by
            // the unit ID, which is also the ID of the entry added to the line list.
            dictSubSectionDataList.Add(autoSampler.GetID(), autoSamplerConfigList);
            dictMarkerDataList.Add(autoSampler.GetID(), GC2030SectionFormat.Marker.Inquality);
            dictRenameData.Add(autoSampler.GetID(), configData.Modules.GCAutoSamplers.GetDisplayName());
        }

        /// <summary>
        /// Audit view of the four injection port slots. It adds available and line summaries, then
        /// per-slot detail sections with heater, flow control and system check subsections.
        /// </summary>
        private void SetInjectionPortAllInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList)
        {
            List<InjModuleConfig> allInjList = new List<InjModuleConfig>();

            allInjList.Add(configData.Modules.GCInjs.Inj1);
            allInjList.Add(configData.Modules.GCInjs.Inj2);
            allInjList.Add(configData.Modules.GCInjs.Inj3);
            allInjList.Add(configData.Modules.GCInjs.Inj4);

            SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCInjs.GetID() + "available", string.Empty);
            lineSettingList.Add(avaiableSection);

            List<IIDMetaData> avaiableList = new List<IIDMetaData>();
            List<InjModuleConfig> connectedInjList = allInjList.Where(n => n.IsAvailable()).ToList();
            foreach (InjModuleConfig injModule in connectedInjList)
            {
                // The port display text is upper-cased and "INJ" is replaced with "INJ#". For
                // example, a display value "Inj2" becomes "INJ2" and then "INJ#2"; text without
                // "INJ" after upper-casing is left unchanged.
                string injDisplayName = injModule.InjPortNo.GetDisplayValue().ToUpper().Replace("INJ", "INJ#");
                ReportMetatData reportMetaData = new ReportMetatData(injModule.GetID() + "available", string.Empty, injDisplayName);
                avaiableList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

            SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCInjs.GetID() + "line", string.Empty);
            lineSettingList.Add(lineSection);

            List<IIDMetaData> lineList = new List<IIDMetaData>();
            // Only the first slot on each line is listed, as with AFTs, and the value is the
            // rewritten port text.
            InjModuleConfig lineContents = allInjList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line1);
            if (lineContents != null)
            {
                string injDisplayName = lineContents.InjPortNo.GetDisplayValue().ToUpper().Replace("INJ", "INJ#");
                string lineDisplayName = String.Format(_lineModifyTemplate, 1)
                                        + configData.Modules.GCInjs.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCInjs.GetID() + ELineNo.Line1.ToString(),
                                            lineDisplayName,
                                            injDisplayName);
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            lineContents = allInjList.FirstOrDefault(n => n.LineNo.GetEnumValue() == ELineNo.Line2);
            if (lineContents != null)
            {
                string injPortNo = lineContents.InjPortNo.GetDisplayValue().ToUpper().Replace("INJ", "INJ#");
                string lineDisplayName = String.Format(_lineModifyTemplate, 2)
                                        + configData.Modules.GCInjs.GetDisplayName();
                ReportMetatData reportMetaData = new ReportMetatData(
                                            configData.Modules.GCInjs.GetID() + ELineNo.Line2.ToString(),
                                            lineDisplayName,
                                            injPortNo);
                lineList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(lineSection.GetID(), lineList);

            // Detail sections are keyed by the module ID and titled with the rewritten port text.
            foreach (InjModuleConfig injModule in allInjList)
            {
                string injPortNo = injModule.InjPortNo.GetDisplayValue().ToUpper().Replace("INJ", "INJ#");
                SectionMetaData injSection = new SectionMetaData(injModule.GetID(), injPortNo);
                lineSettingList.Add(injSection);
                List<IIDMetaData> injList = new List<IIDMetaData>();
                injList.Add(injModule.Name);
                injList.Add(injModule.UnitType);
                injList.Add(injModule.InjDualMode);
                injList.Add(injModule.CarrierGasType);
                injList.Add(injModule.InjFlowCtrl.RefGasType);
                injList.Add(injModule.Heater);

                // Heater and flow control are nested objects; their IDs key their own child lists
                // of port and maximum temperature, and of flow type, port, slot and primary
                // pressure.
                List<IIDMetaData> heaterMetaDataList = new List<IIDMetaData>();
                heaterMetaDataList.Add(injModule.Heater.Port);
                heaterMetaDataList.Add(injModule.Heater.MaxTemp);
                dictSubSectionDataList.Add(injModule.Heater.GetID(), heaterMetaDataList);

                injList.Add(injModule.InjFlowCtrl);
                List<IIDMetaData> flowMetaDataList = new List<IIDMetaData>();
                flowMetaDataList.Add(injModule.InjFlowCtrl.FlowType);
                flowMetaDataList.Add(injModule.InjFlowCtrl.FlowPort);
                flowMetaDataList.Add(injModule.InjFlowCtrl.FlowSlot);

                //Primary Pressure
                var enumType = typeof(PrimaryPressure);
                // The resource key joins the PrimaryPressure type name and the current
                // pressure-unit enum name with an underscore, and the value key is the
                // FlowPrimPress enum name. For example, unit U and pressure P look up
                // ("PrimaryPressure_U", "P"). The resulting text goes into a new row that reuses
                // the FlowPrimPress ID and display name.
                string enumPressDispVal = _enumProvider.Get(enumType.Name + "_" + configData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue().ToString(),
                                                            injModule.InjFlowCtrl.FlowPrimPress.GetEnumValue().ToString());
                flowMetaDataList.Add(new ReportMetatData(injModule.InjFlowCtrl.FlowPrimPress.GetID(),
                                                          injModule.InjFlowCtrl.FlowPrimPress.GetDisplayName(), enumPressDispVal));
                dictSubSectionDataList.Add(injModule.InjFlowCtrl.GetID(), flowMetaDataList);

                // Each port's system check lists the septum and insert usage thresholds.
                SectionMetaData systemCheckSection = new SectionMetaData(injModule.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
                injList.Add(systemCheckSection);
                List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
                systemCheckMetaDataList.Add(injModule.SeptumUsedThreshold);
                systemCheckMetaDataList.Add(injModule.InsertUsedThreshold);
                dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);

                dictSubSectionDataList.Add(injSection.GetID(), injList);
            }
        }

        /// <summary>
        /// Per-line injection port builder. It adds the line's injection module itself and
        /// registers its details. It also gives the entry the Inquality marker and the injection
        /// group display name as title.
        /// </summary>
        private void SetInjectionPortInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList, ELineNo lineNo)
        {
            // When GetModuleConfig returns null, nothing is added for this line.
            InjModuleConfig injModule = configData.Modules.GCInjs.GetModuleConfig(lineNo);
            if (injModule == null)
            {
                return;
            }

            lineSettingList.Add(injModule);

            List<IIDMetaData> injList = new List<IIDMetaData>();
            injList.Add(injModule.Name);
            injList.Add(injModule.UnitType);
            injList.Add(injModule.InjDualMode);
            injList.Add(injModule.CarrierGasType);
            injList.Add(injModule.InjFlowCtrl.RefGasType);
            injList.Add(injModule.Heater);

            List<IIDMetaData> heaterMetaDataList = new List<IIDMetaData>();
            heaterMetaDataList.Add(injModule.Heater.Port);
            heaterMetaDataList.Add(injModule.Heater.MaxTemp);
            dictSubSectionDataList.Add(injModule.Heater.GetID(), heaterMetaDataList);

            injList.Add(injModule.InjFlowCtrl);
            List<IIDMetaData> flowMetaDataList = new List<IIDMetaData>();
            flowMetaDataList.Add(injModule.InjFlowCtrl.FlowType);
            flowMetaDataList.Add(injModule.InjFlowCtrl.FlowPort);
            flowMetaDataList.Add(injModule.InjFlowCtrl.FlowSlot);

            //Primary Pressure
            var enumType = typeof(PrimaryPressure);
            string enumPressDispVal = _enumProvider.Get(enumType.Name + "_" + configData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue().ToString(),
                                                        injModule.InjFlowCtrl.FlowPrimPress.GetEnumValue().ToString());
            // Here the synthesized pressure row also carries FlowPrimPress.IsAvailable(), which
            // the audit version does not pass.
            flowMetaDataList.Add(new ReportMetatData(injModule.InjFlowCtrl.FlowPrimPress.GetID(),
                                                     injModule.InjFlowCtrl.FlowPrimPress.GetDisplayName(), enumPressDispVal,
                                                     injModule.InjFlowCtrl.FlowPrimPress.IsAvailable()));
            dictSubSectionDataList.Add(injModule.InjFlowCtrl.GetID(), flowMetaDataList);

            SectionMetaData systemCheckSection = new SectionMetaData(injModule.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
            injList.Add(systemCheckSection);
            List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
            systemCheckMetaDataList.Add(injModule.SeptumUsedThreshold);
            systemCheckMetaDataList.Add(injModule.InsertUsedThreshold);
            dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);

            dictSubSectionDataList.Add(injModule.GetID(), injList);
            dictMarkerDataList.Add(injModule.GetID(), GC2030SectionFormat.Marker.Inquality);
            dictRenameData.Add(injModule.GetID(), configData.Modules.GCInjs.GetDisplayName());
        }

        /// <summary>
        /// Audit view of the four detector slots. Unlike the other module kinds, the line summary
        /// lists every detector on a line, numbered by position.
        /// </summary>
        private void SetDetectorAllInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList)
        {
            List<DetModuleConfig> allDetList = new List<DetModuleConfig>();

            allDetList.Add(configData.Modules.GCDets.Det1);
            allDetList.Add(configData.Modules.GCDets.Det2);
            allDetList.Add(configData.Modules.GCDets.Det3);
            allDetList.Add(configData.Modules.GCDets.Det4);

            SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCDets.GetID() + "available", string.Empty);
            lineSettingList.Add(avaiableSection);

            List<IIDMetaData> avaiableList = new List<IIDMetaData>();
            List<DetModuleConfig> connectedDetList = allDetList.Where(n => n.IsAvailable()).ToList();
            foreach (DetModuleConfig detModule in connectedDetList)
            {
                // Available detectors are summarised by their port display value instead of a
                // display name.
                ReportMetatData reportMetaData = new ReportMetatData(detModule.GetID() + "available", string.Empty, detModule.Port.GetDisplayValue());
                avaiableList.Add(reportMetaData);
                _addedIdList.Add(reportMetaData.GetID());
            }
            dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

            SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCDets.GetID() + "line", string.Empty);
            lineSettingList.Add(lineSection);

            List<IIDMetaData> lineList = new List<IIDMetaData>();
            // Every detector on the line is listed, numbered from 1 in Det1 to Det4 order. For
            // example, Det2 and Det4 on Line2 get IDs that append "Line21" and "Line22" to the
            // group ID, with titles formatted from DetTitle with 1 and 2.
            List<DetModuleConfig> detContents = allDetList.Where(n => n.LineNo.GetEnumValue() == ELineNo.Line1).ToList();
            if (detContents.Count > 0)
            {
                int detPos = 1;
                foreach (DetModuleConfig detModule in detContents)
                {
                    string lineDisplayName = String.Format(_lineModifyTemplate, 1)
                                      + String.Format(ReportResources.DetTitle, detPos);
                    ReportMetatData reportMetaData = new ReportMetatData(
                                                configData.Modules.GCDets.GetID() + ELineNo.Line1.ToString() + detPos.ToString(),
                                                lineDisplayName,
                                          detModule.Port.GetDisplayValue());
                    lineList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                    detPos++;
                }
            }
            detContents = allDetList.Where(n => n.LineNo.GetEnumValue() == ELineNo.Line2).ToList();
            if (detContents.Count > 0)
            {
                int detPos = 1;
                foreach (DetModuleConfig detModule in detContents)
                {
                    string lineDisplayName = String.Format(_lineModifyTemplate, 2)
                                      + String.Format(ReportResources.DetTitle, detPos);
                    ReportMetatData reportMetaData = new ReportMetatData(
                                                configData.Modules.GCDets.GetID() + ELineNo.Line2.ToString() + detPos.ToString(),
                                                lineDisplayName,
                                          detModule.Port.GetDisplayValue());
                    lineList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                    detPos++;
                }
            }
            dictSubSectionDataList.Add(lineSection.GetID(), lineList);

            // Every slot gets a detail section keyed by the module ID and titled with its port
            // display value.
            foreach (DetModuleConfig detModule in allDetList)
            {
                SectionMetaData detSection = new SectionMetaData(detModule.GetID(), detModule.Port.GetDisplayValue());
                lineSettingList.Add(detSection);
                List<IIDMetaData> detList = new List<IIDMetaData>();
                detList.Add(detModule.Name);
                detList.Add(detModule.UnitType);
                detList.Add(detModule.Port);

                // The FPD filter row is gated on the FPD detector type and the
                // preamplifier row on FID. Other types show neither.
                if (detModule.UnitType.GetEnumValue() == Det_ID.FPD)
                {
                    detList.Add(detModule.FPDFilter);
                }

                detList.Add(detModule.Flow.RefGasType);

                if (detModule.UnitType.GetEnumValue() == Det_ID.FID)
                {
                    detList.Add(detModule.Preamprifier);
                }

                detList.Add(detModule.InputRange);
                detList.Add(detModule.BasePeriod);
                detList.Add(detModule.FilterTimeConst);

                detList.Add(detModule.Heater);
                List<IIDMetaData> heaterMetaDataList = new List<IIDMetaData>();
                heaterMetaDataList.Add(detModule.Heater.Port);
                heaterMetaDataList.Add(detModule.Heater.MaxTemp);
                dictSubSectionDataList.Add(detModule.Heater.GetID(), heaterMetaDataList);

                // The pre-heater subsection, with name, port and maximum temperature, is added
                // only when its port is not HeaterPort.None.
                if (detModule.PreHeater.Port.GetEnumValue() != HeaterPort.None)
                {
                    detList.Add(detModule.PreHeater);
                    List<IIDMetaData> preHeaterMetaDataList = new List<IIDMetaData>();
                    preHeaterMetaDataList.Add(detModule.PreHeater.Name);
                    preHeaterMetaDataList.Add(detModule.PreHeater.Port);
                    preHeaterMetaDataList.Add(detModule.PreHeater.MaxTemp);
                    dictSubSectionDataList.Add(detModule.PreHeater.GetID(), preHeaterMetaDataList);
                }

                // The flow subsection lists APC type, port, slot and gas type; the reference gas
                // type row sits in the detector list itself.
                detList.Add(detModule.Flow);
                List<IIDMetaData> flowMetaDataList = new List<IIDMetaData>();
                flowMetaDataList.Add(detModule.Flow.APCType);
                flowMetaDataList.Add(detModule.Flow.APCPort);
                flowMetaDataList.Add(detModule.Flow.APCSlot);
                flowMetaDataList.Add(detModule.Flow.GasType);
                dictSubSectionDataList.Add(detModule.Flow.GetID(), flowMetaDataList);

                // Only ECD detectors get a system check subsection, which holds the ECD frequency.
                if (detModule.UnitType.GetEnumValue() == Det_ID.ECD)
                {
                    SectionMetaData systemCheckSection = new SectionMetaData(detModule.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
                    detList.Add(systemCheckSection);
                    List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
                    systemCheckMetaDataList.Add(detModule.ECDFrequency);
                    dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);
                }
                dictSubSectionDataList.Add(detSection.GetID(), detList);
            }
        }

        /// <summary>
        /// Per-line detector builder. It adds one section per available detector on the line,
        /// titled by its position rather than its port.
        /// </summary>
        private void SetDetectorInfo(GCZConfigData configData, List<IIDMetaData> lineSettingList, ELineNo lineNo)
        {
            List<DetModuleConfig> lineDetList = new List<DetModuleConfig>();
            // GetAvailableDets narrows the slots before the line filter; an empty result leaves
            // the line without detector entries.
            lineDetList = configData.Modules.GCDets.GetAvailableDets().Where(n => n.LineNo.GetEnumValue() == lineNo).ToList();
            if (lineDetList.Count == 0)
            {
                return;
            }

            int detPos = 1;
            foreach (DetModuleConfig detModule in lineDetList)
            {
                // Position restarts at 1 for each line, so the first detector on any line is
                // titled from DetTitle with 1.
                string detDisplayName = String.Format(ReportResources.DetTitle, detPos);
                // A SectionMetaData wraps the detector here, whereas the AFT, injection and
                // autosampler builders add the module object directly.
                SectionMetaData detSection = new SectionMetaData(detModule.GetID(), detDisplayName);
                lineSettingList.Add(detSection);
                List<IIDMetaData> detList = new List<IIDMetaData>();
                detList.Add(detModule.Name);
                detList.Add(detModule.UnitType);
                detList.Add(detModule.Port);

                if (detModule.UnitType.GetEnumValue() == Det_ID.FPD)
                {
                    detList.Add(detModule.FPDFilter);
                }

                detList.Add(detModule.Flow.RefGasType);

                if (detModule.UnitType.GetEnumValue() == Det_ID.FID)
                {
                    detList.Add(detModule.Preamprifier);
                }

                detList.Add(detModule.InputRange);
                detList.Add(detModule.BasePeriod);
                detList.Add(detModule.FilterTimeConst);

                detList.Add(detModule.Heater);
                List<IIDMetaData> heaterMetaDataList = new List<IIDMetaData>();
                heaterMetaDataList.Add(detModule.Heater.Port);
                heaterMetaDataList.Add(detModule.Heater.MaxTemp);
                dictSubSectionDataList.Add(detModule.Heater.GetID(), heaterMetaDataList);

                if (detModule.PreHeater.Port.GetEnumValue() != HeaterPort.None)
                {
                    detList.Add(detModule.PreHeater);
                    List<IIDMetaData> preHeaterMetaDataList = new List<IIDMetaData>();
                    preHeaterMetaDataList.Add(detModule.PreHeater.Name);
                    preHeaterMetaDataList.Add(detModule.PreHeater.Port);
                    preHeaterMetaDataList.Add(detModule.PreHeater.MaxTemp);
                    dictSubSectionDataList.Add(detModule.PreHeater.GetID(), preHeaterMetaDataList);
                }

                detList.Add(detModule.Flow);
                List<IIDMetaData> flowMetaDataList = new List<IIDMetaData>();
                flowMetaDataList.Add(detModule.Flow.APCType);
                flowMetaDataList.Add(detModule.Flow.APCPort);
                flowMetaDataList.Add(detModule.Flow.APCSlot);
                flowMetaDataList.Add(detModule.Flow.GasType);
                dictSubSectionDataList.Add(detModule.Flow.GetID(), flowMetaDataList);

                if (detModule.UnitType.GetEnumValue() == Det_ID.ECD)
                {
                    SectionMetaData systemCheckSection = new SectionMetaData(detModule.GetID() + "_SystemCheck", ConfigReportResources.SystemCheck);
                    detList.Add(systemCheckSection);
                    List<IIDMetaData> systemCheckMetaDataList = new List<IIDMetaData>();
                    systemCheckMetaDataList.Add(detModule.ECDFrequency);
                    dictSubSectionDataList.Add(systemCheckSection.GetID(), systemCheckMetaDataList);
                }

                // The marker and the details are keyed by the section ID, which is the detector
                // module's ID.
                dictMarkerDataList.Add(detSection.GetID(), GC2030SectionFormat.Marker.Inquality);
                dictSubSectionDataList.Add(detSection.GetID(), detList);

                detPos++;
            }
        }

        /// <summary>
        /// Adds additional heaters, meaning heaters whose purpose is AddHeater and that are
        /// available. With none, it returns before touching the root list, so no heater group
        /// appears.
        /// </summary>
        private void SetAddHeater(GCZConfigData configData, List<IIDMetaData> rootMetaDataList, bool useLineInfo)
        {
            List<HeaterModuleConfig> heaterConfigList = new List<HeaterModuleConfig>();

            heaterConfigList = configData.Modules.GCHeaters.GetAvailableHeaters().Where(n => (n).Purpose.GetEnumValue() == HeaterUseType.AddHeater
                                                                                        && n.IsAvailable()
                                                                                        ).ToList();
            if (heaterConfigList.Count == 0)
            {
                return;
            }

            // Audit only: a summary of every listed heater and a line summary of those with Use
            // set.
            if (!useLineInfo)
            {
                SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCHeaters.GetID() + "available", string.Empty);
                rootMetaDataList.Add(avaiableSection);

                List<IIDMetaData> avaiableList = new List<IIDMetaData>();
                foreach (HeaterModuleConfig heaterConfig in heaterConfigList)
                {
                    // The summary value joins the group name and the port text; for example, group
                    // name G and port text P give "G - P".
                    string avaiableDisplayName = configData.Modules.GCHeaters.GetDisplayName() + " - "
                    + heaterConfig.Port.GetDisplayValue();
                    ReportMetatData reportMetaData = new ReportMetatData(heaterConfig.GetID() + "available", string.Empty, avaiableDisplayName);

                    avaiableList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                }
                dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

                SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCHeaters.GetID() + "line", string.Empty);
                rootMetaDataList.Add(lineSection);

                List<IIDMetaData> lineList = new List<IIDMetaData>();
                // Each heater with Use true gets a row, and every such row takes the group ID plus
                // "Line1" as its ID. With two heaters in use, that ID appears twice in lineList
                // and in _addedIdList.
                var lineHeaterList = heaterConfigList.Where(n => n.Use.GetBoolValue()).ToList();
                foreach (HeaterModuleConfig heaterConfig in lineHeaterList)
                {
                    string lineDisplayName = ReportResources.LineInfo + " - "
                    + configData.Modules.GCHeaters.GetDisplayName();
                    ReportMetatData reportMetaData = new ReportMetatData(
                                                configData.Modules.GCHeaters.GetID() + ELineNo.Line1.ToString(),
                                                lineDisplayName,
                                          heaterConfig.Port.GetDisplayValue());
                    lineList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                }
                dictSubSectionDataList.Add(lineSection.GetID(), lineList);
            }

            // The group entry is the heaters container itself, with the SquareBracket marker; its
            // child list is registered after the loop.
            rootMetaDataList.Add(configData.Modules.GCHeaters);
            dictMarkerDataList.Add(configData.Modules.GCHeaters.GetID(), GC2030SectionFormat.Marker.SquareBracket);

            List<IIDMetaData> addHeaterList = new List<IIDMetaData>();
            foreach (HeaterModuleConfig heaterConfig in heaterConfigList)
            {
                // The audit view keeps every heater in the filtered list, while the normal view
                // keeps only those whose IsUsing() is true.
                if (!useLineInfo ||
                    heaterConfig.IsUsing())
                {
                    // Section names use the port enum's numeric value; a port whose value is 3
                    // gives "Heater3". The normal view titles it from AddHeaterTitle with 3, and
                    // the audit view uses the port display text.
                    int heaterNo = Convert.ToInt32(heaterConfig.Port.GetEnumValue());
                    string heaterSectionName = string.Format("Heater{0}", heaterNo);
                    string heaterDisplayName = useLineInfo ?
                                                string.Format(ReportResources.AddHeaterTitle, heaterNo) :
                                                heaterConfig.Port.GetDisplayValue(); // config標準出力の場合はPortに応じて連番に振られる

                    SectionMetaData heaterSection = new SectionMetaData(heaterSectionName, heaterDisplayName);
                    addHeaterList.Add(heaterSection);
                    List<IIDMetaData> heaterMetaDataList = new List<IIDMetaData>();
                    heaterMetaDataList.Add(heaterConfig.Name);
                    heaterMetaDataList.Add(heaterConfig.Port);
                    heaterMetaDataList.Add(heaterConfig.UnitType);
                    heaterMetaDataList.Add(heaterConfig.MaxTemp);
                    dictMarkerDataList.Add(heaterSection.GetID(), GC2030SectionFormat.Marker.Inquality);
                    dictSubSectionDataList.Add(heaterSection.GetID(), heaterMetaDataList);
                }
            }
            // The list is registered even when the normal view finds no heater in use, so the
            // group section then renders with no children.
            dictSubSectionDataList.Add(configData.Modules.GCHeaters.GetID(), addHeaterList);
        }

        /// <summary>
        /// Same structure as SetAddHeater, applied to the APCs that report IsAvailable(); the
        /// normal view again keeps only those whose IsUsing() is true.
        /// </summary>
        private void SetAddFlow(GCZConfigData configData, List<IIDMetaData> rootMetaDataList, bool useLineInfo)
        {
            List<APCModuleConfig> apcConfigList = new List<APCModuleConfig>();

            apcConfigList = configData.Modules.GCAPCs.GetAPCConfigList().Where(n => n.IsAvailable()).ToList();
            if (apcConfigList.Count == 0)
            {
                return;
            }

            if (!useLineInfo)
            {
                SectionMetaData avaiableSection = new SectionMetaData(configData.Modules.GCAPCs.GetID() + "available", string.Empty);
                rootMetaDataList.Add(avaiableSection);
                List<IIDMetaData> avaiableList = new List<IIDMetaData>();
                foreach (APCModuleConfig apcConfig in apcConfigList)
                {
                    string avaiableDisplayName = configData.Modules.GCAPCs.GetDisplayName() + " - "
                    + apcConfig.Port.GetDisplayValue();
                    ReportMetatData reportMetaData = new ReportMetatData(apcConfig.GetID() + "available", string.Empty, avaiableDisplayName);

                    avaiableList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                }
                dictSubSectionDataList.Add(avaiableSection.GetID(), avaiableList);

                SectionMetaData lineSection = new SectionMetaData(configData.Modules.GCAPCs.GetID() + "line", string.Empty);
                rootMetaDataList.Add(lineSection);

                List<IIDMetaData> lineList = new List<IIDMetaData>();
                // As with heaters, each APC with Use true gets a row whose ID is the group ID plus
                // "Line1", shared by all such rows.
                var lineApcList = apcConfigList.Where(n => n.Use.GetBoolValue()).ToList();
                foreach (APCModuleConfig apcConfig in lineApcList)
                {
                    string lineDisplayName = ReportResources.LineInfo + " - "
                    + configData.Modules.GCAPCs.GetDisplayName();
                    ReportMetatData reportMetaData = new ReportMetatData(
                                                configData.Modules.GCAPCs.GetID() + ELineNo.Line1.ToString(),
                                                lineDisplayName,
                                          apcConfig.Port.GetDisplayValue());
                    lineList.Add(reportMetaData);
                    _addedIdList.Add(reportMetaData.GetID());
                }
                dictSubSectionDataList.Add(lineSection.GetID(), lineList);
            }

            rootMetaDataList.Add(configData.Modules.GCAPCs);
            dictMarkerDataList.Add(configData.Modules.GCAPCs.GetID(), GC2030SectionFormat.Marker.SquareBracket);

            List<IIDMetaData> addFlowList = new List<IIDMetaData>();
            foreach (APCModuleConfig apcConfig in apcConfigList)
            {
                if (!useLineInfo ||
                    apcConfig.IsUsing())
                {
                    // Example: an APC whose port enum value is 2 gives section "APC2". Its details
                    // are name, unit type, port, gas type and slot.
                    int flowNo = Convert.ToInt32(apcConfig.Port.GetEnumValue());
                    string flowSectionName = string.Format("APC{0}", flowNo);
                    string flowDisplayName = useLineInfo ?
                                                string.Format(ReportResources.AddFlowTitle, flowNo) :
                                                apcConfig.Port.GetDisplayValue(); // config標準出力の場合はPortに応じて連番に振られる

                    SectionMetaData flowSection = new SectionMetaData(flowSectionName, flowDisplayName);
                    addFlowList.Add(flowSection);
                    List<IIDMetaData> flowMetaDataList = new List<IIDMetaData>();
                    flowMetaDataList.Add(apcConfig.Name);
                    flowMetaDataList.Add(apcConfig.UnitType);
                    flowMetaDataList.Add(apcConfig.Port);
                    flowMetaDataList.Add(apcConfig.GasType);
                    flowMetaDataList.Add(apcConfig.Slot);
                    dictMarkerDataList.Add(flowSection.GetID(), GC2030SectionFormat.Marker.Inquality);
                    dictSubSectionDataList.Add(flowSection.GetID(), flowMetaDataList);
                }
            }
            // Registered after the loop, so the group section lists the APC sections in
            // GetAPCConfigList order.
            dictSubSectionDataList.Add(configData.Modules.GCAPCs.GetID(), addFlowList);
        }

        /// <summary>
        /// Adds the communication settings entry with the SquareBracket marker and picks its
        /// children according to demo mode.
        /// </summary>
        private void SetConnectionInfo(GCZConfigData configData, List<IIDMetaData> rootMetaDataList)
        {
            rootMetaDataList.Add(configData.CommunicationSettings);
            dictMarkerDataList.Add(configData.CommunicationSettings.GetID(), GC2030SectionFormat.Marker.SquareBracket);
            // In demo mode only the Demo flag is shown, with no connection type or identifier.
            if (configData.CommunicationSettings.Demo.GetBoolValue())
            {
                List<IIDMetaData> _connSettingsList = new List<IIDMetaData>() {
                    configData.CommunicationSettings.Demo,
                };

                dictSubSectionDataList.Add(configData.CommunicationSettings.GetID(), _connSettingsList);
            }
            else
            {
                IIDMetaData identifyData;
                // Connections other than TCP/IP are identified by the serial number and TCP/IP
                // ones by the IP address; the identifier is listed after the communication type.
                if (configData.CommunicationSettings.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
                {
                    identifyData = configData.CommunicationSettings.IdentifySerialNo;
                }
                else
                {
                    identifyData = configData.CommunicationSettings.IPAddress; ;
                }

                List<IIDMetaData> _connSettingsList = new List<IIDMetaData>() {
                    configData.CommunicationSettings.CommunicationType,
                    identifyData,
                };

                dictSubSectionDataList.Add(configData.CommunicationSettings.GetID(), _connSettingsList);
            }
        }

        /// <summary>
        /// Registers the children of the GCGeneral entry itself under the Equal marker. These are
        /// line count, pressure unit and digits, AUX trace settings, atmospheric compensation, LCD
        /// backlight and prep-run wait time.
        /// </summary>
        private void SetGCGeneralWhole(GCZConfigData configData)
        {
            List<IIDMetaData> wholeList = new List<IIDMetaData>();
            wholeList.Add(configData.Modules.NumberOfLines);
            wholeList.Add(configData.GCGeneral.PressUnitMax.PressUnit);
            wholeList.Add(configData.GCGeneral.PressUnitMax.PressDigits);
            wholeList.Add(configData.GCGeneral.AUXTrace);
            List<IIDMetaData> auxTraceChildList = new List<IIDMetaData>();
            auxTraceChildList.Add(configData.GCGeneral.AUXTrace.EnableAUXTraces);
            // The enable flag is retitled with the AUX trace settings text, and the sampling
            // period row follows it only when traces are enabled.
            dictRenameData.Add(configData.GCGeneral.AUXTrace.EnableAUXTraces.GetID(), ReportResources.AUXTraceSettings);
            if (configData.GCGeneral.AUXTrace.EnableAUXTraces.GetBoolValue())
            {
                auxTraceChildList.Add(configData.GCGeneral.AUXTrace.AUXSamplingPeriod);
            }
            dictSubSectionDataList.Add(configData.GCGeneral.AUXTrace.GetID(), auxTraceChildList);
            // The AUX trace subsection header gets its own override title as well.
            dictRenameData.Add(configData.GCGeneral.AUXTrace.GetID(), ReportResources.Aux_TraceSettings);
            wholeList.Add(configData.GCGeneral.EnableAtmComp);
            wholeList.Add(configData.GCGeneral.LCDBackLight);
            List<IIDMetaData> lcdHightLightSettingsChildList = new List<IIDMetaData>();
            lcdHightLightSettingsChildList.Add(configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff);
            // The backlight-off time is listed only when auto backlight off is enabled.
            if (configData.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetBoolValue())
            {
                lcdHightLightSettingsChildList.Add(configData.GCGeneral.LCDBackLight.TimeToBackLightOff);
            }
            dictSubSectionDataList.Add(configData.GCGeneral.LCDBackLight.GetID(), lcdHightLightSettingsChildList);
            
            // PrepRunWaitTime belongs to SystemOn but is shown in the general list.
            wholeList.Add(configData.GCGeneral.SystemOn.PrepRunWaitTime);

            dictSubSectionDataList.Add(configData.GCGeneral.GetID(), wholeList);

            dictMarkerDataList.Add(configData.GCGeneral.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// Fills the system start section with the start mode, a row for the start time with its
        /// enable flag, then the detector-on and clean-up flags.
        /// </summary>
        private void SetGCGeneralStart(GCZConfigData configData)
        {
            List<IIDMetaData> startList = new List<IIDMetaData>();
            SystemStart systemStart = configData.GCGeneral.SystemOn;
            // ParameterDataFactory turns settings into report rows. A null result means no row,
            // and the checks below skip it.
            ParameterDataFactory paramterDataFactory = new ParameterDataFactory(false,string.Empty);
            ReportMetatData systemStartMode = paramterDataFactory.CreateMetadataForReport(systemStart.SystemStartMode, configData);
            if (systemStartMode != null)
            {
                startList.Add(systemStartMode);
            }
            // The enable flag and the start time are passed together and yield at most one row.
            ReportMetatData paramterData = paramterDataFactory.CreateEnableValuePairMetaDataForReport(systemStart.EnableStartTime, systemStart.StartTime, configData);
            if (paramterData != null)
            {
                startList.Add(paramterData);
            }
            startList.Add(systemStart.DetOnAtStart);
            startList.Add(systemStart.CleanUpAtStart);
            dictSubSectionDataList.Add(configData.GCGeneral.SystemOn.GetID(), startList);

            dictMarkerDataList.Add(configData.GCGeneral.SystemOn.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// Fills the system stop section. The stop time is always listed, while flow-off time, auto
        /// power-off and sleep time are added only when the factory returns a row.
        /// </summary>
        private void SetGCGeneralStop(GCZConfigData configData)
        {
            List<IIDMetaData> stopList = new List<IIDMetaData>();
            SystemStop systemStop = configData.GCGeneral.SystemOff;
            ParameterDataFactory paramterDataFactory = new ParameterDataFactory(false, string.Empty);
            stopList.Add(systemStop.StopTime);
            ReportMetatData systemFlowOffTime = paramterDataFactory.CreateEnableValuePairMetaDataForReport(systemStop.EnableFlowOffTime, systemStop.FlowOffTime,configData);
            if (systemFlowOffTime != null)
            {
                stopList.Add(systemFlowOffTime);
            }
            ReportMetatData systemAutoPowerOff = paramterDataFactory.CreateMetadataForReport(systemStop.EnableAutoPowerOff,configData);
            if (systemAutoPowerOff != null)
            {
                stopList.Add(systemAutoPowerOff);
            }
            ReportMetatData systemSleepTime = paramterDataFactory.CreateEnableValuePairMetaDataForReport(systemStop.EnableSleepTime, systemStop.SleepTime,configData);
            if (systemSleepTime != null)
            {
                stopList.Add(systemSleepTime);
            }
            dictSubSectionDataList.Add(configData.GCGeneral.SystemOff.GetID(), stopList);

            dictMarkerDataList.Add(configData.GCGeneral.SystemOff.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// Fills the CRG and relay section. It holds the CRG enables, the EnableOCIPTVFan flag,
        /// relays with their outputs and inputs, the PRG flags and the CRG threshold check, all
        /// under the Equal marker and a CRG relay title.
        /// </summary>
        private void SetGCGeneralCRGRelay(GCZConfigData configData)
        {
            List<IIDMetaData> crgList = new List<IIDMetaData>();
            crgList.Add(configData.GCConfig.GCCRG.EnableOvenCRG);
            crgList.Add(configData.GCConfig.GCCRG.EnableInj2CRG);

            // Inj2CRG の名前の扱い
            var inj2CrgName = string.Empty;
            // The Inj2 CRG row is titled with the Inj2 name followed by "(INJ2)"; name N gives
            // "N(INJ2)". If Inj2 is null, the title becomes an empty string.
            if (configData.Modules.GCInjs.Inj2 != null)
            {
                inj2CrgName = configData.Modules.GCInjs.Inj2.Name.GetStringValue() + "(INJ2)";
            }
            dictRenameData.Add(configData.GCConfig.GCCRG.EnableInj2CRG.GetID(), inj2CrgName);

            crgList.Add(configData.GCConfig.EnableOCIPTVFan);
            crgList.Add(configData.GCConfig.Relays);
            List<IIDMetaData> relayOutputChildList = new List<IIDMetaData>();
            // The Relays entry expands to four outputs and two inputs. Each of those expands
            // through SetRelaySettings to its trigger and, when enabled, its polarity.
            relayOutputChildList.Add(configData.GCConfig.Relays.Relay1);
            relayOutputChildList.Add(configData.GCConfig.Relays.Relay2);
            relayOutputChildList.Add(configData.GCConfig.Relays.Relay3);
            relayOutputChildList.Add(configData.GCConfig.Relays.Relay4);

            relayOutputChildList.Add(configData.GCConfig.Relays.Input1);
            relayOutputChildList.Add(configData.GCConfig.Relays.Input2);

            List<IIDMetaData> output1GrandChildList = new List<IIDMetaData>();
            // The generic argument must match each relay's trigger enum. Outputs 1 and 2 use
            // ERelayOutTrigger, outputs 3 and 4 have their own types, and both inputs use
            // ERelayInTrigger.
            SetRelaySettings<ERelayOutTrigger>(ref output1GrandChildList, configData.GCConfig.Relays.Relay1);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Relay1.GetID(), output1GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Relay1.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Relay1.Polarity.GetID(), ReportResources.Polarity);
            // Trigger and polarity rows are retitled Event and Polarity, and the relay itself gets
            // the Output text formatted with its number.
            dictRenameData.Add(configData.GCConfig.Relays.Relay1.GetID(), string.Format(ReportResources.Output, 1));

            List<IIDMetaData> output2GrandChildList = new List<IIDMetaData>();
            SetRelaySettings<ERelayOutTrigger>(ref output2GrandChildList, configData.GCConfig.Relays.Relay2);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Relay2.GetID(), output2GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Relay2.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Relay2.Polarity.GetID(), ReportResources.Polarity);
            dictRenameData.Add(configData.GCConfig.Relays.Relay2.GetID(), string.Format(ReportResources.Output, 2));

            List<IIDMetaData> output3GrandChildList = new List<IIDMetaData>();
            SetRelaySettings<ERelay3OutTrigger>(ref output3GrandChildList, configData.GCConfig.Relays.Relay3);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Relay3.GetID(), output3GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Relay3.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Relay3.Polarity.GetID(), ReportResources.Polarity);
            dictRenameData.Add(configData.GCConfig.Relays.Relay3.GetID(), string.Format(ReportResources.Output, 3));

            List<IIDMetaData> output4GrandChildList = new List<IIDMetaData>();
            SetRelaySettings<ERelay4OutTrigger>(ref output4GrandChildList, configData.GCConfig.Relays.Relay4);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Relay4.GetID(), output4GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Relay4.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Relay4.Polarity.GetID(), ReportResources.Polarity);
            dictRenameData.Add(configData.GCConfig.Relays.Relay4.GetID(), string.Format(ReportResources.Output, 4));

            List<IIDMetaData> input1GrandChildList = new List<IIDMetaData>();
            SetRelaySettings<ERelayInTrigger>(ref input1GrandChildList, configData.GCConfig.Relays.Input1);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Input1.GetID(), input1GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Input1.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Input1.Polarity.GetID(), ReportResources.Polarity);
            dictRenameData.Add(configData.GCConfig.Relays.Input1.GetID(), string.Format(ReportResources.Input, 1));

            List<IIDMetaData> input2GrandChildList = new List<IIDMetaData>();
            SetRelaySettings<ERelayInTrigger>(ref input2GrandChildList, configData.GCConfig.Relays.Input2);
            dictSubSectionDataList.Add(configData.GCConfig.Relays.Input2.GetID(), input2GrandChildList);
            dictRenameData.Add(configData.GCConfig.Relays.Input2.Trigger.GetID(), ReportResources.Event);
            dictRenameData.Add(configData.GCConfig.Relays.Input2.Polarity.GetID(), ReportResources.Polarity);
            dictRenameData.Add(configData.GCConfig.Relays.Input2.GetID(), string.Format(ReportResources.Input, 2));


            dictSubSectionDataList.Add(configData.GCConfig.Relays.GetID(), relayOutputChildList);
            dictRenameData.Add(configData.GCConfig.Relays.GetID(), ReportResources.Relay);

            // The PRG flags follow the Relays entry in the CRG list.
            crgList.Add(configData.GCConfig.Relays.EnablePRGAB);
            crgList.Add(configData.GCConfig.Relays.EnablePRGAC);

            // OVEN CRGのしきい値の設定が無効ならば出力しない
            bool chkOvenCRG = this.IsEnabled(configData.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold, configData);
            // Inj2CRGのしきい値の設定が無効ならば出力しない
            bool chkInj2CRG = this.IsEnabled(configData.GCConfig.GCCRG.SystemCheckSettings.Inj2CRGThreshold, configData);

            // Example: with the oven threshold enabled and the Inj2 threshold disabled, the system
            // check subsection holds only the oven threshold. With both disabled, the subsection
            // is left out entirely.
            if (chkOvenCRG || chkInj2CRG)
            {
                crgList.Add(configData.GCConfig.GCCRG.SystemCheckSettings);
                List<IIDMetaData> systemCheckSettingsChildList = new List<IIDMetaData>();
                if (chkOvenCRG)
                {
                    systemCheckSettingsChildList.Add(configData.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold);
                }
                if (chkInj2CRG)
                {
                    systemCheckSettingsChildList.Add(configData.GCConfig.GCCRG.SystemCheckSettings.Inj2CRGThreshold);
                }
                dictSubSectionDataList.Add(configData.GCConfig.GCCRG.SystemCheckSettings.GetID(), systemCheckSettingsChildList);
            }

            dictSubSectionDataList.Add(configData.GCConfig.GCCRG.GetID(), crgList);
            dictMarkerDataList.Add(configData.GCConfig.GCCRG.GetID(), GC2030SectionFormat.Marker.Equal);
            dictRenameData.Add(configData.GCConfig.GCCRG.GetID(), ReportResources.CRGRelay);
        }

        #region IsEnabled

        /// <summary>
        /// 表示有効無効設定が複数の場合（AND演算）や３値以上の場合にも考慮します。
        /// </summary>
        /// <returns>
        /// true for enabled, false otherwise.
        /// </returns>
        /// <param name="targetData"></param>
        /// <param name="configData"></param>
        private bool IsEnabled(IIDData targetData, GCZConfigData configData)
        {
            //表示有効無効設定が複数の場合（AND演算）や３値以上の場合にも考慮
            //IMetaDataDependentValidate を実装したMetaDataの場合
            IMetaDataDependentValidate enableDependentMetaData = targetData as IMetaDataDependentValidate;
            // Settings that implement IMetaDataDependentValidate take their enabled state from
            // other settings. Their related IDs are looked up in the whole configuration value
            // tree, and the metadata judges the values found. Any other setting falls back to
            // IsAvailable.
            if (enableDependentMetaData != null)
            {
                // MetaDataDependentValidate で指定する依存IDを取得する（複数になることもある）
                List<string> relatedIDs = enableDependentMetaData.GetRelatedIDs();

                // ConfigDataを取得して、依存IDで指定されたValue群を検索し取得する。(false if all values is not found.)
                var rootValue = configData.GetValue();
                var searchService = new DataSearchService();
                // The search starts from the configuration's root value, so related IDs may point
                // anywhere in the configuration.
                List<IValueAbstruct> relatedIdValues = searchService.FindValues(rootValue, relatedIDs);

                // 依存IDの設定値(値の組)から表示有効無効を判定し返す。
                return enableDependentMetaData.IsEnabled(relatedIdValues);
            }
            return targetData.IsAvailable();
        }
        #endregion

        /// <summary>
        /// Adds a relay's trigger row. The polarity row is added too when the polarity metadata
        /// reports itself enabled for the trigger's current value.
        /// </summary>
        private void SetRelaySettings<TEnumTrigger>(ref List<IIDMetaData> output, RelaySettings<TEnumTrigger> relaySettings) where TEnumTrigger : struct
        {
            output.Add(relaySettings.Trigger);
            List<IValueAbstruct> relatedValues = new List<IValueAbstruct>();
            relatedValues.Add(relaySettings.Trigger.GetValue());
            // Only the trigger's value is passed, so the polarity decision depends on that single
            // value.
            if (relaySettings.Polarity.IsEnabled(relatedValues))
            {
                output.Add(relaySettings.Polarity);
            }
        }

        /// <summary>
        /// Fills device information with serial number, ROM version and editable name. In the
        /// normal view it also adds six flow-controller subsections, each with unit type and ROM
        /// version.
        /// </summary>
        private void SetGCGeneralDevice(GCZConfigData configData, bool useLineInfo)
        {
            List<IIDMetaData> deviceList = new List<IIDMetaData>();
            //Serial番号、firmversion、ユーザー名
            deviceList.Add(configData.GCInfo.SerialNumber);
            deviceList.Add(configData.GCInfo.RomVersion);
            deviceList.Add(configData.GCInfo.EditableName);

            if (useLineInfo)
            {
                // Each flow-controller subsection is keyed by the controller's ID and titled with
                // its display name.
                SectionMetaData flowController1Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController1.GetID(), configData.GCConfig.FlowControllers.FlowController1.GetDisplayName());
                List<IIDMetaData> flowController1List = new List<IIDMetaData>();
                flowController1List.Add(configData.GCConfig.FlowControllers.FlowController1.UnitType);
                flowController1List.Add(configData.GCConfig.FlowControllers.FlowController1.ROMVersion);

                dictSubSectionDataList.Add(flowController1Section.GetID(), flowController1List);
                deviceList.Add(flowController1Section);

                SectionMetaData flowController2Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController2.GetID(), configData.GCConfig.FlowControllers.FlowController2.GetDisplayName());
                List<IIDMetaData> flowController2List = new List<IIDMetaData>();
                flowController2List.Add(configData.GCConfig.FlowControllers.FlowController2.UnitType);
                flowController2List.Add(configData.GCConfig.FlowControllers.FlowController2.ROMVersion);

                dictSubSectionDataList.Add(flowController2Section.GetID(), flowController2List);
                deviceList.Add(flowController2Section);

                SectionMetaData flowController3Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController3.GetID(), configData.GCConfig.FlowControllers.FlowController3.GetDisplayName());
                List<IIDMetaData> flowController3List = new List<IIDMetaData>();
                flowController3List.Add(configData.GCConfig.FlowControllers.FlowController3.UnitType);
                flowController3List.Add(configData.GCConfig.FlowControllers.FlowController3.ROMVersion);

                dictSubSectionDataList.Add(flowController3Section.GetID(), flowController3List);
                deviceList.Add(flowController3Section);


                SectionMetaData flowController4Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController4.GetID(), configData.GCConfig.FlowControllers.FlowController4.GetDisplayName());
                List<IIDMetaData> flowController4List = new List<IIDMetaData>();
                flowController4List.Add(configData.GCConfig.FlowControllers.FlowController4.UnitType);
                flowController4List.Add(configData.GCConfig.FlowControllers.FlowController4.ROMVersion);

                dictSubSectionDataList.Add(flowController4Section.GetID(), flowController4List);
                deviceList.Add(flowController4Section);

                SectionMetaData flowController5Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController5.GetID(), configData.GCConfig.FlowControllers.FlowController5.GetDisplayName());
                List<IIDMetaData> flowController5List = new List<IIDMetaData>();
                flowController5List.Add(configData.GCConfig.FlowControllers.FlowController5.UnitType);
                flowController5List.Add(configData.GCConfig.FlowControllers.FlowController5.ROMVersion);

                dictSubSectionDataList.Add(flowController5Section.GetID(), flowController5List);
                deviceList.Add(flowController5Section);


                SectionMetaData flowController6Section = new SectionMetaData(configData.GCConfig.FlowControllers.FlowController6.GetID(), configData.GCConfig.FlowControllers.FlowController6.GetDisplayName());
                List<IIDMetaData> flowController6List = new List<IIDMetaData>();
                flowController6List.Add(configData.GCConfig.FlowControllers.FlowController6.UnitType);
                flowController6List.Add(configData.GCConfig.FlowControllers.FlowController6.ROMVersion);

                dictSubSectionDataList.Add(flowController6Section.GetID(), flowController6List);
                deviceList.Add(flowController6Section);
            }

            dictSubSectionDataList.Add(configData.GCInfo.GetID(), deviceList);
            dictMarkerDataList.Add(configData.GCInfo.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// The He purifiers entry lists its two flow-control settings under the Equal marker.
        /// </summary>
        private void SetGCGeneralHePurifiers(GCZConfigData configData)
        {
            List<IIDMetaData> hePurifiersList = new List<IIDMetaData>();

            hePurifiersList.Add(configData.GCConfig.HePurifiers.He1FlowControl);
            hePurifiersList.Add(configData.GCConfig.HePurifiers.He2FlowControl);
            dictSubSectionDataList.Add(configData.GCConfig.HePurifiers.GetID(), hePurifiersList);

            dictMarkerDataList.Add(configData.GCConfig.HePurifiers.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// Recursive walk that turns metadata lists into report nodes. Available structured entries
        /// become SectionData, with title, marker and children looked up in the three dictionaries.
        /// Other available entries become ParameterData rows under the given section.
        /// </summary>
        private void CreateAndAddParameterData(List<IIDMetaData> metaDataList, SectionData section, int order, TextReportIndent indent)
        {
            string titleValue;
            foreach (IIDMetaData metaData in metaDataList)
            {
                // Unavailable entries are skipped, and so are all of their children.
                if (metaData.IsAvailable())
                {
                    if (metaData is IIDMetaDataStruct)
                    {
                        titleValue = metaData.GetDisplayName();
                        // A dictRenameData entry overrides the display name; otherwise the entry's
                        // own display name is used.
                        if (dictRenameData.ContainsKey(metaData.GetID()))
                        {
                            titleValue = dictRenameData[metaData.GetID()];
                        }
                        SectionData structSection = new SectionData(metaData.GetID(), titleValue);
                        // IDs without a marker entry get Marker.None.
                        GC2030SectionFormat.Marker marker = GC2030SectionFormat.Marker.None;
                        if (dictMarkerDataList.ContainsKey(metaData.GetID()))
                        {
                            marker = dictMarkerDataList[metaData.GetID()];
                        }
                        structSection.SetFormat(new GC2030SectionFormat(indent,marker));
                        // Only sections increment the order. Starting from 1, the first section
                        // gets 1 and its children start at 2. The next sibling section also gets
                        // 2, because the recursion received a copy of the counter.
                        structSection.SetOrder(order++);
                        section.Add(structSection);

                        // Children are indented one level deeper than their section.
                        TextReportIndent subIndent = indent.CreateSub();
                        List<IIDMetaData> childMetaDataList = null;
                        // A structured entry with no registered child list still renders as an
                        // empty section header.
                        if (dictSubSectionDataList.TryGetValue(metaData.GetID(), out childMetaDataList))
                        {
                            CreateAndAddParameterData(childMetaDataList, structSection, order, subIndent);
                        }
                    }
                    else
                    {
                        // Leaf rows take the current order without incrementing it, so sibling
                        // leaves share one order value.
                        IIDData data = metaData as IIDData;
                        ParameterData parameterData = new ParameterData();
                        parameterData.SetOrder(order);
                        parameterData.SetFormat(new DefaultFormat(indent));
                        parameterData.ID = metaData.GetID();
                        titleValue = data.GetDisplayName();
                        if (dictRenameData.ContainsKey(metaData.GetID()))
                        {
                            titleValue = dictRenameData[metaData.GetID()];
                        }
                        parameterData.Name = titleValue;

                        // The value text comes from the metadata's own GetDisplayValue when it
                        // implements IMetaDataDisplayValue, otherwise from the value's
                        // GetDisplayString.
                        IValue value = data.GetValue() as IValue;
                        IMetaDataDisplayValue metaDataDisplayValue = data as IMetaDataDisplayValue;
                        if (metaDataDisplayValue != null)
                        {
                            parameterData.Value = metaDataDisplayValue.GetDisplayValue(value);
                        }
                        else
                        {
                            parameterData.Value = value.GetDisplayString();
                        }
                        // A unit string is set only for metadata that implements IMetaDataUnit.
                        IMetaDataUnit metaDataUnit = data as IMetaDataUnit;
                        if (metaDataUnit != null)
                        {
                            parameterData.Unit = metaDataUnit.GetUnitString();
                        }
                        section.Add(parameterData);
                    }
                }
            }
        }


        #endregion

        #region IReportDataFactory<GC2030ConfigDataIF> メンバ

        /// <summary>
        /// Audit entry point. It builds the audit tree under a report with ID "Config" and a
        /// GC-2030 model title, then returns the report together with the IDs of the summary rows
        /// this class synthesized.
        /// </summary>
        public ReportData CreateAuditReport(IIDDataStruct rootData, out List<string> addedIdList)
        {
            ReportData report = new ReportData();
            report.ID = "Config";
            ModelNameTitleFormat format = new ModelNameTitleFormat("GC-2030");
            report.SetFormat(format); //モデル名見出しフォーマットを設定
            TextReportIndent indent = new TextReportIndent(0); // 見出しレベル挿入用

            // Input of any other type yields an empty report and an empty ID list, so the out list
            // is never null.
            var gc2030ConfigData = rootData as GCZConfigData;
            if (gc2030ConfigData == null)
            {
                // gcmsConfigDataがnullのときもaddedIdListが必要
                addedIdList = new List<string>();
                return report;
            }

            // AUDITは、ANALISYS以外のconfig全てを網羅したList<IIDMetaData>を取得して、汎用処理を行う。
            List<IIDMetaData> rootMetaDataList = this.GetAuditOrderedDataList(gc2030ConfigData);
            // Top-level sections start at order 1 with indent level 0.
            this.CreateAndAddParameterData(rootMetaDataList, report, 1, indent);

            // The out list is the instance's field. The next audit build assigns a new list to the
            // field and leaves this one as it is.
            addedIdList = _addedIdList;
            return report;
        }

        /// <summary>
        /// Normal entry point. It titles the report with the device name, copies the ID and module
        /// type from the configuration, and builds the line-grouped tree.
        /// </summary>
        public ReportData Create(GCZConfigData rootData)
        {
            string displayName = rootData.GetDeviceName();
            ReportData report = new ReportData();

            report.ID = rootData.GetID();
            report.Name = ConfigReportResources.Config;
            report.ModuleDisplayName = displayName;
            report.ModuleType = rootData.GetModuleType();
            ModelNameTitleFormat format = new ModelNameTitleFormat(displayName);
            report.SetFormat(format); //モデル名見出しフォーマットを設定
            TextReportIndent indent = new TextReportIndent(0); // 見出しレベル挿入用

            // ALL は、全要素を網羅したList<IIDMetaData>を取得して、汎用処理を行う。
            List<IIDMetaData> rootMetaDataList = this.GetOrderedDataList(rootData);
            // The walk uses the dictionaries that GetOrderedDataList has just filled, starting at
            // order 1 with indent level 0.
            this.CreateAndAddParameterData(rootMetaDataList, report, 1, indent);

            return report;
        }

        #endregion
    }

}
