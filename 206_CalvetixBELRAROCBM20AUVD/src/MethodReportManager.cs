/*
 * Builds the printed report of a UV detector method. It chooses between the given method and the
 * default and derives the report header from the method's configuration XML. It then adds four
 * property sections and a time program section in that fixed order.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UVD.Report;
using Calvetix.BELRARO.CBM20A.UVD.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UVD method report: general, cell temperature, advanced and recorder sections, then the time program.
    /// </summary>
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null method falls back to the default data. A method with an empty
            // ConfigurationXml takes the default's XML, and this assignment changes the object the
            // caller passed in.
            MethodData data = methodData == null ? _defaultData : methodData;
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }
            UVProperty uvProperty = new UVProperty(data.ConfigurationXml);
            ReportData reportData = new ReportData(uvProperty.GetReportID(), uvProperty.GetModuleType(), uvProperty.GetModelName());

            ParameterDataFactory paramFactory = new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager)));
            // The sections get their parameters through the WithEndTimeParameterFactory wrapper,
            // while the time program below uses the unwrapped paramFactory.
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(new WithEndTimeParameterFactory(paramFactory), ReportSection.ResourceManager, null);

            reportData.Add(sectionFactory.Create("General", _propertyManager, data));
            reportData.Add(sectionFactory.Create("CellTemperature", _propertyManager, data));
            reportData.Add(sectionFactory.Create("Advanced", _propertyManager, data));
            reportData.Add(sectionFactory.Create("Recorder", _propertyManager, data));

            // Timeprogram
            TimePGMKeyIdentificationRepository idRepository = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), paramFactory);
            IUCKeyValue timePgm;
            // The time program value is read by its property ID and passed, with the repository
            // built from its description, to the time program factory.
            _propertyManager.GetValue(data, "TimeProgram", out timePgm);
            reportData.Add(new TimePGMReportDataFactory(timePgm, idRepository).Create());

            return reportData;
        }

        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
