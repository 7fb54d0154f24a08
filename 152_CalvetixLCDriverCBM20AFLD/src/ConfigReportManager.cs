/*
 * Builds report data for a detector configuration: a header from FLDProperty followed by a General
 * section and a SystemCheckSettings section, each produced from resource-described parameters and
 * the property manager.
 */
using Calvetix.LCDriver.CBM20A.FLD.Report;
using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using System.IO;
using System.Xml.Serialization;
using ReportDataFactory = Calvetix.LCDriver.LCBase.SectionReportDataFactory;
using StringValueProvider = Calvetix.LCDriver.DataHelper.NamedValueResoucreHelper;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {

        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument reports the manager's default data instead of failing.
            ConfigData config = (configData == null ? _defaultData : configData);
            FLDProperty property = new FLDProperty(config);

            ReportData data = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

            ParameterDataFactory parameterFactory = new ParameterDataFactory(new DefaultStringValueProvider(new StringValueProvider(NamedValues.ResourceManager)));
            ReportDataFactory factory = new ReportDataFactory(parameterFactory, ConfigReportSection.ResourceManager);
            
            SectionData section;
            // Sections are added in this order, General first, and both are filled from the same
            // configuration and property manager.
            section = factory.Create<ConfigData>("General", _propertyManager, config);
            data.Add(section);

            section = factory.Create<ConfigData>("SystemCheckSettings", _propertyManager, config);
            data.Add(section);

            return data;
        }

        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
