/*
 * Turns a ConfigData into a report. A General section is always built from the property
 * descriptions. A SystemSettings section, with the IP address added by hand, is built only when
 * the global optional setting enables it. A null config is reported using the base class's
 * _defaultData.
 */
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LC2030.SystemController.Report;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.SystemController
{
	/// <summary>
	/// ConfigReportManagerの概実を示します。
	/// </summary>
	public class ConfigReportManager : UCReportManagerBase<ConfigData,ConfigPropertyManager>
	{
		// IPAddressの取得
		private ParameterData CreateIPAddressData(ConfigData config)
		{
			// Requires config.ConnectionInfo to be non-null; the address text is reported as-is.
			ParameterData param = new ParameterData();
			param.ID            = "IPAddress";
			param.Name          = ConfigReportStrings.IPAddress;

			param.Value         = config.ConnectionInfo.Address;
			return param;
		}


		/// <summary>レポートデータ作成</summary>
		public override ReportData CreateReportData(ConfigData configData)
		{
			// A null argument falls back to the base class's default data, so the report still has
			// content.
			ConfigData data = (configData == null)? _defaultData : configData;
			SystemControllerProperty  property = new SystemControllerProperty(data);

			ReportData ret= new ReportData(property.GetReportID(),property.GetModuleType(),property.GetModelName());

			NamedValueIDConverter nameConv = new NamedValueIDConverter();
			// Display strings are resolved through the NamedValues resources and the property
			// wrapper, and section layouts come from the ReportSection resources.
			SectionReportDataFactory factory    = new SectionReportDataFactory
				(new ParameterDataFactory(new StringValueProvider(new NamedValueResoucreHelper(Calvetix.LCDriver.LC2030.SystemController.Resources.NamedValues.ResourceManager,nameConv,false), property)), Calvetix.LCDriver.LC2030.SystemController.Report.ReportSection.ResourceManager);

			SectionData general = factory.Create<ConfigData>("General",_propertyManager,data);

			ret.Add(general);

			// Global switch; when it is off, the report holds the General section only.
			if (OptionalSettings.Settings.SystemSettingsReportEnabled == true)
			{
				SectionData system = factory.Create<ConfigData>("SystemSettings", _propertyManager, data);

				ParameterData param = CreateIPAddressData(data);
				// The IP address is not a property entry, so it is added to the built section with
				// the SerialNumber key passed to Insert.
				system.Insert("SerialNumber", param);

				ret.Add(system);
			}

			return ret;
		}


		public ConfigReportManager()
		{
		}

		protected override XmlSerializer GetSerializer()
		{
			return ConfigData.Serializer;
		}

	}
}
