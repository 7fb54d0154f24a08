/*
 * Builds the printable report for a method. A null method falls back to the base default data, and
 * empty configuration XML is filled from that default. Report sections are then added in a fixed
 * order: General, Wavelength, CellTemperature, Advanced, DAOutput and the time program. Two
 * parameter factories are built from one unit provider: sections get one that resolves named
 * values through a converter over the method data, and the time program gets one with no converter
 * and the flag set.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.FLD.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.FLD.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
	{
		public override Calvetix.LCDriver.DataHelper.ReportData CreateReportData(MethodData methodData)
		{

			// Only a null argument picks the default. A non-null method with no configuration has
			// the default configuration written into the caller's own object.
			var data = methodData == null ? _defaultData : methodData;

			// コンフィグの設定
			if (string.IsNullOrEmpty(data.ConfigurationXml))
			{
				data.ConfigurationXml = _defaultData.ConfigurationXml;
			}
			// The parsed configuration supplies the report ID, module type and model name for the
			// report header.
			var prop = new FLDProperty(data.ConfigurationXml);

			var converter = new NamedValueIDConverter(data);
			var namedValueResourceProvider = new NamedValueResoucreHelper(NamedValues.ResourceManager, converter, false);
			var unitProvider = new ReportUnitProvider(data);
			var pdFactory = new ParameterDataFactory(new StringValueProvider(namedValueResourceProvider), unitProvider);
			// General, CellTemperature, Advanced and DAOutput go through this wrapping factory.
			// The Wavelength section uses the unwrapped pdFactory directly.
			var endTimeParamFactory = new WithEndTimeParameterFactory(pdFactory);
			var reportItemFilter = new ReportItemFilter(data);
			var sectionFactory = new SectionReportDataFactory(endTimeParamFactory, ReportSection.ResourceManager, reportItemFilter);

			var report = new ReportData(prop.GetReportID(), prop.GetModuleType(), prop.GetModelName());

			// General
			var general = sectionFactory.Create("General", _propertyManager, data);
			report.Add(general);

			//波長
			var wlFactory = new WavelengthFactory(pdFactory, ReportSection.ResourceManager);
			var wavelength = wlFactory.Create("Wavelength", _propertyManager, data);
			report.Add(wavelength);
			//Cell Temperature
			var cellTemp = sectionFactory.Create("CellTemperature", _propertyManager, data);
			report.Add(cellTemp);
			//Advanced
			var advanced = sectionFactory.Create("Advanced", _propertyManager, data);
			report.Add(advanced);
			//DA output
			var daOutput = sectionFactory.Create("DAOutput", _propertyManager, data);
			report.Add(daOutput);
			// This factory is used only for the time program's key descriptions.
			var pdFactory2 = new ParameterDataFactory(new StringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager, null, true)), unitProvider);
			// Timeprogram
			var idRepo = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), pdFactory2);
			Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timeProgram;
			// The time program value is read from the method data through the property manager and
			// handed as-is to the time program factory.
			_propertyManager.GetValue(data, "TimeProgram", out timeProgram);
			var timepgmFactory = new TimePGMReportDataFactory(timeProgram, idRepo);
			var timepgm = timepgmFactory.Create();
			report.Add(timepgm);

			return report;
		}
		protected override System.Xml.Serialization.XmlSerializer GetSerializer()
		{
			return MethodData.Serializer;
		}

	}

}
