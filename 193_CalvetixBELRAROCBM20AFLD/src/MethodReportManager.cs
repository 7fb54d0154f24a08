/*
 * Builds a report for one set of method data. It picks the data and its configuration XML, and
 * reads the report ID, module type and model name from that XML. It then adds six sections in a
 * fixed order. Four come from one section factory, the wavelength section from its own factory,
 * and the time program section from the TimeProgram key value. The base class gets the method
 * data's serializer through GetSerializer.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.FLD.Report;
using Calvetix.BELRARO.CBM20A.FLD.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {

        #region IReportManager Implementation

        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to the default data, so every later step has an object to
            // read.
            MethodData data = methodData == null ? _defaultData : methodData;
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                // This writes the default XML into the passed object itself, so the caller's data
                // keeps it after the call.
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            FLDProperty fldProperty = new FLDProperty(data.ConfigurationXml);

            NamedValueIDConverter idConverter = new NamedValueIDConverter(data);
            // The device helper converts IDs against this data and passes false. The time program
            // helper further down passes no converter and true.
            Calvetix.BELRARO.DataHelper.NamedValueResoucreHelper deviceNamedValueResourceHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, idConverter, false);

            ReportUnitProvider reportUnitProvider = new ReportUnitProvider(data);
            DefaultStringValueProvider deviceStringValueProvider = new DefaultStringValueProvider(deviceNamedValueResourceHelper);
            ParameterDataFactory paramFactory = new ParameterDataFactory(deviceStringValueProvider, reportUnitProvider);

            // Only the section factory uses this end-time wrapper. The wavelength factory is given
            // the unwrapped paramFactory.
            WithEndTimeParameterFactory withEndTimeParamFactory = new WithEndTimeParameterFactory(paramFactory);

            ReportItemFilter fldFilter = new ReportItemFilter(data);

            // Create Report Data 
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(withEndTimeParamFactory, ReportSection.ResourceManager, fldFilter);

            // The report header comes from the configuration XML, not from the method data fields.
            ReportData reportData = new ReportData(fldProperty.GetReportID(), fldProperty.GetModuleType(), fldProperty.GetModelName());

            // Each section name is looked up with the same property manager and data. Sections
            // appear in the order they are added.
            SectionData generalSection = sectionFactory.Create("General", _propertyManager, data);
            reportData.Add(generalSection);

            WavelengthFactory wavelengthFactory = new WavelengthFactory(paramFactory, ReportSection.ResourceManager);
            SectionData wavelengthSection = wavelengthFactory.Create("Wavelength", _propertyManager, data);
            reportData.Add(wavelengthSection);

            SectionData cellSection = sectionFactory.Create("CellTemperature", _propertyManager, data);
            reportData.Add(cellSection);

            SectionData advancedSection = sectionFactory.Create("Advanced", _propertyManager, data);
            reportData.Add(advancedSection);

            SectionData daOutputSection = sectionFactory.Create("DAOutput", _propertyManager, data);
            reportData.Add(daOutputSection);

            // The time program values get their own provider, built without the data-bound ID
            // converter.
            NamedValueResoucreHelper resourceHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, null, true);
            DefaultStringValueProvider tpStringValueProvider = new DefaultStringValueProvider(resourceHelper);
            ParameterDataFactory tpFactory = new ParameterDataFactory(tpStringValueProvider, reportUnitProvider);
            TimePGMKeyIdentificationRepository keyIdentificationRepository = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), tpFactory);

            IUCKeyValue timePgm;
            // The time program value arrives through an out parameter and goes straight to the
            // time program factory.
            _propertyManager.GetValue(data, "TimeProgram", out timePgm);

            // Create Report Data 
            TimePGMReportDataFactory tpFactory1 = new TimePGMReportDataFactory(timePgm, keyIdentificationRepository);
            SectionData tpSection = tpFactory1.Create();
            reportData.Add(tpSection);

            return reportData;
        }

        /// <summary>
        /// This returns the serializer that MethodData holds, so no new serializer is built on each
        /// call.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
        #endregion
    }
}
