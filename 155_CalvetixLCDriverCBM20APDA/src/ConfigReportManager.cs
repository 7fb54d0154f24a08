/*
 * Turns a ConfigData into report data grouped in sections. General and SystemCheckSettings are
 * always included; ConnectionSettings, with an added IP address, is included only for a standalone
 * detector. Section items come from the section factory using the property manager's descriptions,
 * filtered for each config by ConfigReportItemFilter. In audit-trail mode a standalone detector
 * also gets a DetectorName item, inserted with the "Model" key.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.PDA.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.PDA.Resources;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	/// ユニバーサルコントロールの設定ファイルデータをレポート化する
	/// レポートの生成では設定ファイルのプロパティから、レポートを生成する
	/// </summary>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
	{
		/// <summary>
		/// UCの設定ファイルから、レポート生成をおこなう
		/// </summary>
        /// <param name="configData">設定データ</param>
		/// <returns>レポートデータ</returns>
		public override ReportData CreateReportData(ConfigData configData)
		{
            // A null argument falls back to the base class default data, so a report is always
            // built.
            ConfigData pm = configData == null ? _defaultData : configData;

            PDAProperty propData = new PDAProperty(pm);

            ReportData reportData = new ReportData(
                propData.GetReportID(),
                propData.GetModuleType(),
                propData.GetModelName());


            ParameterDataFactory factory = new ParameterDataFactory(
                new DefaultStringValueProvider(
                new NamedValueResoucreHelper(NamedValues.ResourceManager)));
            ConfigReportItemFilter isfilter = new ConfigReportItemFilter(pm);

            //標準設定
            SectionReportDataFactory secFactory = new SectionReportDataFactory(factory, ConfigReportSection.ResourceManager, isfilter);
            // The section factory uses the same filter and value factory for every section, so
            // filtering rules apply alike to General, SystemCheckSettings and ConnectionSettings.
            SectionData sec = secFactory.Create("General", this._propertyManager, pm);
            reportData.Add(sec);

            //システムチェック設定
            SectionData secSysCheck = secFactory.Create("SystemCheckSettings", this._propertyManager, pm);
            reportData.Add(secSysCheck);

            //接続情報設定
            if (pm.IsStandAlone)
            {
                //接続情報設定
                SectionData con = secFactory.Create("ConnectionSettings", this._propertyManager, pm);

                ParameterData ip = CreateIPAddressData(pm);

                con.Add(ip);

                reportData.Add(con);
            }

            //監査証跡用パラメータ作成
            // AuditTrailの比較の都合で、監査証跡のみに追加される項目
            if (_isAuditTrailMode && pm.IsStandAlone)
            {
                reportData.Insert("Model", CreateDetectorNameData(pm));
            }

            return reportData;				
		}

        private ParameterData CreateIPAddressData(ConfigData config)
        {
            ParameterData ip = new ParameterData();

            ip.ID = "IPAddress";
            ip.Name = ConfigReportStrings.IPAddress;
            // Reads ConnectionInfo.Address directly, so ConnectionInfo must be non-null for
            // standalone configs.
            ip.Value = config.ConnectionInfo.Address;

            return ip;
        }

        private ParameterData CreateDetectorNameData(ConfigData config)
        {
            ParameterData name = new ParameterData();

            name.ID = "DetectorName";
            name.Name = ConfigReportStrings.DetectorName;
            name.Value = config.DetectorName;

            return name;
        }

        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
	}
}
