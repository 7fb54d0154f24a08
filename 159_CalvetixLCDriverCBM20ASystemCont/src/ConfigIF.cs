/*
 * Adapts the base configuration interface to a system controller. It fills a ConfigData from
 * auto-configuration results, keeps the property manager's model and pressure unit matched to that
 * data, and exposes the model name, ROM version, serial number and connection details.
 * OnSetAutoConfigData treats the first collected configuration entry as the controller itself. It
 * decodes the environment parameter bytes into protection, relay and pressure-limit settings, then
 * walks every entry to record the pumps, ovens, detectors and sub-controllers it finds. The
 * ConfigResources object shares the property manager set in the constructor and is pointed at the
 * current ConfigData in OnConfigDataChanged. The audit-trail methods parse each serialized setting
 * in a separate ConfigIF and compare the resulting report data.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using CbmConfigIF = Calvetix.LCDriver.DataHelper.UCConfigIFBase<Calvetix.LCDriver.CBM20A.SystemController.ConfigData, global::Calvetix.LCDriver.CommonData.AutoConfigData, Calvetix.LCDriver.CBM20A.SystemController.ConfigPropertyManager, Calvetix.LCDriver.CBM20A.SystemController.ConfigReportManager>;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.SystemController.Properties;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// System controller configuration interface, specialised through the CbmConfigIF alias with
    /// its own ConfigData, property manager and report manager types.
    /// </summary>
    public class ConfigIF : CbmConfigIF
    {
        /// <summary>
        /// Resources returned by the ConfigResources property. Both its PropertyManager and its
        /// DataSource are wired to this instance's objects, so it always reads through them.
        /// </summary>
        private ConfigResources  _configResources;

        #region コンストラクタ
        public ConfigIF()
        {
            // Identifies this component to the base class as the system controller.
            _componentName = global::Calvetix.LCDriver.CommonData.Resources.ComponentName.SYSCON;

            _configResources = new ConfigResources();
            // Hands over the same property manager instance, so descriptions loaded later by
            // LoadPropertyDescription are visible through the resources without rewiring.
            _configResources.PropertyManager = _propManager;
        }
        #endregion

        #region ConfigBaseの抽象化メソッドの実装
        protected override void OnConfigDataChanged()
        {
            // Repoints the resources at the current ConfigData object. Without this step they
            // would keep reading the instance that was replaced.
            _configResources.DataSource = _configData;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Model and unit must be assigned before LoadPropertyDescription, because the manager
            // picks the simple-description resource by model and the pressure-limit descriptions
            // by unit.
            _propManager.Model = data.Model;
            _propManager.PressureUnitType = data.PressureUnitType;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            /*
             * AutoConfigDataの情報はオートコンフィグ時にすべて収集されます。
             */

            // CBMから取得した情報は切り取ります
            global::Calvetix.LCDriver.CommonData.CbmConfigData syscon = data.Configurations[0];
            // The controller type comes from the ID of the first configuration entry.
            // Configurations must therefore hold at least one entry, or the index above throws.
            global::Calvetix.LCDriver.CommonData.EnumSysconType sType = global::Calvetix.LCDriver.CbmNet.LCID.GetSysconType(syscon.ID);
            // Decodes the EnvPar bytes into the LENV fields read further down (Sprot, PdErr,
            // SpMx*, Relay1 to Relay4).
            LENV Lenv = LENV.FromByteArray(data.EnvPar);

            // Descriptions are reloaded only when the detected model or unit differs, because
            // they depend on both.
            if (sType != _propManager.Model || data.PressureUnit != _propManager.PressureUnitType)
            {
                // Descriptions are loaded before any defaults are applied below, so
                // SetDefaultPropertyValue uses the descriptions for the detected model and unit.
                _propManager.Model = sType;
                _propManager.PressureUnitType = data.PressureUnit;
                _propManager.LoadPropertyDescription();
            }

            // Only when no data exists yet is a fresh object created and filled with defaults.
            // Otherwise the existing object is updated in place, and fields below that are guarded
            // by an empty check keep their earlier values.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // DataHelper側で接続情報を解釈する
            _configData.ConnectionInfo = GetConnectionInfo(data);

            // デバイス情報を設定
            _configData.InstalledDevice = GetDeviceInfo(data);

            // システムコントローラの情報を設定
            _configData.Model = sType;

            // モデル名
            if (!string.IsNullOrEmpty(syscon.Name))
            {
                // An empty or null name from the device leaves the current ModelName unchanged.
                _configData.ModelName = syscon.Name;
            }

            // モデル名(短縮形)
            if (!string.IsNullOrEmpty(syscon.ShortName))
            {
                // The short name is taken from the device when the device supplies one.
                _configData.ModelShortName = syscon.ShortName;
            }
            else
            {
                // Falls back to ModelName, which at this point is either the device name just
                // stored or the value the object already held.
                _configData.ModelShortName = _configData.ModelName;
            }

            if (!string.IsNullOrEmpty(syscon.SerialNo))
            {
                // Kept unchanged when the device reports no serial number.
                _configData.SerialNumber = syscon.SerialNo;
            }
            if (!string.IsNullOrEmpty(syscon.RomVersion))
            {
                // Kept unchanged when the device reports no ROM version.
                _configData.ROMVersion = syscon.RomVersion;
            }

            // コンフィグなしの初期状態ではSFRに格納されている変数は不定値です。
            // 使用する場合は不定値が読み出されないことを考慮した上で必要な処理を追加してください。
            // 本プログラムでは特に処理を行わないでください。

            _configData.SystemProtectionEnabled = (Lenv.Sprot == 1);

            // Like SystemProtectionEnabled above, this flag is true only when the LENV field
            // equals exactly 1; 0, 2 or any other value gives false.
            _configData.TurnOffRelaysOnError = (Lenv.PdErr == 1);

            // Set to 1 on every auto-configuration, regardless of the device data.
            _configData.FireStartRelayOn = 1;

            // システム圧力

            _configData.SystemPMaxMode = Lenv.SpMxfl;

            // The device limits are read in MPa and converted to the unit reported by this
            // auto-configuration, so the stored value matches PressureUnitType, which is set
            // below.
            _configData.SystemPMaxValue = UnitConverter.ConvertPressureUnit(
                Lenv.SpMxml, global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa,
                data.PressureUnit, false, 0d);

            // The automatic limit goes through the same MPa-to-unit conversion as SystemPMaxValue.
            _configData.SystemPMaxAutoValue = UnitConverter.ConvertPressureUnit(
                Lenv.SpMxsl, global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa,
                data.PressureUnit, false, 0d);

            // リレーの値を格納するように変更
            _configData.Relay1 = Lenv.Relay1;
            // Relay values are copied as read from LENV, without conversion.
            _configData.Relay2 = Lenv.Relay2;
            _configData.Relay3 = Lenv.Relay3;
            _configData.Relay4 = Lenv.Relay4;

            // The settings from here down are taken directly from AutoConfigData. The autosampler
            // flags derive from InjectionType: 0 means direct injection, and -1 means no
            // autosampler at all.
            _configData.PumpOperationMode = data.Mode;

            // 高速LC
            _configData.FastLC = data.FastLC;

            // 圧力単位
            _configData.PressureUnitType = data.PressureUnit;

            //direct injection or high speed injection
            _configData.Attribute_AutosamplerIsDirectInjection = (data.InjectionType == 0);
            // autosampler
            _configData.Attribute_ContainAutosampler = (data.InjectionType != -1);

            // oven
            _configData.Attribute_ContainOven = data.IsInstalledOven;

            // pump
            _configData.Attribute_ContainPump = (data.IsInstalledPump);

            // Marks that the stored values now come from a device scan; it is set only after all
            // the fields above are filled.
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }
        #endregion

        #region IUCCommonConfigInterfaceの抽象メソッドの実装
        /// <summary>
        /// モデル名の情報を返却します。
        /// </summary>
        protected override string GetModelName()
        {

            return _configData.ModelName;
        }

        /// <summary>
        /// ROMバージョンの情報を返却します。
        /// </summary>
        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }

        /// <summary>
        /// シリアル番号を返却します。
        /// </summary>
        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }

        protected override string GetTabLabel()
        {
            // Delegates to ConfigData, which builds the label from its own fields.
            return _configData.GetTabLabel();
        }

        #endregion

        #region 実装が任意なメソッド

        /// <summary>
        /// Builds a new object instead of returning the stored one, so changes made by the caller
        /// do not reach _configData. When there is no config data or no connection info, the result
        /// carries only SharedPort = true.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {

            ConnectionInfo conInfo = new ConnectionInfo();
            // SharedPort is forced to true whatever the stored value is.
            conInfo.SharedPort = true;

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                conInfo.Address = _configData.ConnectionInfo.Address;
                conInfo.Details = _configData.ConnectionInfo.Details;
                conInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                conInfo.Type = _configData.ConnectionInfo.Type;
            }

            return conInfo;
        }

        #endregion

        #region プロパティ

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Builds the stored ConnectionInfo from auto-configuration data by copying the address,
        /// type and sub-address. SharedPort is forced to true, as in the parameterless overload.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(global::Calvetix.LCDriver.CommonData.AutoConfigData data)
        {
            // データ構造は同じなので値コピー
            ConnectionInfo conInfo = new ConnectionInfo();
            conInfo.Address = data.ConnectionInfo.Address;
            conInfo.Type = data.ConnectionInfo.Type;
            conInfo.SharedPort = true;
            conInfo.SubAddress = data.ConnectionInfo.SubAddress;

            return conInfo;
        }

        /// <summary>
        /// Builds the installed-device table by walking Configurations in order. Each unit kind
        /// fills its lettered slots (A, B, ...) in the order it appears, and entries beyond the
        /// last slot are ignored. Example: pump, pump, oven, pump gives PumpA, PumpB, OvenA and
        /// PumpC. Valve types come from the option bytes, decoded from offset 0.
        /// </summary>
        private ConfigData.DeviceInfo GetDeviceInfo(global::Calvetix.LCDriver.CommonData.AutoConfigData data)
        {
            ConfigData.DeviceInfo info = new ConfigData.DeviceInfo();

            // The per-slot valve settings (PumpA_sv, OvenA_valveL and so on) are read from this
            // structure by slot letter, not by configuration entry.
            LcnfOp op = LcnfOp.FromByteArray(data.Option, 0);

            int pumpNumber = 0;
            int ovenNumber = 0;
            int detectNumber = 0;
            int subconNumber = 0;

            // Entries whose unit ID matches none of the cases, including any the default branch
            // catches, leave the table unchanged.
            foreach (CommonData.CbmConfigData config in data.Configurations)
            {
                switch (UNITID.GetUnitID(config.ID))
                {
                    case UNITID.PUMP:        //Pump Model        
                        {
                            // A fifth or later pump matches no branch, so it is not recorded and
                            // the counter stays at 4.
                            if (pumpNumber == 0)
                            {
                                info.PumpA_Installed = true;
                                info.PumpA_Model = LCID.GetPumpType(config.ID);
                                info.PumpA_FCVType = (int)LCID.GetFlowChannelValveType(op.PumpA_sv);
                                pumpNumber++;
                            }
                            else if (pumpNumber == 1)
                            {
                                info.PumpB_Installed = true;
                                info.PumpB_Model = LCID.GetPumpType(config.ID);
                                info.PumpB_FCVType = (int)LCID.GetFlowChannelValveType(op.PumpB_sv);
                                pumpNumber++;
                            }
                            else if (pumpNumber == 2)
                            {
                                info.PumpC_Installed = true;
                                info.PumpC_Model = LCID.GetPumpType(config.ID);
                                info.PumpC_FCVType = (int)LCID.GetFlowChannelValveType(op.PumpC_sv);
                                pumpNumber++;
                            }
                            else if (pumpNumber == 3)
                            {
                                info.PumpD_Installed = true;
                                info.PumpD_Model = LCID.GetPumpType(config.ID);
                                info.PumpD_FCVType = (int)LCID.GetFlowChannelValveType(op.PumpD_sv);
                                pumpNumber++;
                            }
                        }
                        break;

                    case UNITID.SIL:        //Autosampler Model     
                        {
                            info.Sampler_Installed = true;
                            info.Sampler_Model = LCID.GetSamplerType(config.ID);
                        }
                        break;

                    case UNITID.CTO:        //Nin Oven Model
                        {
                            // Ovens follow the same A to D slot order. Each slot also records its
                            // left and right valve types from the matching option fields.
                            if (ovenNumber == 0)
                            {
                                info.OvenA_Installed = true;
                                info.OvenA_Model = LCID.GetOvenType(config.ID);
                                info.OvenA_RVL = LCID.GetOvenValveType(op.OvenA_valveL);
                                info.OvenA_RVR = LCID.GetOvenValveType(op.OvenA_valveR);
                                ovenNumber++;
                            }
                            else if (ovenNumber == 1)
                            {
                                info.OvenB_Installed = true;
                                info.OvenB_Model = LCID.GetOvenType(config.ID);
                                info.OvenB_RVL = LCID.GetOvenValveType(op.OvenB_valveL);
                                info.OvenB_RVR = LCID.GetOvenValveType(op.OvenB_valveR);
                                ovenNumber++;
                            }
                            else if (ovenNumber == 2)
                            {
                                info.OvenC_Installed = true;
                                info.OvenC_Model = LCID.GetOvenType(config.ID);
                                info.OvenC_RVL = LCID.GetOvenValveType(op.OvenC_valveL);
                                info.OvenC_RVR = LCID.GetOvenValveType(op.OvenC_valveR);
                                ovenNumber++;
                            }
                            else if (ovenNumber == 3)
                            {
                                info.OvenD_Installed = true;
                                info.OvenD_Model = LCID.GetOvenType(config.ID);
                                info.OvenD_RVL = LCID.GetOvenValveType(op.OvenD_valveL);
                                info.OvenD_RVR = LCID.GetOvenValveType(op.OvenD_valveR);
                                ovenNumber++;
                            }
                        }
                        break;

                    case UNITID.UVD:        //Detector Model 
                        {
                            // UV, FLD and RID detectors share one counter, so at most two
                            // detectors are recorded in total. Example: UV then FLD sets UvdA and
                            // FldB, with FldA left unset. A third detector of any kind is ignored.
                            if (detectNumber == 0)
                            {
                                info.UvdA_Installed = true;
                                info.UvdA_Model = LCID.GetUvdType(config.ID);
                                detectNumber++;
                            }
                            else if (detectNumber == 1)
                            {
                                info.UvdB_Installed = true;
                                info.UvdB_Model = LCID.GetUvdType(config.ID);
                                detectNumber++;
                            }
                        }
                        break;

                    case UNITID.FLD:        //FLD モデル
                        {
                            if (detectNumber == 0)
                            {
                                info.FldA_Installed = true;
                                info.FldA_Model = LCID.GetFldType(config.ID);
                                detectNumber++;
                            }
                            else if (detectNumber == 1)
                            {
                                info.FldB_Installed = true;
                                info.FldB_Model = LCID.GetFldType(config.ID);
                                detectNumber++;
                            }
                        }
                        break;

                    case UNITID.RID:        //RID モデル
                        {
                            if (detectNumber == 0)
                            {
                                info.RidA_Installed = true;
                                info.RidA_Model = LCID.GetRidType(config.ID);
                                detectNumber++;
                            }
                            else if (detectNumber == 1)
                            {
                                info.RidB_Installed = true;
                                info.RidB_Model = LCID.GetRidType(config.ID);
                                detectNumber++;
                            }
                        }
                        break;

                    case UNITID.SUBC:        //SUBC モデル
                        {
                            //PumpAのFlow Channel Unit情報取得
                            if (subconNumber == 0)
                            {
                                info.SubconA_Installed = true;
                                info.SubconA_Model = LCID.GetSubconType(config.ID);
                                info.SubconA_FCVType = (int)LCID.GetFlowChannelValveType(op.SubcA_sv);
                                subconNumber++;
                            }
                            else if (subconNumber == 1)
                            {
                                info.SubconB_Installed = true;
                                info.SubconB_Model = LCID.GetSubconType(config.ID);
                                subconNumber++;
                            }
                        }
                        break;

                    default: break;
                }
            }

            return info;
        }

        #region AuditTrail関連
        /// <summary>
        /// 設定情報をReportDataに変換します。
        /// </summary>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // Parses the settings into a separate instance, so converting old and new settings
            // leaves this instance's configuration untouched.
            ConfigIF settingIF = new ConfigIF();
            settingIF.SetConfigSettings(settingXML);

            return settingIF.GetReportData();
        }
        /// <summary>
        /// Produces a text difference between two serialized settings, each first converted to
        /// report data under the "Config" audit category.
        /// </summary>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprot(oldSettings);
            ReportData newReportData = ConvertSettitngToReprot(newSettings);

            AuditTrailApplication auditTrialApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));

            return auditTrialApp.GetAuditTrailString(oldReportData, newReportData);
        }
        /// <summary>
        /// Same comparison as GetConfigAuditTrail, but the result is returned as XML.
        /// </summary>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReportData = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication auditTrialApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));

            return auditTrialApp.GetAuditTrailXML(oldReportData, newReportData);
        }
        #endregion
        #endregion

        #region シリアライズ関連

        /// <summary>
        /// ConfigData's shared serializer, used by the base for this class's configuration XML.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// The AutoConfigData serializer, used by the base for auto-configuration XML.
        /// </summary>
        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return global::Calvetix.LCDriver.CommonData.AutoConfigData.Serializer;
        }
        #endregion

    }
}
