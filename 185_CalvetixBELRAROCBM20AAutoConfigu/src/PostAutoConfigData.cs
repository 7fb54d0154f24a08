/*
 * Converts between per-device arrays of hex ID strings with XML settings and a grouped internal
 * form. SetDeviceInformation must run first: it fills the fields that GetDeviceInformation and
 * GetPumpSetting read. It deserializes every entry and pools the pump configurations from entries
 * with IDs 0x10 to 0x14, keeping the first such entry's connection. It then reports which pump
 * modes the pooled count allows. GetDeviceInformation regroups the pooled pumps for a chosen mode,
 * appends the non-pump devices, stamps mode, pressure unit, FastLC and the demo flag on every
 * entry, and reserializes them.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml.Serialization;

    using Calvetix.BELRARO.CBM20A.CbmNet;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData;
    using Calvetix.BELRARO.DataHelper;

    /// <summary>
    /// ポストオートコンフィグ情報を保持・変換するクラス
    /// </summary>
    internal class PostAutoConfigData : IPostAutoConfig
    {
        /// <summary>
        /// Copies of the arrays last passed to SetDeviceInformation, indexed in parallel with
        /// _deviceSettings.
        /// </summary>
        private string[] _deviceID;
        private string[] _autoConfigSettings;
        private AutoConfigData[] _deviceSettings;
        /// <summary>
        /// Pump configurations pooled from all pump entries in input order, or an empty array when
        /// there are none.
        /// </summary>
        private CbmConfigData[] _pumps;
        private CbmConnectionInfo _pumpConnectionInfo;
        public void GetDeviceInformation(PumpMode pumpMode, EnumPressureUnitType pressureUnit, bool isFastLC, out string[] deviceID, out string[] autoConfigSettings)
        {
            // Entry 0 supplies the demo flag that is written to every output entry, so at least
            // one device must have been set.
            bool isDemoMode = _deviceSettings[0].DemoMode;
            List<string> idList = new List<string>();
            List<AutoConfigData> settingList = new List<AutoConfigData>();

            // まずポンプの分を設定
            GetPumpSetting(pumpMode, idList, settingList);

            // ポンプ以外の部分を設定
            for (int i = 0; i < _deviceID.Length; i++)
            {
                // IDs are read as hex, so "11" becomes 0x11. A string that is not hex makes
                // int.Parse throw.
                int id = int.Parse(_deviceID[i], NumberStyles.AllowHexSpecifier);
                // The original pump entries are dropped because GetPumpSetting has already rebuilt
                // them from the pooled pumps.
                if(id != 0x10 && id != 0x11 && id != 0x12 && id != 0x13 && id != 0x14)
                {
                    idList.Add(_deviceID[i]);
                    settingList.Add(_deviceSettings[i]);
                }
            }

            // シリアライズ
            List<string> autoConfigSettingsStrings = new List<string>();
            XmlSerializer serializer = new AutoConfigDataSerializer();
            // 出力データ
            foreach (AutoConfigData setting in settingList)
            {
                // Non-pump entries are the same objects held in _deviceSettings, so these
                // assignments also change the stored state.
                setting.Mode = pumpMode;
                setting.PressureUnit = pressureUnit;
                setting.FastLC = isFastLC;
                setting.DemoMode = isDemoMode;
                using (StringWriter message = new StringWriter())
                {
                    serializer.Serialize(message, setting);
                    autoConfigSettingsStrings.Add(message.ToString());
                }
            }
            deviceID = idList.ToArray();
            autoConfigSettings = autoConfigSettingsStrings.ToArray();
        }



        public void SetDeviceInformation(
            string[] deviceID,
            string[] autoConfigSettings,
            out PumpMode[] pumpMode,
            out PumpMode initialPumpMode,
            out EnumPressureUnitType initialPressureUnit,
            out bool isInitialFastLC)
        {
            // The inputs are copied, and all state is reset, so each call replaces the previous
            // device set completely.
            _deviceID = new string[deviceID.Length];
            _autoConfigSettings = new string[autoConfigSettings.Length];
            // Sized by autoConfigSettings while the loop also indexes _deviceID, so both inputs
            // must have the same length.
            _deviceSettings = new AutoConfigData[autoConfigSettings.Length];
            _pumps = new CbmConfigData[0];
            _pumpConnectionInfo = null;

            _deviceID.Initialize();
            _autoConfigSettings.Initialize();
            deviceID.CopyTo(_deviceID, 0);
            autoConfigSettings.CopyTo(_autoConfigSettings, 0);

            // 各AutoConfigデータの記録
            var pumpConfigList = new List<CbmConfigData>();
            XmlSerializer serializer = new AutoConfigDataSerializer();
            for (int i = 0; i < _autoConfigSettings.Length; i++)
            {
                using (StringReader stringReader = new StringReader(_autoConfigSettings[i]))
                {
                    _deviceSettings[i] =
                        (AutoConfigData)serializer.Deserialize(stringReader);
                }

                int id = int.Parse(_deviceID[i], NumberStyles.AllowHexSpecifier);
                if (id == 0x10 || id == 0x11 || id == 0x12 || id == 0x13 || id == 0x14)
                {
                    // Every configuration of every pump entry is pooled. For example, one entry
                    // with two configurations and another with one gives three pumps.
                    foreach (CbmConfigData data in _deviceSettings[i].Configurations)
                    {
                        pumpConfigList.Add(data);
                    }
                    // コネクション情報は共通
                    if (_pumpConnectionInfo == null)
                    {
                        // Only the first pump entry seen supplies the connection.
                        _pumpConnectionInfo = _deviceSettings[i].ConnectionInfo;
                    }
                }
            }

            int pumpNumber = pumpConfigList.Count;

            // ポンプが含まれる場合はそれを保持
            if (pumpNumber > 0)
            {
                // With no pumps, _pumps stays the empty array set above.
                _pumps = pumpConfigList.ToArray();
            }

            // モードに含まれるポンプの個数を調べる
            List<PumpMode> modeList = new List<PumpMode>();
            // ISO is always offered, even with no pumps. Each further mode needs at least the pump
            // count tested.
            modeList.Add(PumpMode.ISO);
            if (pumpNumber > 1)
            {
                // Example: three pumps give ISO, BGE and TGE, plus LPGE when the check below
                // passes. BGEx2 needs exactly four pumps, so five pumps do not get it.
                modeList.Add(PumpMode.BGE);
            }
            if (pumpNumber > 2)
            {
                modeList.Add(PumpMode.TGE);
            }
            if (pumpNumber > 0)
            {
                // 0番目のシリアルナンバによって判定
                var lcnf = LcnfOp.FromByteArray(_deviceSettings[0].Option, 0);
                // PumpAのシリアルナンバが208ならソルベントアロケーション可能
                if (lcnf.PumpA_sv == 208)
                {
                    modeList.Add(PumpMode.LPGE);
                }
            }
            if (pumpNumber == 4)
            {
                modeList.Add(PumpMode.BGEx2);
            }



            pumpMode = modeList.ToArray();
            // The initial selections come from entry 0's stored mode, pressure unit and FastLC
            // flag.
            initialPumpMode = _deviceSettings[0].Mode;
            initialPressureUnit = _deviceSettings[0].PressureUnit;
            isInitialFastLC = _deviceSettings[0].FastLC;
        }


        /// <summary>
        /// Builds pump entries from _pumps for the chosen mode. The first pumps are grouped under
        /// that mode's ID, and each remaining pump becomes a single ISO entry with ID 0x10. Every
        /// built entry shares _pumpConnectionInfo and copies Option, EnvPar, AuxEnv, InjectionType
        /// and the installed flags from entry 0.
        /// </summary>
        private void GetPumpSetting(PumpMode mode, List<string> idList, List<AutoConfigData> configList)
        {
            // AutoConfigの実行可能な情報しか保持されていないので、
            // AutoConfigの実行可能件数以上の配列情報はないはず
            int index = 0;
            int length = _pumps.Length;
            if (length > 4)
            {
                // Pumps beyond the fourth are ignored, so they never appear in the output.
                length = 4;
            }

            if (mode == PumpMode.TGE)
            {
                if (length < 3)
                {
                    // TGE needs at least three pooled pumps. With fewer, an ArgumentException is
                    // thrown.
                    throw ExceptionHelper.CreateArgumentException(true);
                }

                byte id = 0x12;
                AutoConfigData setting = new AutoConfigData();
                setting.ConnectionInfo = _pumpConnectionInfo;
                setting.ComponentID = EnumComponentID.TGE;
                setting.Configurations = new CbmConfigData[3];
                setting.Configurations[0] = _pumps[0];
                setting.Configurations[1] = _pumps[1];
                setting.Configurations[2] = _pumps[2];
                setting.Option = _deviceSettings[0].Option;
                setting.EnvPar = _deviceSettings[0].EnvPar;
                setting.AuxEnv = _deviceSettings[0].AuxEnv;
                setting.InjectionType = _deviceSettings[0].InjectionType;
                setting.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                setting.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                // "X2" writes two uppercase hex digits, such as "12", matching the form that
                // SetDeviceInformation parses back.
                idList.Add(id.ToString("X2"));
                configList.Add(setting);
                // index counts pumps already placed. Example: four pumps in TGE mode use pumps 0
                // to 2, and pump 3 then becomes an ISO entry.
                index += 3;
            }
            else if (mode == PumpMode.BGE || mode == PumpMode.BGEx2)
            {
                // BGEx2 also passes this check and builds its first binary group here from pumps 0
                // and 1.
                if (length < 2)
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }

                byte id = 0x11;
                AutoConfigData setting = new AutoConfigData();
                setting.ConnectionInfo = _pumpConnectionInfo;
                setting.ComponentID = EnumComponentID.BGE;
                setting.Configurations = new CbmConfigData[2];
                setting.Configurations[0] = _pumps[0];
                setting.Configurations[1] = _pumps[1];
                setting.Option = _deviceSettings[0].Option;
                setting.EnvPar = _deviceSettings[0].EnvPar;
                setting.AuxEnv = _deviceSettings[0].AuxEnv;
                setting.InjectionType = _deviceSettings[0].InjectionType;
                setting.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                setting.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(id.ToString("X2"));
                configList.Add(setting);
                index += 2;
            }
            else if (mode == PumpMode.LPGE)
            {
                byte id = 0x13;
                AutoConfigData setting = new AutoConfigData();
                setting.ConnectionInfo = _pumpConnectionInfo;
                setting.ComponentID = EnumComponentID.LPGE;
                setting.Configurations = new CbmConfigData[1];
                setting.Configurations[0] = _pumps[0];
                setting.Option = _deviceSettings[0].Option;
                setting.EnvPar = _deviceSettings[0].EnvPar;
                setting.AuxEnv = _deviceSettings[0].AuxEnv;
                setting.InjectionType = _deviceSettings[0].InjectionType;
                setting.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                setting.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(id.ToString("X2"));
                configList.Add(setting);
                index++;
            }

            // Runs after the first group above, so BGEx2 yields two BGE entries with ID 0x11, from
            // pumps 0–1 and 2–3.
            if (mode == PumpMode.BGEx2)
            {
                // 4台のポンプを認識できていることを確認
                if (length != 4)
                {
                    // The first group only required two pumps; BGEx2 requires exactly four after
                    // the cap.
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                // BinaryInlet
                byte id = 0x11;
                AutoConfigData setting = new AutoConfigData();
                setting.ConnectionInfo = _pumpConnectionInfo;
                setting.ComponentID = EnumComponentID.BGE;
                setting.Configurations = new CbmConfigData[2];
                setting.Configurations[0] = _pumps[2];
                setting.Configurations[1] = _pumps[3];
                setting.Option = _deviceSettings[0].Option;
                setting.EnvPar = _deviceSettings[0].EnvPar;
                setting.AuxEnv = _deviceSettings[0].AuxEnv;
                setting.InjectionType = _deviceSettings[0].InjectionType;
                setting.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                setting.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(id.ToString("X2"));
                configList.Add(setting);
                index += 2;
            }

            // In ISO mode no group is built, so every pump up to the cap becomes its own entry.
            // For example, four pumps in BGE mode give one BGE entry for pumps 0–1, then ISO
            // entries for pumps 2 and 3.
            while (index < length)
            {
                // 残りのポンプをそれぞれSinglePumpとして設定する
                byte id = 0x10;
                AutoConfigData setting = new AutoConfigData();
                setting.ConnectionInfo = _pumpConnectionInfo;
                setting.ComponentID = EnumComponentID.ISO;
                setting.Configurations = new CbmConfigData[1];
                setting.Configurations[0] = _pumps[index];
                setting.Option = _deviceSettings[0].Option;
                setting.EnvPar = _deviceSettings[0].EnvPar;
                setting.AuxEnv = _deviceSettings[0].AuxEnv;
                setting.InjectionType = _deviceSettings[0].InjectionType;
                setting.IsInstalledPump = _deviceSettings[0].IsInstalledPump;
                setting.IsInstalledOven = _deviceSettings[0].IsInstalledOven;

                idList.Add(id.ToString("X2"));
                configList.Add(setting);
                index++;
            }
        }
    }
}
