/*
 * Builds the printable report for the controller configuration, using the default data when none
 * is given. Values become text through a chain of named-value resources, a string provider and a
 * parameter factory, and a filter decides which items appear. The General and SystemSettings
 * sections come from section resources, and an IP address parameter is added to SystemSettings at
 * the FastLC item.
 */
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Report;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.SystemController
{

	/// <summary>
	/// レポート管理クラス
	/// </summary>
	public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
	{
		/// <summary>
		/// IP Address
		/// </summary>
		private ParameterData CreateIPAddressData(ConfigData config)
		{
			ParameterData pd = new ParameterData();

			pd.ID = "IPAddress";
			pd.Name = Resources.ConfigReportStrings.IPAddress;
			// ConnectionInfo.Address is read directly, so the data passed in must carry connection
			// info.
			pd.Value = config.ConnectionInfo.Address;

			return pd;
		}


		public override ReportData CreateReportData(ConfigData configData)
		{
			//設定小名グループがnullの場合、本情報用の既定値を用いる。
			ConfigData configDataToUse = (configData == null) ? _defaultData : configData;

			SystemControllerProperty compInfo = new SystemControllerProperty(configDataToUse);

			//実行条件レポートクラスを生成する。
			ReportData data = new ReportData(compInfo.GetReportID(), compInfo.GetModuleType(), compInfo.GetModelName());

			NamedValueIDConverter idConverter = new NamedValueIDConverter();
			NamedValueResoucreHelper valueResourceHelper = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, idConverter, false);
			StringValueProvider valueProvider = new StringValueProvider(valueResourceHelper, compInfo);
			ParameterDataFactory paramFactory = new ParameterDataFactory(valueProvider);

			ConfigReportItemFilter filter = new ConfigReportItemFilter(configDataToUse);
			SectionReportDataFactory factory = new SectionReportDataFactory(paramFactory, ConfigReportSection.ResourceManager, filter);

			//一般情報セクションの設定データを作成し、登録する。
			SectionData sectionGeneral = factory.Create("General", _propertyManager, configDataToUse);
			data.Add(sectionGeneral);

			//システム設定セクションの設定データを作成し、登録する。
			SectionData sectionSystemSettings = factory.Create("SystemSettings", _propertyManager, configDataToUse);
			ParameterData pdIPAddress = CreateIPAddressData(configDataToUse);
			// The IP address parameter is built here rather than by the factory, and is inserted
			// into the section relative to the FastLC item.
			sectionSystemSettings.Insert("FastLC", pdIPAddress);
			data.Add(sectionSystemSettings);

			return data;

		}

		protected override XmlSerializer GetSerializer()
		{
			return ConfigData.Serializer;
		}
	}
}
