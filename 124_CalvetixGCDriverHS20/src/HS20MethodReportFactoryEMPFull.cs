/*
 * Builds the full method report for HS20 method data, made of the base factory's method report
 * with a configuration section appended. The constructor clears the inherited brief-report flag.
 * The config section is made by listing configuration items in report order and handing that list
 * to the inherited CreateParameterDataList, which flattens it into parameter rows. Each item
 * carries a boolean that is true for most items and that, for several items, follows whether the
 * model type is Trap.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Create Report Data from the HS20MethodData
    /// </summary>
    public class HS20MethodReportFactoryEMPFull : HS20MethodReportFactoryEMP, IReportDataFactory<HS20MethodData>
    {
        #region * Life Cycle

        public HS20MethodReportFactoryEMPFull()
        {
            // Clearing the inherited _briefReport flag is the only change this constructor makes
            // to the base setup.
            this._briefReport = false;
        }
        #endregion
        #region * Private Method

        #region * Config Report

        /// <summary>
        /// The order in which items are added here is the order of rows in the config section.
        /// rootData must be an HS20MethodData, because any other type leaves root null and the
        /// first member access throws.
        /// </summary>
        private void GetOutputConfigReportItemDataList(out List<ReportItemData> list, IIDDataStruct rootData)
        {
            list = new List<ReportItemData>();

            HS20MethodData root = rootData as HS20MethodData;

            // True only when the configured model type is Trap. The dry purge APC, trap cooling
            // ready, trap ready extend time and loop trap items pass this flag instead of true.
            bool isOptionalSet = root.ConfigData.ModelType.GetEnumValue<HS20InstType>() == HS20InstType.Trap;

            //  General
            list.Add(new ReportItemData(root.ConfigData.ModelType, true));
            list.Add(new ReportItemData(root.ConfigData.ValveType, true));

            list.Add(new ReportItemData(root.ConfigData.TransferLine, true));
            list.Add(new ReportItemData(root.ConfigData.SampleLoop, true));
            list.Add(new ReportItemData(root.ConfigData.VentAPC, true));

            list.Add(new ReportItemData(root.ConfigData.DryPurgeAPC, isOptionalSet));
            list.Add(new ReportItemData(root.ConfigData.EnableOverlapInjection, true));

            list.Add(new ReportItemData(root.ConfigData.BatchConfig.SystemReady, true));
            list.Add(new ReportItemData(root.ConfigData.BatchConfig.SystemReadyExtendTime, true));
            list.Add(new ReportItemData(root.ConfigData.BatchConfig.GCReady, true));
            list.Add(new ReportItemData(root.ConfigData.BatchConfig.GCReadyExtendTime, true));

            list.Add(new ReportItemData(root.ConfigData.BatchConfig.TrapCoolingReady, isOptionalSet));
            list.Add(new ReportItemData(root.ConfigData.BatchConfig.TrapReadyExtendTime, isOptionalSet));

            list.Add(new ReportItemData(root.ConfigData.BatchConfig.NeedleCheck, true));

            list.Add(new ReportItemData(root.ConfigData.BatchConfig.PressureProfileErrorAction, true));

            //  : Thredshold
            if (root.ConfigData.PressThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
            {
                list.Add(new ReportItemData(root.ConfigData.PressThresholdPrecent, true));
            }
            else
            {
                // Only one of the two pressure threshold items is listed, chosen by the threshold
                // type. In value mode the absolute item also gets NeedConvertPressure set, and the
                // percent item does not.
                var pressThreasholdValueItem = new ReportItemData(root.ConfigData.PressThresholdValue, true);
                pressThreasholdValueItem.NeedConvertPressure = true;
                list.Add(pressThreasholdValueItem);
            }

            if (root.ConfigData.NeedleThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
            {
                list.Add(new ReportItemData(root.ConfigData.NeedleThresholdPrecent, true));
            }
            else
            {
                // The same choice is made for the needle threshold, independently of the pressure
                // threshold type.
                var needleThreasholdValueItem = new ReportItemData(root.ConfigData.NeedleThresholdValue, true);
                needleThreasholdValueItem.NeedConvertPressure = true;
                list.Add(needleThreasholdValueItem);
            }

            //  : Pressure Warning
            list.Add(new ReportItemData(root.ConfigData.AlarmOn, true));

            //  System Check                                                                                                                                                                
            list.Add(new ReportItemData(root.ConfigData.SystemCheck.OperationTimes, true, root.ConfigData.SystemCheck.GetDisplayName()));
            // These system check items pass the system check's display name as a third argument,
            // as the needle check pressure item below also does.
            list.Add(new ReportItemData(root.ConfigData.SystemCheck.LoadInject, true, root.ConfigData.SystemCheck.GetDisplayName()));

            list.Add(new ReportItemData(root.ConfigData.SystemCheck.LoopTrap, isOptionalSet, root.ConfigData.SystemCheck.GetDisplayName()));

            //  Needle Check Pressure : available only if enabled by its related data
            List<string> needCheckPressureRelatedIDList = root.ConfigData.SystemCheck.NeedleCheckPressure.GetRelatedIDs();
            List<IValueAbstruct> needCheckPressureRelatedDataList = new List<IValueAbstruct>();
            // Gathers the current value of each config item named in the needle check pressure's
            // related IDs, in that order, to decide whether the item is enabled. Every related ID
            // must exist in ConfigData, because FirstOrDefault yields null for an ID that is not
            // found and GetValue would then be called on null.
            foreach (var relatedID in needCheckPressureRelatedIDList)
            {
                needCheckPressureRelatedDataList.Add(root.ConfigData.FirstOrDefault(one => one.GetID() == relatedID).GetValue());
            }

            bool isNeedleCheckPressureEnabled = root.ConfigData.SystemCheck.NeedleCheckPressure.IsEnabled(needCheckPressureRelatedDataList);
            var needleCheckPressureItem = new ReportItemData(root.ConfigData.SystemCheck.NeedleCheckPressure, true, root.ConfigData.SystemCheck.GetDisplayName());
            needleCheckPressureItem.NeedConvertPressure = true;
            // The item is always listed, and when its related values disable it, ForceNotAvailable
            // marks the row as not available instead of dropping it.
            needleCheckPressureItem.ForceNotAvailable = !isNeedleCheckPressureEnabled;
            list.Add(needleCheckPressureItem);

            //  Unit
            list.Add(new ReportItemData(root.ConfigData.UnitID, true));
        }
        #endregion

        #region * Section Creator
        /// <summary>
        /// The section has the fixed ID HS20Config and a title built by the inherited
        /// CreateSectionTitle.
        /// </summary>
        private SectionData CreateConfigReportSection(IIDDataStruct rootData)
        {
            SectionData result = new SectionData();

            result.ID = @"HS20Config";
            result.Name = CreateSectionTitle(EMPReportResource.Title_Config, 1);

            // Output items
            List<ReportItemData> outputList = null;
            this.GetOutputConfigReportItemDataList(out outputList, rootData);
            List<ParameterData> flattenData = this.CreateParameterDataList(rootData, outputList);
            // The flattened rows are added directly to this section, which gets no sub-sections.
            foreach (var oneItem in flattenData)
            {
                result.Add(oneItem);
            }

            return result;
        }
        #endregion
        #endregion
        #region * Public member
        /// <summary>
        /// Create Report Data from HS20MethodData
        /// </summary>
        /// <param name="rootData">HS20MethodData</param>
        /// <returns>Report Data</returns>
        public ReportData Create(HS20MethodData rootData)
        {
            // The config section is added after everything CreateMethodReport produced, so it
            // comes last in the report.
            ReportData ret = CreateMethodReport(rootData);
            SectionData config = CreateConfigReportSection(rootData);
            ret.Add(config);
            return ret;
        }
        #endregion


    }
}
