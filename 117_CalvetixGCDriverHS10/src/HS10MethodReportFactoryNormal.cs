/*
 * Builds the standard HS-10 method report as parameter rows, optionally followed by a nested batch
 * section. GetOrderedDataList decides which metadata items appear and in what order, using the
 * agitation level and config flags. Create then walks that list once, turning struct items into
 * section headers and leaf items into rows carrying a display value and, where available, a unit.
 */
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10
{
    public class HS10MethodReportFactoryNormal : IReportDataFactory<HS10MethodData>
    {
        /// <summary>
        /// 有効無効を判断するアイテムを取得する。
        /// </summary>
        /// <param name="methodData"></param>
        /// <returns></returns>
        private List<IValueAbstruct> GetRelatedValues(HS10MethodData methodData)
        {
            // Only the agitation level is passed to IsEnabled checks, so dependent items are
            // judged against it alone.
            return new List<IValueAbstruct> { methodData.AgitationLevel.GetValue() };
        }

        /// <summary>
        /// 表示する順番でCollection Viewを取得する。
        /// </summary>
        /// <param name="methodData"></param>
        /// <returns></returns>
        private List<IIDMetaData> GetOrderedDataList(HS10MethodData methodData)
        {
            HS10ConfigData configData = methodData.ConfigData;
            // Wraps the vial gas pressure so it is reported through the configured pressure unit.
            ConvertedPressureDataFactory pFactory = new ConvertedPressureDataFactory(configData.PressureUnit);

            List<IIDMetaData> datas = new List<IIDMetaData>();
            List<IValueAbstruct> relateds = GetRelatedValues(methodData);

            datas.Add(methodData.OvenTemp);
            datas.Add(methodData.SampleLineTemp);
            datas.Add(methodData.TransferLineTemp);

            datas.Add(pFactory.CreateMetaData(methodData.VialGasPressure));

            datas.Add(methodData.AgitationLevel);
            // Agitation time and its equilibrium time are listed only when enabled for the current
            // agitation level.
            if (methodData.AgitationTime.IsEnabled(relateds))
            {
                datas.Add(methodData.AgitationTime);
                datas.Add(methodData.AgitationEquilibriumTime);
            }
            datas.Add(methodData.ThermostaticTime);
            datas.Add(methodData.PressurizationTime);
            datas.Add(methodData.PressurizeEquilibriumTime);
            datas.Add(methodData.LoadTime);
            datas.Add(methodData.LoadEquilibriumTime);
            datas.Add(methodData.InjectTime);
            datas.Add(methodData.GCCycleTime);

            // Batch items appear only when overlap injection is off; the BatchData struct comes
            // first so Create opens its section before the child flags.
            if (!configData.EnableOverlapInjection.GetBoolValue())
            {
                datas.Add(methodData.BatchData);
                datas.Add(methodData.BatchData.SystemReady);
                datas.Add(methodData.BatchData.GCReady);
                // Extend time is added only when GCReady is true; with GCReady false the batch
                // part is four entries: the section, SystemReady, GCReady and NoVialAction.
                if (methodData.BatchData.GCReady.GetBoolValue())
                {
                    datas.Add(methodData.BatchData.GCReadyExtendTime);
                }
                datas.Add(methodData.BatchData.NoVialAction);
            }

            return datas;
        }

        public ReportData Create(HS10MethodData rootData)
        {
            ReportData retData = new ReportData();
            retData.ID = "Method";
            retData.Name = ReportResource.Title_Method;
            retData.ModuleDisplayName = ReportResource.ModuleDisplayName;
            retData.ModuleType = ReportResource.ModuleType;

            // Indentation starts at level 0, and items met before the first struct are added at
            // this level.
            TextReportIndent currnetIndent = new TextReportIndent(0);
            ModelNameTitleFormat modelFmt = new ModelNameTitleFormat("HS-10");
            retData.SetFormat(modelFmt);

            // それぞれの要素を作る
            List<IIDMetaData> orderedList = GetOrderedDataList(rootData);

            SectionData secData = null;
            SectionData general = new SectionData("General", string.Empty);
            general.SetFormat(new SectionTitleFormat(currnetIndent));
            TextReportIndent gCInched = currnetIndent;
            foreach (IIDMetaData data in orderedList)
            {
                // Items reporting themselves unavailable are skipped entirely, producing neither a
                // section nor a row.
                if (!data.IsAvailable()) continue;
                // A struct becomes a section at the current indent, and the indent is then
                // deepened and never restored, so every later item, later structs included, nests
                // beneath it.
                if (data as IIDDataStruct != null)
                {
                    SectionData subSection = new SectionData(data.GetID(), data.GetDisplayName());
                    subSection.SetFormat(new SectionTitleFormat(gCInched));
                    retData.Add(subSection);


                    secData = subSection;
                    gCInched = gCInched.CreateSub();
                }
                else
                {
                    IIDData idData = data as IIDData;
                    ParameterData pData = new ParameterData();
                    pData.SetFormat(new DefaultFormat(gCInched));
                    pData.ID = idData.GetID();
                    pData.Name = idData.GetDisplayName();

                    IValue val = idData.GetValue() as IValue;

                    // Metadata that formats its own display value takes precedence over the
                    // value's default display string.
                    IMetaDataDisplayValue valDataModifier = data as IMetaDataDisplayValue;
                    if (valDataModifier != null)
                    {
                        pData.Value = valDataModifier.GetDisplayValue(val);
                    }
                    else
                    {
                        pData.Value = val.GetDisplayString();
                    }

                    // The unit is set only for metadata that supplies one.
                    IMetaDataUnit unitData = data as IMetaDataUnit;
                    if (unitData != null)
                    {
                        pData.Unit = unitData.GetUnitString();
                    }

                    // Rows before the first section go straight into the report; after it, each
                    // row goes into the most recent section. With overlap injection off, OvenTemp
                    // through GCCycleTime are root rows and the batch flags sit one level deeper
                    // inside the BatchData section.
                    if (secData == null)
                    {
                        retData.Add(pData);
                    }
                    else
                    {
                        secData.Add(pData);
                    }
                }
            }
            return retData;
        }
    }
}
