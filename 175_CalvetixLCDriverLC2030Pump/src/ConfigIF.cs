/*
 * Adapts a pump module's configuration to the host's base configuration class: it builds default
 * settings XML for simulation, fills ConfigData from auto-configuration data reported by the
 * device, and exposes identity, connection, trace and UI resource information. The inherited
 * _configData is the shared state. OnSetConfigData loads property descriptions for its model, and
 * OnConfigDataChanged points the UI resources and trace info at it. Auto-configuration decodes the
 * environment byte array and auxiliary commands into valve, port and mixer settings. Audit trails
 * load old and new settings XML into separate ConfigIF instances and compare their report data.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.Pump.AuditTrail;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;

//==========================================
// Class Name:  ConfigIF
// Description: UniversalControl側Configuration制御I/Gクラス
//==========================================
namespace Calvetix.LCDriver.LC2030.Pump
{
	public class ConfigIF :
		UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
		, ICombinedModuleConfig
	{
		#region Fields

		/// <summary>
		/// Serves ConfigResources to the UI; it is given the inherited property manager at
		/// construction and the current config data whenever the config changes.
		/// </summary>
		private ConfigResources _configResources;
		/// <summary>
		/// Source of every trace count and trace info returned below, so it must be refreshed
		/// through OnConfigDataChanged before those are read.
		/// </summary>
		private ConfigTraceInfo _traceInfo;

		#endregion

		#region Constructors


		/// <summary>
		/// Default Constructor
		/// </summary>
		public ConfigIF()
		{
			_componentName = CommonData.Resources.ComponentName.LPGE;

			_configResources = new ConfigResources();
			// The inherited _propManager is already set when this body runs, so the resources
			// object and OnSetConfigData work through the same manager.
			_configResources.PropertyManager = _propManager;

			_traceInfo = new ConfigTraceInfo();
		}

		#endregion

		#region Methods

		/// <summary>
		/// デフォルト設定を作成する。
		/// </summary>
		/// <returns>デフォルト設定</returns>
		/// <remarks>
		/// UniversalControlから呼び出し、シミュレーションする際に利用します。
		/// </remarks>
		public string GetDefaultConfigSettings( EnumIntegratedLCModel model )
		{
			ConfigData data = new ConfigData();
			data.Model = model;

			// A local manager is used so building defaults leaves this instance's manager and
			// config untouched; the model must be set before LoadPropertyDescription so the
			// defaults applied next come from that model's descriptions.
			ConfigPropertyManager propManager = new ConfigPropertyManager
				{
					Model = model
				};
			propManager.LoadPropertyDescription();
			propManager.SetDefaultPropertyValue( data );

			// These assignments come after SetDefaultPropertyValue, so they override whatever the
			// defaults put in ModelName and the gradient adjustment flag.
			data.ModelName = CommonData.DeviceType.ToModelString( model );
			data.Attribute_GradientAdjustmentSupported = true;

			return XmlUtil.GetSerializedString( ConfigData.Serializer, data );
		}

		/// <summary>
		/// モデル名を設定
		/// </summary>
		/// <param name="modelName">モデル名</param>
		public void SetModelName( string modelName )
		{
			_configData.ModelName = modelName;
		}

		/// <summary>
		/// ROM Versionを設定
		/// </summary>
		/// <param name="romVersion">ROM Version</param>
		public void SetRomVersion( string romVersion )
		{
			_configData.ROMVersion = romVersion;
		}

		/// <summary>
		/// シリアル番号を設定
		/// </summary>
		/// <param name="serialNumber">シリアル番号</param>
		public void SetSerialNumber( string serialNumber )
		{
			_configData.SerialNumber = serialNumber;
		}

		/// <summary>
		/// モデル名の取得
		/// </summary>
		/// <returns>モデル名</returns>
		protected override string GetModelName()
		{
			return _configData.ModelName;
		}

		/// <summary>
		/// ROMバージョンの取得
		/// </summary>
		/// <returns>ROMバージョン</returns>
		protected override string GetRomVersion()
		{
			return _configData.ROMVersion;
		}

		/// <summary>
		/// シリアル番号の取得
		/// </summary>
		/// <returns>シリアル番号</returns>
		protected override string GetSerialNumber()
		{
			return _configData.SerialNumber;
		}

		/// <summary>
		/// タブ名の取得
		/// </summary>
		/// <returns>タブ名</returns>
		protected override string GetTabLabel()
		{
			return Properties.Resources.TabLabel_Pump;
		}

		/// <summary>
		/// 接続情報取得
		/// </summary>
		/// <returns></returns>
		protected override ConnectionInfo GetConnectionInfo()
		{
			// SharedPort is always true; when there is no config or no stored connection info,
			// only that flag is set and the other fields keep their defaults.
			ConnectionInfo info = new ConnectionInfo();
			info.SharedPort = true;
			if (_configData != null && _configData.ConnectionInfo != null)
			{
				info.Address = _configData.ConnectionInfo.Address;
				info.Details = _configData.ConnectionInfo.Details;
				info.SubAddress = _configData.ConnectionInfo.SubAddress;
				info.Type = _configData.ConnectionInfo.Type;
			}
			return info;
		}
		/// <summary>
		/// 構成データセット時の処理
		/// </summary>
		/// <param name="data"></param>
		protected override void OnSetConfigData( ConfigData data )
		{
			// Type and model are set first because LoadPropertyDescription depends on the
			// manager's current model.
			_propManager.ComponentType = data.Type;
			_propManager.Model = data.Model;
			_propManager.LoadPropertyDescription();
		}

		/// <summary>
		/// 構成データ変更時の処理
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			// Both consumers are repointed at the current _configData, so replacing the config
			// object without this call would leave them reading the old one.
			_configResources.DataSource = _configData;
			_traceInfo.Config = _configData;
			_traceInfo.NotifyConfigChange();
		}

		/// <summary>
		/// 自動構成データセット時の処理
		/// </summary>
		/// <param name="data"></param>
		protected override void OnSetAutoConfigData( AutoConfigData data )
		{
			// Requires at least two entries in Configurations, otherwise indexing throws; only the
			// first supplies the name, serial number, ROM version and attributes used below.
			CbmConfigData mainConfig = data.Configurations[0];
			CbmConfigData subConfig = data.Configurations[1];
			// The environment parameter block supplies the valve port options and the mixer and
			// delay volumes assigned near the end.
			Calvetix.LCDriver.CbmNet.LENV_LC2030 lenv = Calvetix.LCDriver.CbmNet.LENV_LC2030.FromByteArray( data.EnvPar );

			EnumIntegratedLCModel deviceModel = Calvetix.LCDriver.CbmNet.LCID.GetIntegratedLCType( data.ID );

			// Stays 0 when no SVUNIT entry exists, which marks the valve as not installed.
			int solenoidValveType = 0;


			_propManager.Model = deviceModel;
			_propManager.LoadPropertyDescription();

			// An existing config is kept and only the fields below are overwritten; a new one
			// receives model defaults first.
			if (_configData == null)
			{
				_configData = new ConfigData();

				_propManager.SetDefaultPropertyValue( _configData );
			}

			// Calls the private overload, which builds the connection info from the
			// auto-configuration data rather than from the stored config.
			_configData.ConnectionInfo = GetConnectionInfo( data );
			_configData.Model = deviceModel;
			_configData.ModelName = mainConfig.Name;
			if( !string.IsNullOrEmpty( mainConfig.ShortName ))
			{
				_configData.ModelShortName = mainConfig.ShortName;
			}
			else
			{
				// SHORT_NAMEがNULLの場合はMODEL_NAMEを格納する。
				_configData.ModelShortName = _configData.ModelName;
			}
			_configData.SerialNumber = mainConfig.SerialNo;
			_configData.ROMVersion = mainConfig.RomVersion;
			_configData.ModulePort = EnumModulePort.A;
			_configData.PressureUnit = data.PressureUnit;

			// Every SVUNIT entry is parsed, so the last one wins; the text is parsed as a float
			// and truncated, e.g. "465.0" gives 465.
			for (int i = 0; i < data.AuxEnv.Length; i++)
			{
				if (data.AuxEnv[i].Command == "SVUNIT")
				{
					float fvalue;
					Calvetix.LCDriver.CbmNet.CBMCommand.ParseText( data.AuxEnv[i].Value, out fvalue );

					solenoidValveType = (int) fvalue;
				}
			}

			_configData.ValveInstalled = solenoidValveType != 0;

			if (_configData.ValveInstalled)
			{
				// Example: 465 selects FCV11ALS, while any other nonzero value such as 1 selects
				// FCV11AL.
				_configData.Valve_Model = solenoidValveType == 465 ? EnumSolenoidValveModel.FCV11ALS : EnumSolenoidValveModel.FCV11AL;
				_configData.Valve_SerialNumber = string.Empty;
			}
			else
			{
				_configData.Valve_Model = EnumSolenoidValveModel.None;
				_configData.Valve_SerialNumber = string.Empty;
			}

			// Each valve's option value is mapped through GetMobilePhasePort, so values outside 1
			// to 4 yield port A.
			_configData.Valve1_ConnectedPort = GetMobilePhasePort( lenv.Fcv1Opt );
			_configData.Valve2_ConnectedPort = GetMobilePhasePort( lenv.Fcv2Opt );
			_configData.Valve3_ConnectedPort = GetMobilePhasePort( lenv.Fcv3Opt );
			// The attribute is read from the device's own report, unlike GetDefaultConfigSettings,
			// which forces it to true.
			_configData.Attribute_GradientAdjustmentSupported = mainConfig.CheckCbmAttr( Calvetix.LCDriver.CbmNet.CbmAttr_LC2030.ATTR_CBM_GRADIENTADJUSTMENT );
			_configData.Channel1_MixerVolume = lenv.MixVol1;
			_configData.Channel1_DelayVolume = lenv.DelayVol;
			_configData.Channel2_MixerVolume = lenv.MixVol2;
			_configData.Channel2_DelayVolume = lenv.DelayVol2;

			_configData.HasDeviceConfig = true;
		}

		/// <summary>
		/// Auxトレース数
		/// </summary>
		protected override int NumAuxTraces { get { return _traceInfo.NumAuxTraces; } }

		/// <summary>
		/// Auxトレース情報（１つ）取得
		/// </summary>
		/// <param name="traceNumber"></param>
		protected override IUCAuxTraceInfo GetAuxTraceInfo( int traceNumber )
		{
			// All trace queries are delegated to _traceInfo, which was given _configData in
			// OnConfigDataChanged.
			return _traceInfo.GetAuxTraceInfo( traceNumber );
		}

		/// <summary>
		/// モニタートレース数
		/// </summary>
		protected override int NumMonitorTraces { get { return _traceInfo.NumMonitorTraces; } }

		/// <summary>
		/// モニタートレース情報（１つ）取得
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected override IUCMonitorTraceInfo GetMonitorTraceInfo( int traceNumber )
		{
			return _traceInfo.GetMonitorTraceInfo( traceNumber );
		}

		/// <summary>
		/// Expectedトレース情報（１つ）取得
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected override IUCExpectedTraceInfo GetExpectedTraceInfo( int traceNumber )
		{
			return _traceInfo.GetExpectedTraceInfo( traceNumber );
		}

		/// <summary>
		/// Expectedトレース数
		/// </summary>
		protected override int NumExpectedTraces { get { return _traceInfo.NumExpectedTraces; } }

		/// <summary>
		/// UI用リソースオブジェクト
		/// </summary>
		protected override IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		#endregion

		#region 自動構成

		/// <summary>
		/// 接続情報の取得
		/// </summary>
		/// <param name="data">自動構成情報</param>
		/// <returns>構成情報</returns>
		/// <remarks>
		/// 本メソッドの結果は <see cref="GetConfigSettings"/> により取得した XML に保存される。
		/// </remarks>
		private ConnectionInfo GetConnectionInfo( AutoConfigData data )
		{
			// SharedPort is set to true here, matching the parameterless GetConnectionInfo.
			return new ConnectionInfo()
				{
					Address = data.ConnectionInfo.Address,
					Type = data.ConnectionInfo.Type,
					SharedPort = true,
					SubAddress = data.ConnectionInfo.SubAddress,
				};
		}

		/// <summary>
		/// Fcv1OptよりConfigData.EnumMobilePhasePortを割り出す
		/// </summary>
		/// <param name="fcvOpt"></param>
		/// <returns></returns>
		private ConfigData.EnumMobilePhasePort GetMobilePhasePort( int fcvOpt )
		{
			// Starts at A so any value not matched below, e.g. 0 or 7, returns A.
			ConfigData.EnumMobilePhasePort mobilePhasePort = ConfigData.EnumMobilePhasePort.A;

			switch (fcvOpt)
			{
				case 1:
					mobilePhasePort = ConfigData.EnumMobilePhasePort.A;
					break;
				case 2:
					mobilePhasePort = ConfigData.EnumMobilePhasePort.B;
					break;
				case 3:
					mobilePhasePort = ConfigData.EnumMobilePhasePort.C;
					break;
				case 4:
					mobilePhasePort = ConfigData.EnumMobilePhasePort.D;
					break;
				default:
					break;
			}

			return mobilePhasePort;
		}

		/// <summary>
		/// 設定XMLをレポートデータに変換する
		/// </summary>
		/// <param name="settingXML">設定XML</param>
		/// <returns>レポートデータ</returns>
		private ReportData ConvertSettitngToReprot( string settingXML )
		{
			// A throwaway instance parses the XML so this instance's _configData and trace state
			// are not replaced during an audit comparison.
			ConfigIF configIF = new ConfigIF();
			configIF.SetConfigSettings( settingXML );
			return configIF.GetReportData();
		}

		/// <summary>
		/// 設定の変更点を求める
		/// </summary>
		/// <param name="oldSettings">変更前設定</param>
		/// <param name="newSettings">変更後設定</param>
		/// <returns>監査証跡テキスト（変更点）</returns>
		/// <remarks>
		/// 本メソッドの結果は trc ファイルに保存される。
		/// </remarks>
		public override string GetConfigAuditTrail( string oldSettings, string newSettings )
		{
			// Both settings go through separate instances, so old and new reports are built the
			// same way before being compared.
			ReportData oldReport = ConvertSettitngToReprot( oldSettings );
			ReportData newReport = ConvertSettitngToReprot( newSettings );

			return new AuditTrailApplication( new ConfigAuditCreatorFactory() )
									.GetAuditTrailString( oldReport, newReport );
		}

		public override string GetConfigAuditTrailXML( string xmlOldSettings, string xmlNewSettings )
		{
			ReportData oldReport = ConvertSettitngToReprot( xmlOldSettings );
			ReportData newReport = ConvertSettitngToReprot( xmlNewSettings );

			// Same comparison as GetConfigAuditTrail, but the differences are returned in XML form
			// instead of text.
			return new AuditTrailApplication( new ConfigAuditCreatorFactory() )
									.GetAuditTrailXML( oldReport, newReport );
		}

		#endregion

		#region 外部交換
		/// <summary>
		/// ConfigData のシリアライザを返す
		/// </summary>
		/// <returns></returns>
		protected override XmlSerializer GetConfigDataSerializer()
		{
			// Returns the shared static serializer, the same one GetDefaultConfigSettings uses to
			// produce its XML.
			return ConfigData.Serializer;
		}
		/// <summary>
		/// AutoConfigData のシリアライザを返す
		/// </summary>
		/// <returns></returns>
		protected override XmlSerializer GetAutoConfigDataSerializer()
		{
			return AutoConfigData.Serializer;
		}
		#endregion
	}
}
