using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.UVD.Report;
using Calvetix.LCDriver.CBM20A.UVD.Resources;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVメソッド報告用マネージャクラス
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// A null methodData falls back to the default data. Sections are added in the order they
        /// appear in the report; members without a description (e.g. the recycle valve when none
        /// is configured) are left out of their section.
        /// </summary>
        public override ReportData CreateReportData(MethodData methodData)
        {
            var data = methodData == null ? _defaultData : methodData;

            // コンフィグの設定
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }
            var prop = new UVProperty(data.ConfigurationXml);
            var report = new ReportData(prop.GetReportID(), prop.GetModuleType(), prop.GetModelName());

            var pdFactory = new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager)));
            var sectionFactory = new SectionReportDataFactory(new WithEndTimeParameterFactory(pdFactory), ReportSection.ResourceManager, null);

            report.Add(sectionFactory.Create("General", _propertyManager, data));
            report.Add(sectionFactory.Create("CellTemperature", _propertyManager, data));
            report.Add(sectionFactory.Create("Advanced", _propertyManager, data));
            report.Add(sectionFactory.Create("Recorder", _propertyManager, data));

            // Timeprogram
            var idRepo = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), pdFactory);
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timeProgram;
            _propertyManager.GetValue(data, "TimeProgram", out timeProgram);
            report.Add(new TimePGMReportDataFactory(timeProgram, idRepo).Create());

            return report;
        }

        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
