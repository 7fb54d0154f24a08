/*
 * Converts between the caller's per-device XML setting strings and a regrouped pump layout.
 * SetDeviceInformation must run first: it copies the ID and setting arrays, deserializes every
 * setting, pools the individual pump configurations of all pump entries, and reports which solvent
 * delivery modes that pool supports. GetDeviceInformation then rebuilds the pump entries for the
 * chosen mode through GetPumpSetting. It appends the non-pump entries in their stored order,
 * stamps the shared mode, pressure unit, fast LC and demo values onto every entry, and serializes
 * each back to XML. The fields carry the state from the set call to the get call.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// PostAutoConfigData
    /// </summary>
    internal class PostAutoConfigData : IPostAutoConfig
    {
        #region ** Members **

        /// <summary>
        /// Array of deviceID
        /// </summary>
        private string[] _deviceID;

        /// <summary>
        /// Array of stream of configuration data of the device
        /// </summary>
        private string[] _autoConfigSettings;

        /// <summary>
        /// Array of configuration data of the device
        /// </summary>
        private AutoConfigData[] _deviceSettings;

        /// <summary>
        /// Array of configuration data of pumps
        /// </summary>
        private CbmConfigData[] _pumps;

        /// <summary>
        /// Connection information of pumps
        /// </summary>
        private CbmConnectionInfo _pumpConnectionInfo;
        #endregion

        #region ** Methods **

        #region ** IPostAutoConfig members **

        /// <summary>
        /// Get device information
        /// </summary>
        /// <param name="pumpMode">Mode of pumps</param>
        /// <param name="pressureUnit">Unit of pressure</param>
        /// <param name="isFastLC">Flag of fast LC mode</param>
        /// <param name="deviceID">Array of deviceID</param>
        /// <param name="autoConfigSettings">Array of configuration data of the device</param>
        public void GetDeviceInformation(EnumSolventDeliveryMode pumpMode, EnumPressureUnit pressureUnit, bool isFastLC, out string[] deviceID, out string[] autoConfigSettings)
        {
            // Demo mode is read from the first stored entry only and then copied onto every output
            // entry, so this relies on SetDeviceInformation having stored at least one entry.
            bool isDemo = _deviceSettings[0].DemoMode;
            List<string> idList = new List<string>();
            List<AutoConfigData> configList = new List<AutoConfigData>();

            // Get configuration data of pumps
            this.GetPumpSetting(pumpMode, idList, configList);
            // GetPumpSetting has already rebuilt the pump entries, so stored entries with pump IDs
            // "10" to "14" are skipped here. Every other entry keeps its stored object and
            // relative order, placed after the pump entries. Example: stored IDs {"10","10",X},
            // where X is a non-pump ID, give output IDs {"11",X} in BGE mode.
            for (int scan = 0; scan < _deviceID.Length; scan++)
            {
                switch (_deviceID[scan])
                {
                    case "10": // High-pressure push-in stirring type
                    case "11": // Binary pump
                    case "12": // Ternary pump
                    case "13": // Lp-Ge quaternary pump
                    case "14": // Binary push-in stirring type
                        break;
                    default: // Other components
                        idList.Add(_deviceID[scan]);
                        configList.Add(_deviceSettings[scan]);
                        break;
                }
            }

            List<string> autoConfigSettingData = new List<string>();
            XmlSerializer serializer = AutoConfigData.Serializer;
            // Rebuilt pump entries and stored non-pump entries alike receive the same mode,
            // pressure unit, fast LC and demo values. Non-pump entries are the objects held in
            // _deviceSettings, so these assignments also persist in the stored state seen by later
            // calls.
            foreach (AutoConfigData autoConfigData in configList)
            {
                // Set up AutoConfigData of CBM20A
                autoConfigData.Mode = pumpMode;
                autoConfigData.PressureUnit = pressureUnit;
                autoConfigData.FastLC = isFastLC;
                autoConfigData.DemoMode = isDemo;
                // Each entry is serialized with the shared AutoConfigData serializer into its own
                // StringWriter, giving one XML string per entry in list order.
                using (StringWriter settingWriter = new StringWriter())
                {
                    serializer.Serialize(settingWriter, autoConfigData);
                    autoConfigSettingData.Add(settingWriter.ToString());
                }
            }
            // Every idList.Add is paired with a configList.Add, so deviceID[i] always describes
            // autoConfigSettings[i].
            deviceID = idList.ToArray();
            autoConfigSettings = autoConfigSettingData.ToArray();
        }

        /// <summary>
        /// Set device information
        /// </summary>
        /// <param name="deviceID">Array of deviceID</param>
        /// <param name="autoConfigSettings">Array of configuration data of the device</param>
        /// <param name="pumpMode">Supportable array of mode of pumps</param>
        /// <param name="initialPumpMode">Mode of pumps</param>
        /// <param name="initialPressureUnit">Unit of pressure</param>
        /// <param name="isInitialFastLC">Flag of fast LC mode</param>
        public void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings, out EnumSolventDeliveryMode[] pumpMode, out EnumSolventDeliveryMode initialPumpMode, out EnumPressureUnit initialPressureUnit, out bool isInitialFastLC)
        {
            // Fresh arrays replace any state from an earlier call, and the pump pool and
            // connection info are reset. _deviceSettings is sized from autoConfigSettings while
            // the loop below reads _deviceID at the same indices, so deviceID needs at least as
            // many entries.
            _deviceID = new string[deviceID.Length];
            _autoConfigSettings = new string[autoConfigSettings.Length];
            _deviceSettings = new AutoConfigData[autoConfigSettings.Length];
            _pumps = new CbmConfigData[0];
            _pumpConnectionInfo = null;

            _deviceID.Initialize();
            _autoConfigSettings.Initialize();

            // The caller's arrays are copied into the fields, so later changes to those arrays do
            // not reach the stored state.
            deviceID.CopyTo(_deviceID, 0);
            autoConfigSettings.CopyTo(_autoConfigSettings, 0);

            List<CbmConfigData> pumpSettings = new List<CbmConfigData>();
            XmlSerializer serializer = AutoConfigData.Serializer;
            for (int scan = 0; scan < _autoConfigSettings.Length; scan++)
            {
                // Any deserialization failure propagates out of this method uncaught.
                using (StringReader stringReader = new StringReader(_autoConfigSettings[scan]))
                {
                    // Get configuration data of the device
                    _deviceSettings[scan] = (AutoConfigData)serializer.Deserialize(stringReader);
                }

                // For pump IDs, each pump configuration inside the entry is appended to one pool
                // in entry order. A "11" entry holding two pumps therefore contributes two pool
                // items.
                switch (_deviceID[scan])
                {
                    case "10": // High-pressure push-in stirring type
                    case "11": // Binary pump
                    case "12": // Ternary pump
                    case "13": // Lp-Ge quaternary pump
                    case "14": // Binary push-in stirring type
                        // Pump
                        foreach (CbmConfigData configData in _deviceSettings[scan].Configurations)
                        {
                            pumpSettings.Add(configData);
                        }
                        // Only the first pump entry's connection info is kept, and GetPumpSetting
                        // gives it to every rebuilt pump entry.
                        if (_pumpConnectionInfo == null)
                        {
                            _pumpConnectionInfo = _deviceSettings[scan].ConnectionInfo;
                        }
                        break;
                    default: // Other components
                        break;
                }
            }

            // Setup available setting values pump mode
            int pumpSettingNumber = pumpSettings.Count;
            // With no pump settings _pumps is not reassigned, so it stays the empty array set
            // above.
            if (pumpSettingNumber > 0)
            {
                // The positions of the pooled configurations in _pumps decide how GetPumpSetting
                // groups them.
                _pumps = pumpSettings.ToArray();
            }
            // Modes are listed in a fixed order: ISO always, then BGE, TGE, LPGE and BGEx2 as
            // their checks pass.
            List<EnumSolventDeliveryMode> modeList = new List<EnumSolventDeliveryMode>();
            modeList.Add(EnumSolventDeliveryMode.ISO); // Single flow mode
            if (pumpSettingNumber > 1
                && !LCID.IsBinaryPump(_pumps[0].ID) && !LCID.IsBinaryPump(_pumps[1].ID))
            {
                // Dual flow mode is available when the first two pumps are not binary pumps
                modeList.Add(EnumSolventDeliveryMode.BGE);
            }
            // TGE needs three or more pooled pumps, with none of the first three binary. Example:
            // three non-binary pumps give ISO, BGE and TGE. If the second of them is binary, only
            // ISO remains, plus LPGE if its check passes.
            if (pumpSettingNumber > 2
                && !LCID.IsBinaryPump(_pumps[0].ID) && !LCID.IsBinaryPump(_pumps[1].ID) && !LCID.IsBinaryPump(_pumps[2].ID))
            {
                modeList.Add(EnumSolventDeliveryMode.TGE);
            }
            if (pumpSettingNumber > 0)
            {
                // LPGE is offered only when the first pooled pump is an LPGE type and the option
                // block of the first stored entry, read from offset 0, has PumpA_sv equal to 208.
                LcnfOp option = LcnfOp.FromByteArray(_deviceSettings[0].Option,0);
                if (LCID.IsLPGE(_pumps[0].ID) && option.PumpA_sv == 208)
                {
                    modeList.Add(EnumSolventDeliveryMode.LPGE);
                }
            }
            // BGEx2 needs exactly four pooled pumps, none of them binary, so a pool of five or
            // more does not offer it.
            if (pumpSettingNumber == 4
                && !LCID.IsBinaryPump(_pumps[0].ID) && !LCID.IsBinaryPump(_pumps[1].ID)
                && !LCID.IsBinaryPump(_pumps[2].ID) && !LCID.IsBinaryPump(_pumps[3].ID))
            {
                modeList.Add(EnumSolventDeliveryMode.BGEx2);
            }
            pumpMode = modeList.ToArray();

            // The initial mode, pressure unit and fast LC flag come from the first stored entry
            // whatever its ID, so at least one setting is required.
            initialPumpMode = _deviceSettings[0].Mode;
            initialPressureUnit = _deviceSettings[0].PressureUnit;
            isInitialFastLC = _deviceSettings[0].FastLC;
        }

        #endregion

        #region ** Local methods **

        /// <summary>
        /// Get configuration data of pumps
        /// </summary>
        /// <param name="mode">Mode of pumps</param>
        /// <param name="idList">Array of deviceID</param>
        /// <param name="configList">Array of configuration data of the device</param>
        private void GetPumpSetting(EnumSolventDeliveryMode mode, List<string> idList, List<AutoConfigData> configList)
        { 
            // pumpNumber counts the pooled pumps already placed into output entries. The loop at
            // the end gives each pump not yet placed its own entry.
            int pumpNumber = 0;
            int pumpSettingNumber = _pumps.Length;
            // At most four pooled pumps are used. With five, the fifth gets no entry in any mode.
            if (pumpSettingNumber > 4)
            {
                pumpSettingNumber = 4;
            }
            // TGE groups pumps 0 to 2 into one "12" entry and throws if fewer than three pumps are
            // available.
            if (mode == EnumSolventDeliveryMode.TGE)
            {
                // Configuration data for Ternary pumps
                if (pumpSettingNumber < 3)
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                const string DEVICE_ID = "12";
                // Each rebuilt entry takes the option, environment, injection type and
                // installation flags from the first stored entry, whatever its ID, and shares the
                // first pump entry's connection info.
                AutoConfigData autoConfigData = new AutoConfigData();
                autoConfigData.ConnectionInfo = _pumpConnectionInfo;
                autoConfigData.ComponentID = EnumComponentID.TGE;
                autoConfigData.Configurations = new CbmConfigData[3];
                autoConfigData.Configurations[0] = _pumps[0];
                autoConfigData.Configurations[1] = _pumps[1];
                autoConfigData.Configurations[2] = _pumps[2];
                autoConfigData.Option = _deviceSettings[0].Option;
                autoConfigData.EnvPar = _deviceSettings[0].EnvPar;
                autoConfigData.AuxEnv = _deviceSettings[0].AuxEnv;
                autoConfigData.InjectionType = _deviceSettings[0].InjectionType;
                autoConfigData.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                autoConfigData.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(DEVICE_ID);
                configList.Add(autoConfigData);
                pumpNumber += 3;
            }
            else if (mode == EnumSolventDeliveryMode.BGE || mode == EnumSolventDeliveryMode.BGEx2)
            {
                // Configuration data for Binary pumps
                if (pumpSettingNumber < 2)
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                // BGE and BGEx2 both start with one "11" entry holding pumps 0 and 1, and throw
                // when fewer than two pumps are pooled.
                const string DEVICE_ID = "11";
                AutoConfigData autoConfigData = new AutoConfigData();
                autoConfigData.ConnectionInfo = _pumpConnectionInfo;
                autoConfigData.ComponentID = EnumComponentID.BGE;
                autoConfigData.Configurations = new CbmConfigData[2];
                autoConfigData.Configurations[0] = _pumps[0];
                autoConfigData.Configurations[1] = _pumps[1];
                autoConfigData.Option = _deviceSettings[0].Option;
                autoConfigData.EnvPar = _deviceSettings[0].EnvPar;
                autoConfigData.AuxEnv = _deviceSettings[0].AuxEnv;
                autoConfigData.InjectionType = _deviceSettings[0].InjectionType;
                autoConfigData.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                autoConfigData.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(DEVICE_ID);
                configList.Add(autoConfigData);
                pumpNumber += 2;
            }
            else if (mode == EnumSolventDeliveryMode.LPGE)
            {
                // Configuration data for LPGE PU
                const string DEVICE_ID = "13";
                // LPGE puts pump 0 alone into a "13" entry.
                AutoConfigData autoConfigData = new AutoConfigData();
                autoConfigData.ConnectionInfo = _pumpConnectionInfo;
                autoConfigData.ComponentID = EnumComponentID.LPGE;
                autoConfigData.Configurations = new CbmConfigData[1];
                autoConfigData.Configurations[0] = _pumps[0];
                autoConfigData.Option = _deviceSettings[0].Option;
                autoConfigData.EnvPar = _deviceSettings[0].EnvPar;
                autoConfigData.AuxEnv = _deviceSettings[0].AuxEnv;
                autoConfigData.InjectionType = _deviceSettings[0].InjectionType;
                autoConfigData.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                autoConfigData.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(DEVICE_ID);
                configList.Add(autoConfigData);
                pumpNumber++;
            }
            // BGEx2 adds a second "11" entry for pumps 2 and 3 after the one built above and
            // requires exactly four pumps after the cap. pumpNumber then reaches 4, so the loop
            // below adds nothing.
            if (mode == EnumSolventDeliveryMode.BGEx2)
            {
                // Configuration data for Binary pumps
                // For quaternary mode
                if (pumpSettingNumber != 4)
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                const string DEVICE_ID = "11";
                AutoConfigData autoConfigData = new AutoConfigData();
                autoConfigData.ConnectionInfo = _pumpConnectionInfo;
                autoConfigData.ComponentID = EnumComponentID.BGE;
                autoConfigData.Configurations = new CbmConfigData[2];
                autoConfigData.Configurations[0] = _pumps[2];
                autoConfigData.Configurations[1] = _pumps[3];
                autoConfigData.Option = _deviceSettings[0].Option;
                autoConfigData.EnvPar = _deviceSettings[0].EnvPar;
                autoConfigData.AuxEnv = _deviceSettings[0].AuxEnv;
                autoConfigData.InjectionType = _deviceSettings[0].InjectionType;
                autoConfigData.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                autoConfigData.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(DEVICE_ID);
                configList.Add(autoConfigData);
                pumpNumber += 2;
            }
            // Each remaining pump becomes a single entry: "14" with BINPUMP if it is binary,
            // otherwise "10" with ISO. Example: three pumps in BGE mode give "11" for pumps 0 and
            // 1, then pumpNumber 2 yields one more entry for pump 2. In ISO mode every pump gets
            // its own entry.
            while (pumpNumber < pumpSettingNumber)
            {
                string deviceID = "10"; // High-pressure push-in stirring type
                EnumComponentID componentId = EnumComponentID.ISO;
                if (LCID.IsBinaryPump(_pumps[pumpNumber].ID))
                {
                    // Binary push-in stirring type
                    deviceID = "14";
                    componentId = EnumComponentID.BINPUMP;
                }

                AutoConfigData autoConfigData = new AutoConfigData();
                autoConfigData.ConnectionInfo = _pumpConnectionInfo;
                autoConfigData.ComponentID = componentId;
                autoConfigData.Configurations = new CbmConfigData[1];
                autoConfigData.Configurations[0] = _pumps[pumpNumber];
                autoConfigData.Option = _deviceSettings[0].Option;
                autoConfigData.EnvPar = _deviceSettings[0].EnvPar;
                autoConfigData.AuxEnv = _deviceSettings[0].AuxEnv;
                autoConfigData.InjectionType = _deviceSettings[0].InjectionType;
                autoConfigData.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                autoConfigData.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(deviceID);
                configList.Add(autoConfigData);
                pumpNumber++;
            }
        }

        #endregion

        #endregion
    }
}
