/*
 * Builds a printable report for a MethodData, falling back to the default data when given null. It
 * reads the model-dependent XML through SystemControllerProperty and wires name-value, unit and
 * string providers into parameter and section factories. The report gets its sections in this
 * order: analog settings, external output, autopurge (with warm-up and post-autopurge settings
 * nested inside it), shutdown, and a time program section only when there are entries. Which items
 * appear is decided by a filter that depends on the passed data and on whether the optional AD is
 * installed.
 */
using System.Resources;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LC2030.SystemController.Report;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // null check
            MethodData useData = methodData == null ? _defaultData : methodData;

            // The default XML is written into useData itself, so when the caller passed a
            // MethodData with empty ConfigurationXml, that caller's object is changed too.
            if(string.IsNullOrEmpty(useData.ConfigurationXml))
            {
                useData.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            //-- レポート項目で使用するデータの収集・生成
            // 機種依存部アクセス用インターフェース生成
            SystemControllerProperty confProperty = new SystemControllerProperty(useData.ConfigurationXml);
            // Named values are resolved through a converter built from useData, so their IDs
            // follow the method being reported.
            NamedValueIDConverter converter = new NamedValueIDConverter(useData);
            NamedValueResoucreHelper namedValueHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, (INamedValueResourceIDConverter)converter, false);

            ReportUnitProvider unitProvider = new ReportUnitProvider(useData);

            ParameterDataFactory paramFactory = new ParameterDataFactory(
                new Report.ControllerStringValueProvider(
                    namedValueHelper,
                    confProperty),
                unitProvider);

            // Only the generic section factory uses this wrapper; the external output and warm-up
            // factories below take the plain paramFactory.
            WithEndTimeParameterFactory WETFactory = new WithEndTimeParameterFactory(paramFactory);

            // The filter receives methodData as passed, which may be null, not the fallback
            // useData.
            ReportItemFilter itemFilter = new ReportItemFilter(methodData, this._propertyManager.OptionalADInstalled);
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(WETFactory,
                                                        ReportSection.ResourceManager, itemFilter);

            #region createReportData
            // The report ID, module type and model name all come from the configuration XML, not
            // from MethodData's own fields.
            ReportData reportData = new ReportData(confProperty.GetReportID(),
                        confProperty.GetModuleType(),
                        confProperty.GetModelName());   // レポートデータを作成。コンストラクタの引数はレポートに表示するタイトルとか

            // AnalogSettings
            SectionData datafileSetting = sectionFactory.Create<MethodData>("AnalogSettings", this._propertyManager, useData);
            reportData.Add(datafileSetting);

            // ExOut
            ExternalOutputSectionDataFactory extOutFactory = new ExternalOutputSectionDataFactory(paramFactory, ReportSection.ResourceManager, confProperty);
            SectionData exOutSet = extOutFactory.Create("ExternalOutputSettings", this._propertyManager, useData);
            reportData.Add(exOutSet);

            // Autopurge
            SectionData autopurgeSettings = sectionFactory.Create<MethodData>("Autopurge", this._propertyManager, useData);
            reportData.Add(autopurgeSettings);
            WarmUpSectionDataFactory warmUpFactory = new WarmUpSectionDataFactory(paramFactory, ReportSection.ResourceManager, confProperty);
            SectionData warmUpData = warmUpFactory.Create("WarmUp", this._propertyManager, useData);
            SectionData ExtAPReport = sectionFactory.Create<MethodData>("ExecuteAfterAutopurge", this._propertyManager, useData);
            // Warm-up and post-autopurge sections go inside the autopurge section, which is
            // already in the report, so they print nested under it.
            autopurgeSettings.Add(warmUpData);
            autopurgeSettings.Add(ExtAPReport);

            // Shutdown
            SectionData shutdownSettings = sectionFactory.Create<MethodData>("ShutdownSettings", this._propertyManager, useData);
            reportData.Add(shutdownSettings);

            // TimeProgram
            List<TimeProgramData> TimeProgramData = useData.TimeProgram;
            // An empty time program leaves the section out entirely rather than printing an empty
            // table.
            if(TimeProgramData.Count != 0)
            {
                // The factory gets a new list holding the same entries, so adding or removing
                // items inside it does not touch useData.TimeProgram.
                TimePGMReportDataFactory_IntegratedLC tpSectionFactory = new TimePGMReportDataFactory_IntegratedLC(new List<TimeProgramData>(TimeProgramData), new Report.TimeProgramCommandValueCreator());
                SectionData tpSection = tpSectionFactory.Create();
                reportData.Add(tpSection);
            }

            #endregion createReportData

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            // Hands the base the serializer shared by MethodData instead of creating another one.
            return MethodData.Serializer;
        }
    }
}
