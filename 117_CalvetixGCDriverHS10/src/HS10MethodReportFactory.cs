/*
 * Builds the HS-10 method report, choosing a builder from the report mode held in a settings
 * object. That same settings instance is exposed as a key-value resource under the single
 * identifier "report", so whatever mode it holds decides which branch Create takes. Both EMP modes
 * are handled first; the remaining modes first check the config's UsingHS flag.
 */
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericData;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using Calvetix.GCUCKeyValue;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// メソッドを出力するためのIReportDataFactoryを作る
    /// </summary>
    public class HS10MethodReportFactory : IReportDataFactory<HS10MethodData>, IKeyValueResourceProvider
    {
        /// <summary>
        /// This class represents a setting value dynamically converted to a report view.
        /// </summary>
        private HS10ReportFactorySettings _settings = new HS10ReportFactorySettings();

        /// <summary>
        /// element name of IValueAbstruct which is set to report.
        /// </summary>
        private readonly string IDENTIFER = "report";

        /// <summary>
        /// Only one identifier is published, and GetResources answers for that one alone.
        /// </summary>
        public List<string> GetIdentifiers()
        {
            return new List<string>() { IDENTIFER };
        }

        public IUCResources GetResources(string identifer)
        {
            // Any other identifier, null included, gets null instead of resources.
            if (IDENTIFER != identifer)
            {
                return null;
            }
            // A new wrapper is built on every call, but each one wraps the same _settings instance
            // that Create reads.
            return new UCResources(new DefaultValueConverter(), _settings);
        }

        public ReportData Create(HS10MethodData rootData)
        {
            // Both EMP modes are checked before UsingHS, so they still produce a report when the
            // config has UsingHS false.
            if (_settings.Mode.GetEnumValue() == HS10ReportFactorySettings.ReportType.EMPFull)
            {
                HS10MethodReportFactoryEMPFull fcat = new HS10MethodReportFactoryEMPFull();
                return fcat.Create(rootData);
            }
            else if (_settings.Mode.GetEnumValue() == HS10ReportFactorySettings.ReportType.EMP)
            {
                HS10MethodReportFactoryEMP fcat = new HS10MethodReportFactoryEMP();
                return fcat.Create(rootData);
            }
            // For the remaining modes, a config with UsingHS false yields a titled placeholder
            // instead of null.
            if (!rootData.ConfigData.UsingHS.GetBoolValue())
            {
                // HSが使用できない場合は空のデータを返す。 Cstフォルダ直下にContol.xmlが生成されてしまうので、
                // 上位のNULLは返さない。 
                var nullData = new ReportData(rootData.GetID(), ReportResource.Title_NotUsing, ReportResource.ModuleType, ReportResource.ModuleDisplayName);
                nullData.SetFormat(new SectionTitleFormatNull()); // XMLタグの<method>が残る
                return nullData;
            }
            // ResourceID mode uses the generic factory, passing the config data ID in a list; any
            // other mode value goes to the normal layout.
            if (_settings.Mode.GetEnumValue() == HS10ReportFactorySettings.ReportType.ResourceID)
            {
                DefaultReportDataFactory<HS10MethodData> fcat = new DefaultReportDataFactory<HS10MethodData>(rootData.GetID(), rootData.GetDisplayName(), ReportResource.ModuleType, ReportResource.ModuleDisplayName, new List<string>() { HS10ConfigData.CONFIG_DATA_ID });
                return fcat.Create(rootData);
            }
            else
            {
                HS10MethodReportFactoryNormal fcat = new HS10MethodReportFactoryNormal();
                return fcat.Create(rootData);
            }
        }
    }
}
