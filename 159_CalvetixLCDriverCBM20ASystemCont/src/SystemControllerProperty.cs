/*
 * Holds a system controller's configuration and derives display and logging values from it: report
 * ID, module type, model name, event count, pressure format, and warm-up flow labels and number
 * formats. The configuration comes either directly as a ConfigData object or as XML deserialized
 * through ConfigData.Serializer. Both constructors then fill two dictionaries that share the same
 * warm-up flow keys ("WarmUpFlow", "WarmUpFlowB" and so on). One holds display labels, the other a
 * numeric format chosen from the pump model behind each key. Every public getter checks for a null
 * configuration and then returns an empty string, 0, "f0" or an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.SystemController.Resources;
using Calvetix.LCDriver.CBM20A.SystemController.Properties;
using NamedStrings = Calvetix.LCDriver.CBM20A.SystemController.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// システムコントローラのプロパティです。
    /// </summary>
    public class SystemControllerProperty
    {
        #region フィールド
        /// <summary>
        /// Stays null when the XML is empty, fails to deserialize or has a different root type;
        /// every getter and CreateWarmupFlowDictionaries check for this.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Maps a warm-up flow key to "f3" or "f4"; filled only by CreateWarmupFlowDictionaries,
        /// with the same keys as _warmupResourceDictionary.
        /// </summary>
        private Dictionary<string, string> _warmupFlowFormatDicionary = new Dictionary<string, string>();
        /// <summary>
        /// Maps the same warm-up flow keys to display labels.
        /// </summary>
        private Dictionary<string, string> _warmupResourceDictionary = new Dictionary<string, string>();
        #endregion

        #region public 関数
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SystemControllerProperty(ConfigData config)
        {
            _configData = config;
            // A null config leaves both dictionaries empty, because CreateWarmupFlowDictionaries
            // returns at once.
            CreateWarmupFlowDictionaries();
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SystemControllerProperty(string configXML)
        {
            // デバイス構成情報をクラスに変換する
            // 渡された情報が空リストの場合やデバイス構成情報に応じた
            // XMLに変換できない場合は白紙のデバイス構成情報になる
            if (string.IsNullOrEmpty(configXML))
            {
                // Returning here skips CreateWarmupFlowDictionaries, so both dictionaries stay
                // empty.
                _configData = null;
                return;
            }
            using (StringReader sr = new StringReader(configXML))
            {
                XmlSerializer serializer = ConfigData.Serializer;
                try
                {
                    // The as cast yields null when the XML holds some other type; an exception is
                    // swallowed by the catch, and the field keeps its default null.
                    _configData = serializer.Deserialize(sr) as ConfigData;
                }
                catch { }
                finally
                {
                    sr.Close();
                }
            }

            // Runs only after a successful parse attempt. Instances built from a ConfigData object
            // build the warm-up dictionaries in their own constructor.
            CreateWarmupFlowDictionaries();
        }

        /// <summary>
        /// ステータス表示を行うのに必要な情報をDeviceInfoから取得します。
        /// </summary>
        private string GetWarmupFormatByDeviceInfo(string phisicalPumpID, ConfigData.DeviceInfo deviceInfo)
        {
            // 引数で渡されたポンプの種類を取得
            Calvetix.LCDriver.CommonData.EnumPumpType pumpType = 0;
            // An empty ID means pump A, because the ISO, BGE, BGEx2, TGE and LPGE branches pass ""
            // for the first pump.
            if (phisicalPumpID == "" || phisicalPumpID == "A")
            {
                pumpType = deviceInfo.PumpA_Model;
            }
            else if (phisicalPumpID == "B")
            {
                pumpType = deviceInfo.PumpB_Model;
            }
            else if (phisicalPumpID == "C")
            {
                pumpType = deviceInfo.PumpC_Model;
            }
            else if (phisicalPumpID == "D")
            {
                // Any other ID leaves pumpType at 0, and that value goes through the same model
                // comparison below.
                pumpType = deviceInfo.PumpD_Model;
            }
            // 特定のポンプタイプの時は、流量を小数点3桁までで表示する。
            if (pumpType == Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD_OEM2 || pumpType == Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD)
            {
                // LC20AD and LC20AD_OEM2 show three decimals, so a flow of 1.5 prints as "1.500";
                // all other models print "1.5000".
                return "f3";
            }
            else
            {
                return "f4";
            }
        }

        /// <summary>
        /// ジャーナルやアラーム発生時ログに使用するレポートIDを返します。
        /// </summary>
        public string GetReportID()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            // The report ID is the enum name produced by ToString on the Type value.
            return this._configData.Type.ToString();
        }

        /// <summary>
        /// モジュール種別を通常ログ用に取得します。
        /// </summary>
        public string GetModuleType()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.GetTabLabel();
        }

        /// <summary>
        /// モジュールモデル名を取得します。
        /// </summary>
        public string GetModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.ModelName;
        }

        /// <summary>
        /// 使用済みイベントの構成数を取得します。
        /// </summary>
        public int GetNumberofEvents()
        {
            if (this._configData == null)
            {
                return 0;
            }
            // A CBM20Alite model reports 2 events and any other model 4; with no configuration the
            // count is 0.
            if (this._configData.Model == EnumSysconType.CBM20Alite)
            {
                return 2;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// ステータス画面のWarmupflow文字列を、コンフィグ情報をもとに生成しておきます。
        /// ディクショナリとして作成しておき、RcプロパティからはIDで参照します。
        /// </summary>
        private void CreateWarmupFlowDictionaries()
        {
            if (this._configData == null)
            {
                return;
            }

            // Each mode branch adds a fixed set of keys and returns; a mode matched by no branch
            // leaves both dictionaries empty.
            if (this._configData.PumpOperationMode == EnumSolventDeliveryMode.ISO)
            {
                int counter = 1;
                List<string> nameList = new List<string>();
                // The empty first name gives the plain key "WarmUpFlow" and selects pump A, so ISO
                // yields WarmUpFlow, WarmUpFlowB, WarmUpFlowC and WarmUpFlowD, numbered 1 to 4.
                nameList.Add("");
                nameList.Add("B");
                nameList.Add("C");
                nameList.Add("D");
                foreach (string name in nameList)
                {
                    string tempString = string.Format(NamedStrings.WarmUpFlow_Numbering, Properties.Resources.WarmUpFlow_Isocratic, counter);
                    _warmupResourceDictionary.Add("WarmUpFlow" + name, string.Format(NamedStrings.WarmUpFlow_FlowLabel, tempString));
                    //format指定用文字列入れるときはFlowを適切なポンプに合わせる。物理IDを入れると取れるので。
                    _warmupFlowFormatDicionary.Add("WarmUpFlow" + name, GetWarmupFormatByDeviceInfo(name, this._configData.InstalledDevice));
                    counter++;
                }
                return;
            }
            //グラジエントモード
            if (_configData.PumpOperationMode == EnumSolventDeliveryMode.BGE)
            {
                // In BGE mode, the main key is labelled with the BGE component name and formatted
                // from pump A; C and D get isocratic labels numbered 1 and 2.
                string TrueName = ComponentName.BGE;
                _warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, TrueName));
                _warmupFlowFormatDicionary.Add("WarmUpFlow", GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));

                int counter = 1;
                List<string> nameList = new List<string>();
                nameList.Add("C");
                nameList.Add("D");
                foreach (string name in nameList)
                {
                    string tempString = string.Format(NamedStrings.WarmUpFlow_Numbering, Properties.Resources.WarmUpFlow_Isocratic, counter);
                    _warmupResourceDictionary.Add("WarmUpFlow" + name, string.Format(NamedStrings.WarmUpFlow_FlowLabel, tempString));
                    //format指定用文字列入れるときは新C液、新D液を物理IDに戻す。
                    string newName = name == "C" ? "C" : "D";
                    // newName always equals name here, so C takes its format from pump C and D
                    // from pump D.
                    _warmupFlowFormatDicionary.Add("WarmUpFlow" + name, GetWarmupFormatByDeviceInfo(newName, this._configData.InstalledDevice));
                    counter++;
                }
                return;
            }
            if (this._configData.PumpOperationMode == EnumSolventDeliveryMode.BGEx2)
            {
                // In BGEx2 mode there are only two keys: the main one formatted from pump A, and
                // WarmUpFlowC labelled as BGE number 2 and formatted from pump C.
                _warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, ComponentName.BGE));
                _warmupFlowFormatDicionary.Add("WarmUpFlow", GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));

                string tempString = string.Format(NamedStrings.WarmUpFlow_Numbering, ComponentName.BGE, 2);
                _warmupResourceDictionary.Add("WarmUpFlowC", string.Format(NamedStrings.WarmUpFlow_FlowLabel, tempString));
                _warmupFlowFormatDicionary.Add("WarmUpFlowC", GetWarmupFormatByDeviceInfo("C", this._configData.InstalledDevice));
                return;
            }
            if (this._configData.PumpOperationMode == EnumSolventDeliveryMode.TGE)
            {
                // In TGE mode, the main key is formatted from pump A and WarmUpFlowD is labelled
                // as isocratic number 1, using pump D's format.
                _warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, ComponentName.TGE));
                _warmupFlowFormatDicionary.Add("WarmUpFlow", GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));

                string tempString = string.Format(NamedStrings.WarmUpFlow_Numbering, Properties.Resources.WarmUpFlow_Isocratic, 1);
                _warmupResourceDictionary.Add("WarmUpFlowD", string.Format(NamedStrings.WarmUpFlow_FlowLabel, tempString));
                _warmupFlowFormatDicionary.Add("WarmUpFlowD", GetWarmupFormatByDeviceInfo("D", this._configData.InstalledDevice));
                return;
            }
            if (this._configData.PumpOperationMode == EnumSolventDeliveryMode.LPGE)
            {
                // In LPGE mode, the main key is labelled with the quaternary LPGE text; B, C and D
                // follow as isocratic 1 to 3, each formatted from its own pump.
                _warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, Properties.Resources.WarmUpFlow_Quaternary_LPGE));
                _warmupFlowFormatDicionary.Add("WarmUpFlow", GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));

                int counter = 1;
                List<string> nameList = new List<string>();
                nameList.Add("B");
                nameList.Add("C");
                nameList.Add("D");
                foreach (string name in nameList)
                {
                    string tempString = string.Format(NamedStrings.WarmUpFlow_Numbering, Properties.Resources.WarmUpFlow_Isocratic, counter);
                    _warmupResourceDictionary.Add("WarmUpFlow" + name, string.Format(NamedStrings.WarmUpFlow_FlowLabel, tempString));
                    _warmupFlowFormatDicionary.Add("WarmUpFlow" + name, GetWarmupFormatByDeviceInfo(name, this._configData.InstalledDevice));
                    counter++;
                }
            }
        }

        /// <summary>
        /// ステータス画面のWarmupflow文字列を、コンフィグ情報をもとに返します。
        /// 供給対象名を含みます。
        /// </summary>
        public Dictionary<string, string> GetWarmupResourceDictionary()
        {
            // Returns the internal dictionary itself, so changes made by a caller affect this
            // instance.
            return _warmupResourceDictionary;
        }

        /// <summary>
        /// ステータス画面のWarmupflow文字列を、コンフィグ情報をもとフォーマット形式で返します。
        /// </summary>
        public string GetWarmUpFlowFormatString(string rcWamupflowID)
        {
            string formatString;
            // A key that is not present, including every key when no configuration exists, gives
            // an empty string rather than an exception.
            if (_warmupFlowFormatDicionary.TryGetValue(rcWamupflowID, out formatString) == false)
            {
                return string.Empty;
            }
            return formatString;
        }

        /// <summary>
        /// ステータス画面で表示させる圧力の表示ステータスを、コンフィグ情報をもとフォーマット形式で返します。
        /// </summary>
        public string GetPressureFormat()
        {
            // PressureUnit 2 selects one decimal; any other unit, or no configuration, selects
            // whole numbers.
            if (this._configData != null && this._configData.PressureUnit == 2)
            {
                return "f1";
            }
            else
            {
                return "f0";
            }
        }
        #endregion
    }
}
