/*
 * Builds the printable report for sampler settings, headed by the report ID, module label and
 * model name, with two sections in a fixed order.
 */
using System.Xml.Serialization;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Autosampler.Report;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Autosamplerの設定ページで扱っているプロパティを管理するクラスです。
	/// プロパティ名称、単位、ドロップリストの表示名を扱います。
	/// レポートデータの作成も行います
	/// </summary>
	public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
	{
		/// <summary>
		/// ReportDataを作成する
		/// </summary>
		/// <returns></returns>
		public override ReportData CreateReportData(ConfigData configData)
		{
			// A null argument falls back to the base's default data, so the report is built from
			// the defaults instead.
			ConfigData data = (configData == null) ? _defaultData : configData;
			AutosamplerProperty autoSamplerProperty = new AutosamplerProperty(data);
			ReportData reportData = new ReportData(autoSamplerProperty.GetReportID(), autoSamplerProperty.GetModuleType(), autoSamplerProperty.GetModelName());

			ParameterDataFactory parameterDataFactory = new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager)));
			// The filter receives the same data that the sections read.
			ConfigReportItemFilter filter = new ConfigReportItemFilter(data);
			SectionReportDataFactory sectionReportDataFactory = new SectionReportDataFactory(parameterDataFactory, ConfigReportSection.ResourceManager, filter);

			const string geneal = "General";
			// General is added before SystemCheckSettings. Each name selects a section in
			// ConfigReportSection, and both sections read the shared property manager and the same
			// data.
			SectionData generalSection = sectionReportDataFactory.Create(geneal, _propertyManager, data);
			reportData.Add(generalSection);
			const string systemCheckSection = "SystemCheckSettings";
			SectionData systemCheckSecton = sectionReportDataFactory.Create(systemCheckSection, _propertyManager, data);
			reportData.Add(systemCheckSecton);

			return reportData;
		}

		protected override System.Xml.Serialization.XmlSerializer GetSerializer()
		{
			return ConfigData.Serializer;
		}
	}
}
