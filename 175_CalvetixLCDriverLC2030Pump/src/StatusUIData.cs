/*
 * Keeps the values that the pump status panel binds to. SetConfiguration parses configuration XML
 * and stores the valve wiring, pressure unit, limit ranges, mixer volumes and line names. Set
 * parses each status XML and sends it to one of three paths: an offline reset, a full first fill,
 * or a field-by-field diff. Incoming numbers are stored as preformatted strings or whole
 * percentages, and changed fields raise property notifications. _data marks the state: null means
 * no status has been taken since start or since going offline, which selects the full fill and
 * makes repeated offline messages do nothing. The port getters and status handling index
 * _availablePortList, whose keys exist only after SetConfiguration has succeeded, so configuration
 * has to come first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// UI表示データを管理する。（UCLC2030PumpStatusで使用する）
    /// このプロパティはデザインタイム内で参照を行う可能性があるため、変更の際はSide-Effectがないか注意すること。
    /// 例えば、コンストラクタで初期化を行い、ナル参照を行ってはいけない。（コンストラクタ内で初期化するとデザインモードで動作しなくなる）
    /// </summary>
    public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData
    {
        /// <summary>
        /// Last configuration that parsed. It stays null until SetConfiguration succeeds, and the
        /// valve getters fall back to defaults while it is null.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Last accepted online status. Null selects the full first fill in UpdateStatusData, and
        /// OfflineStatusData clears it again.
        /// </summary>
        private StatusData _data;
        
        /// <summary>
        /// Availability of each solvent bottle position, keyed by EnumPort.
        /// UpdateConfigurationProperty writes all eight keys. Until it runs, every indexer read in
        /// this class throws KeyNotFoundException.
        /// </summary>
        private Dictionary<EnumPort, bool> _availablePortList = new Dictionary<EnumPort, bool>();

        /// <summary>
        /// Null until the first online status and again after going offline. IsGradient reads null
        /// as false, while PumpModeText shows an empty string for it.
        /// </summary>
        private bool? _isGradient;
        /// <summary>
        /// Flow and the pressure fields hold text that is already formatted for display, so
        /// ChangeStatusData compares strings rather than numbers when deciding whether to notify.
        /// </summary>
        private string _flow = "";
        private string _pressure = "";
        private string _maximumPressureLimit = "";
        private string _minimumPressureLimit = "";
        /// <summary>
        /// Integer pressure unit code from the configuration. It selects the decimal format in
        /// GetPressureUnitFormat and the unit text from UnitConverter.
        /// </summary>
        private int _pressureUnit;
        /// <summary>
        /// The gradient percentages are written only while the status mode is LPGE; in any other
        /// mode they keep their last value.
        /// </summary>
        private double _percentB;
        private double _percentC;
        private double _percentD;
        /// <summary>
        /// Remaining volume of each bottle as a whole percent, computed by GetRemainingPercent.
        /// </summary>
        private int _portA_1_RemainingPercent;
        private int _portA_2_RemainingPercent;
        private int _portB_1_RemainingPercent;
        private int _portB_2_RemainingPercent;
        private int _portC_1_RemainingPercent;
        private int _portC_2_RemainingPercent;
        private int _portD_1_RemainingPercent;
        private int _portD_2_RemainingPercent;
        /// <summary>
        /// Port number as sent by the device. GetSolventPort reads 1 to 4 as lines A to D when the
        /// mode is not LPGE.
        /// </summary>
        private int _portValve;
        /// <summary>
        /// Starts at -1 before any status arrives; OfflineStatusData sets it to 1.
        /// </summary>
        private int _valvePosition = -1;
        private bool _pumpOn;
        /// <summary>
        /// Which solenoid position (none, first or second) each solvent line currently shows;
        /// filled by GetSolventPort.
        /// </summary>
        private EnumSolenoidValvePort _solventAPort;
        private EnumSolenoidValvePort _solventBPort;
        private EnumSolenoidValvePort _solventDPort;
        private EnumSolenoidValvePort _solventCPort;
        /// <summary>
        /// Holds None only before the first status or after going offline, because Convert2UIData
        /// never returns None.
        /// </summary>
        private EnumFlowLine _flowLine;
        /// <summary>
        /// Ranges and decimal places filled by GetLimit in SetConfiguration. GetPressureDescription
        /// and GetFlowDescription turn them into control bounds and step sizes.
        /// </summary>
        private UIKeyDescription<double> _minimumPressureLimitIdentification = new UIKeyDescription<double>();
        private UIKeyDescription<double> _maximumPressureLimitIdentification = new UIKeyDescription<double>();
        private UIKeyDescription<double> _flowLimitIdentification = new UIKeyDescription<double>();
        /// <summary>
        /// The mixer volumes and line names come from the configuration. They are null until one is
        /// applied and are not cleared on going offline.
        /// </summary>
        private string _mixerVolume1;
        private string _mixerVolume2;
        private string _flowLineName1;
        private string _flowLineName2;

        /// <summary>
        /// バルブタイプ。
        /// </summary>
        public EnumSolenoidValveModel ValveType
        {
            // With no configuration, or with no valve installed, this returns None whatever
            // Valve_Model holds.
            get
            {
                EnumSolenoidValveModel model = EnumSolenoidValveModel.None;
                if (this._configData == null)
                {
                    return model;
                }
                if (this._configData.ValveInstalled)
                {
                    model = _configData.Valve_Model;
                }
                return model;
            }
        }

        /// <summary>
        /// バルブ１において接続されているポートの定数。
        /// </summary>
        public ConfigData.EnumMobilePhasePort Valve1_ConnectedPort
        {
            // Falls back to A when there is no configuration or no valve installed. The getters
            // for valves 2 and 3 follow the same rule.
            get
            {
                ConfigData.EnumMobilePhasePort port = ConfigData.EnumMobilePhasePort.A;
                if (this._configData == null)
                {
                    return port;
                }
                if (this._configData.ValveInstalled)
                {
                    port = _configData.Valve1_ConnectedPort;
                }
                return port;
            }
        }

        /// <summary>
        /// バルブ２において接続されているポートの定数。
        /// </summary>
        public ConfigData.EnumMobilePhasePort Valve2_ConnectedPort
        {
            get
            {
                ConfigData.EnumMobilePhasePort port = ConfigData.EnumMobilePhasePort.A;
                if (this._configData == null)
                {
                    return port;
                }
                if (this._configData.ValveInstalled)
                {
                    port = _configData.Valve2_ConnectedPort;
                }
                return port;
            }
        }

        /// <summary>
        /// バルブ３において接続されているポートの定数。
        /// </summary>
        public ConfigData.EnumMobilePhasePort Valve3_ConnectedPort
        {
            get
            {
                ConfigData.EnumMobilePhasePort port = ConfigData.EnumMobilePhasePort.A;
                if (this._configData == null)
                {
                    return port;
                }
                if (this._configData.ValveInstalled)
                {
                    port = _configData.Valve3_ConnectedPort;
                }
                return port;
            }
        }

        /// <summary>
        /// Flowの値。
        /// </summary>
        public string Flow
        {
            get { return _flow; }
        }

        /// <summary>
        /// グラジエント時に、Gradeの値を格納する。
        /// </summary>
        public bool IsGradient
        {
            get
            {
                if (!this._isGradient.HasValue)
                {
                    return false;
                }
                else
                {
                    return this._isGradient.Value;
                }
            }
        }

        /// <summary>
        /// ポンプの運転モードを表す文字列。
        /// IsGradientが設定されていない場合は、空文字を返却する。
        /// </summary>
        public string PumpModeText
        {
            get
            {
                if (!this._isGradient.HasValue)
                {
                    return "";
                }
                else if (this._isGradient.Value)
                {
                    return "GRAD";
                }
                else
                {
                    return "ISO";
                }
            }
        }

        /// <summary>
        /// Pressureの値。
        /// </summary>
        public string Pressure
        {
            get { return _pressure; }
        }

        /// <summary>
        /// 最大圧力のリミット。
        /// </summary>
        public string MaximumPressureLimit
        {
            get { return _maximumPressureLimit; }
        }

        /// <summary>
        /// 最小圧力のリミット。
        /// </summary>
        public string MinimumPressureLimit
        {
            get { return _minimumPressureLimit; }
        }

        /// <summary>
        /// 圧力単位を表す文字列
        /// </summary>
        public string PressureUnit
        {
            // The text comes from UnitConverter using the stored integer code, so it changes only
            // after SetConfiguration.
            get { return UnitConverter.GetPressureUnitText(this._pressureUnit); }
        }

        /// <summary>
        /// Pressure後ろに表示する圧力単位を表す文字列。（例：（Mpa））
        /// </summary>
        public string PressureUnit2
        {
            // For example, if PressureUnit returns "MPa" this returns "(MPa)".
            get { return string.Format("({0})", PressureUnit); }
        }

        /// <summary>
        /// 現在の％B。
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
        }

        /// <summary>
        /// 現在の％C。
        /// </summary>
        public double PercentC
        {
            get { return _percentC; }
        }

        /// <summary>
        /// 現在の％D。
        /// </summary>
        public double PercentD
        {
            get { return _percentD; }
        }

        /// <summary>
        /// 現在使用しているポート位置を表す値。
        /// </summary>
        public int PortPosition
        {
            // Raw device port number, unlike PortValve, which turns it into a label.
            get { return _portValve; }
        }

        /// <summary>
        /// 現在使用しているポート名。
        /// </summary>
        public string PortValve
        {
            get
            {
                // The device number is reduced by one before the enum check and cast. A result
                // that is not a defined member leaves the port at A.
                int i = _portValve - 1;
                ConfigData.EnumMobilePhasePort port = ConfigData.EnumMobilePhasePort.A;
                if (Enum.IsDefined(typeof(ConfigData.EnumMobilePhasePort), i))
                {
                    port = (ConfigData.EnumMobilePhasePort)i;
                }

                string retText = "";
                // With no value available the label is empty, even though the port has already
                // been resolved above.
                if (!ValueAvailable)
                {
                    return retText;
                }

                switch (port)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        // The A2 availability flag decides whether the label carries a -1 or -2
                        // suffix; see ConvertPortDirectionText.
                        retText = ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.A, _solventAPort, _availablePortList[EnumPort.A2]); break;
                    case ConfigData.EnumMobilePhasePort.B:
                        retText = ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.B, _solventBPort, _availablePortList[EnumPort.B2]); break;
                    case ConfigData.EnumMobilePhasePort.C:
                        retText = ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.C, _solventCPort, _availablePortList[EnumPort.C2]); break;
                    case ConfigData.EnumMobilePhasePort.D:
                        retText = ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.D, _solventDPort, _availablePortList[EnumPort.D2]); break;
                    default:
                        break;
                }
                return retText;
            }
        }

        /// <summary>
        /// 現在選択しているSolventAのポート名。
        /// </summary>
        public string SolventAPort
        {
            get
            {
                // Example: with a valve on A and _solventAPort set to Port2 the result is "A-2";
                // without a valve it is just "A". Like the other port getters, this needs
                // SetConfiguration to have filled _availablePortList.
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.A, _solventAPort, this._availablePortList[EnumPort.A2]);
            }
        }

        /// <summary>
        /// 現在選択しているSolventBのポート名。
        /// </summary>
        public string SolventBPort
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.B, _solventBPort, this._availablePortList[EnumPort.B2]);
            }
        }

        /// <summary>
        /// 現在選択しているSolventCのポート名。
        /// </summary>
        public string SolventCPort
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.C, _solventCPort, this._availablePortList[EnumPort.C2]);
            }
        }

        /// <summary>
        /// 現在選択しているSolventDのポート名。
        /// </summary>
        public string SolventDPort
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.D, _solventDPort, this._availablePortList[EnumPort.D2]);
            }
        }

        /// <summary>
        /// 現在のバルブのポジションを表す値（MT-45）
        /// </summary>
        public int ValvePosition
        {
            // Raw device value. GetUsePort searches its decimal digits for the valve number.
            get { return _valvePosition; }
        }

        /// <summary>
        /// SolventA1のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortA1_RemainingPercent
        {
            get { return _portA_1_RemainingPercent; }
        }

        /// <summary>
        /// SolventA2のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortA2_RemainingPercent
        {
            get { return _portA_2_RemainingPercent; }
        }

        /// <summary>
        /// SolventB1のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortB1_RemainingPercent
        {
            get { return _portB_1_RemainingPercent; }
        }

        /// <summary>
        /// SolventB2のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortB2_RemainingPercent
        {
            get { return _portB_2_RemainingPercent; }
        }

        /// <summary>
        /// SolventC1のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortC1_RemainingPercent
        {
            get { return _portC_1_RemainingPercent; }
        }

        /// <summary>
        /// SolventC2のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortC2_RemainingPercent
        {
            get { return _portC_2_RemainingPercent; }
        }

        /// <summary>
        /// SolventD1のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortD1_RemainingPercent
        {
            get { return _portD_1_RemainingPercent; }
        }

        /// <summary>
        /// SolventD2のボトル残量（％送信タイプ）。
        /// </summary>
        public int PortD2_RemainingPercent
        {
            get { return _portD_2_RemainingPercent; }
        }

        /// <summary>
        /// SolventA1が有効かどうか。
        /// </summary>
        public bool IsAvailablePortA1
        {
            // All eight availability getters index the dictionary directly, so they throw
            // KeyNotFoundException before SetConfiguration has succeeded.
            get { return _availablePortList[EnumPort.A1]; }
        }

        /// <summary>
        /// SolventA2が有効かどうか。
        /// </summary>
        public bool IsAvailablePortA2
        {
            get { return _availablePortList[EnumPort.A2]; }
        }

        /// <summary>
        /// SolventB1が有効かどうか。
        /// </summary>
        public bool IsAvailablePortB1
        {
            get { return _availablePortList[EnumPort.B1]; }
        }

        /// <summary>
        /// SolventB2が有効かどうか。
        /// </summary>
        public bool IsAvailablePortB2
        {
            get { return _availablePortList[EnumPort.B2]; }
        }

        /// <summary>
        /// SolventC1が有効かどうか。
        /// </summary>
        public bool IsAvailablePortC1
        {
            get { return _availablePortList[EnumPort.C1]; }
        }

        /// <summary>
        /// SolventC2が有効かどうか。
        /// </summary>
        public bool IsAvailablePortC2
        {
            get { return _availablePortList[EnumPort.C2]; }
        }

        /// <summary>
        /// SolventD1が有効かどうか。
        /// </summary>
        public bool IsAvailablePortD1
        {
            get { return _availablePortList[EnumPort.D1]; }
        }

        /// <summary>
        /// SolventD2が有効かどうか。
        /// </summary>
        public bool IsAvailablePortD2
        {
            get { return _availablePortList[EnumPort.D2]; }
        }

        /// <summary>
        /// SolventA1のボトル名。
        /// </summary>
        public string BottleNameA
        {
            get
            {
                // Always asks for position 1. With a valve on A this reads "A-1", without one just
                // "A", whatever the current status.
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.A, EnumSolenoidValvePort.Port1, _availablePortList[EnumPort.A2]);
            }
        }

        /// <summary>
        /// SolventB1のボトル名。
        /// </summary>
        public string BottleNameB
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.B, EnumSolenoidValvePort.Port1, _availablePortList[EnumPort.B2]);
            }
        }

        /// <summary>
        /// SolventC1のボトル名。
        /// </summary>
        public string BottleNameC
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.C, EnumSolenoidValvePort.Port1, _availablePortList[EnumPort.C2]);
            }
        }

        /// <summary>
        /// SolventD1のボトル名。
        /// </summary>
        public string BottleNameD
        {
            get
            {
                return ConvertPortDirectionText(ConfigData.EnumMobilePhasePort.D, EnumSolenoidValvePort.Port1, _availablePortList[EnumPort.D2]);
            }
        }

        /// <summary>
        /// ポンプの動作状態（オン／オフ）。
        /// </summary>
        public bool PumpOn
        {
            get { return _pumpOn; }
        }

        /// <summary>
        /// フローラインの表示／非表示。
        /// </summary>
        public bool ShowFlowLineControl
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }
                else
                {
                    // Without a configuration the flow-line control stays hidden; otherwise
                    // DeviceType.IsMTModel decides from the model.
                    return DeviceType.IsMTModel(this._configData.Model);
                }
            }
        }

        /// <summary>
        /// フローライン情報。
        /// </summary>
        public EnumFlowLine FlowLine
        {
            get { return _flowLine; }
        }

        /// <summary>
        /// フローライン１の容量。
        /// </summary>
        public string MixerVolume1
        {
            // Integer text set in SetConfiguration; null until a configuration has been applied.
            get { return _mixerVolume1; }
        }
        
        /// <summary>
        /// フローライン２の容量。
        /// </summary>
        public string MixerVolume2
        {
            get { return _mixerVolume2; }
        }

        /// <summary>
        /// Line1 Name。
        /// </summary>
        public string FlowLineName1
        {
            get { return _flowLineName1; }
        }

        /// <summary>
        /// Line2 Name。
        /// </summary>
        public string FlowLineName2
        {
            get { return _flowLineName2; }
        }

        /// <summary>
        /// 構成情報をセットする。
        /// </summary>
        /// <param name="configXml">パラメータの情報（シリアライズされた値）。</param>
        public void SetConfiguration(string configXml)
        {
            object config = null;
            // TryParse reports success through its return value and hands back an object, which
            // still has to be cast.
            bool convSucceed = XmlUtil.TryParse(configXml, ConfigData.Serializer, out config);
            // A failed parse leaves _configData as it was.
            ConfigData configData = config as ConfigData;

            // 変換に失敗、nullの場合、何もしない。
            if (!convSucceed || configData == null)
            {
                return;
            }
            // Assigned before UpdateConfigurationProperty runs, because HasValve reads the valve
            // settings from this field.
            this._configData = configData;

            // イベント通知対象となるプロパティを変更
            this.UpdateConfigurationProperty();

            // 取得情報再セット
            this._modelName = this._configData.ModelShortName;
            // Only the stored code changes here. Pressure text that is already formatted keeps its
            // old decimals until the next status is processed.
            this._pressureUnit = this._configData.PressureUnitValue;

            // 説明情報を取得
            MethodPropertyManager dataItem = new MethodPropertyManager()
            {
                Model = this._configData.Model,
                PressureUnitType = this._configData.PressureUnit
            };
            // Descriptions for this model and pressure unit are loaded before GetDescription is
            // asked for the three limit keys.
            dataItem.LoadPropertyDescription();
            // Each identification field is passed by ref to GetLimit, together with the
            // description looked up by its property name.
            GetLimit(dataItem.GetDescription("MinimumPressureLimit"), ref this._minimumPressureLimitIdentification);
            GetLimit(dataItem.GetDescription("MaximumPressureLimit"), ref this._maximumPressureLimitIdentification);
            GetLimit(dataItem.GetDescription("Flow"), ref this._flowLimitIdentification);

            // Converted with an int cast before ToString, so the text is a whole number.
            this._mixerVolume1 = ((int)this._configData.Channel1_MixerVolume).ToString();
            this._mixerVolume2 = ((int)this._configData.Channel2_MixerVolume).ToString();

            this._flowLineName1 = this._configData.Channel1_Name;
            this._flowLineName2 = this._configData.Channel2_Name;

            // The notification comes after every configuration value above has been assigned.
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// デバイスから送られてきたパラメータデータを取り込み、キープする。
        /// </summary>
        /// <param name="settingsXml">パラメータの情報（シリアライズされた値）。</param>
        public void Set(string settingsXml)
        {
            object settings = null;
            // Same parse-then-cast pattern as SetConfiguration. Malformed XML, or XML that is not
            // a StatusData, is ignored, so the previous values stay shown.
            bool convSucceed = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out settings);
            StatusData data = settings as StatusData;

            // 変換に失敗、nullの場合、何もしない。
            if (!convSucceed || data == null)
            {
                return;
            }

            // UpdateStatusData reads the previous _data to choose between initial and incremental
            // update and stores the new status itself; _data stays null after going offline.
            this.UpdateStatusData(data);
        }

        ///<summary>
        /// ラベル名文字列。
        /// </summary>
        public string GetTabLabel()
        {
            return Pump.Properties.Resources.TabLabel_Pump;
        }

        /// <summary>
        /// 操作権状態。
        /// 操作権が無い場合は、falseを設定する。
        /// </summary>
        public bool HasControl
        {
            get
            {
                return this._hasControl;
            }
            set
            {
                // Only a real change notifies. It notifies the two combined permission properties
                // rather than HasControl itself.
                if (this._hasControl != value)
                {
                    this._hasControl = value;
                    NotifyPropertyChanged("CanDirectControl");
                    NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                }
            }
        }

        /// <summary>
        /// デバイスの電源OFF状態。
        /// </summary>
        public bool IsPowerDown
        {
            set
            {
                // Write-only. The flag is read only when the next status passes through
                // UpdateStatusData, where true forces the offline reset.
                this._isPowerDown = value;
            }
        }

        /// <summary>
        /// TAB1ツールボタンから呼び出す、ヘルプのID。
        /// </summary>
        public string GetHelpID()
        {
            return 1245217.ToString();
        }

        /// <summary>
        /// 接続されている機種。
        /// </summary>
        public EnumIntegratedLCModel GetModel()
        {
            // Needs a successful SetConfiguration; while _configData is null this throws
            // NullReferenceException.
            return this._configData.Model;
        }

        /// <summary>
        /// ポートの有効／無効情報を更新する。
        /// </summary>
        private void UpdateConfigurationProperty()
        {
            // ValveA1, ValveB1, ValveC1, ValveD1は常にtrue
            this._availablePortList[EnumPort.A1] = true;
            this._availablePortList[EnumPort.B1] = true;
            this._availablePortList[EnumPort.C1] = true;
            this._availablePortList[EnumPort.D1] = true;

            // With no configuration or no valve, every second position is marked unavailable, so
            // the port labels never get a -1 or -2 suffix.
            if (this._configData == null || !this._configData.ValveInstalled)
            {
                this._availablePortList[EnumPort.A2] = false;
                this._availablePortList[EnumPort.B2] = false;
                this._availablePortList[EnumPort.C2] = false;
                this._availablePortList[EnumPort.D2] = false;
            }
            else
            {
                // A line gets a second position only if HasValve finds a valve wired to it.
                this._availablePortList[EnumPort.A2] = this.HasValve(ConfigData.EnumMobilePhasePort.A);
                this._availablePortList[EnumPort.B2] = this.HasValve(ConfigData.EnumMobilePhasePort.B);
                this._availablePortList[EnumPort.C2] = this.HasValve(ConfigData.EnumMobilePhasePort.C);
                this._availablePortList[EnumPort.D2] = this.HasValve(ConfigData.EnumMobilePhasePort.D);
            }
        }

        /// <summary>
        /// ソレノイドバルブが接続されているポート情報を判断する。
        /// </summary>
        /// <param name="mobilePhasePort"></param>
        /// <returns></returns>
        private bool HasValve(ConfigData.EnumMobilePhasePort mobilePhasePort)
        {
            // Example: an FCV11AL with valves on A, B and D gives true for A, B and D and false
            // for C. An FCV11ALS looks at valve 1 alone. Any other model gives false for all four
            // lines.
            bool isConnect = false;
            if (this._configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
            {
                isConnect = (mobilePhasePort == this._configData.Valve1_ConnectedPort)
                    || (mobilePhasePort == this._configData.Valve2_ConnectedPort)
                    || (mobilePhasePort == this._configData.Valve3_ConnectedPort);
            }
            else if (this._configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
            {
                isConnect = (mobilePhasePort == this._configData.Valve1_ConnectedPort);
            }
            return isConnect;
        }

        /// <summary>
        /// テキストボックスに表示する選択したポート値を更新する。
        /// </summary>
        private void UpdateStatusData(StatusData data)
        {
            // Any connection state other than online, or a set power-down flag, sends the panel to
            // the offline reset and skips the rest.
            if ((data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline) || this._isPowerDown)
            {
                this.OfflineStatusData();
                return;
            }

            // Set before the fill, so the notifications raised inside it see values marked as
            // available.
            this._valueAvailable = true;
            // A null _data means this is the first status since start or since going offline:
            // everything is written and one reset notification is raised. Otherwise only the
            // changed fields notify.
            if (this._data == null)
            {
                this.InitialUpdateStatusData(data);
            }
            else
            {
                ChangeStatusData(data);
            }

            // Control rights are evaluated after the new status has been stored. The HasControl
            // setter notifies only when the result differs.
            this.HasControl = this.UpdateControlRight();
        }
        
        /// <summary>
        /// オフライン化する。
        /// </summary>
        private void OfflineStatusData()
        {
            // Guarded by _data, so a stream of offline or power-down statuses clears the fields
            // and notifies only once.
            if (this._data != null)
            {
                // Clearing _data makes the next online status take the full
                // InitialUpdateStatusData path.
                this._data = null;
                this._valueAvailable = false;
                this._keyLock = false;
                this._parameterEditable = false;
                
                this._flow = "";
                this._isGradient = null;
                this._pressure = string.Empty;
                this._maximumPressureLimit = string.Empty;
                this._minimumPressureLimit = string.Empty;

                this._percentB = 0;
                this._percentC = 0;
                this._percentD = 0;
                this._portA_1_RemainingPercent = 0;
                this._portA_2_RemainingPercent = 0;
                this._portB_1_RemainingPercent = 0;
                this._portB_2_RemainingPercent = 0;
                this._portC_1_RemainingPercent = 0;
                this._portC_2_RemainingPercent = 0;
                this._portD_1_RemainingPercent = 0;
                this._portD_2_RemainingPercent = 0;
                this._portValve = 0;
                this._valvePosition = 1;
                this._solventAPort = EnumSolenoidValvePort.None;
                this._solventBPort = EnumSolenoidValvePort.None;
                this._solventCPort = EnumSolenoidValvePort.None;
                this._solventDPort = EnumSolenoidValvePort.None;
                this._pumpOn = false;
                this._flowLine = EnumFlowLine.None;

                // One notification after every field is cleared. A null property name
                // conventionally means all properties under INotifyPropertyChanged.
                NotifyPropertyChanged(null);
            }

        }

        /// <summary>
        /// 初回の状態更新。
        /// </summary>
        /// <param name="data">パラメータ。</param>
        private void InitialUpdateStatusData(StatusData data)
        {    
            this._parameterEditable = this.GetParameterEditable(data);
            this._keyLock = data.KeyLock;
            this._flow = FormatFlow(data.Flow);
            this._isGradient = IsGradientMode(data.Mode);
            // The format is chosen once for all three pressure values. For example, 12.34 becomes
            // "12.3" with unit code 2 and "12" otherwise.
            string pressureUnitFormat = GetPressureUnitFormat(this._pressureUnit);
            this._pressure = data.Pressure.ToString(pressureUnitFormat);
            this._maximumPressureLimit = data.MaximumPressureLimit.ToString(pressureUnitFormat);
            this._minimumPressureLimit = data.MinimumPressureLimit.ToString(pressureUnitFormat);
            // Percentages are taken only in LPGE mode. In other modes the fields keep what they
            // held, which is 0 after an offline reset.
            if (data.Mode == EnumPumpMode.LPGE)
            {
                this._percentB = data.PercentB;
                this._percentC = data.PercentC;
                this._percentD = data.PercentD;
            }
            // Example: a capacity of 500 with 125 remaining gives 25; a capacity of 0 gives 0.
            this._portA_1_RemainingPercent = GetRemainingPercent(data.SolventA1_Capacity, data.SolventA1_Remaining);
            this._portA_2_RemainingPercent = GetRemainingPercent(data.SolventA2_Capacity, data.SolventA2_Remaining);
            this._portB_1_RemainingPercent = GetRemainingPercent(data.SolventB1_Capacity, data.SolventB1_Remaining);
            this._portB_2_RemainingPercent = GetRemainingPercent(data.SolventB2_Capacity, data.SolventB2_Remaining);
            this._portC_1_RemainingPercent = GetRemainingPercent(data.SolventC1_Capacity, data.SolventC1_Remaining);
            this._portC_2_RemainingPercent = GetRemainingPercent(data.SolventC2_Capacity, data.SolventC2_Remaining);
            this._portD_1_RemainingPercent = GetRemainingPercent(data.SolventD1_Capacity, data.SolventD1_Remaining);
            this._portD_2_RemainingPercent = GetRemainingPercent(data.SolventD2_Capacity, data.SolventD2_Remaining);
            this._pumpOn = data.PumpOn;

            this._portValve = data.Port;
            this._valvePosition = data.ValvePosition;
            // Needs _availablePortList filled by SetConfiguration. The A2 flag says whether line A
            // has a second position.
            this._solventAPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.A, this._availablePortList[EnumPort.A2]);
            this._solventBPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.B, this._availablePortList[EnumPort.B2]);
            this._solventCPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.C, this._availablePortList[EnumPort.C2]);
            this._solventDPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.D, this._availablePortList[EnumPort.D2]);

            this._flowLine = Convert2UIData(data.Channel);

            // The reset notification comes before _data is stored.
            NotifyPropertyChanged(null);
            this._data = data;
        }

        /// <summary>
        /// 更新処理。
        /// </summary>
        /// <param name="data">パラメータ。</param>
        private void ChangeStatusData(StatusData data)
        {
            // Each block compares a freshly derived value with the stored one and notifies only on
            // a difference, so an unchanged status raises no events.
            bool isParameterEditable = GetParameterEditable(data);
            if (this._parameterEditable != isParameterEditable)
            {
                this._parameterEditable = isParameterEditable;
                this.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }

            // A key-lock change affects both combined permission properties.
            if (this._keyLock != data.KeyLock)
            {
                this._keyLock = data.KeyLock;
                this.NotifyPropertyChanged("CanDirectControl");
                this.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }

            // Flow is compared as formatted text, so a change below the fourth decimal neither
            // updates nor notifies; for example, 1.00001 and 1.00002 both read "1.0000".
            string sendData = FormatFlow(data.Flow);
            if (this._flow != sendData)
            {
                this._flow = FormatFlow(data.Flow);
                this.NotifyPropertyChanged("Flow");
            }

            // The format is looked up again on every status, so a pressure unit change made in
            // SetConfiguration reaches the text here.
            string pressureUnitFormat = GetPressureUnitFormat(this._pressureUnit);
            sendData = data.Pressure.ToString(pressureUnitFormat);
            if (this._pressure != sendData)
            {
                this._pressure = data.Pressure.ToString(pressureUnitFormat);
                this.NotifyPropertyChanged("Pressure");
            }

            sendData = data.MaximumPressureLimit.ToString(pressureUnitFormat);
            if (this._maximumPressureLimit != sendData)
            {
                this._maximumPressureLimit = sendData;
                this.NotifyPropertyChanged("MaximumPressureLimit");
            }

            sendData = data.MinimumPressureLimit.ToString(pressureUnitFormat);
            if (this._minimumPressureLimit != sendData)
            {
                this._minimumPressureLimit = sendData;
                this.NotifyPropertyChanged("MinimumPressureLimit");
            }
            
            // Outside LPGE the percentages are left untouched, and no notification is raised for
            // them.
            if (data.Mode == EnumPumpMode.LPGE)
            {
                if (this._percentB != data.PercentB)
                {
                    this._percentB = data.PercentB;
                    this.NotifyPropertyChanged("PercentB");
                }

                if (this._percentC != data.PercentC)
                {
                    this._percentC = data.PercentC;
                    this.NotifyPropertyChanged("PercentC");
                }

                if (this._percentD != data.PercentD)
                {
                    this._percentD = data.PercentD;
                    this.NotifyPropertyChanged("PercentD");
                }
            }

            int remainingPercent = GetRemainingPercent(data.SolventA1_Capacity, data.SolventA1_Remaining);
            if (this._portA_1_RemainingPercent != remainingPercent)
            {
                this._portA_1_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortA1_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventA2_Capacity, data.SolventA2_Remaining);
            if (this._portA_2_RemainingPercent != remainingPercent)
            {
                this._portA_2_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortA2_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventB1_Capacity, data.SolventB1_Remaining);
            if (this._portB_1_RemainingPercent != remainingPercent)
            {
                this._portB_1_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortB1_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventB2_Capacity, data.SolventB2_Remaining);
            if (this._portB_2_RemainingPercent != remainingPercent)
            {
                this._portB_2_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortB2_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventC1_Capacity, data.SolventC1_Remaining);
            if (this._portC_1_RemainingPercent != remainingPercent)
            {
                this._portC_1_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortC1_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventC2_Capacity, data.SolventC2_Remaining);
            if (this._portC_2_RemainingPercent != remainingPercent)
            {
                this._portC_2_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortC2_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventD1_Capacity, data.SolventD1_Remaining);
            if (this._portD_1_RemainingPercent != remainingPercent)
            {
                this._portD_1_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortD1_RemainingPercent");
            }

            remainingPercent = GetRemainingPercent(data.SolventD2_Capacity, data.SolventD2_Remaining);
            if (this._portD_2_RemainingPercent != remainingPercent)
            {
                this._portD_2_RemainingPercent = remainingPercent;
                this.NotifyPropertyChanged("PortD2_RemainingPercent");
            }

            if (this._pumpOn != data.PumpOn)
            {
                this._pumpOn = data.PumpOn;
                this.NotifyPropertyChanged("PumpOn");
            }

            EnumFlowLine uiFlowLine = this.Convert2UIData(data.Channel);
            if (this._flowLine != uiFlowLine)
            {
                this._flowLine = uiFlowLine;
                this.NotifyPropertyChanged("FlowLine");
            }

            // The mode comparison runs last. A mode switch, or a change of Port or ValvePosition,
            // recomputes all four solvent positions and notifies their labels. A status that
            // changes neither leaves them as they were.
            bool newIsGradient = IsGradientMode(data.Mode);
            if (!this._isGradient.HasValue || this._isGradient.Value != newIsGradient)
            {
                this._isGradient = newIsGradient;
                NotifyPropertyChanged("IsGradient");
                NotifyPropertyChanged("PumpModeText");

                UpdateMobilePhaseStatus(data);
            }
            else if (this._portValve != data.Port || this._valvePosition != data.ValvePosition)
            {
                UpdateMobilePhaseStatus(data);
            }
            
            // Stored last, so the next call diffs against this status.
            this._data = data;
        }

        private EnumFlowLine Convert2UIData(int line)
        {
            // Channel 0 maps to Line1 and 1 to Line2. Any other number also maps to Line1, so None
            // never comes from here.
            switch (line)
            {
                case 0: return EnumFlowLine.Line1;
                case 1: return EnumFlowLine.Line2;
            }
            return EnumFlowLine.Line1;
        }

        /// <summary>
        /// 動作モードの表示状態を更新する。
        /// </summary>
        /// <param name="data">パラメータ。</param>
        private void UpdateMobilePhaseStatus(StatusData data)
        {
            // Port and ValvePosition are written here and not in the main diff, which is why
            // ChangeStatusData compares them before calling this. PortPosition and ValvePosition
            // get no notification of their own.
            this._portValve = data.Port;
            this._valvePosition = data.ValvePosition;
            this._solventAPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.A, this._availablePortList[EnumPort.A2]);
            this._solventBPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.B, this._availablePortList[EnumPort.B2]);
            this._solventCPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.C, this._availablePortList[EnumPort.C2]);
            this._solventDPort = GetSolventPort(data, ConfigData.EnumMobilePhasePort.D, this._availablePortList[EnumPort.D2]);

            this.NotifyPropertyChanged("SolventAPort");
            this.NotifyPropertyChanged("SolventBPort");
            this.NotifyPropertyChanged("SolventCPort");
            this.NotifyPropertyChanged("SolventDPort");

            // PortValve is notified last, after the solvent positions it reads have been updated.
            this.NotifyPropertyChanged("PortValve");
        }

        private static string FormatFlow(double value)
        {
            // NaN is shown as zero. NaN gives "0.0000" and 1.5 gives "1.5000", with the current
            // culture's decimal separator.
            if (double.IsNaN(value))
            {
                value = 0;
            }
            return value.ToString("F4");
        }

        private static bool IsGradientMode(EnumPumpMode mode)
        {
            // Only ISO counts as non-gradient; every other mode value, LPGE included, is gradient.
            if (mode == EnumPumpMode.ISO)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static string GetPressureUnitFormat(int pressureUnit)
        {
            // Unit code 2 gets one decimal place and every other code none; for example, 35.67
            // becomes "35.7" or "36".
            if (pressureUnit == 2)
            {
                return "F1";
            }
            else
            {
                return "F0";
            }
        }

        /// <summary>
        /// 容量と残量を％に変換して返却する。
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="remaining"></param>
        /// <returns></returns>
        private int GetRemainingPercent(int capacity, int remaining)
        {
            // A zero capacity yields 0 instead of dividing by zero.
            if (capacity == 0)
            {
                return 0;
            }

            // Multiplying first keeps integer precision: 180 of 250 gives 18000 / 250 = 72, and
            // 199 of 1000 truncates to 19.
            return (remaining * 100) / capacity;
        }

        /// <summary>
        /// UI表示用の説明形式を設定する。(圧力)
        /// </summary>
        internal void GetPressureDescription(
            out object min, out object max, out object minLower, out object maxLower, out double step)
        {
            // min and max come from the maximum-limit description; minLower and maxLower come from
            // the minimum-limit one.
            double pressureMinUpper = this._maximumPressureLimitIdentification.Min;
            double pressureMaxUpper = this._maximumPressureLimitIdentification.Max;
            double pressureMinLower = this._minimumPressureLimitIdentification.Min;
            double pressureMaxLower = this._minimumPressureLimitIdentification.Max;
            // One step size serves both limits and comes from the minimum-limit decimal places: 1
            // decimal gives 10^-1 = 0.1, and 0 decimals give 1.
            step = Math.Pow(10, this._minimumPressureLimitIdentification.DecimalPoint * -1);

            // Needs a configuration. MPa and bar bounds are boxed as truncated ints (0.5 becomes
            // 0), while psi and any other unit stay boxed doubles, so callers receive different
            // runtime types.
            switch (this._configData.PressureUnit)
            {
                case EnumPressureUnit.Unit_MPa:
                case EnumPressureUnit.Unit_bar:
                    min = (int)pressureMinUpper;
                    max = (int)pressureMaxUpper;
                    minLower = (int)pressureMinLower;
                    maxLower = (int)pressureMaxLower;
                    break;
                case EnumPressureUnit.Unit_psi:
                    min = pressureMinUpper;
                    max = pressureMaxUpper;
                    minLower = pressureMinLower;
                    maxLower = pressureMaxLower;
                    break;
                default:
                    min = pressureMinUpper;
                    max = pressureMaxUpper;
                    minLower = pressureMinLower;
                    maxLower = pressureMaxLower;
                    break;
            }
        }

        /// <summary>
        /// UI表示用の説明形式を設定する。(流量)
        /// </summary>
        internal void GetFlowDescription(out double min, out double max, out double step, out string unit)
        {
            // Defaults of 0 to 15, in steps of 0.001 with no unit, are returned when no flow
            // description is held.
            min = 0;
            max = 15;
            step = 0.001;
            unit = "";

            if (this._flowLimitIdentification == null)
            {
                return;
            }
            min = this._flowLimitIdentification.Min;
            max = this._flowLimitIdentification.Max;
            // Example: DecimalPoint 3 gives 10^-3 = 0.001.
            step = Math.Pow(10, -1 * this._flowLimitIdentification.DecimalPoint);
            unit = this._flowLimitIdentification.Unit;
        }

        /// <summary>
        /// グラジエント or 等強度ラジオボタンの選択値からパラメータ値を生成する。
        /// </summary>
        /// <param name="isGradient">グラジエント or 等強度ラジオボタンに指定された値。</param>
        /// <returns></returns>
        internal string CreateOperationModeValue(bool isGradient)
        {
            EnumPumpMode pumpMode = EnumPumpMode.ISO;
            if (isGradient)
            {
                pumpMode = EnumPumpMode.LPGE;
            }
            else
            {
                pumpMode = EnumPumpMode.ISO;
            }

            // Returns the enum member name: "LPGE" for gradient and "ISO" otherwise.
            return pumpMode.ToString();
        }

        /// <summary>
        /// Port UIに表示するポートを返す。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private EnumSolenoidValvePort GetSolventPort(StatusData data, ConfigData.EnumMobilePhasePort port, bool hasValve)
        {
            EnumSolenoidValvePort solenoidValvePort = EnumSolenoidValvePort.None;
            
            // In LPGE mode every line counts as in use. Otherwise only the line whose number
            // matches data.Port counts, 1 for A through 4 for D.
            if (data.Mode == EnumPumpMode.LPGE)
            {
                // グラジエント
                solenoidValvePort = GetUsePort(port, true, hasValve, data.ValvePosition);
            }
            else
            {
                // 等強度
                bool useThisPort = false;
                switch (port)
                {
                    case ConfigData.EnumMobilePhasePort.A: useThisPort = (data.Port == 1); break;
                    case ConfigData.EnumMobilePhasePort.B: useThisPort = (data.Port == 2); break;
                    case ConfigData.EnumMobilePhasePort.C: useThisPort = (data.Port == 3); break;
                    case ConfigData.EnumMobilePhasePort.D: useThisPort = (data.Port == 4); break;
                    default:
                        useThisPort = false;
                        break;
                }
                solenoidValvePort = GetUsePort(port, useThisPort, hasValve, data.ValvePosition);
            }
            return solenoidValvePort;
        }

        private EnumSolenoidValvePort GetUsePort(ConfigData.EnumMobilePhasePort port, bool useThisPort, bool hasValve, int position)
        {
            // A line not in use shows no position, and a line in use without a valve always shows
            // position 1.
            if (!useThisPort)
            {
                return EnumSolenoidValvePort.None;
            }
            if (!hasValve)
            {
                return EnumSolenoidValvePort.Port1;
            }

            EnumSolenoidValvePort retPort = EnumSolenoidValvePort.None;
            
            string pos = position.ToString();
            // connectPos is the number of the valve wired to this line, as text, or "0" when none
            // matches. The valve model decides how many valves are checked.
            string connectPos = "0";
            if (this._configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
            {
                if (this._configData.Valve1_ConnectedPort == port)
                {
                    connectPos = "1";
                }
            }
            else if (this._configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
            {
                if (this._configData.Valve1_ConnectedPort == port)
                {
                    connectPos = "1";
                }
                else if (this._configData.Valve2_ConnectedPort == port)
                {
                    connectPos = "2";
                }
                else if (this._configData.Valve3_ConnectedPort == port)
                {
                    connectPos = "3";
                }
            }
            // The position is matched as text: if its decimal digits contain the valve number, the
            // second position is in use. Example: ValvePosition 13 gives Port2 when this line is
            // on valve 3 and Port1 when it is on valve 2. With connectPos "0", a position such as
            // 10 also gives Port2.
            if (pos.IndexOf(connectPos) > -1)
            {
                retPort = EnumSolenoidValvePort.Port2;
            }
            else
            {
                retPort = EnumSolenoidValvePort.Port1;
            }

            return retPort;
        }

        private string ConvertPortDirectionText(ConfigData.EnumMobilePhasePort port, EnumSolenoidValvePort solenoidValve, bool hasValve)
        {
            // Without a valve only the enum name is shown, for example "A".
            if (!hasValve)
            {
                return port.ToString();
            }

            string text = "";
            // With a valve, None gives "C", Port1 gives "C-1" and Port2 gives "C-2"; any other
            // value leaves the text empty.
            switch (solenoidValve)
            {
                case EnumSolenoidValvePort.None:
                    text = string.Format("{0}", port); break;
                case EnumSolenoidValvePort.Port1:
                    text = string.Format("{0}-1", port); break;
                case EnumSolenoidValvePort.Port2:
                    text = string.Format("{0}-2", port); break;
            }

            return text;
        }

        /// <summary>
        /// ソレノイドバルブのポート定数。
        /// </summary>
        public enum EnumSolenoidValvePort : int
        {
            /// <summary>
            /// None marks a line not in use. Port1 and Port2 are the valve's first and second
            /// positions, shown as -1 and -2 suffixes.
            /// </summary>
            None = 0,
            Port1,
            Port2,
        }

        /// <summary>
        /// フローラインの接続ポート定数。
        /// </summary>
        public enum EnumFlowLine : int
        {
            /// <summary>
            /// Line1 and Line2 correspond to device channels 0 and 1 through Convert2UIData.
            /// </summary>
            None = 0,
            Line1,
            Line2,
        }

        /// <summary>
        /// Keys for _availablePortList. The entries ending in 1 are always true, and those ending
        /// in 2 depend on the valve wiring; the ordinal values are not used.
        /// </summary>
        private enum EnumPort : int
        {
            A1 = 0,
            A2,
            B1,
            B2,
            C1,
            C2,
            D1,
            D2,
        }
    }
}
