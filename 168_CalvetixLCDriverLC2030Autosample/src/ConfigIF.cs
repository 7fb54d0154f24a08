/*
 * Implements the sampler's configuration interface for the host framework on top of the generic
 * base. It keeps the ConfigData in _configData and passes it to the resources and trace info
 * whenever it changes. Configuration arrives either as stored settings, which reload the property
 * descriptions for the model, or as auto-detected device data, which fills the settings from the
 * device's environment block and auxiliary commands. Audit trails are made by turning the old and
 * new XML settings into reports through separate instances. The injector description is fixed, and
 * the sequence processing modes depend only on the pretreatment optimization option.
 */
using System;
using System.Xml.Serialization;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Autosamplerの設定ページのインターフェースです。
	/// </summary>
	public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>,
		IUCConfigIFInjector, IUCConfigIFSequenceProcessModes, ICombinedModuleConfig
	{
		private ConfigResources _configResources;
		private ConfigTraceInfo _traceInfo;

		public ConfigIF()
		{
			_componentName = ComponentName.SAMPLER;
			_configResources = new ConfigResources();
			// The resources share this instance's property manager, so they see the descriptions
			// loaded for the current model.
			_configResources.PropertyManager = _propManager;
			_traceInfo = new ConfigTraceInfo();
		}

		#region IUCConfigIFInjector メンバ
		public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
		{
			injectorInfo = GetInjectorInfo();
		}

		/// <summary>
		/// Describes one injection location with one injector, both named by the InjectorID
		/// resource, with an empty location ID and no multiple-injection support.
		/// </summary>
		private IUCInjectorInfo GetInjectorInfo()
		{
			InjectorInfoHelper info = new InjectorInfoHelper();
			info.InjectLocation = new IUCInjectLocationType[1];
			info.InjectLocation[0] = new InjectLocationTypeHelper();
			info.InjectLocation[0].MultiInjectSupport = false;
			info.InjectLocation[0].Name = Properties.Resources.InjectorID;
			info.InjectLocation[0].LocationID = string.Empty;

			info.InjectLocation[0].InjectorDescriptions = new IUCInjectorDescription[1];
			info.InjectLocation[0].InjectorDescriptions[0] = new InjectorDescriptionHelper();
			info.InjectLocation[0].InjectorDescriptions[0].ID = Properties.Resources.InjectorID;
			info.InjectLocation[0].InjectorDescriptions[0].Name = Properties.Resources.InjectorID;

			return info;
		}

		public void GetSequenceProcessingMode (out
			ESequenceProcessModes eSupportedModes, out
			ESequenceProcessModes eDefaultMode, out
			bool bSupportNormalMode)
		{
			eSupportedModes = SupportedSequenceProcessMode;
			eDefaultMode = DefaultSequenceProcessMode;
			bSupportNormalMode = SupportNormalSequenceProcessMode;
		}
		#endregion

		#region 試料前処理最適化機能用
		private ESequenceProcessModes SupportedSequenceProcessMode {
			get
			{
				// With pretreatment optimization enabled, next-sample overlap is offered alongside
				// normal sequencing and becomes the default. Otherwise only normal sequencing is
				// offered, and it is the default.
				return OptionalSettings.Settings.PretreatmentOptimizationEnabled ?
						ESequenceProcessModes.eNextSampleOverlap | ESequenceProcessModes.eNormalSequence
						: ESequenceProcessModes.eNormalSequence;
			}
		}

		private ESequenceProcessModes DefaultSequenceProcessMode {
			get
			{
				return OptionalSettings.Settings.PretreatmentOptimizationEnabled ?
						ESequenceProcessModes.eNextSampleOverlap
						: ESequenceProcessModes.eNormalSequence;
			}
		}

		private bool SupportNormalSequenceProcessMode {
			get
			{
				return true;
			}
		}
		#endregion

		#region ICombinedModuleConfig メンバ

		/// <summary>
		/// Builds a settings XML for a model without a connected device. A fresh ConfigData gets
		/// the model's property defaults, its model name string and gradient adjustment marked as
		/// supported. The manager's Model is set before descriptions load because
		/// ConfigPropertyManager picks its description tables by model.
		/// </summary>
		public string GetDefaultConfigSettings(EnumIntegratedLCModel model)
		{
			ConfigData c = new ConfigData();
			c.Model = model;
			ConfigPropertyManager manager = new ConfigPropertyManager();
			manager.Model = model;
			manager.LoadPropertyDescription();
			manager.SetDefaultPropertyValue(c);
			c.ModelName = DeviceType.ToModelString(model);
			c.Attribute_GradientAdjustmentSupported = true;
			return XmlUtil.GetSerializedString(ConfigData.Serializer, c);
		}

		public void SetModelName(string modelName)
		{
			_configData.ModelName = modelName;
		}

		public void SetRomVersion(string romVersion)
		{
			_configData.ROMVersion = romVersion;
		}

		public void SetSerialNumber(string serialNumber)
		{
			_configData.SerialNumber = serialNumber;
		}
		#endregion

		#region 抽象メソッドの実装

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
			return Properties.Resources.TabLabel;
		}

		protected override ConnectionInfo GetConnectionInfo()
		{
			ConnectionInfo connectionInfo = new ConnectionInfo();
			//  Sampler は常にNetworkとみなす
			connectionInfo.SharedPort = true;
			// SharedPort stays true even when no connection data is stored; in that case the other
			// fields keep ConnectionInfo's defaults.
			if(_configData != null && _configData.ConnectionInfo != null) {
				connectionInfo.Address = _configData.ConnectionInfo.Address;
				connectionInfo.Details = _configData.ConnectionInfo.Details;
				connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
				connectionInfo.Type = _configData.ConnectionInfo.Type;
			}
			return connectionInfo;
		}

		/// <summary>
		/// Property descriptions depend on the component type and model, so they are reloaded here
		/// from the incoming data.
		/// </summary>
		protected override void OnSetConfigData(ConfigData data)
		{
			//外部から設定データを変更された場合、プロパティマネージャーに
			//モデル情報を渡す。値が変わるかも知れないので、この時点で妥当性を
			//取っておく。
			_propManager.ComponentType = data.Type;
			_propManager.Model = (EnumIntegratedLCModel)data.Model;
			_propManager.LoadPropertyDescription();
		}

		protected override void OnConfigDataChanged()
		{
			//Resourceにも新しいConfigを通知する。
			_configResources.DataSource = _configData;
			// Trace info takes its own reference to the new config before it is notified, so the
			// assignment must come before NotifyConfigChange.
			_traceInfo.Config = this._configData;
			_traceInfo.NotifyConfigChange();
		}

		/// <summary>
		/// Fills the settings from auto-detected device data. Configurations[0] supplies the names,
		/// serial number and ROM version, the environment byte block supplies the switches, and the
		/// auxiliary command list can override the loop volume and rack order. An existing
		/// ConfigData is updated in place and keeps any values not set here; one is created with
		/// model defaults only when none exists.
		/// </summary>
		protected override void OnSetAutoConfigData(AutoConfigData data)
		{
			// 本体情報
			CbmConfigData system = data.Configurations[0];
			CbmConfigData pump = data.Configurations[2];
			LENV_LC2030 lenv = LENV_LC2030.FromByteArray(data.EnvPar);

			EnumIntegratedLCModel model = LCID.GetIntegratedLCType(data.ID);
			// Descriptions are reloaded for the detected model before any defaults are taken from
			// them.
			_propManager.Model = model;
			_propManager.LoadPropertyDescription();

			if(_configData == null) {
				_configData = new ConfigData();
				_propManager.SetDefaultPropertyValue(_configData);
			}

			_configData.ConnectionInfo = GetConnectionInfo(data);
			_configData.Model = model;
			_configData.ModelName = system.Name;
			if(!string.IsNullOrEmpty(system.ShortName)) {
				_configData.ModelShortName = system.ShortName;
			} else {
				// When the device reports no short name, the full model name is used for
				// ModelShortName.
				_configData.ModelShortName = _configData.ModelName;
			}
			_configData.SerialNumber = system.SerialNo;
			_configData.ROMVersion = system.RomVersion;
			// Each environment switch counts as on only when its value is exactly 1; any other
			// value turns it off.
			_configData.SynchronizeInjectionWithExternalInput = (lenv.InjIn == 1);
			_configData.RackOrderValue = lenv.RackOrder;
			_configData.DelayCorrectionVolume = lenv.DelayVol;
			_configData.UseSmallVialMode = (lenv.UseSVial == 1);
			_configData.DepressurizationNeedleStroke = lenv.SVialNdstk;
			_configData.UseSilentMode = (lenv.Silent == 1);
			_configData.UseFastInjectionMode = (lenv.FastInj == 1);

			// Auxiliary entries are applied after the environment block, so a RACKODR entry
			// replaces the rack order read from it. Its parsed float is truncated to int, so 1.0
			// gives RowMajor, and RackOrderValue ignores an undefined number.
			for(int i = 0;i < data.AuxEnv.Length;i++) {
				float parsedValue;
				if(data.AuxEnv[i].Command == "SLOOP.V") {
					//最大注入量
					CBMCommand.ParseText(data.AuxEnv[i].Value, out parsedValue);
					_configData.MaximumInjectionVolume = parsedValue;
				} else if(data.AuxEnv[i].Command == "RACKODR") {
					//ラックドア試料位置
					CBMCommand.ParseText(data.AuxEnv[i].Value, out parsedValue);
					_configData.RackOrderValue = (int)parsedValue;
				}
			}

			_configData.Attribute_GradientAdjustmentSupported = system.CheckCbmAttr(CbmAttr_LC2030.ATTR_CBM_GRADIENTADJUSTMENT);

			// Marks the config as holding values read from a real device.
			_configData.HasDeviceConfig = true;
		}
		#endregion

		#region IUCConfigIF メンバ

		/// <summary>
		/// トレースの数
		/// </summary>
		protected override int NumAuxTraces
		{
			get { return _traceInfo.NumAuxTraces; }
		}

		/// <summary>
		/// トレースの情報
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
		{
			return _traceInfo.GetAuxTraceInfo(traceNumber);
		}

		/// <summary>
		/// モニタートレースの数
		/// </summary>
		protected override int NumMonitorTraces
		{
			get { return _traceInfo.NumMonitorTraces; }
		}

		/// <summary>
		/// モニタートレースの情報
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
		{
			return _traceInfo.GetMonitorTraceInfo(traceNumber);
		}

		protected override IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		protected override void OnGetConfigOptions(ConfigOptions configOptions)
		{
			// Passes the method volume option from the optional settings on to the host.
			configOptions.MethodVolumeOption = OptionalSettings.Settings.MethodVolumeEnabled;
		}

		#endregion

		#region 固有処理

		/// <summary>
		/// XMLに記録された設定を返す
		/// </summary>
		/// <returns></returns>
		private ConnectionInfo GetConnectionInfo(AutoConfigData data)
		{
			// SharedPort is true here, as in the parameterless overload.
			return new ConnectionInfo() {
				Address = data.ConnectionInfo.Address,
				Type = data.ConnectionInfo.Type,
				SharedPort = true,
				SubAddress = data.ConnectionInfo.SubAddress
			};
		}

		/// <summary>
		///  XML設定値からレポートを作成
		/// </summary>
		/// <param name="settingXML"></param>
		/// <returns></returns>
		private ReportData ConvertSettitngToReprot(string settingXML)
		{
			// A separate instance parses the XML, so this instance's own settings stay unchanged.
			ConfigIF configIF = new ConfigIF();
			configIF.SetConfigSettings(settingXML);
			return configIF.GetReportData();
		}

		/// <summary>
		/// 監査証跡を作成する
		/// </summary>
		/// <param name="oldSettings">変更前の設定</param>
		/// <param name="newSettings">変更後の設定</param>
		/// <returns></returns>
		public override string GetConfigAuditTrail(string oldSettings, string newSettings)
		{
			ReportData oldData = ConvertSettitngToReprot(oldSettings);
			ReportData newData = ConvertSettitngToReprot(newSettings);

			// Both audit methods build the same report pair and creator factory; they differ only
			// in producing a text trail or an XML trail.
			var factory = new CBM20A.Autosampler.AuditTrail.ConfigAuditCreatorFactory();

			AuditTrailApplication chg_params = new AuditTrailApplication(factory);

			return chg_params.GetAuditTrailString(oldData, newData);
		}

		/// <summary>
		/// 監査証跡を作成する
		/// </summary>
		/// <param name="xmlOldSettings">変更前の設定(XMLのインスタンス文書)</param>
		/// <param name="xmlNewSettings">変更後の設定(XMLのインスタンス文書)</param>
		/// <returns></returns>
		public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
		{
			ReportData oldData = this.ConvertSettitngToReprot(xmlOldSettings);
			ReportData newData = this.ConvertSettitngToReprot(xmlNewSettings);

			var factory = new CBM20A.Autosampler.AuditTrail.ConfigAuditCreatorFactory();

			AuditTrailApplication chg_params = new AuditTrailApplication(factory);

			return chg_params.GetAuditTrailXML(oldData, newData);
		}

		/// <summary>
		/// コンフィグデータ用のシリアライザを取得します
		/// </summary>
		/// <returns></returns>
		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigData.Serializer;
		}

		/// <summary>
		/// 自動登録用のコンフィグデータ用のシリアライザを取得します
		/// </summary>
		/// <returns></returns>
		protected override XmlSerializer GetAutoConfigDataSerializer()
		{
			return AutoConfigData.Serializer;
		}
		#endregion
	}
}
