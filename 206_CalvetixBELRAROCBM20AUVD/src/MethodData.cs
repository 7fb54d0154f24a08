/*
 * Holds one UV detector method as a serializable settings object and, once per process, fills a
 * set of static limit and default fields from a property-description manager. The static
 * constructor creates the shared XML serializer, then loads descriptions for several lamp and
 * model combinations and copies each property's minimum, maximum and default through the GetLimit
 * overloads. Instance properties store the values. Internal wrapper properties (LampType, Dual,
 * PolarityValue, AuxiliaryRange) convert between the stored form and the form other code in the
 * assembly reads and writes. Clone makes a shallow copy, so the copy and its source share one
 * TimeProgram list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.BELRARO.DataHelper;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UVD.Serializers.MethodData;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// The XML root element is UVMethod; both the Serializer property and GetSerializer hand out
    /// the one static serializer built in the static constructor.
    /// </summary>
    [Serializable]
    [XmlRoot("UVMethod")]
    public class MethodData : ISerializableData, ICloneable
    {
        /// <summary>
        /// Copied into Version by the constructor, so a newly constructed instance always starts at
        /// this version number.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Created once in the static constructor and shared by every instance; the static
        /// Serializer property and the instance GetSerializer method return this same object.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        #region 列挙
        /// <summary>ランプ</summary>
        public enum EnumLampType
        {
            /// <summary>OFF</summary>
            Off = 0,
            /// <summary>D2</summary>
            D2 = 1,
            /// <summary>W</summary>
            W = 2,
            /// <summary>W/D2</summary>
            D2_W = 3
        }

        /// <summary>吸光度極性</summary>
        public enum EnumPolarity
        {
            /// <summary>−</summary>
            Reversed = -1,
            /// <summary> +</summary>
            Positive = +1
        }

        /// <summary>リサイクルモード</summary>
        public enum EnumRecycleMode
        {
            /// <summary>リサイクルのみ使用</summary>
            Recycle,
            /// <summary>排液ポートに固定</summary>
            Drain,
            /// <summary>リサイクルと排液ポートを切替</summary>
            RecycleDrain
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// SerializerからXMLファイルへ
        /// xsdを自動生成するため定義
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// バージョン番号
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// 装置の種類
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 商品モデル
        /// </summary>
        public EnumUvdType Model { get; set; }

        /// <summary>
        /// コンフィグレーションXML
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// データ取込の有無
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// 終了時間
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }

        /// <summary>
        /// 終了時間
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        /// <summary>
        /// ランプ
        /// </summary>
        public int Lamp
        {
            // Exposes LampType as its number, for example D2_W reads as 3.
            get { return (int)LampType; }
            set
            {
                // Values that are not EnumLampType members (anything but 0 to 3) are ignored, so
                // LampType keeps its previous value; setting 7 leaves it unchanged.
                if (Enum.IsDefined(typeof(EnumLampType), value))
                {
                    LampType = (EnumLampType)value;
                }
            }
        }

        /// <summary>
        /// ランプ
        /// </summary>
        internal EnumLampType LampType { get; set; }

        /// <summary>
        /// 波長モード
        /// </summary>
        public int WavelengthMode { get; set; }

        /// <summary>
        /// 波長モード
        /// Dualデータを値に設定してください
        /// </summary>
        internal int Dual
        {
            // Dual is WavelengthMode shifted down by one: WavelengthMode 2 gives Dual 1, and a new
            // instance with WavelengthMode 0 gives Dual -1. MethodParams sends and reads this
            // shifted value.
            get { return WavelengthMode - 1; }
            // Setting Dual 0 stores WavelengthMode 1, so the two always stay exactly one apart.
            set { WavelengthMode = value + 1; }
        }

        /// <summary>
        /// 第１波長
        /// </summary>
        public double Wavelength1 { get; set; }

        /// <summary>
        /// 第２波長
        /// </summary>
        public double Wavelength2 { get; set; }

        /// <summary>
        /// サンプリングレート指定モード
        /// </summary>
        public int SamplingRateSelectMode { get; set; }

        /// <summary>
        /// サンプリングレート
        /// </summary>
        public int SamplingRate { get; set; }

        /// <summary>
        /// レスポンス
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// 吸光度極性
        /// </summary>
        public EnumPolarity Polarity { get; set; }

        /// <summary>
        /// @inner cbmパラメータ作成用
        /// </summary>
        internal int PolarityValue
        {
            get
            {
                // Gives the sign sent as a parameter; Reversed yields -1 and Positive yields +1,
                // matching the enum's own values.
                return (Polarity == EnumPolarity.Reversed) ? -1 : +1;
            }
            set
            {
                // Any negative value means Reversed and zero or any positive value means Positive,
                // so -3 becomes Reversed and 0 becomes Positive.
                Polarity = (value < 0) ? EnumPolarity.Reversed : EnumPolarity.Positive;
            }
        }

        /// <summary>
        /// 温調ON/OFF
        /// 外部出力ブロック数とTempControl列挙数の違いを吸収
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// セル温度
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// 自動ゼロ調整
        /// </summary>
        public bool AutoZero { get; set; }

        /// <summary>
        /// アナログ出力の単位
        /// 1:abs 0:mau
        /// </summary>
        public int IntensityUnit { get; set; }

        /// <summary>
        /// 補助アナログ出力レンジ
        /// </summary>
        internal int AuxiliaryRange
        {
            get
            {
                // Converts the stored AuxRange code to the order used elsewhere: 1 gives 0, 2
                // gives 1, 3 gives 3, 4 gives 5, 5 gives 2 and 6 gives 4.
                switch (AuxRange)
                {
                    case 1:
                        return (0);
                    case 2:
                        return (1);
                    case 3:
                        return (3);
                    case 4:
                        return (5);
                    case 5:
                        return (2);
                    case 6:
                        return (4);
                }
                // Any other AuxRange, including the 0 of a new instance, reads as 1, which the
                // setter would store back as AuxRange 2.
                return (1);
            }
            set
            {
                // Inverse of the getter, so a round trip keeps the value: AuxRange 5 reads as 2,
                // and setting 2 stores 5 again. Values outside 0 to 5 leave AuxRange unchanged.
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
                }
            }
        }

        /// <summary>
        /// Stored form of the auxiliary output range, 1 to 6 when set through AuxiliaryRange;
        /// AuxiliaryRange is the converted view of it.
        /// </summary>
        public int AuxRange { get; set; }

        /// <summary>
        /// リサイクルモード
        /// </summary>
        public EnumRecycleMode RecycleMode { get; set; }

        /// <summary>
        /// リサイクル開始の閾値
        /// </summary>
        public double RecycleThresholdLevel { get; set; }

        /// <summary>
        /// リサイクル排出ディレイ（12B / A）
        /// </summary>
        public double RecycleValveDelayTime { get; set; }

        /// <summary>
        /// 記録計モード
        /// </summary>
        public int RecorderMode { get; set; }

        /// <summary>
        /// 記録計レシオモードの比率 スロー／ファスト
        /// </summary>
        public int RecorderRatioRange { get; set; }

        /// <summary>
        /// 記録計レシオモードの閾値
        /// </summary>
        public double RecorderRatioThreshold { get; set; }

        public bool RecorderSyncWithIntegratorRange { get; set; }

        /// <summary>
        /// 記録計のアウトプットレンジ
        /// </summary>
        public double RecorderOutputRange { get; set; }

        /// <summary>
        /// タイムプログラム
        /// TimeProgramDataクラスのコレクションを直接設定することが出来る
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        #endregion

        #region 静的パブリック値

        /// <summary>
        /// Wavelength limits per lamp, filled by the static constructor from the loaded property
        /// descriptions; a limit the description does not provide stays 0.
        /// </summary>
        internal static readonly int INIT_WAVELENGTH;
        internal static readonly int MIN_WAVELENGTH_LAMP_OFF;
        internal static readonly int MIN_WAVELENGTH_LAMP_D2;
        internal static readonly int MIN_WAVELENGTH_LAMP_W;
        internal static readonly int MIN_WAVELENGTH_LAMP_D2W;

        /// <summary>
        /// Maximum wavelength per lamp for each of the two models read in the static constructor;
        /// only the lamp-off and D2 cases are read for both models.
        /// </summary>
        internal static readonly int MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
        internal static readonly int MAX_WAVELENGTH_LAMP_OFF_SPD20A;
        internal static readonly int MAX_WAVELENGTH_LAMP_D2_SPD20AV;
        internal static readonly int MAX_WAVELENGTH_LAMP_D2_SPD20A;
        internal static readonly int MAX_WAVELENGTH_LAMP_W;
        internal static readonly int MAX_WAVELENGTH_LAMP_D2W;

        /// <summary>
        /// Unlike the surrounding limits, these four are fixed values and are not read from the
        /// descriptions.
        /// </summary>
        internal static readonly int CHANGE_DUAL_WAVELENGTH_LAMP_D2 = 371;
        internal static readonly int CHANGE_DUAL_WAVELENGTH_LAMP_W = 701;
        internal static readonly int CHANGE1_DUAL_WAVELENGTH_LAMP_D2W = 371;
        internal static readonly int CHANGE2_DUAL_WAVELENGTH_LAMP_D2W = 701;

        


        /// <summary>
        /// Like the fields below, set only in the static constructor through GetLimit's ref
        /// parameters, which C# permits for static readonly fields inside a static constructor; a
        /// field whose description lacks a limit or default keeps 0.
        /// </summary>
        internal static readonly int MIN_CELL_TEMPERATURE;
        internal static readonly int MAX_CELL_TEMPERATURE;

        internal static readonly double MIN_THRESHOLD_LEVEL;
        internal static readonly double MAX_THRESHOLD_LEVEL;
        internal static readonly double INIT_THRESHOLD_LEVEL;

        internal static readonly double MIN_VALVE_DELAY_TIME;
        internal static readonly double MAX_VALVE_DELAY_TIME;
        internal static readonly double INIT_VALVE_DELAY_TIME;


        internal static readonly int MIN_RECODER_RATIO_RANGE;
        internal static readonly int MAX_RECODER_RATIO_RANGE;
        internal static readonly double MIN_RECODER_RATIO_THRESHOLD;
        internal static readonly double MAX_RECODER_RATIO_THRESHOLD;
        internal static readonly double MIN_RECODER_OUTPUT_RANGE;
        internal static readonly double MAX_RECODER_OUTPUT_RANGE;
        internal static readonly double INIT_RECODER_OUTPUT_RANGE;

        internal static readonly double MIN_END_TIME;
        internal static readonly double MAX_END_TIME;
        internal static readonly double INIT_END_TIME;

        #endregion

        #region 静的コンストラクタ

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static MethodData()
        {
            _xmlSerializer = new MethodDataSerializer();

            // Receives minimums that are read but not kept, for the lookups that only need a
            // maximum.
            int dummyValue = 0; // 滅多に利用しない値のダミー用

            // One manager is reused for every lookup: its Model and Lamp are changed step by step
            // and LoadPropertyDescription is called again after each change before the next
            // GetLimit, so the order of these statements decides which combination each field
            // comes from.
            MethodPropertyManager description = new MethodPropertyManager();
            description.Model = EnumUvdType.SPD20A;
            // All lookups in this constructor use wavelength mode 2 with the recycle valve on; the
            // internal GetLimit overload lets callers pick their own mode, lamp and configuration.
            description.WavelengthMode = 2;
            description.UseRecycleValve = true;
            description.Lamp = (int)MethodData.EnumLampType.Off;

            description.LoadPropertyDescription();
             
            // 温度
            GetLimit(description, "CellTemperature", ref MIN_CELL_TEMPERATURE, ref MAX_CELL_TEMPERATURE);

            // Recycle, recorder and stop-time limits are read only once, with the first model and
            // the lamp off.
            GetLimit(description, "RecycleThresholdLevel", ref MIN_THRESHOLD_LEVEL, ref MAX_THRESHOLD_LEVEL, ref INIT_THRESHOLD_LEVEL);
            GetLimit(description, "RecycleValveDelayTime", ref MIN_VALVE_DELAY_TIME, ref MAX_VALVE_DELAY_TIME, ref INIT_VALVE_DELAY_TIME);

            GetLimit(description, "RecorderRatioRange", ref MIN_RECODER_RATIO_RANGE, ref MAX_RECODER_RATIO_RANGE);
            GetLimit(description, "RecorderRatioThreshold", ref MIN_RECODER_RATIO_THRESHOLD, ref MAX_RECODER_RATIO_THRESHOLD);
            GetLimit(description, "RecorderOutputRange", ref MIN_RECODER_OUTPUT_RANGE, ref MAX_RECODER_OUTPUT_RANGE, ref INIT_RECODER_OUTPUT_RANGE);

            GetLimit(description, "AcquisitionStopTime", ref MIN_END_TIME, ref MAX_END_TIME, ref INIT_END_TIME);




            // With the lamp off on the first model, this one lookup fills the lamp-off minimum,
            // that model's lamp-off maximum and the initial wavelength.
            GetLimit(description, "Wavelength1", ref MIN_WAVELENGTH_LAMP_OFF, ref MAX_WAVELENGTH_LAMP_OFF_SPD20A, ref INIT_WAVELENGTH);

            // ランプon
            description.Lamp = (int)MethodData.EnumLampType.D2;
            description.LoadPropertyDescription();
            // D2 lamp on the same model: fills the D2 minimum and that model's D2 maximum.
            GetLimit(description, "Wavelength1", ref MIN_WAVELENGTH_LAMP_D2, ref MAX_WAVELENGTH_LAMP_D2_SPD20A);

            // SPD-20AV
            description.Model = EnumUvdType.SPD20AV;

            // ランプOff
            description.Lamp = (int)MethodData.EnumLampType.Off; 
            description.LoadPropertyDescription();
            // Second model with the lamp off: only the maximum is kept, and the minimum goes to
            // dummyValue.
            GetLimit(description, "Wavelength1", ref dummyValue, ref MAX_WAVELENGTH_LAMP_OFF_SPD20AV);

            // ランプon
            description.Lamp = (int)MethodData.EnumLampType.D2;
            description.LoadPropertyDescription();
            GetLimit(description, "Wavelength1", ref dummyValue, ref MAX_WAVELENGTH_LAMP_D2_SPD20AV);

            // SPD-20AV W
            description.Lamp = (int)MethodData.EnumLampType.W;
            description.LoadPropertyDescription();
            // W and D2_W are read only on the second model, and both their minimums and maximums
            // are kept.
            GetLimit(description, "Wavelength1", ref MIN_WAVELENGTH_LAMP_W, ref MAX_WAVELENGTH_LAMP_W);

            // SPD-20AV D2W
            description.Lamp = (int)MethodData.EnumLampType.D2_W;
            description.LoadPropertyDescription();
            GetLimit(description, "Wavelength1", ref MIN_WAVELENGTH_LAMP_D2W, ref MAX_WAVELENGTH_LAMP_D2W);
            
        }

        /// <summary>
        /// 限界値取得用 ランプ情報などを上書き設定
        /// </summary>
        internal static void GetLimit(ConfigData configData, MethodData.EnumLampType lamp, int wavelengthMode, string id, ref int minValue, ref int Maxvalue)
        {
            // Builds a fresh manager from the caller's configuration, lamp and wavelength mode
            // instead of touching the static fields, so callers can query combinations the static
            // constructor does not cover.
            MethodPropertyManager description = new MethodPropertyManager();
            description.Model = configData.Model;
            description.WavelengthMode = wavelengthMode;
            description.UseRecycleValve = configData.UseRecycleValve;
            description.Lamp = (int)lamp;

            description.LoadPropertyDescription();

            GetLimit(description, id, ref minValue, ref Maxvalue);

        }

        /// <summary>
        /// プロパティに関連づけられた限界値を取得 Int
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            // Accepts either an int or a double limit; a double limit is truncated by the cast, so
            // 190.9 becomes 190. If the description is neither, or GetDescription returns null,
            // minValue and maxValue keep what the caller passed in.
            IUCKeyIdentification keyIdent = null;
            keyIdent = propertyManager.GetDescription(id);

            if (keyIdent is IUCKeyIdentificationLimitInt)
            {
                minValue = (keyIdent as IUCKeyIdentificationLimitInt).MinValue;
                maxValue = (keyIdent as IUCKeyIdentificationLimitInt).MaxValue;
                // If a description implements both limit interfaces, the int limits are the ones
                // kept.
                return;
            }

            if (keyIdent is IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)(keyIdent as IUCKeyIdentificationLimitDouble).MinValue;
                maxValue = (int)(keyIdent as IUCKeyIdentificationLimitDouble).MaxValue;
            }
        }

        /// <summary>
        /// プロパティに関連づけられた限界値と初期値を取得 Int
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // Limits are read first; the description is then fetched again to read its default
            // value.
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification keyIdent = null;
            keyIdent = propertyManager.GetDescription(id);

            if (keyIdent is IUCKeyIdentificationDefault)
            {
                // An int default is copied as is, a double default is truncated, and any other
                // kind of value leaves initValue unchanged.
                IUCKeyValue keyValue = (keyIdent as IUCKeyIdentificationDefault).CreateDefaultValue();

                if (keyValue is IUCKeyValueInt)
                {
                    initValue = (keyValue as IUCKeyValueInt).Value;
                    return;
                }

                if (keyValue is IUCKeyValueDouble)
                {
                    initValue = (int)(keyValue as IUCKeyValueDouble).Value;
                }
            }
        }

        /// <summary>
        /// Double variant: only double limits are read, so a description with int limits leaves
        /// both values as passed in.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification keyIdent = null;
            keyIdent = propertyManager.GetDescription(id);

            if (keyIdent is IUCKeyIdentificationLimitDouble)
            {
                minValue = (keyIdent as IUCKeyIdentificationLimitDouble).MinValue;
                maxValue = (keyIdent as IUCKeyIdentificationLimitDouble).MaxValue;
            }
        }
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification keyIdent = null;
            keyIdent = propertyManager.GetDescription(id);

            if (keyIdent is IUCKeyIdentificationDefault)
            {
                IUCKeyValue keyValue = (keyIdent as IUCKeyIdentificationDefault).CreateDefaultValue();

                // Only a double default is taken here; an int default leaves initValue unchanged,
                // unlike the int overload, which accepts both kinds.
                if (keyValue is IUCKeyValueDouble)
                {
                    initValue = (keyValue as IUCKeyValueDouble).Value;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// XMLSerializer取得
        /// </summary>
        public System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies fields shallowly: value settings become independent, but the
            // clone and the source share the same TimeProgram list object, so adding a step to one
            // shows in both.
            return this.MemberwiseClone();
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodData()
        {
            // Fields not set here keep their type defaults: LampType Off, WavelengthMode 0 (Dual
            // -1), AuxRange 0, RecycleMode Recycle, zero for the other numbers and false for the
            // flags.
            this.Version = VERSION;
            this.Type = EnumComponentID.UV;
            this.Polarity = EnumPolarity.Positive;
            this.TimeProgram = new List<TimeProgramData>();
            this.IntensityUnit = 1;
        }

        #endregion
    }
}
