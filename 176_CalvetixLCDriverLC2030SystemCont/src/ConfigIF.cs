/*
 * Holds the system controller's configuration and adapts it to the shared configuration base
 * class. Settings arrive either as stored XML or as auto-detected device data, and both paths fill
 * the same _configData object. OnSetAutoConfigData builds that object from the first detected
 * unit, the environment bytes, the option bytes and the auxiliary parameters. OnConfigDataChanged
 * then points the resource and trace helpers at it, so the trace counts follow the optional AD
 * flag. The audit trail methods parse old and new XML in throwaway instances and compare the
 * report data each one produces.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.SystemController.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.SystemController
{
	public class ConfigIF : LCDriver.DataHelper.UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>,
	ICombinedModuleConfig
	{
		/// <summary>
		/// Resource adapter that works from the same property manager instance as this object; it
		/// is linked in the constructor.
		/// </summary>
		private ConfigResources _configResources;
		private ConfigTraceInfo _traceInfo;

		public ConfigIF()
		{
			_componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SYSCON;

			_configResources  = new ConfigResources();
			// Hands over the current _propManager reference, so descriptions loaded into it later
			// are seen by both objects; replacing _propManager afterwards would leave the
			// resources on the old instance.
			_configResources.PropertyManager = _propManager; 

			_traceInfo = new ConfigTraceInfo();
		}

		#region ICombinedModuleConfig メンバー

		/// <summary>
		/// Builds defaults without touching this instance: a fresh ConfigData and a fresh property
		/// manager load descriptions for the requested model rather than the current one. ModelName
		/// is set after the defaults are applied, so the DeviceType string overrides any default
		/// name.
		/// </summary>
		public string GetDefaultConfigSettings(EnumIntegratedLCModel model)
		{
			ConfigData data = new ConfigData();
			data.Model = model;

			ConfigPropertyManager  propManager = new ConfigPropertyManager();
			propManager.Model = model;
			propManager.LoadPropertyDescription();
			propManager.SetDefaultPropertyValue(data);

			data.ModelName = DeviceType.ToModelString(model);

			return XmlUtil.GetSerializedString(ConfigData.Serializer ,data);
		}

		//IssueNo.111 
		public void SetModelName(string modelName)
		{
			// Requires _configData to exist already; it is written without a null check.
			_configData.ModelName = modelName;
		}

		//IssueNo.111 
		public void SetRomVersion(string romVersion)
		{
			_configData.ROMVersion = romVersion;
		}

		//IssueNo.111 
		public void SetSerialNumber(string serialNumber)
		{
			_configData.SerialNumber = serialNumber;
		}

		#endregion

		protected override string GetModelName()
		{
			return _configData.ModelName;
		}

		protected override string GetRomVersion()
		{
			return _configData.ROMVersion;
		}

		protected override string GetSerialNumber()
		{
			return _configData.SerialNumber;
		}

		protected override string GetTabLabel()
		{
			return Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.TabLabel;
		}

		/// <summary>
		/// SharedPort is always true. The address fields are copied only when both the config and
		/// its ConnectionInfo exist; otherwise the result carries SharedPort alone.
		/// </summary>
		protected override ConnectionInfo GetConnectionInfo()
		{
			ConnectionInfo info = new ConnectionInfo();
			info.SharedPort = true; // システム設定の場合は、共有する

			if(_configData != null && _configData.ConnectionInfo != null)
			{
				info.Address	 = _configData.ConnectionInfo.Address;
				info.Details	 = _configData.ConnectionInfo.Details;
				info.SubAddress  = _configData.ConnectionInfo.SubAddress;
				info.Type		 = _configData.ConnectionInfo.Type;
			}
			return info;            
		}

		/// <summary>
		/// Type and model are assigned first so that LoadPropertyDescription works from the
		/// incoming data's values rather than the previous ones.
		/// </summary>
		protected override void OnSetConfigData(ConfigData data)
		{
			_propManager.ComponentType = data.Type;
			_propManager.Model         = data.Model;
			_propManager.LoadPropertyDescription();
		}

		/// <summary>
		/// The resources and the trace info each keep their own reference to the config, so both
		/// must be re-pointed on every change; NotifyConfigChange then recomputes the trace slots.
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			_configResources.DataSource = _configData;

			_traceInfo.Config = _configData;
			_traceInfo.NotifyConfigChange();
		}

		/// <summary>
		/// Configurations[0] is treated as the main unit and must exist. An existing _configData is
		/// kept and overwritten field by field, so properties not set here keep their values;
		/// defaults are applied only when none exists yet.
		/// </summary>
		protected override void OnSetAutoConfigData(AutoConfigData data)
		{
			// Name, short name, serial number and ROM version all come from this first entry.
			CbmConfigData main         = data.Configurations[0];
			LENV_LC2030 env            = LENV_LC2030.FromByteArray(data.EnvPar);
			EnumIntegratedLCModel model= LCID.GetIntegratedLCType(data.ID);
			LcnfOp opt                 = LcnfOp.FromByteArray(data.Option, 0);
			// Any nonzero Ad1 byte counts as installed.
			bool optADInstalled        = opt.Ad1 != 0;

			// Reset properties
			_propManager.Model = model;
			// Reloads descriptions for the detected model; ComponentType is left as it was.
			_propManager.LoadPropertyDescription();
			if(_configData == null)
			{
				_configData = new ConfigData();
				_propManager.SetDefaultPropertyValue(_configData);
			}
			_configData.ConnectionInfo                  = GetConnectionInfo(data);
			_configData.InstalledDevice		            = GetDeviceInfo(data);
			_configData.Model				            = model;
			_configData.ModelName			            = main.Name;
			// An empty or null short name falls back to the full model name.
			if (!string.IsNullOrEmpty(main.ShortName))
			{
				_configData.ModelShortName = main.ShortName;
			}
			else
			{
				_configData.ModelShortName = _configData.ModelName;
			}
			_configData.SerialNumber		            = main.SerialNo;
			_configData.ROMVersion			            = main.RomVersion;
			_configData.OptionalADInstalled             = optADInstalled;
			// Only a value of exactly 1 enables protection; any other value reads as disabled.
			_configData.SystemProtectionEnabled         = env.Sprot == 1;
			// Fixed at 1 whatever the device reports.
			_configData.FireStartRelayOnValue = 1;
			_configData.Relay1Value = env.Relay1;
			_configData.Relay2Value = env.Relay2;
			_configData.Relay3Value = env.Relay3;
			_configData.Relay4Value = env.Relay4;
			_configData.HasDeviceConfig = true;
		}

		/// <summary>
		/// These counts come from _traceInfo, which recomputes them in NotifyConfigChange.
		/// </summary>
		protected override int NumChromTraces
		{
			get
			{
				return _traceInfo.NumChromTraces;
			}
		}

		protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
		{
			return _traceInfo.GetChromTraceInfo(traceNumber);
		}

		protected override int NumMonitorTraces
		{
			get
			{
				return _traceInfo.NumMonitorTraces;
			}
		}

		protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
		{
			return _traceInfo.GetMonitorTraceInfo(traceNumber);
		}

		protected override IUCResources ConfigResources
		{
			get
			{
				return _configResources;
			}
		}

		/// <summary>
		/// AutoConfigDataから通信設定を取得します。
		/// </summary>
		/// <param name="data">AutoConfigData</param>
		/// <returns>コネクション情報</returns>
		private ConnectionInfo GetConnectionInfo(AutoConfigData data)
		{
			// Unlike the parameterless overload, this one does not copy Details.
			return new ConnectionInfo()
			{
				Address    =data.ConnectionInfo.Address,
				Type       =data.ConnectionInfo.Type,
				SharedPort =true,
				SubAddress =data.ConnectionInfo.SubAddress
			};
		}

		/// <summary>
		/// AutoConfigDataからデバイス情報を取得します。
		/// </summary>
		/// <param name="data">AutoConfigData</param>
		/// <returns>デバイス情報</returns>
		private ConfigData.DeviceInfo GetDeviceInfo(AutoConfigData data)
		{
			// Pump fields are filled once for each entry whose unit ID is PUMP. UpdateDeviceInfo
			// reads only the shared AuxEnv and EnvPar, never the entry itself, so several pumps
			// simply repeat the same result. With no pump, the pump fields keep the DeviceInfo
			// defaults.
			ConfigData.DeviceInfo info = new ConfigData.DeviceInfo();
			info.RidB_Installed        = data.IsInstalledRID;

			foreach (CbmConfigData config in data.Configurations)
			{
				int unitID=UNITID.GetUnitID((int)config.ID);
				if (unitID == UNITID.PUMP)
				{
					UpdateDeviceInfo(data,ref info);
				}
			}

			return info;
		}

		/// <summary>
		/// AutoConfigDataから送液ユニットの情報を設定します。
		/// </summary>
		/// <param name="data">AutoConfigData</param>
		/// <param name="info">デバイス情報</param>
		private void UpdateDeviceInfo(AutoConfigData data,ref ConfigData.DeviceInfo info)
		{
			// EnvPar is parsed again here rather than reused from OnSetAutoConfigData.
			UpdateDeviceInfo(data.AuxEnv,LENV_LC2030.FromByteArray(data.EnvPar),ref info);
		}

		/// <summary>
		/// 送液ユニットの情報を設定します。
		/// </summary>
		/// <param name="auxEnv">追加環境設定一覧</param>
		/// <param name="envPar">内部環境設定</param>
		/// <param name="info">デバイス情報</param>
		private void UpdateDeviceInfo(CbmParamData[] auxEnv,LENV_LC2030 envPar,ref ConfigData.DeviceInfo info)
		{
			// All auxiliary parameters are scanned, so the last SVUNIT entry wins. Its text is
			// parsed as a float and truncated to an int. If there is no SVUNIT, or its value is 0,
			// deviceID stays 0 and the valve counts as absent.
			int deviceID = 0 ;

			for(int i =0 ; i < auxEnv.Length ; i++)
			{
				float value = 0 ;

				if(auxEnv[i].Command =="SVUNIT")
				{
					CBMCommand.ParseText(auxEnv[i].Value,out value);
					deviceID=(int)value;
				}
			}

			//流路切換バルブ接続フラグ
			info.Pump_ValveInstalled = deviceID != 0;

			if(info.Pump_ValveInstalled == false)
			{
				// All valve fields are zeroed so that no port data from an earlier detection
				// survives.
				info.Pump_FCVType                = 0;
				info.Pump_ValveConnectionPort1   = 0;
				info.Pump_ValveConnectionPort2   = 0;
				info.Pump_ValveConnectionPort3   = 0;

				return;            
			}

			//流路切換バルブ種類
			info.Pump_FCVType = GetFCVType(deviceID);

			//流路切換バルブ流路情報UC：流路１
			info.Pump_ValveConnectionPort1 = GetMobilePhasePort(envPar.Fcv1Opt);

			//２置４置き以外は１置き
			if(info.Pump_FCVType == 5)
			{
				// Type 5 uses only port 1, so ports 2 and 3 are cleared; type 4 goes on to read
				// all three.
				info.Pump_ValveConnectionPort2   = 0;
				info.Pump_ValveConnectionPort3   = 0;
				return;				
			}

			//流路切換バルブ流路情報UC：流路２
			info.Pump_ValveConnectionPort2   = GetMobilePhasePort(envPar.Fcv2Opt);

			//流路切換バルブ流路情報UC：流路３
			info.Pump_ValveConnectionPort3   = GetMobilePhasePort(envPar.Fcv3Opt);
		}

		/// <summary>
		/// ユニットIDから流路切り替えバルブIDを取得します。
		/// </summary>
		/// <param name="deviceID">ユニットID</param>
		/// <returns>流路切り替えバルブID</returns>
		private int GetFCVType(int deviceID)
		{
			// That single unit ID maps to type 5 and every other nonzero ID maps to 4; an ID of 0
			// never reaches this method.
			if(deviceID == 0x000001D1)
			{
				return 5;
			}
			else
			{
				return 4;
			}
		}

		/// <summary>
		/// 流路切り替えバルブの設定を取得します。
		/// </summary>
		/// <param name="fcvOpt">流路切換バルブ設定</param>
		/// <returns>Configで表現される流路切り替えバルブの設定</returns>
		private int GetMobilePhasePort(int fcvOpt)
		{
			// The valve option value is stored unchanged.
			return fcvOpt;
		}

		// 差分算出に必要
		#region 
		/// <summary>
		/// 文字列をデータに変換するメソッド
		/// </summary>
		/// <param name="settingXML">設定XML</param>
		private ReportData ConvertSettitngToReprot(string settingXML)
		{
			// A temporary instance parses the XML, so comparing settings never overwrites this
			// instance's _configData.
			ConfigIF ifConfig = new ConfigIF();
			ifConfig.SetConfigSettings(settingXML);
			return ifConfig.GetReportData();
		}
		#endregion

		/// <summary>
		/// 監査ログを出力するメソッド
		/// </summary>
		/// <param name="oldSettings">Old Settings</param>
		/// <param name="newSettings">New Settings</param>
		//監査ログ対応 2013/12/06
		public override string GetConfigAuditTrail(string oldSettings,string newSettings)
		{
			// Each side is converted separately and then diffed; "Config" is the label passed to
			// the text creator factory.
			ReportData oldData = ConvertSettitngToReprot(oldSettings);
			ReportData newData = ConvertSettitngToReprot(newSettings);
			return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config")).GetAuditTrailString(oldData,newData);
		}

		/// <summary>
		/// 監査ログXMLを出力するメソッド
		/// </summary>
		/// <param name="xmlOldSettings">Old Settings</param>
		/// <param name="xmlNewSettings">New Settings</param>
		//監査ログ対応 2013/12/06
		public override string GetConfigAuditTrailXML(string xmlOldSettings,string xmlNewSettings)
		{
			// Same conversion as GetConfigAuditTrail, but the diff is returned as XML.
			ReportData oldData = ConvertSettitngToReprot(xmlOldSettings);
			ReportData newData = ConvertSettitngToReprot(xmlNewSettings);
			return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config")).GetAuditTrailXML(oldData,newData);
		}

		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigData.Serializer;
		}

		protected override XmlSerializer GetAutoConfigDataSerializer()
		{
			return AutoConfigData.Serializer;
		}
	}
}
