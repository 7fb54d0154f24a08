/*
 * Holds one detector method as an XML-serializable, cloneable set of settings, with limits and
 * defaults read from property descriptions. The static constructor creates the serializer and
 * builds a MethodPropertyManager with cell temperature control installed. It then loads that
 * manager's descriptions and copies limits and defaults into the static readonly fields through
 * the private GetLimit overloads. The internal GetLimit instead queries limits for a given
 * ConfigData. New instances carry the current version, the RF type and an empty time program.
 * Clone deep-copies the time-program entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.FLD.Serializers.MethodData;
using Calvetix.LCDriver.CommonData;
using KeyValues = Calvetix.UniversalControl.KeyValueInterfaces;
using KeyValueIDs = Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// Xml signature
    /// </summary>
    [Serializable]
    [XmlRoot("RFMethod")]
    public class MethodData : ICloneable
    {
        #region XmlSerializer

        /// <summary>
        /// XmlSerializer
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        /// <summary>
        /// Serializer created once in the static constructor and shared by every instance.
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer => _xmlSerializer;

        #endregion

        /// <summary>
        /// バージョン
        /// </summary>
        public const int VERSION = 1;

        #region 設定範囲

        #region 波長

        /// <summary>
        /// Wavelength limits come from EmissionWavelength1's description, truncated to int; the
        /// excitation limits are read but discarded, and only the excitation default is kept. A
        /// missing or differently typed description leaves these at 0.
        /// </summary>
        internal static readonly int MIN_WAVELENGTH;
        internal static readonly int MAX_WAVELENGTH;
        internal static readonly int INIT_EX_WAVELENGTH;
        internal static readonly int INIT_EM_WAVELENGTH;

        #endregion

        #region カラム温度

        /// <summary>
        /// Set from CellTemperature's limits in the static constructor; that description's default
        /// is discarded.
        /// </summary>
        internal static readonly int MIN_CELL_TEMPERATURE;
        internal static readonly int MAX_CELL_TEMPERATURE;

        #endregion

        #region Lamp on/off

        internal static readonly int LAMP_ON = 1;
        internal static readonly int LAMP_OFF = 0;

        #endregion

        #region 停止時間

        /// <summary>
        /// Filled through the double overload of GetLimit, so fractional end times keep their
        /// fractions.
        /// </summary>
        internal static readonly double MIN_END_TIME;
        internal static readonly double MAX_END_TIME;
        internal static readonly double INIT_END_TIME;

        #endregion

        #region Initial Recorder Range

        /// <summary>
        /// Field initializers run before the static constructor body, so this stays 1 only when
        /// AnalogOutput1Range's description supplies no default; otherwise GetLimit overwrites it.
        /// </summary>
        internal static readonly int INIT_RECORDER_RANGE = 1;

        #endregion

        #endregion

        #region 格納メンバ

        /// <summary>
        /// Property VERSION (for UCMethodData)
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// 要素のタイプ
        /// </summary>
        public EnumComponentID Type { get; set; }

        private EnumFldType _Model;

        /// <summary>
        ///UCPC シリアル通信個別構成要素識別子
        /// </summary>
        public EnumFldType Model
        {
            get { return this._Model; }
            set { this._Model = value; }
        }

        public string ConfigurationXml { get; set; }

        public bool DataAcquisition { get; set; }

        // 終了時間
        public bool UseAcquisitionStopTime { get; set; }

        // ユーザー設定終了時間
        public double AcquisitionStopTime { get; set; }

        public int Lamp { get; set; }

        // 波長モード
        public int WavelengthMode { get; set; }

        // 0次光 有無
        public bool EmissionWavelength1_ZeroOrder { get; set; }

        //励起波長
        public double ExcitationWavelength1 { get; set; }

        // 蛍光波長
        public double EmissionWavelength1 { get; set; }

        // 励起波長2
        public double ExcitationWavelength2 { get; set; }

        // 蛍光波長2
        public double EmissionWavelength2 { get; set; }

        // 励起波長3
        public double ExcitationWavelength3 { get; set; }

        // 蛍光波長3
        public double EmissionWavelength3 { get; set; }

        // 励起波長4
        public double ExcitationWavelength4 { get; set; }

        // 蛍光波長4
        public double EmissionWavelength4 { get; set; }

        // サンプリングレート選択モード
        public int SamplingRateSelectMode { get; set; }

        // サンプリングレート
        public int SamplingRate { get; set; }

        // レスポンス
        public int Response { get; set; }

        // ゲイン
        public int Gain { get; set; }

        // 感度
        public int Sensitivity { get; set; }

        // 温度制御
        public bool UseTemperatureControl { get; set; }

        // 温度設定
        public double CellTemperature { get; set; }

        // フローセルオートゼロ機能
        public bool AutoZero { get; set; }

        public int AnalogOutput1Mode { get; set; }

        public int AnalogOutput1Range { get; set; }

        public int AnalogOutput2Mode { get; set; }

        public int AnalogOutput2Range { get; set; }

        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 静的初期化
        /// </summary>
        static MethodData()
        {
            // XMl serializer の作成
            _xmlSerializer = new MethodDataSerializer();

            // 機種依存値の初期化
            var propertyManager = new MethodPropertyManager
            {
                CellTemperatureControlInstalled = true
            };
            // Descriptions must be loaded before GetLimit reads them.
            propertyManager.LoadPropertyDescription();

            // Scratch targets for outputs that are not kept, since GetLimit needs a ref for every
            // value; the AnalogOutput1Range call sends both limits into minVal and keeps only the
            // default.
            int minVal = 0;
            int maxVal = 0;
            int defVal = 0;

            // 終了時間
            GetLimit(propertyManager, "AcquisitionStopTime", ref MIN_END_TIME, ref MAX_END_TIME, ref INIT_END_TIME);

            // 波長(蛍光)1
            GetLimit(propertyManager, "EmissionWavelength1", ref MIN_WAVELENGTH, ref MAX_WAVELENGTH, ref INIT_EM_WAVELENGTH);
            // 波長(励起)
            GetLimit(propertyManager, "ExcitationWavelength1", ref minVal, ref maxVal, ref INIT_EX_WAVELENGTH);

            // 温度
            GetLimit(propertyManager, "CellTemperature", ref MIN_CELL_TEMPERATURE, ref MAX_CELL_TEMPERATURE, ref defVal);

            // 初期値ｓ
            GetLimit(propertyManager, "AnalogOutput1Range", ref minVal, ref minVal, ref INIT_RECORDER_RANGE);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 属性リミット値を取得する
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="MaxValue"></param>
        internal static void GetLimit(ConfigData configData, string id, ref int minValue, ref int MaxValue)
        {

            // Builds a separate manager from the given configuration, so the limits reflect that
            // model, port and cell-temperature option rather than the static ones.
            var propertyManager = new MethodPropertyManager
            {
                Model = configData.Model,
                CellTemperatureControlInstalled = configData.Attribute_CellTemperatureControlInstalled,
                ModulePort = configData.ModulePort,
                // ここのwavelengthModeの設定は(Max,min)(m_MaxVlaue2,m_MinValue2)を使うよう指定する
                WavelengthMode = 1
            };
            propertyManager.LoadPropertyDescription();
            int defVal = 0;

            // The default goes into defVal and is dropped; if the description has neither an int
            // nor a double limit, minValue and MaxValue come back unchanged.
            GetLimit(propertyManager, id, ref minValue, ref MaxValue, ref defVal);
        }

        /// <summary>
        /// 制限値を取得
        /// </summary>
        /// <param name="propertyManager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="initValue"></param>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            KeyValueIDs.IUCKeyIdentification ucKeyIdentification = null;

            // 整数
            ucKeyIdentification = propertyManager.GetDescription(id);
            // Int limits are taken as they are; double limits are truncated toward zero by the
            // cast, for example 599.9 becomes 599. A null or unlimited description leaves both
            // refs untouched, because is yields false for it.
            if ((ucKeyIdentification is KeyValueIDs.IUCKeyIdentificationLimitInt))
            {
                minValue = ((KeyValueIDs.IUCKeyIdentificationLimitInt)ucKeyIdentification).MinValue;
                maxValue = ((KeyValueIDs.IUCKeyIdentificationLimitInt)ucKeyIdentification).MaxValue;
            }
            // 数値
            else
            {
                if ((ucKeyIdentification is KeyValueIDs.IUCKeyIdentificationLimitDouble))
                {
                    minValue = (int)((KeyValueIDs.IUCKeyIdentificationLimitDouble)ucKeyIdentification).MinValue;
                    maxValue = (int)((KeyValueIDs.IUCKeyIdentificationLimitDouble)ucKeyIdentification).MaxValue;
                }
            }
            // CreateDefaultValue is called once per cast; an int default wins, a double default is
            // truncated like the limits, and anything else leaves initValue unchanged.
            var defaultInfo = ucKeyIdentification as KeyValueIDs.IUCKeyIdentificationDefault;
            if (defaultInfo != null)
            {
                // 整数
                var valueInt = defaultInfo.CreateDefaultValue() as KeyValues.IUCKeyValueInt;
                // 数値
                var valueDouble = defaultInfo.CreateDefaultValue() as KeyValues.IUCKeyValueDouble;
                if (valueInt != null)
                {
                    initValue = valueInt.Value;
                }
                else
                {
                    if (valueDouble != null)
                    {
                        initValue = (int)valueDouble.Value;
                    }
                }
            }

        }

        /// <summary>
        /// Double counterpart used for the end time: only double limits are read, so an int-limited
        /// description leaves minValue and maxValue as they were, and defaults keep their
        /// fractions.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            KeyValueIDs.IUCKeyIdentification ucKeyIdentification = null;

            ucKeyIdentification = propertyManager.GetDescription(id);
            // 数値
            if ((ucKeyIdentification is KeyValueIDs.IUCKeyIdentificationLimitDouble))
            {
                minValue = ((KeyValueIDs.IUCKeyIdentificationLimitDouble)ucKeyIdentification).MinValue;
                maxValue = ((KeyValueIDs.IUCKeyIdentificationLimitDouble)ucKeyIdentification).MaxValue;
            }
            var defaultInfo = ucKeyIdentification as KeyValueIDs.IUCKeyIdentificationDefault;
            if (defaultInfo != null)
            {
                // 数値
                var valueDouble = defaultInfo.CreateDefaultValue() as KeyValues.IUCKeyValueDouble;
                if (valueDouble != null)
                {
                    initValue = valueDouble.Value;
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodData()
        {
            // Other settings stay at their language defaults (0, false, null) until they are set
            // or deserialized.
            this.Version = MethodData.VERSION;

            this.Type = EnumComponentID.RF;

            // Starts empty rather than null, so callers can add entries directly.
            this.TimeProgram = new List<TimeProgramData>();
        }

        /// <summary>
        /// Copy constructor behind Clone; it copies each setting one by one, so a property added to
        /// the class must also be added here to survive cloning.
        /// </summary>
        protected MethodData( MethodData obj)
        {
            this.AcquisitionStopTime = obj.AcquisitionStopTime;
            this.AnalogOutput1Mode = obj.AnalogOutput1Mode;
            this.AnalogOutput1Range = obj.AnalogOutput1Range;
            this.AnalogOutput2Mode = obj.AnalogOutput2Mode;
            this.AnalogOutput2Range = obj.AnalogOutput2Range;
            this.AutoZero = obj.AutoZero;
            this.CellTemperature = obj.CellTemperature;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.DataAcquisition = obj.DataAcquisition;
            this.EmissionWavelength1 = obj.EmissionWavelength1;
            this.EmissionWavelength1_ZeroOrder = obj.EmissionWavelength1_ZeroOrder;
            this.EmissionWavelength2 = obj.EmissionWavelength2;
            this.EmissionWavelength3 = obj.EmissionWavelength3;
            this.EmissionWavelength4 = obj.EmissionWavelength4;
            this.ExcitationWavelength1 = obj.ExcitationWavelength1;
            this.ExcitationWavelength2 = obj.ExcitationWavelength2;
            this.ExcitationWavelength3 = obj.ExcitationWavelength3;
            this.ExcitationWavelength4 = obj.ExcitationWavelength4;
            this.Gain = obj.Gain;
            this.Lamp = obj.Lamp;
            this.Model = obj.Model;
            this.Response = obj.Response;
            this.SamplingRate = obj.SamplingRate;
            this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
            this.Sensitivity = obj.Sensitivity;
            this.Type = obj.Type;
            this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            this.UseTemperatureControl = obj.UseTemperatureControl;
            this.Version = obj.Version;
            this.WavelengthMode = obj.WavelengthMode;
            // A null source list leaves this TimeProgram null; otherwise each entry is cloned, so
            // editing the copy's time program does not touch the source.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (var timeProgram in obj.TimeProgram)
                {
                    this.TimeProgram.Add((TimeProgramData)timeProgram.Clone());
                }
            }
        }

        /// <summary>
        /// Returns a MethodData built by the copy constructor, even when called on a derived
        /// instance.
        /// </summary>
        public object Clone()
        {
            return new MethodData(this);
        }

        #endregion
    }
}
