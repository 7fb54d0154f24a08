/*
 * Holds a UV detector's method settings as an XML-serializable, cloneable object whose root
 * element is UVMethod. A static constructor creates the shared serializer. It also fills the
 * static limit and default fields: it loads property descriptions from a MethodPropertyManager for
 * several model and lamp combinations and reads each one through overloaded GetLimit helpers.
 * Instance properties are plain settings; a few internal adapters (Dual, PolarityValue,
 * AuxiliaryRange, LampType) convert between encodings. Clone uses a copy constructor that copies
 * every setting and clones each time program entry into a new list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    [Serializable]
    [XmlRoot("UVMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// メソッドの XML シリアライザを取得します。
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Returns the single instance built in the static constructor; every caller shares it.
            get
            {
                return _xmlSerializer;
            }
        }
        /// <summary>
        /// Declared as XmlSerializer but holds a MethodDataSerializer, so that type must derive
        /// from XmlSerializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 波長初期値を取得します。
        /// </summary>
        internal static readonly int INIT_WAVELENGTH;

        /// <summary>
        /// 波長最小値（Lamp Off の場合）を取得します。
        /// </summary>
        internal static readonly int MIN_WAVELENGTH_LAMP_OFF;

        /// <summary>
        /// 波長最小値（Lamp D2 の場合）を取得します。
        /// </summary>
        internal static readonly int MIN_WAVELENGTH_LAMP_D2;

        /// <summary>
        /// 波長最小値（Lamp W の場合）を取得します。
        /// </summary>
        internal static readonly int MIN_WAVELENGTH_LAMP_W;

        /// <summary>
        /// 波長最小値（Lamp D2W の場合）を取得します。
        /// </summary>
        internal static readonly int MIN_WAVELENGTH_LAMP_D2W;

        /// <summary>
        /// 波長最大値（Lamp Off の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_OFF_SPD20AV;

        /// <summary>
        /// 波長最大値（Lamp Off の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_OFF_SPD20A;

        /// <summary>
        /// 波長最大値（Lamp D2 の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_D2_SPD20AV;

        /// <summary>
        /// 波長最大値（Lamp D2 の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_D2_SPD20A;

        /// <summary>
        /// 波長最大値（Lamp W の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_W;

        /// <summary>
        /// 波長最大値（Lamp D2W の場合）を取得します。
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_D2W;

        /// <summary>
        /// Dual 波長設定時、D2 ランプの場合の 2nd Wavelength 制限値を取得します。
        /// </summary>
        internal static readonly int CHANGE_DUAL_WAVELENGTH_LAMP_D2 = 371;

        /// <summary>
        /// Dual 波長設定時、W ランプの場合の 2nd Wavelength 制限値を取得します。
        /// </summary>
        internal static readonly int CHANGE_DUAL_WAVELENGTH_LAMP_W = 701;

        /// <summary>
        /// Dual 波長設定時、D2W(D2 波長域）の場合の 2nd Wavelength 制限値を取得します。
        /// </summary>
        internal static readonly int CHANGE1_DUAL_WAVELENGTH_LAMP_D2W = 371;

        /// <summary>
        /// Dual 波長設定時、D2W(W 側波長域）の場合の 2nd Wavelength 制限値を取得します。
        /// </summary>
        internal static readonly int CHANGE2_DUAL_WAVELENGTH_LAMP_D2W = 701;

        /// <summary>
        /// Cell 温度の最小値を取得します。
        /// </summary>
        internal static readonly int MIN_CELL_TEMPERATURE;

        /// <summary>
        /// Cell 温度の最大値を取得します。
        /// </summary>
        internal static readonly int MAX_CELL_TEMPERATURE;

        /// <summary>
        /// Recycle Threshold level の最小値を取得します。
        /// </summary>
        internal static readonly double MIN_THRESHOLD_LEVEL;

        /// <summary>
        /// Recycle Threshold level の最大値を取得します。
        /// </summary>
        internal static readonly double MAX_THRESHOLD_LEVEL;

        /// <summary>
        /// Recycle Threshold level の初期値を取得します。
        /// </summary>
        internal static readonly double INIT_THRESHOLD_LEVEL;

        /// <summary>
        /// Recycle Valve Delay Time の最小値を取得します。
        /// </summary>
        internal static readonly double MIN_VALVE_DELAY_TIME;

        /// <summary>
        /// Recycle Valve Delay Time の最大値を取得します。
        /// </summary>
        internal static readonly double MAX_VALVE_DELAY_TIME;

        /// <summary>
        /// Recycle Valve Delay Time の初期値を取得します。
        /// </summary>
        internal static readonly double INIT_VALVE_DELAY_TIME;

        /// <summary>
        /// Recorder Ratio Range の最小値を取得します。
        /// </summary>
        internal static readonly int MIN_RECODER_RATIO_RANGE;

        /// <summary>
        /// Recorder Ratio Range の最大値を取得します。
        /// </summary>
        internal static readonly int MAX_RECODER_RATIO_RANGE;

        /// <summary>
        /// Recorder Ratio Threshold の最小値を取得します。
        /// </summary>
        internal static readonly double MIN_RECODER_RATIO_THRESHOLD;

        /// <summary>
        /// Recorder Ratio Threshold の最大値を取得します。
        /// </summary>
        internal static readonly double MAX_RECODER_RATIO_THRESHOLD;

        /// <summary>
        /// Recorder Output Range の最小値を取得します。
        /// </summary>
        internal static readonly double MIN_RECODER_OUTPUT_RANGE;

        /// <summary>
        /// Recorder Output Range の最大値を取得します。
        /// </summary>
        internal static readonly double MAX_RECODER_OUTPUT_RANGE;

        /// <summary>
        /// Recorder Output Range の初期値を取得します。
        /// </summary>
        internal static readonly double INIT_RECODER_OUTPUT_RANGE;

        /// <summary>
        /// 取り込み終了時刻の最小値を取得します。
        /// </summary>
        internal static readonly double MIN_END_TIME;

        /// <summary>
        /// 取り込み終了時刻の最大値を取得します。
        /// </summary>
        internal static readonly double MAX_END_TIME;

        /// <summary>
        /// 取り込み終了時刻の初期値を取得します。
        /// </summary>
        internal static readonly double INIT_END_TIME;

        /// <summary>
        /// ランプの点灯状態の定義を表す列挙型の定数です。
        /// </summary>
        public enum EnumLampType
        {
            /// <summary>
            /// ランプの点灯なしを表す定義です。
            /// </summary>
            Off = 0,

            /// <summary>
            /// 重水素ランプを表す定義です。
            /// </summary>
            D2 = 1,

            /// <summary>
            /// ハロゲンランプを表す定義です。
            /// </summary>
            W = 2,

            /// <summary>
            /// 重水素ランプとハロゲンランプを表す定義です。
            /// </summary>
            D2_W = 3
        }

        /// <summary>
        /// 出力信号極性を表す列挙型の定数です。
        /// </summary>
        public enum EnumPolarity
        {
            /// <summary>
            /// 出力信号が反転することを表す定義です。
            /// </summary>
            Reversed = -1,

            /// <summary>
            /// 出力信号が反転しないことを表す定義です。
            /// </summary>
            Positive = 1
        }

        /// <summary>
        /// リサイクルモードを表す列挙型の定数です。
        /// </summary>
        public enum EnumRecycleMode
        {
            /// <summary>
            /// 循環モードを表す定義です。
            /// </summary>
            Recycle = 0,

            /// <summary>
            /// ドレインモードを表す定義です。
            /// </summary>
            Drain = 1,

            /// <summary>
            /// 循環／ドレインモードを表す定義です。
            /// </summary>
            RecycleDrain = 2
        }

        /// <summary>
        /// The default constructor writes this into Version; a copy keeps the source's Version
        /// instead.
        /// </summary>
        public const int VERSION = 1;

        #region 静的初期化処理

        /// <summary>
        /// 静的なフィールドを初期化します。
        /// </summary>
        static MethodData()
        {
            // 新規作成
            _xmlSerializer = new MethodDataSerializer();

            // Receives minimum values that are read but not kept, for the SPD20AV lookups where
            // only the maxima are stored.
            int dummy = 0;

            // One manager serves every lookup. Each block below changes Model or Lamp and then
            // calls LoadPropertyDescription before reading, so each lookup sees the settings in
            // force at that point.
            var propertyManager = new MethodPropertyManager();
            // The first reads use model SPD20A, wavelength mode 2, recycle valve on and lamp Off;
            // every limit that is not a wavelength comes from this combination alone.
            propertyManager.Model = EnumUvdType.SPD20A;
            propertyManager.WavelengthMode = 2;
            propertyManager.UseRecycleValve = true;
            propertyManager.Lamp = (int)MethodData.EnumLampType.Off;
            propertyManager.LoadPropertyDescription();

            // The ref types choose the overload: int fields use the int versions, double fields
            // the double ones, and a third ref also reads the default value.
            GetLimit(propertyManager, "CellTemperature",
                    ref MIN_CELL_TEMPERATURE, ref MAX_CELL_TEMPERATURE);

            GetLimit(propertyManager, "RecycleThresholdLevel",
                ref MIN_THRESHOLD_LEVEL, ref MAX_THRESHOLD_LEVEL, ref INIT_THRESHOLD_LEVEL);

            GetLimit(propertyManager, "RecycleValveDelayTime",
                ref MIN_VALVE_DELAY_TIME, ref MAX_VALVE_DELAY_TIME, ref INIT_VALVE_DELAY_TIME);

            GetLimit(propertyManager, "RecorderRatioRange",
                ref MIN_RECODER_RATIO_RANGE, ref MAX_RECODER_RATIO_RANGE);

            GetLimit(propertyManager, "RecorderRatioThreshold",
                ref MIN_RECODER_RATIO_THRESHOLD, ref MAX_RECODER_RATIO_THRESHOLD);

            GetLimit(propertyManager, "RecorderOutputRange",
            ref MIN_RECODER_OUTPUT_RANGE, ref MAX_RECODER_OUTPUT_RANGE, ref INIT_RECODER_OUTPUT_RANGE);

            GetLimit(propertyManager, "AcquisitionStopTime",
                ref MIN_END_TIME, ref MAX_END_TIME, ref INIT_END_TIME);

            // Lamp Off gives the shared minimum wavelength, the SPD20A maximum and the initial
            // wavelength.
            GetLimit(propertyManager, "Wavelength1",
                 ref MIN_WAVELENGTH_LAMP_OFF, ref MAX_WAVELENGTH_LAMP_OFF_SPD20A, ref INIT_WAVELENGTH);

            // The lamp switches to D2 and the descriptions reload before its range is read.
            propertyManager.Lamp = (int)MethodData.EnumLampType.D2;
            propertyManager.LoadPropertyDescription();
            
            GetLimit(propertyManager, "Wavelength1",
                ref MIN_WAVELENGTH_LAMP_D2, ref MAX_WAVELENGTH_LAMP_D2_SPD20A);

            // The model switches to SPD20AV to read maxima only; its minima go into dummy, so
            // MIN_WAVELENGTH_LAMP_OFF and MIN_WAVELENGTH_LAMP_D2 keep the SPD20A values.
            propertyManager.Model = EnumUvdType.SPD20AV;
            propertyManager.Lamp = (int)MethodData.EnumLampType.Off;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "Wavelength1",
                ref dummy, ref MAX_WAVELENGTH_LAMP_OFF_SPD20AV);

            propertyManager.Lamp = (int)MethodData.EnumLampType.D2;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "Wavelength1",
                ref dummy, ref MAX_WAVELENGTH_LAMP_D2_SPD20AV);

            // Model is still SPD20AV here, so the W and D2_W ranges come from that model only.
            propertyManager.Lamp = (int)MethodData.EnumLampType.W;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "Wavelength1",
                ref MIN_WAVELENGTH_LAMP_W, ref MAX_WAVELENGTH_LAMP_W);

            propertyManager.Lamp = (int)MethodData.EnumLampType.D2_W;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "Wavelength1",
                ref MIN_WAVELENGTH_LAMP_D2W, ref MAX_WAVELENGTH_LAMP_D2W);
        }

        #endregion


        #region 値制限値取得（静的初期化処理用）

        /// <summary>
        /// Builds a fresh manager from a configuration's model and recycle-valve flag plus the
        /// caller's lamp and wavelength mode, so the limits reflect that setup rather than the
        /// fixed static one. For example, id Wavelength1 with lamp D2 returns the D2 range for the
        /// config's model.
        /// </summary>
        internal static void GetLimit(ConfigData configData, MethodData.EnumLampType lamp, int wavelengthMode, string id, ref int minValue, ref int Maxvalue)
        {
            var propertyManager = new MethodPropertyManager();
            propertyManager.Model = configData.Model;
            propertyManager.WavelengthMode = wavelengthMode;
            propertyManager.UseRecycleValve = configData.UseRecycleValve;
            propertyManager.Lamp = (int)lamp;
            propertyManager.LoadPropertyDescription();

            GetLimit(propertyManager, id, ref minValue, ref Maxvalue);
        }

        /// <summary>
        /// Accepts an int or a double limit description; double bounds are truncated toward zero by
        /// the cast, so 190.7 becomes 190. If the description has neither interface, or
        /// GetDescription returns null, both refs keep their values.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            // プロパティ記述オブジェクトを生成する。

            UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification property = null;
            property = propertyManager.GetDescription(id);

            if ((property as UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt) != null)
            {
                minValue = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)property).MinValue;
                maxValue = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)property).MaxValue;
            }
            else if ((property as UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble) != null)
            {
                minValue = (int)((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)property).MinValue;
                maxValue = (int)((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)property).MaxValue;
            }
        }

        /// <summary>
        /// Bounds are read first, then the default. An int default is copied and a double default
        /// truncated; any other default type, or a description without the default interface,
        /// leaves initValue unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // 上下限値取得
            GetLimit( propertyManager, id, ref minValue, ref maxValue);

            // プロパティ記述オブジェクトを生成する。
            UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification property = null;
            // The description is fetched a second time rather than passed on from the bounds call.
            property = propertyManager.GetDescription(id);

            if ((property as UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault) != null)
            {
                // The runtime type of the created default value decides which branch below
                // applies.
                UniversalControl.KeyValueInterfaces.IUCKeyValue def = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)property).CreateDefaultValue();
                if ((def as UniversalControl.KeyValueInterfaces.IUCKeyValueInt) != null )
                {
                    initValue = ((UniversalControl.KeyValueInterfaces.IUCKeyValueInt)def).Value;
                }
                else if ((def as UniversalControl.KeyValueInterfaces.IUCKeyValueDouble) != null)
                {
                    initValue = (int)((UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)def).Value;
                }
            }
        }

        /// <summary>
        /// Only double limit descriptions are read here; an int-limited description leaves both
        /// refs unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            // プロパティ記述オブジェクトを生成する。

            UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification property = null;
            property = propertyManager.GetDescription(id);

            if ((property as UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble) != null)
            {
                minValue = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)property).MinValue;
                maxValue = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)property).MaxValue;
            }
        }

        /// <summary>
        /// Only a double default is taken here; an int default leaves initValue unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            // 上下限値取得
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            // プロパティ記述オブジェクトを生成する。
            UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification property = null;
            property = propertyManager.GetDescription(id);

            if ((property as UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault) != null)
            {
                UniversalControl.KeyValueInterfaces.IUCKeyValue def = ((UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)property).CreateDefaultValue();
                if ((def as UniversalControl.KeyValueInterfaces.IUCKeyValueDouble) != null)
                {
                    initValue = ((UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)def).Value;
                }
            }
        }
        #endregion

        /// <summary>
        /// バージョンを取得/設定します。
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// デバイスの種類を取得/設定します。
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 装置モデルの種類を表す値を取得/設定します。
        /// </summary>
        public EnumUvdType Model { get; set; }

        /// <summary>
        /// 装置構成情報を取得/設定します。
        /// </summary>
        public String ConfigurationXml { get; set; }

        /// <summary>
        /// データ取得を行うかを表す値を取得/設定します。
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// データ取得終了時刻を使用するかを表す値を取得/設定します。
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }

        /// <summary>
        /// データ取得終了時刻を取得/設定します。
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        /// <summary>
        /// ランプの点灯状態を表す値を取得/設定します。
        /// メソッド情報はランプの点灯状態を定義した EnumLampType 列挙型の
        /// int 値で表されます。
        /// </summary>
        public int Lamp
        {
            get
            {
                // Lamp is the int form of LampType; both read and write the same value.
                return (int)LampType;
            }
            set
            {
                // Values outside 0 to 3 are ignored and LampType keeps its value, so a value such
                // as 7 is dropped instead of becoming an undefined enum.
                if (0 <= value && value <= 3)
                {
                    LampType = (EnumLampType)value;
                }
            }
        }
        /// <summary>
        /// Internal enum form used in code, while the public Lamp exposes the int form.
        /// </summary>
        internal EnumLampType LampType { get; set; }

        /// <summary>
        /// 波長計測モードを表す値を取得/設定します。
        /// </summary>
        public int WavelengthMode { get; set; }

        /// <summary>
        /// 1波長/2波長の別を表す値を取得/設定します。
        /// </summary>
        internal int Dual
        {
            get
            {
                // 1: Single, 2: Dual
                // 0:    1,   1:    2
                return WavelengthMode - 1;
            }
            set
            {
                // Writes through to WavelengthMode; Dual has no storage of its own.
                WavelengthMode = value + 1;
            }
        }

        /// <summary>
        /// 第1波長を取得/設定します。
        /// </summary>
        public double Wavelength1 { get; set; }

        /// <summary>
        /// 第2波長を取得/設定します。
        /// </summary>
        public double Wavelength2 { get; set; }

        /// <summary>
        /// サンプルレート選択情報を表す値を取得/設定します。
        /// </summary>
        public int SamplingRateSelectMode { get; set; }

        /// <summary>
        /// サンプルレートを取得/設定します。
        /// </summary>
        public int SamplingRate { get; set; }

        /// <summary>
        /// レスポンスを取得/設定します。
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// 出力信号極性を表す値を取得/設定します。
        /// </summary>
        public EnumPolarity Polarity { get; set; }
        /// <summary>
        /// Signed integer view of Polarity.
        /// </summary>
        internal int PolarityValue
        {
            get
            {
                // Any Polarity other than Reversed, including an undefined value, reads as 1.
                return Polarity == EnumPolarity.Reversed ? -1 : 1;
            }
            set
            {
                // Only the sign matters: -5 gives Reversed, while 0 and 3 give Positive.
                this.Polarity = (EnumPolarity)((value < 0) ? -1 : 1);
            }
        }

        /// <summary>
        /// セル温度制御を行うかどうかを表す値を取得/設定します。
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// セル温度を取得/設定します。
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// 自動ゼロ点を取得するかどうかを表す値を取得/設定します。
        /// </summary>
        public bool AutoZero { get; set; }

        /// <summary>
        /// センサー単位を表す値を取得/設定します。
        /// </summary>
        public int IntensityUnit { get; set; }

        /// <summary>
        /// 補助入力の測定レンジを表す値を取得/設定します。
        /// </summary>
        internal int AuxiliaryRange
        {
            set
            {
                // Maps the index to AuxRange codes: 0 to 1, 1 to 2, 2 to 5, 3 to 3, 4 to 6, 5 to
                // 4. Any other index leaves AuxRange unchanged.
                switch (value)
                {
                    case 0:
                        AuxRange = 1;
                        break;
                    case 1:
                        AuxRange = 2;
                        break;
                    case 2:
                        AuxRange = 5;
                        break;
                    case 3:
                        AuxRange = 3;
                        break;
                    case 4:
                        AuxRange = 6;
                        break;
                    case 5:
                        AuxRange = 4;
                        break;
                    default:
                        break;
                }
            }
            get
            {
                // This is the inverse of the setter, so setting 2 stores AuxRange 5 and reading
                // returns 2. Any AuxRange outside 1 to 6, including the default 0, reads as index
                // 1.
                switch (AuxRange)
                {
                    case 1:
                        return 0;
                    case 2:
                        return 1;
                    case 3:
                        return 3;
                    case 4:
                        return 5;
                    case 5:
                        return 2;
                    case 6:
                        return 4;
                    default:
                        return 1;
                }
            }
        }
        /// <summary>
        /// 外部入力の測定レンジを表す値を取得/設定します。
        /// </summary>
        public int AuxRange { get; set; }

        /// <summary>
        /// リサイクル動作を行うかを表す値を取得/設定します。
        /// </summary>
        public EnumRecycleMode RecycleMode { get; set; }

        /// <summary>
        /// リサイクルの動作を行う閾値を取得/設定します。
        /// </summary>
        public double RecycleThresholdLevel { get; set; }

        /// <summary>
        /// バルブ切換え遅延時間を取得/設定します。
        /// </summary>
        public double RecycleValveDelayTime { get; set; }

        /// <summary>
        /// レコーダー制御モードを表す値を取得/設定します。
        /// </summary>
        public int RecorderMode { get; set; }

        /// <summary>
        /// レコーダー出力でRatioモードを使用するときのRatioレンジを表す値を取得/設定します。
        /// </summary>
        public int RecorderRatioRange { get; set; }

        /// <summary>
        /// レコーダー出力でRatioモードを使用するときのRatio値を表す値を取得/設定します。
        /// </summary>
        public double RecorderRatioThreshold { get; set; }

        /// <summary>
        /// レコーダー出力でInegratorRangeの値で出力する値を表す値を取得/設定します。
        /// </summary>
        public bool RecorderSyncWithIntegratorRange { get; set; }

        /// <summary>
        /// 出力レンジを取得/設定します。
        /// </summary>
        public double RecorderOutputRange { get; set; }

        /// <summary>
        /// リサイクル弁制御のタイムプログラムを取得/設定します。
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        public object Clone()
        {
            // The copy constructor builds the result, so it gets its own time program list instead
            // of sharing this one.
            return new MethodData(this);
        }

        #region コンストラクタ

        /// <summary>
        /// MethodData クラスの新しいインスタンスを生成します。
        /// </summary>
        public MethodData()
        {
            // Polarity is set explicitly because the enum's default value 0 is neither Reversed
            // nor Positive.
            Version = VERSION;
            Type = EnumComponentID.UV;
            Polarity = EnumPolarity.Positive;

            // Starts with an empty time program rather than null.
            TimeProgram = new List<TimeProgramData>();

            // Other settings keep their type defaults, for example LampType Off and WavelengthMode
            // 0.
            IntensityUnit = 1;
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="obj">
        /// コピー元のインスタンス。
        /// </param>
        protected MethodData(MethodData obj)
        {
            // This constructor does not chain to the default one, so every field comes only from
            // obj.
            AcquisitionStopTime = obj.AcquisitionStopTime;
            AutoZero = obj.AutoZero;
            AuxRange = obj.AuxRange;
            CellTemperature = obj.CellTemperature;
            ConfigurationXml = obj.ConfigurationXml;
            DataAcquisition = obj.DataAcquisition;
            // Dual and WavelengthMode both write WavelengthMode; after the later line it equals
            // obj.WavelengthMode.
            Dual = obj.Dual;
            IntensityUnit = obj.IntensityUnit;
            // The enum is copied directly, so the Lamp setter's range check does not apply.
            LampType = obj.LampType;
            Model = obj.Model;
            Polarity = obj.Polarity;
            RecorderMode = obj.RecorderMode;
            RecorderOutputRange = obj.RecorderOutputRange;
            RecorderRatioRange = obj.RecorderRatioRange;
            RecorderRatioThreshold = obj.RecorderRatioThreshold;
            RecorderSyncWithIntegratorRange = obj.RecorderSyncWithIntegratorRange;
            RecycleMode = obj.RecycleMode;
            RecycleThresholdLevel = obj.RecycleThresholdLevel;
            RecycleValveDelayTime = obj.RecycleValveDelayTime;
            Response = obj.Response;
            SamplingRate = obj.SamplingRate;
            SamplingRateSelectMode = obj.SamplingRateSelectMode;
            Type = obj.Type;
            UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            UseTemperatureControl = obj.UseTemperatureControl;
            Version = obj.Version;
            Wavelength1 = obj.Wavelength1;
            Wavelength2 = obj.Wavelength2;
            WavelengthMode = obj.WavelengthMode;

            // When the source list is null the copy's TimeProgram stays null too, because the
            // default constructor's empty list is never created on this path.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData data in obj.TimeProgram)
                {
                    // Each entry is replaced by the result of its own Clone, so the copy's new
                    // list does not hold the source's entry objects.
                    this.TimeProgram.Add((TimeProgramData)data.Clone());
                }
            }
        }
        #endregion
    }
}
