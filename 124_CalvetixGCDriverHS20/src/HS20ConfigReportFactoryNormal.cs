/*
 * Builds the HS-20 configuration report tree from an HS20ConfigData. GetOrderedDataList decides
 * which items appear and in what order, converting absolute pressure values into the configured
 * unit. It returns the top-level list plus a dictionary that maps each structured item's ID to its
 * child list. CreateAndAddParameterData then walks that list: structured items become nested
 * SectionData filled from the dictionary, and all other items become ParameterData rows. IsEnabled
 * and Find decide whether an optional item is included by checking its dependency rule against the
 * current values of related items.
 */
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;


namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS-20 の構成を表現するレポートデータを作成するファクトリ
    /// </summary>
    public class HS20ConfigReportFactoryNormal : IReportDataFactory<HS20ConfigData>
    {
        /// <summary>
        /// Items are appended in report order, and conditional items are included or left out here;
        /// availability is filtered later, when rows are built.
        /// </summary>
        private List<IIDMetaData> GetOrderedDataList(HS20ConfigData configData, out Dictionary<string, List<IIDMetaData>> dictSubSectionDataList)
        {
            List<IIDMetaData> results = new List<IIDMetaData>();
            dictSubSectionDataList = new Dictionary<string, List<IIDMetaData>>();
            // Built from the configured pressure unit item, so every converted threshold and
            // pressure below shares that one unit.
            ConvertedPressureDataFactory pressureFactory = new ConvertedPressureDataFactory(configData.PressureUnit);

            results.Add(configData.SerialNo);
            results.Add(configData.ROMVer);
            results.Add(configData.UnitID);
            results.Add(configData.ModelType);
            results.Add(configData.ValveType);
            results.Add(configData.TransferLine);
            results.Add(configData.SampleLoop);

            // The pressure unit setting itself is listed only when the HS-20 is not associated
            // with a GC.
            if (!configData.IsGCAssociation)
            {
                results.Add(configData.PressureUnit);
            }

            results.Add(configData.VentAPC);
            results.Add(configData.DryPurgeAPC);

            results.Add(configData.EnableOverlapInjection);

            List<IIDMetaData> subData;
            // The batch settings and their sub-list appear only when overlap injection is on;
            // otherwise no BatchConfig key is added to the dictionary.
            if (configData.EnableOverlapInjection.GetBoolValue())
            { 
                results.Add(configData.BatchConfig);
                subData = new List<IIDMetaData>();
                subData.Add(configData.BatchConfig.SystemReady);
                // Each extend-time item follows its ready flag and is kept only when its
                // dependency rule, evaluated against the whole config, says it is enabled.
                if (IsEnabled(configData.BatchConfig.SystemReadyExtendTime, configData))
                { 
                    subData.Add(configData.BatchConfig.SystemReadyExtendTime);
                }
                subData.Add(configData.BatchConfig.GCReady);
                if (IsEnabled(configData.BatchConfig.GCReadyExtendTime, configData))
                { 
                    subData.Add(configData.BatchConfig.GCReadyExtendTime);
                }
                subData.Add(configData.BatchConfig.TrapCoolingReady);
                if (IsEnabled(configData.BatchConfig.TrapReadyExtendTime, configData))
                { 
                    subData.Add(configData.BatchConfig.TrapReadyExtendTime);
                }
                subData.Add(configData.BatchConfig.NeedleCheck);
                subData.Add(configData.BatchConfig.PressureProfileErrorAction);
                if (IsEnabled(configData.BatchConfig.SkipTimesThreshold, configData))
                {
                    subData.Add(configData.BatchConfig.SkipTimesThreshold);
                }
                subData.Add(configData.BatchConfig.NoVialAction);

                // The key must be the struct's own ID, because CreateAndAddParameterData looks
                // children up by that ID; Dictionary.Add throws if the same ID is added twice.
                dictSubSectionDataList.Add(configData.BatchConfig.GetID(), subData);
            }
            

            // Percent thresholds are listed as stored, while value thresholds are replaced by a
            // converted copy, or by the same object when the unit is Kpa.
            if(configData.PressThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
            {
                results.Add(configData.PressThresholdPrecent);
            }
            else
            {
                results.Add(pressureFactory.CreateMetaData(configData.PressThresholdValue));
            }
            if (configData.NeedleThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
            {
                results.Add(configData.NeedleThresholdPrecent);
            }
            else
            {
                results.Add(pressureFactory.CreateMetaData(configData.NeedleThresholdValue));
            }

            // Signal polarity rows depend on the optional settings object, not on the config data.
            HS20OptionalSettings optNode = new HS20OptionalSettings();
            if (optNode.EnableSignalPolarity)
            {
                results.Add(configData.StartSignalPolarity);
                results.Add(configData.ReadySignalPolarity);
            }

            results.Add(configData.AlarmOn);

            results.Add(configData.SystemCheck);
            // The SystemCheck section is always present; only its needle check pressure is
            // conditional, and it is converted like the thresholds.
            subData = new List<IIDMetaData>();
            subData.Add(configData.SystemCheck.OperationTimes);
            subData.Add(configData.SystemCheck.LoadInject);
            subData.Add(configData.SystemCheck.LoopTrap);
            if (IsEnabled(configData.SystemCheck.NeedleCheckPressure, configData))
            { 
                subData.Add(pressureFactory.CreateMetaData(configData.SystemCheck.NeedleCheckPressure));
            }
            
            dictSubSectionDataList.Add(configData.SystemCheck.GetID(), subData);

                return results;
        }


        /// <summary>
        /// メタデータが有効化 (IsEnable が ture を返却)を返却する
        /// </summary>
        /// <param name="targetData">有効・無効を調査するメタデータ</param>
        /// <param name="rootData">メタデータの親</param>
        /// <returns>有効なメタデータの場合は ture</returns>
        private bool IsEnabled(IIDMetaData targetData, IIDDataStruct rootData)
        {
            // Items without a dependency rule count as enabled.
            IMetaDataDependentValidate dependent = targetData as IMetaDataDependentValidate;
            if (dependent == null)
            {
                // targetData が無効化条件をもたない場合は enable とみなす
                return true;
            }

            bool result = true;
            
            List<IValueAbstruct> relatedData = new List<IValueAbstruct>();
            List<string> relatedID = dependent.GetRelatedIDs();
            
            rootData.GetAllMemberMetaData();
            IIDData one;
            IValueAbstruct av;
            // IDs that cannot be found are skipped, so the dependency rule may receive fewer
            // values than it has related IDs; the values follow the order of the ID list.
            foreach (var id in relatedID)
            {
                one = Find(id,rootData);
                if (one == null)
                {
                    continue;
                }
                else
                {
                    av = one.GetValue();
                    relatedData.Add(av);
                }
            }
            
            result = dependent.IsEnabled(relatedData);

            return result;
        }

        /// <summary>
        /// 指定されたメタデータを探索する
        /// </summary>
        /// <param name="id">探索対象</param>
        /// <param name="dataStruct">探索する構造データ</param>
        /// <returns> 探索対象のメタデータ</returns>
        private IIDData Find(string id, IIDDataStruct dataStruct)
        {
            IIDData result = null;
            // Searches depth-first in enumeration order, and the first match wins.
            foreach (IIDData one in dataStruct)
            {
                IIDDataStruct ids = one as IIDDataStruct;
                // A nested struct is only searched into: when nothing inside matches, the loop
                // continues without comparing the struct's own ID, so only non-struct items can be
                // returned.
                if (ids != null)
                {
                    result = Find(id, ids);
                    if (result == null)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                if (id == one.GetID())
                {
                    result = one;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 指定されたデータ一覧分、ParameterData を生成して指定された section 下に配置する。
        /// </summary>
        /// <param name="metaDataList"></param>
        /// <param name="dictSubMetaDataList"></param>
        /// <param name="section"></param>
        /// <param name="order"></param>
        /// <param name="indent"></param>
        private void CreateAndAddParameterData(List<IIDMetaData> metaDataList, Dictionary<string, List<IIDMetaData>> dictSubMetaDataList, SectionData section, int order, TextReportIndent indent)
        {
            // order is a running counter for this level. Only sub-sections advance it; parameters
            // take its current value. For example, with order 1 and the list A, S (a struct), B: A
            // gets 1, S gets 1, and B gets 2.
            foreach (var one in metaDataList)
            {
                // Unavailable items are skipped, and an unavailable struct hides its whole
                // sub-section.
                if (one.IsAvailable())
                {
                    if(one is IIDMetaDataStruct)
                    {
                        var subSection = new SectionData(one.GetID(), one.GetDisplayName());
                        subSection.SetOrder(order++);
                        section.Add(subSection);
                        var subIndent = indent.CreateSub();
                        List<IIDMetaData> subMetaData = null;
                        // A struct with no dictionary entry still yields an empty sub-section.
                        // Children restart ordering at 1 and use a deeper indent.
                        if (dictSubMetaDataList.TryGetValue(one.GetID(), out subMetaData))
                        { 
                            CreateAndAddParameterData(subMetaData, dictSubMetaDataList, subSection, 1, subIndent);
                        }
                    }
                    else
                    {
                        // Non-struct items are treated as IIDData to read their display name and
                        // value.
                        var value = one as IIDData;
                        var param = new ParameterData();
                        param.SetOrder(order);
                        param.SetFormat(new DefaultFormat(indent));
                        param.ID = one.GetID();
                        param.Name = value.GetDisplayName();

                        var vu = value.GetValue() as IValue;
                        var mm = value as IMetaDataDisplayValue;
                        // Items that supply their own display text are shown through it; all
                        // others fall back to the value's own display string.
                        if (mm != null)
                        {
                            param.Value = mm.GetDisplayValue(vu);
                        }
                        else
                        {
                            param.Value = vu.GetDisplayString();
                        }

                        // The unit column is filled only for items that expose a unit string.
                        var mu = value as IMetaDataUnit;
                        if (mu != null)
                        {
                            param.Unit = mu.GetUnitString();
                        }

                        section.Add(param);
                    }
                }
            }
        }

        /// <summary>
        /// 引数で受け取ったデータを使用し、レポート用のデータを生成する
        /// </summary>
        /// <param name="rootData">レポートを作成する基データ</param>
        /// <returns>レポート用のデータ</returns>
        public ReportData Create(HS20ConfigData rootData)
        {
            // The root carries the fixed ID "Config", the localized title and module names, and a
            // title format that bears the model name.
            ReportData configRoot = new ReportData();
            configRoot.ID = "Config";
            configRoot.Name = ReportResource.Title_Config;

            configRoot.ModuleDisplayName = ReportResource.ModuleDisplayName;
            configRoot.ModuleType = ReportResource.ModuleType;

            var titleFormat =  new ModelNameTitleFormat("HS-20");

            configRoot.SetFormat(titleFormat);

            // The top level starts at indent 0 and order 1.
            var rootIndent = new TextReportIndent(0);

            Dictionary<string, List<IIDMetaData>> dictSubSectionDataList = null;
                var dataList = GetOrderedDataList(rootData,out dictSubSectionDataList);
            CreateAndAddParameterData(dataList, dictSubSectionDataList, configRoot, 1, rootIndent);

            return configRoot;
        }
    }
}
