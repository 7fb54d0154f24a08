/*
 * Holds one controller configuration and answers display queries from it: report ID, tab label,
 * model name, event row count, pressure format, and warm-up flow labels and formats. Both
 * constructors set _configData, either from an object or by deserializing XML, and then fill two
 * dictionaries keyed by the same warm-up flow IDs. One dictionary holds display labels and the
 * other holds numeric format strings chosen per pump model. The dictionaries are filled only once,
 * in the constructor, and stay empty when the configuration is missing or unreadable; most getters
 * then return empty strings or zero. TileData, in the same file, keeps the latest configuration
 * and status and raises PropertyChanged for bound views.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using Calvetix.BELRARO.CBM20A.SystemController.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// SystemControllerObject が持つプロパティー情報のクラス
    /// </summary>
    public class SystemControllerProperty
    {
        /// <summary> 構成情報 </summary>
        private ConfigData _configData;
        
        /// <summary>WarmUpFlow formatキーDictionary</summary>
        private Dictionary<string, string> _warmupFlowFormatDicionary = new Dictionary<string, string>();
        
        /// <summary>リソースキー比較用Dictionary</summary>
        private Dictionary<string, string> _warmupResourceDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Config構造体からのコンストラクタ
        /// </summary>
        /// <param name="config"></param>
        public SystemControllerProperty(ConfigData config)
        {
            // The warm-up label and format dictionaries are built here as in the XML constructor.
            this._configData = config;
            // A null config leaves both dictionaries empty, since CreateWarmupFlowDictionaries
            // returns at once.
            this.CreateWarmupFlowDictionaries();
        }

        /// <summary>
        /// ConfigXMLからのコンストラクタ
        /// </summary>
        /// <param name="configXML"></param>
        public SystemControllerProperty(string configXML)
        {
            // A null or empty XML string leaves the object unconfigured and skips dictionary
            // creation; the field initializers have already made both dictionaries empty.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }
            using (System.IO.TextReader stringReader = new System.IO.StringReader(configXML))
            {
                XmlSerializer deserializer = ConfigData.Serializer;
                try
                {
                    // Any deserialization failure is swallowed and _configData stays null, so the
                    // object then behaves as if no XML had been given.
                    _configData = (ConfigData)deserializer.Deserialize(stringReader);
                }
                catch
                {
                    //復元出来ないようならnullのままとする。
                }
            } 
            // Also reached after a failed deserialize; the method itself returns early on a null
            // configuration.
            this.CreateWarmupFlowDictionaries();
        }

        /// <summary>
        /// WarmUp Flowのformatを取得するメソッド
        /// </summary>
        /// <param name="physicalPumpID"></param>
        /// <param name="deviceInfo"></param>
        /// <returns>formatを返す</returns>
        private string GetWarmupFormatByDeviceInfo(
            string physicalPumpID,
            ConfigData.DeviceInfo deviceInfo)
        {
            // Pump IDs other than "", A, B, C or D keep Unknown and so get "f4".
            EnumPumpType PumpType = EnumPumpType.Unknown;
            // The empty ID stands for the unlettered "WarmUpFlow" key and is treated as pump A.
            if (physicalPumpID == "" || physicalPumpID == "A")
            {
                PumpType = deviceInfo.PumpA_Model;
            }
            else if (physicalPumpID == "B")
            {
                PumpType = deviceInfo.PumpB_Model;
            }
            else if (physicalPumpID == "C")
            {
                PumpType = deviceInfo.PumpC_Model;
            }
            else if (physicalPumpID == "D")
            {
                PumpType = deviceInfo.PumpD_Model;
            }

            // Only the LC20AD model gets three decimals: pump C of model LC20AD gives "f3", and
            // any other model gives "f4".
            if (PumpType == EnumPumpType.LC20AD)
            {
                return "f3";
            }
            else
            {
                return "f4";
            }

        }

        /// <summary>
        /// ReportID(タブのタグとなる。Calvetix.BELRARO.CBM20A.SystemControllerObjectで定義されている固有のもの。)
        /// を取得する
        /// </summary>
        /// <returns></returns>
        public string GetReportID()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            else
            {
                // The enum name of the configuration type serves as the ID.
                return _configData.Type.ToString();
            }
        }

        /// <summary>
        /// モジュールタイプを取得する   
        /// </summary>
        /// <returns></returns>
        public string GetModuleType()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            else
            {
                return _configData.GetTabLabel();
            }
        }

        /// <summary>
        /// モデル名文字列を取得する
        /// </summary>
        /// <returns></returns>
        public string GetModelName()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            else
            {
                return _configData.ModelName;
            }
        }

        /// <summary>
        /// Display List Containing Special Events Number
        /// のRowの数を返す
        /// </summary>
        /// <returns></returns>
        public int GetNumberofEvents()
        {
            // With no configuration there are no event rows. The CBM20Alite model has 2 rows
            // and every other model has 4.
            if (_configData == null)
            {
                return 0;
            }
            else
            {
                if (_configData.Model == EnumSysconType.CBM20Alite)
                {
                    return 2;
                }
                else
                {
                    return 4;
                }
            }
        }
        
        /// <summary>
        /// 内部のディクショナリを生成するメソッド
        /// </summary>
        private void CreateWarmupFlowDictionaries()
        {
            //ConfigXMLから_configDataが復元できなかった場合の処理
            if (_configData == null)
            {
                return;
            }

            // Each pump mode adds its own fixed key set, and a mode matched by no branch leaves
            // both dictionaries empty. Dictionary.Add throws on a duplicate key, so this method
            // must run only once per instance.
            if (_configData.PumpOperationMode == PumpMode.ISO)
            {
                #region Isocratic
                // Numbering follows list order, so the keys WarmUpFlow, WarmUpFlowB, WarmUpFlowC
                // and WarmUpFlowD get labels numbered 1 to 4.
                int DescriptionNumber = 1;

                List<string> sortedPhysicalPumpIDs = new List<string>();
                // The empty ID yields the plain "WarmUpFlow" key, which
                // GetWarmupFormatByDeviceInfo maps to pump A.
                sortedPhysicalPumpIDs.Add("");
                sortedPhysicalPumpIDs.Add("B");
                sortedPhysicalPumpIDs.Add("C");
                sortedPhysicalPumpIDs.Add("D");
                string rcStringLabel;
                foreach (string physicalPumpID in sortedPhysicalPumpIDs)
                {

                    rcStringLabel = string.Format(NamedStrings.WarmUpFlow_Numbering
                        , Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.WarmUpFlow_Isocratic
                        , DescriptionNumber);

                    this._warmupResourceDictionary.Add("WarmUpFlow" + physicalPumpID, string.Format(NamedStrings.WarmUpFlow_FlowLabel, rcStringLabel));

                    this._warmupFlowFormatDicionary.Add("WarmUpFlow" + physicalPumpID,
                        this.GetWarmupFormatByDeviceInfo(physicalPumpID, this._configData.InstalledDevice));
                    DescriptionNumber++;
                }
                #endregion
            }
            else if (_configData.PumpOperationMode == PumpMode.BGE)
            {
                #region Binary
                string rcSuffix = string.Empty;
                // The main flow is labelled with the BGE component name and formatted by pump A's
                // model.
                this._warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.BGE));
                this._warmupFlowFormatDicionary.Add("WarmUpFlow",
                this.GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));
                // Pumps C and D are numbered 1 and 2 as separate isocratic flows.
                int descriptionNumber = 1;

                List<string> sortedPhysicalPumpIDs = new List<string>();
                sortedPhysicalPumpIDs.Add("C");
                sortedPhysicalPumpIDs.Add("D");
                string rcStringLable;

                foreach (string physicalPumpID in sortedPhysicalPumpIDs)
                {
                    rcStringLable = string.Format(NamedStrings.WarmUpFlow_Numbering
                        , Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.WarmUpFlow_Isocratic
                        , descriptionNumber);
                    this._warmupResourceDictionary.Add("WarmUpFlow" + physicalPumpID, string.Format(NamedStrings.WarmUpFlow_FlowLabel, rcStringLable));

                    // For the two listed IDs this equals physicalPumpID itself, so the format
                    // comes from that pump's model.
                    rcSuffix = (physicalPumpID == "C") ? "C" : "D";
                    this._warmupFlowFormatDicionary.Add("WarmUpFlow" + physicalPumpID,
                        this.GetWarmupFormatByDeviceInfo(rcSuffix, this._configData.InstalledDevice));
                    descriptionNumber++;
                }
                #endregion
            }
            else if (_configData.PumpOperationMode == PumpMode.LPGE)
            {
                #region GELPBin
                this._warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.BGE));
                this._warmupFlowFormatDicionary.Add("WarmUpFlow",
                    this.GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));
                // Only pump C is added beside the main flow, labelled as BGE number 2.
                string rcStringLabel = string.Format(NamedStrings.WarmUpFlow_Numbering
                    , Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.BGE
                    , 2);
                this._warmupResourceDictionary.Add("WarmUpFlowC", string.Format(NamedStrings.WarmUpFlow_FlowLabel, rcStringLabel));
                this._warmupFlowFormatDicionary.Add("WarmUpFlowC",
                    this.GetWarmupFormatByDeviceInfo("C", this._configData.InstalledDevice));
                #endregion
            }
            else if (_configData.PumpOperationMode == PumpMode.TGE)
            {
                #region TGLPBin
                this._warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.TGE));
                this._warmupFlowFormatDicionary.Add("WarmUpFlow",
                    this.GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));
                // Only pump D is added beside the TGE main flow, labelled as isocratic flow number
                // 1.
                string rcStringLabel = string.Format(NamedStrings.WarmUpFlow_Numbering
                    , Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.WarmUpFlow_Isocratic
                    , 1);
                this._warmupResourceDictionary.Add("WarmUpFlowD", string.Format(NamedStrings.WarmUpFlow_FlowLabel, rcStringLabel));
                this._warmupFlowFormatDicionary.Add("WarmUpFlowD",
                    this.GetWarmupFormatByDeviceInfo("D", this._configData.InstalledDevice));
                #endregion
            }
            else if (_configData.PumpOperationMode == PumpMode.LPGE)
            {
                #region LGPPump
                this._warmupResourceDictionary.Add("WarmUpFlow", string.Format(NamedStrings.WarmUpFlow_FlowLabel, Properties.Resources.WarmUpFlow_Quaternary_LPGE));
                this._warmupFlowFormatDicionary.Add("WarmUpFlow",
                    this.GetWarmupFormatByDeviceInfo("", this._configData.InstalledDevice));

                int DescriptionNumber = 1;
                List<string> sortedPhysicalPumpIDs = new List<string>();
                sortedPhysicalPumpIDs.Add("B");
                sortedPhysicalPumpIDs.Add("C");
                sortedPhysicalPumpIDs.Add("D");
                string rcStringLabel;
                foreach (string physicalPumpID in sortedPhysicalPumpIDs)
                {
                    rcStringLabel = string.Format(NamedStrings.WarmUpFlow_Numbering, Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.WarmUpFlow_Isocratic, DescriptionNumber);
                    this._warmupResourceDictionary.Add("WarmUpFlow" + physicalPumpID, string.Format(NamedStrings.WarmUpFlow_FlowLabel, rcStringLabel));
                    this._warmupFlowFormatDicionary.Add("WarmUpFlow" + physicalPumpID,
                        this.GetWarmupFormatByDeviceInfo(physicalPumpID, this._configData.InstalledDevice));
                    DescriptionNumber++;
                }
                #endregion
            }
        }
        
        /// <summary>
        /// リソースキーのDictionaryのGet用
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetWarmupResourceDictionary()
        {
            // Returns the internal instance, not a copy, so changes made by callers alter this
            // object's labels.
            return this._warmupResourceDictionary;
        }

        /// <summary>
        /// Format用のリソースキーからformatstringを取得するメソッド
        /// </summary>
        /// <param name="rcWamupflowID"></param>
        /// <returns></returns>
        public string GetWarmUpFlowFormatString(string rcWamupflowID)
        {
            string format;
            // An ID not added for the current pump mode, or any ID when no configuration was
            // loaded, yields an empty string.
            if (!this._warmupFlowFormatDicionary.TryGetValue(rcWamupflowID, out format))
            {
                return string.Empty;
            }
            else
            {
                return format;
            }
        }

        public string GetPressureFormat()
        {
            // PressureUnit is stored as an int, hence the cast; psi shows one decimal and other
            // units show none.
            if (_configData.PressureUnit == (int)EnumPressureUnitType.Unit_psi)
            {
                return "f1";
            }
            else
            {
                return "f0";
            }
        }
    }

    /// <summary>
    /// Holds the latest configuration and status for a bound view and signals changes through
    /// PropertyChanged.
    /// </summary>
    internal class TileData : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>変更イベント</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private ConfigData _configData = null;
        private StatusData _statusData = null;

        /// <summary>コンフィグから読みだしたモデル名</summary>
        public string ModelName
        {
            get 
            {
                return this._modelName;
            }
        }
        /// <summary>
        /// Copied from the configuration in SetConfigData, so it keeps that value until the next
        /// call.
        /// </summary>
        private string _modelName = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TileData()
        {
        }

        /// <summary>
        /// 構成情報設定
        /// </summary>
        /// <param name="data"></param>
        public void SetConfigData(ConfigData data)
        {
            this._configData = data;

            // data must not be null, as its ModelName is read at once.
            this._modelName = this._configData.ModelName;

            // A null property name tells listeners that all properties may have changed.
            this.NotifyPropertyChanged(null);
        }

        public void SetStatusData(StatusData data)
        {
            // Only the first status assignment raises PropertyChanged; later ones replace the
            // stored status silently. If data is null, the field stays null and the next call is
            // treated as the first again.
            if (this._statusData == null)
            {
                this._statusData = data;
                this.NotifyPropertyChanged(null);
            }
            else
            {
                // ステータスを保存
                this.UpdateStatusData(data);
            }
        }

        private void UpdateStatusData(StatusData data)
        {
            this._statusData = data;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // Raising is skipped when no handler is subscribed, which would otherwise throw.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this , new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }        
        }
    }
}
