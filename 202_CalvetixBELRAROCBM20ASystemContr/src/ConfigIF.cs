/*
 * Turns the configuration that a CBM system controller reports about itself into the stored
 * ConfigData, and hands it back to the base configuration framework. OnSetAutoConfigData treats
 * the first configuration entry as the controller. It decodes the environment block with LENV and
 * the option block with LcnfOp, then walks every reported unit to fill the installed-device slots,
 * mapping raw device ids to model enums through the small Get...Type lookups. The shared
 * ConfigPropertyManager is given the model and pressure unit before any defaults are read. The
 * audit-trail methods parse the old and new XML settings through separate ConfigIF instances and
 * compare the resulting reports.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
	/// <summary>
	/// CBM用のConfig構成コンポーネント
	/// </summary>
	public class ConfigIF : RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
	{
		/// <summary>
		/// Ids as reported in CbmConfigData.ID and in the option block; GetModelType and the
		/// Get...Type lookups below compare against them.
		/// </summary>
		private const int DEVICEID_CBM20A = 112;	// CBM-20A
		private const int DEVICEID_CBM20ALITE = 113;	// CBM-20A lite

		private const int DEVICEID_LC30AD = 21;     // LC-30AD

		private const int DEVICEID_SIL30AC = 128;   // SIL-30AC
		private const int DEVICEID_SIL30ACMP = 129;	// SIL-30AC MP

		private const int DEVICEID_CTO20A = 181;    // CTO-20A
		private const int DEVICEID_CTO20AC = 182;   // CTO-20AC
		private const int DEVICEID_CTO30A = 184;    // CTO-30A
		private const int DEVICEID_CTO30AS = 185;   // CTO-30AS

		private const int DEVICEID_FCV12AH = 210;   // FCV-12AH
		private const int DEVICEID_FCV14AH = 212;   // FCV-14AH

		private const int DEVICEID_SPD20A = 51;     // SPD-20A     
		private const int DEVICEID_SPD20AV = 52;    // SPD-20AV

		private const int DEVICEID_RF20A = 53;      // RF-20A
		private const int DEVICEID_RF20AXS = 54;	// RF20AXS

		private const int DEVICEID_SUBCVP = 193;	// SUBCVP

		/// <summary>
		/// Rapid Control I/Fリソース
		/// </summary>
		private ConfigResources _configResources;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigIF()
		{
			_componentName = ComponentName.SYSCON;

			_configResources = new ConfigResources();
			// The resources share the manager instance with the base class, so descriptions loaded
			// through _propManager are the ones the resources see.
			_configResources.PropertyManager = _propManager;
		}

		protected override void OnConfigDataChanged()
		{
			// Called when the base replaces _configData; the resources are repointed here so they
			// read the new object rather than the previous one.
			_configResources.DataSource = _configData;
		}

		protected override void OnSetConfigData(ConfigData data)
		{
			// Model and unit are assigned before LoadPropertyDescription because that load picks
			// the description resource by model and the Pmax descriptions by unit.
			this._propManager.Model = data.Model;
			this._propManager.PressureUnitType = data.PressureUnitType;

			_propManager.LoadPropertyDescription();
		}

		protected override void OnSetAutoConfigData(AutoConfigData data)
		{
			// Entry 0 is taken as the controller itself, so Configurations must hold at least one
			// entry; GetDeviceInfo still walks every entry, including this one.
			CbmConfigData main = data.Configurations[0];
			EnumSysconType model = GetModelType(main.ID);
			LENV lenv;
			// The environment block supplies the Pmax flag and values and the relay states read
			// below; its Pmax values are in MPa and are converted to the reported unit before they
			// are stored.
			lenv = LENV.FromByteArray(data.EnvPar);

			// Descriptions depend on the model and the unit, so they are reloaded only when the
			// reported model or unit differs from the loaded one.
			if (model != _propManager.Model || data.PressureUnit != _propManager.PressureUnitType)
			{
				_propManager.Model = model;
				_propManager.PressureUnitType = data.PressureUnit;
				_propManager.LoadPropertyDescription();
			}
 
			//null なら既定値生成 ------------------------------

			if (_configData == null)
			{
				// The defaults come from the descriptions reloaded just above, which is why the
				// model/unit check runs first.
				_configData = new ConfigData();
				_propManager.SetDefaultPropertyValue(_configData);
			}

			// 機器情報を更新 --------------------------------------

			// 機器情報：接続情報, 保存しない
			_configData.ConnectionInfo = GetConnectionInfo(data);

			// 機器情報：接続機器構成, 保存しない
			_configData.InstalledDevice = GetDeviceInfo(data);

			// 機器情報：型名, 保存する
			_configData.Model = model;

			// Name, serial number and ROM version are overwritten only when the controller reports
			// a non-empty value, so an empty report keeps the previously stored text.
			if (!string.IsNullOrEmpty(main.Name))
			{
				_configData.ModelName = main.Name;
			}

			// 機器情報：シリアル番号, 保存する
			if (!string.IsNullOrEmpty(main.SerialNo))
			{
				_configData.SerialNumber = main.SerialNo;
			}

			// 機器情報：ROMバージョン, 保存する
			if (!string.IsNullOrEmpty(main.RomVersion))
			{
				_configData.ROMVersion = main.RomVersion;
			}

			// システムの再起動時に有効になるオプション -------------------

			// システム保護・初期化設定(Pmax), 保存する
			_configData.SystemProtectionEnabled = (lenv.SpMxfl == 1);

			// エラー発生時のリレー・イベントOFF設定, 保存する
			_configData.TurnOffRelaysOnError = (lenv.PdErr == 1);

			// FireStartRelayOn is set to 1 here, whatever the environment block holds.
			_configData.FireStartRelayOn = 1;

			// システムの再起動時に有効になるオプション -------------------
			
			// 再起動時用有効（ユーザー設定値,Pa）,システムの初期化時に有効
			_configData.SystemPMaxMode = lenv.SpMxfl;

			// Pmax値(ユーザー設定値)
			_configData.SystemPMaxValue = UnitConverter.ConvertPressureUnit(
				lenv.SpMxml, EnumPressureUnitType.Unit_MPa, data.PressureUnit, true);

			// Pmaxオート値
			_configData.SystemPMaxAutoValue = UnitConverter.ConvertPressureUnit(
				lenv.SpMxsl, EnumPressureUnitType.Unit_MPa, data.PressureUnit, true);
 
			// リモートリレー ---------------------

			// リレー１, 保存する
			_configData.Relay1 = lenv.Relay1;

			// リレー２, 保存する
			_configData.Relay2 = lenv.Relay2;

			// リモートリレー３, 保存する
			_configData.Relay3 = lenv.Relay3;

			// リモートリレー４, 保存する
			_configData.Relay4 = lenv.Relay4;

			// Pump mode, FastLC flag and unit come straight from the auto-config data, not from
			// the environment block.
			_configData.PumpOperationMode = data.Mode;

			_configData.FastLC = data.FastLC;

			// In the attribute block that follows, InjectionType 0 means a direct-injection
			// autosampler and -1 means no autosampler; any other value means an autosampler that
			// is not direct injection.
			_configData.PressureUnitType = data.PressureUnit;

			// attribute --------------------------------------

			// インジェクションタイプ
			_configData.Attribute_AutosamplerIsDirectInjection = (data.InjectionType == 0);

			// オートサンプラ
			_configData.Attribute_ContainAutosampler = !(data.InjectionType == -1);

			// オーブン
			_configData.Attribute_ContainOven = (data.IsInstalledOven);

			// ポンプ
			_configData.Attribute_ContainPump = (data.IsInstalledPump);

			// ホストPCに登録された機器構成情報の有無
			_configData.HasDeviceConfig = true;

			_configData.DemoMode = data.DemoMode;
		}

		/// <summary>
		/// システム構成データから機器型名称を取得する。
		/// </summary>
		/// <returns>機器型名称</returns>
		protected override string GetModelName()
		{
			// These accessors read _configData without a null check, so it must already be set
			// when the base calls them.
			return _configData.ModelName;
		}

		/// <summary>
		/// システム構成データからROMバージョンを取得する。
		/// </summary>
		/// <returns>ROMバージョン</returns>
		protected override string GetRomVersion()
		{
			return _configData.ROMVersion;
		}

		/// <summary>
		/// システム構成データからシリアル番号を取得する。
		/// </summary>
		/// <returns>シリアル番号</returns>
		protected override string GetSerialNumber()
		{
			return _configData.SerialNumber;
		}

		protected override string GetTabLabel()
		{
			return _configData.GetTabLabel();
		}

		protected override void GetConnectionInfo(IUCConnectionInfo connectionInfo)	
		{
			// SharedPort is reported as true even when no connection info is stored; the other
			// fields are copied only when both _configData and its ConnectionInfo exist, and
			// otherwise keep the caller's values.
			connectionInfo.SharedPort = true;
			if (_configData != null && _configData.ConnectionInfo != null)
			{
				connectionInfo.Address = _configData.ConnectionInfo.Address;
				connectionInfo.Details = _configData.ConnectionInfo.Details;
				connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
				connectionInfo.Type = _configData.ConnectionInfo.Type;
			}
		}

		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		/// <summary>
		/// 接続情報を取得する。
		/// </summary>
		/// <param name="data">システム構成データ</param>
		/// <returns>接続情報</returns>
		private ConnectionInfo GetConnectionInfo(AutoConfigData data)
		{
			// Details is not taken from the reported data, and SharedPort is fixed to true.
			return new ConnectionInfo()
			{
				Address = data.ConnectionInfo.Address,
				Type = data.ConnectionInfo.Type,
				SharedPort = true,
				SubAddress = data.ConnectionInfo.SubAddress
			};
		}

		/// <summary>
		/// 接続機器構成情報を取得する。
		/// </summary>
		/// <param name="data">システム構成データ</param>
		/// <returns></returns>
		private ConfigData.DeviceInfo GetDeviceInfo(AutoConfigData data)
		{
			ConfigData.DeviceInfo info = new ConfigData.DeviceInfo();
			// The option block is decoded from offset 0 and gives the FCV and valve ids for each
			// pump, oven and sub-controller slot.
			LcnfOp option = LcnfOp.FromByteArray(data.Option, 0);

			// 同種別の出現回数のリセット
			int numberOfPump = 0;
			int numberOfOven = 0;
			int numberOfDetecter = 0;
			int numberOfSubcontroller = 0;

			int unitID;
			foreach (var device in data.Configurations)
			{
				// Device ids are grouped into unit kinds by UNITID.GetUnitID; a kind with no case
				// below is skipped.
				unitID = UNITID.GetUnitID((int)device.ID);	
				switch (unitID)
				{
					// ソルバントポンプ...
					case UNITID.PUMP:
						// Pumps fill slots A to D in order; a fifth or later pump matches no case
						// and is dropped, because the counter stays at 4.
						switch (numberOfPump)
						{
							case 0:
								info.PumpA_Installed = true;
								info.PumpA_Model = GetPumpType(device.ID);

								info.PumpA_FCVType = GetFCVType(option.PumpA_sv);
								numberOfPump++;

								break;
							case 1:
								info.PumpB_Installed = true;
								info.PumpB_Model = GetPumpType(device.ID);
								
								info.PumpB_FCVType = GetFCVType(option.PumpB_sv);
								numberOfPump++;

								break;
							case 2:
								info.PumpC_Installed = true;
								info.PumpC_Model = GetPumpType(device.ID);
								
								info.PumpC_FCVType = GetFCVType(option.PumpC_sv);
								numberOfPump++;

								break;
							case 3:
								info.PumpD_Installed = true;
								info.PumpD_Model = GetPumpType(device.ID);

								info.PumpD_FCVType = GetFCVType(option.PumpD_sv);
								numberOfPump++;

								break;
						}
						break;

					// 検出器
					case UNITID.UVD:
						// UV and fluorescence detectors share numberOfDetecter, so at most two
						// detectors are recorded in total; for example, a UV detector followed by
						// a fluorescence detector sets UvdA and FldB and leaves FldA empty.
						switch (numberOfDetecter)
						{
							case 0:
								info.UvdA_Installed = true;
								info.UvdA_Model = GetUvdType(device.ID);
								numberOfDetecter++;

								break;
							case 1:
								info.UvdB_Installed = true;
								info.UvdB_Model = GetUvdType(device.ID);
								numberOfDetecter++;

								break;
						}
						break;
					case UNITID.FLD:
						switch (numberOfDetecter)
						{
							case 0:
								info.FldA_Installed = true;
								info.FldA_Model = GetFldType(device.ID);
								numberOfDetecter++;

								break;
							case 1:
								info.FldB_Installed = true;
								info.FldB_Model = GetFldType(device.ID);
								numberOfDetecter++;

								break;
						}
						break;

					// カラムオーブン...
					case UNITID.CTO:
						// Each oven slot also takes its left and right valve types from the
						// matching option fields; a fifth oven is dropped.
						switch (numberOfOven)
						{
							case 0:
								info.OvenA_Installed = true;
								info.OvenA_Model = GetOvenType(device.ID);
								info.OvenA_RVL = GetOvenValveType(option.OvenA_valveL);
								info.OvenA_RVR = GetOvenValveType(option.OvenA_valveR);
								numberOfOven++;

								break;
							case 1:
								info.OvenB_Installed = true;
								info.OvenB_Model = GetOvenType(device.ID);
								info.OvenB_RVL = GetOvenValveType(option.OvenB_valveL);
								info.OvenB_RVR = GetOvenValveType(option.OvenB_valveR);
								numberOfOven++;
								
								break;
							case 2:
								info.OvenC_Installed = true;
								info.OvenC_Model = GetOvenType(device.ID);
								info.OvenC_RVL = GetOvenValveType(option.OvenC_valveL);
								info.OvenC_RVR = GetOvenValveType(option.OvenC_valveR);
								numberOfOven++;

								break;
							case 3:
								info.OvenD_Installed = true;
								info.OvenD_Model = GetOvenType(device.ID);
								info.OvenD_RVL = GetOvenValveType(option.OvenD_valveL);
								info.OvenD_RVR = GetOvenValveType(option.OvenD_valveR);
								numberOfOven++;

								break;
						}
						break;

					// オートサンプラ...
					case UNITID.SIL:
						// There is only one sampler slot, so a later sampler entry overwrites the
						// model of an earlier one.
						info.Sampler_Installed = true;
						info.Sampler_Model = GetSamplerType(device.ID);
						break;

					// SUBCVP...
					case UNITID.SUBC:
						// Only sub-controller A gets an FCV type from the option block; B records
						// just presence and model, and a third is dropped.
						switch (numberOfSubcontroller)
						{
							case 0:
								info.SubconA_Installed = true;
								info.SubconA_Model = GetSubconType(device.ID);
								info.SubconA_FCVType = GetFCVType(option.SubcA_sv);
								numberOfSubcontroller++;
								break;
							case 1:
								info.SubconB_Installed = true;
								info.SubconB_Model = GetSubconType(device.ID);
								numberOfSubcontroller++;
								break;
						}
						break;
				}
			}

			return info;
		}

		/// <summary>
		/// 型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumSysconType GetModelType(int id)
		{
			// Only DEVICEID_CBM20ALITE selects the lite model; DEVICEID_CBM20A and any unknown id
			// give CBM20A.
			EnumSysconType type = EnumSysconType.CBM20A;
			switch (id)
			{
				case DEVICEID_CBM20ALITE:
					type = EnumSysconType.CBM20Alite;
					break;

				case DEVICEID_CBM20A:
				default:
					type = EnumSysconType.CBM20A;
					break;
			}
			return type;
		}

		/// <summary>
		/// システム構成情報からポンプの型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumPumpType GetPumpType(int id)
		{
			// Ids 28 and 29 select LC20AD and LC20AT; DEVICEID_LC30AD and every other id give
			// LC30AD.
			EnumPumpType type = EnumPumpType.LC30AD;
			switch(id)
			{
				case DEVICEID_LC30AD:
					type = EnumPumpType.LC30AD;
					break;

				case 28:
					type = EnumPumpType.LC20AD;
					break;

				case 29:
					type = EnumPumpType.LC20AT;
					break;

				default:
					type = EnumPumpType.LC30AD;
					break;
			}
			return type;
		}

		/// <summary>
		/// サンプラの型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumSamplerType GetSamplerType(int id)
		{
			// There is no default branch, so an id outside the four cases keeps this initial
			// SIL30AC.
			EnumSamplerType type = EnumSamplerType.SIL30AC;

			switch (id)
			{
				case DEVICEID_SIL30AC:
					type = EnumSamplerType.SIL30AC;
					break;

				case DEVICEID_SIL30ACMP:
					type = EnumSamplerType.SIL30ACMP;
					break;

				case 154:
					type = EnumSamplerType.SIL20A;
					break;

				case 155:
					type = EnumSamplerType.SIL20AC;
					break;
			}

			return type;
		}

		/// <summary>
		/// オーブンの型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumOvenType GetOvenType(int id)
		{
			// Unlisted ids keep Unknown.
			EnumOvenType type = EnumOvenType.Unknown;

			switch (id)
			{
				case DEVICEID_CTO20A:
					type = EnumOvenType.CTO20A;
					break;

				case DEVICEID_CTO20AC:
					type = EnumOvenType.CTO20AC;
					break;

				case DEVICEID_CTO30A:
					type = EnumOvenType.CTO30A;
					break;

				case DEVICEID_CTO30AS:
					type = EnumOvenType.CTO30AS;
					break;
			}

			return type;
		}

		/// <summary>
		/// UV検出器の型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumUvdType GetUvdType(int id)
		{
			// Any id other than DEVICEID_SPD20AV, known or not, gives SPD20A.
			EnumUvdType type = EnumUvdType.SPD20A;

			switch (id)
			{
				case DEVICEID_SPD20AV:
					type = EnumUvdType.SPD20AV;
					break;

				case DEVICEID_SPD20A:
				default:
					type = EnumUvdType.SPD20A;
					break;
			}
			
			return type;
		}

		/// <summary>
		/// FLD検出器の型式種別を取得する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumFldType GetFldType(int id)
		{
			// Any id other than DEVICEID_RF20A, known or not, gives RF20AXS.
			EnumFldType type = EnumFldType.RF20AXS;

			switch (id)
			{
				case DEVICEID_RF20A:
					type = EnumFldType.RF20A;
					break;

				case DEVICEID_RF20AXS:
				default:
					type = EnumFldType.RF20AXS;
					break;
			}

			return type;
		}
		
		/// <summary>
		/// SUBコントローラの機器情報を整形する。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private EnumSubControllerType GetSubconType(int id)
		{
			// The id is not examined, so every sub-controller maps to OptionBoxVp.
			return EnumSubControllerType.OptionBoxVp;
		}

		/// <summary>
		/// FCV機器のタイプを取得する
		/// </summary>
		/// <param name="deviceID"></param>
		/// <returns></returns>
		private int GetFCVType(int deviceID)
		{
			// Option ids 208, 209 and 213 map to 0, 1 and 2; any other id also yields 0, so it
			// cannot be told apart from 208.
			int type = 0;
			switch (deviceID)
			{
				case 208:
					type = 0;
					break;
				case 209:
					type = 1;
					break;
				case 213:
					type = 2;
					break;
			}
			return type;
		}

		/// <summary>
		/// オーブンバルブ機器のタイプを取得する
		/// </summary>
		/// <param name="deviceID"></param>
		/// <returns></returns>
		private EnumOvenValveType GetOvenValveType(int deviceID)
		{
			// Only the two listed valve ids are recognized. Anything else yields None.
			EnumOvenValveType type = EnumOvenValveType.None;
			switch (deviceID)
			{
				// FCV-12AH
				case DEVICEID_FCV12AH:
					type = EnumOvenValveType.FCV12AH;
					break;
				// FCV-14AH
				case DEVICEID_FCV14AH:
					type = EnumOvenValveType.FCV14AH;
					break;
			}
			return type;
		}

		/// <summary>
		/// レポートデータを使用し、設定ファイルを解析し、レポートを作成する。(非推奨)
		/// </summary>
		/// <param name="settingXML">設定ファイル(XML)</param>
		private ReportData ConvertSettitngToReprot(string settingXML)
		{
			// A separate instance loads the XML, so parsing does not replace this instance's own
			// configuration; the report is built from that parsed data.
			ConfigIF cif = new ConfigIF();
			cif.SetConfigSettings(settingXML);
			return cif.GetReportData();
		}

		/// <summary>
		/// 実行コンフィグ監査証跡文字列を取得する。
		/// </summary>
		/// <param name="oldSettings">変更前コンフィグ情報(XML 文字列)。</param>
		/// <param name="newSettings">変更後コンフィグ情報(XML 文字列)。</param>
		/// <returns>実行コンフィグ監査証跡文字列。</returns>
		public override string GetConfigAuditTrail(string oldSettings, string newSettings)
		{
			// Old and new settings go through the same parse-to-report path before
			// AuditTrailApplication compares them, with "Config" given to the text creator
			// factory.
			ReportData currentReportData	= ConvertSettitngToReprot(oldSettings);
			ReportData newReportData		= ConvertSettitngToReprot(newSettings);

			AuditTrailApplication trail = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));
			return trail.GetAuditTrailString(currentReportData, newReportData);
		}

		/// <summary>
		/// 実行コンフィグ監査証跡XMLを取得する。
		/// </summary>
		/// <param name="xmlOldSettings">変更前コンフィグ情報(XML 文字列)。</param>
		/// <param name="xmlNewSettings">変更後コンフィグ情報(XML 文字列)。</param>
		/// <returns>実行コンフィグ監査証跡XML文字列。</returns>
		public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
		{
			// Same path as GetConfigAuditTrail, but the differences come back as XML.
			ReportData currentReportData = ConvertSettitngToReprot(xmlOldSettings);
			ReportData newReportData = ConvertSettitngToReprot(xmlNewSettings);

			AuditTrailApplication trail = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));
			return trail.GetAuditTrailXML(currentReportData, newReportData);
		}

		protected override XmlSerializer GetConfigDataSerializer()
		{
			// The report manager returns this same static serializer, so stored settings and
			// report input use one XML format.
			return ConfigData.Serializer;
		}

	}
}
