/*
 * Holds the pump part of a method as one XML-serializable object: the root element is
 * CombinedPumpMethod and Version is written as an attribute. A static constructor fixes the
 * default purge time and builds one XmlSerializer for the type, which all callers share through
 * Serializer. The default constructor creates the lists, the empty mobile-phase names and the two
 * four-slot purge arrays that the indexed purge properties read and write. XmlSerializer also
 * calls that constructor before it fills any member. Internal int properties let code set enum
 * members from raw numbers and ignore numbers the enum does not name. Clone goes through the
 * protected copy constructor, which rebuilds the lists and arrays and clones each program row.
 */
using Calvetix.LCDriver.CommonData;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Data for Pump (Method)
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedPumpMethod")]
    public partial class MethodData : ICloneable
    {
        /// <summary>
        /// Serializer shared by every instance; it is assigned in the static constructor and handed
        /// out through Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer = null;

        /// <summary>
        /// バージョン番号
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// シリアライザー
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // The CLR runs the static constructor before the first static member access, so the
            // serializer built there is in place when a caller reads it here.
            get { return MethodData._xmlSerializer; }
        }

        /// <summary>
        /// 初期パージ時間
        /// </summary>
        internal static readonly int INIT_PURGE_TIME;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static MethodData()
        {
            // The static constructor runs before any instance constructor, so the default
            // constructor below sees 5 here when it fills PurgeTime.
            INIT_PURGE_TIME = 5;
            // Built from typeof(MethodData): the pregenerated reader lacks most of its Read methods.
            _xmlSerializer = new XmlSerializer(typeof(MethodData));
        }

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// コンポーネント種類
        /// XmlIgnoreしない。Method出力対象
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumComponentID Type { get; set; }

        /// <summary>
        /// 一体型モデル名
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// デフォルト圧力単位
        /// </summary>
        public EnumPressureUnit PressureUnit { get; set; }

        /// <summary>
        /// 操作モード(Gradient or Isocratic)
        /// </summary>
        public EnumPumpMode OperationMode { get; set; }

        /// <summary>
        /// XML形式による設定情報
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// GradientAdvanced設定を利用するか
        /// </summary>
        public bool UseAdvancedGradientSetting { get; set; }

        /// <summary>
        /// ストップ時間
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// Gradientまたは、Gradient Advance Gradientに共通なFlowProgramDataの行プロパティ
        /// </summary>
        public List<FlowProgramData> FlowProgram { get; set; }

        #region Advanced

        /// <summary>
        /// 流量
        /// </summary>
        public double Flow { get; set; }

        /// <summary>
        /// FlowProgram用のB液濃度
        /// </summary>
        public double PercentB { get; set; }

        /// <summary>
        /// FlowProgram用のC液濃度
        /// </summary>
        public double PercentC { get; set; }

        /// <summary>
        /// FlowProgram用のD液濃度
        /// </summary>
        public double PercentD { get; set; }

        /// <summary>
        /// B液カーブ
        /// </summary>
        public int CurveB { get; set; }

        /// <summary>
        /// C液カーブ
        /// </summary>
        public int CurveC { get; set; }

        /// <summary>
        /// D液カーブ
        /// </summary>
        public int CurveD { get; set; }

        /// <summary>
        /// 最低実行圧力
        /// </summary>
        public double MinimumPressureLimit { get; set; }

        /// <summary>
        /// 最高実行圧力
        /// </summary>
        public double MaximumPressureLimit { get; set; }
        #endregion

        /// <summary>
        /// チャンネル
        /// </summary>
        public int Channel { get; set; }

        /// <summary>
        /// グラジエーション調整モード
        /// </summary>
        public EnumGradientAdjustmentMode GradientAdjustmentMode { get; set; }

        /// <summary>
        /// グラジエーション調整値入力単位
        /// </summary>
        public EnumGradientAdjustmentUnit GradientAdjustmentUnit { get; set; }

        /// <summary>
        /// グラジエーション調整値（容量単位）
        /// </summary>
        public double GradientAdjustmentValue_Volume { get; set; }

        /// <summary>
        /// グラジエーション調整値（時間単位）
        /// </summary>
        public double GradientAdjustmentValue_Time { get; set; }

        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        #region Advanced - SolenoidValve

        /// <summary>
        /// ソレノイドバルブ型番
        /// </summary>
        public string SolenoidValveModel { get; set; }

        /// <summary>
        /// [モバイルフェイズポート切り替え]
        /// </summary>
        public ConfigData.EnumMobilePhasePort MobilePhasePort { get; set; }

        /// <summary>
        /// A側バルブポジション
        /// </summary>
        public EnumValvePosition PortA_ValvePosition { get; set; }

        /// <summary>
        /// A側バルブポジション値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int PortA_ValvePositionValue
        {
            // Reads the enum back as its number: Side_1 gives 0 and Side_2 gives 1.
            get { return (int)this.PortA_ValvePosition; }
            set
            {
                // Only 0 and 1 are defined, so a write of 2 or -1 is dropped without an exception
                // and PortA_ValvePosition keeps its previous value. Because this property is
                // internal, XmlSerializer skips it and only the enum property reaches the XML.
                if (Enum.IsDefined(typeof(EnumValvePosition), value) == true)
                {
                    this.PortA_ValvePosition = (EnumValvePosition)value;
                }
            }
        }

        /// <summary>
        /// B側バルブポジション
        /// </summary>
        public EnumValvePosition PortB_ValvePosition { get; set; }

        /// <summary>
        /// B側バルブポジション値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int PortB_ValvePositionValue
        {
            // Same mapping as port A: Side_1 is 0 and Side_2 is 1.
            get { return (int)this.PortB_ValvePosition; }
            set
            {
                // Same guard as port A: any number other than 0 or 1 leaves PortB_ValvePosition
                // unchanged.
                if (Enum.IsDefined(typeof(EnumValvePosition), value) == true)
                {
                    this.PortB_ValvePosition = (EnumValvePosition)value;
                }
            }
        }

        /// <summary>
        /// C側バルブポジション
        /// </summary>
        public EnumValvePosition PortC_ValvePosition { get; set; }

        /// <summary>
        /// C側バルブポジション値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int PortC_ValvePositionValue
        {
            get { return (int)this.PortC_ValvePosition; }
            set
            {
                // Numbers outside 0 and 1 are ignored, so PortC_ValvePosition only changes to a
                // named side through this path.
                if (Enum.IsDefined(typeof(EnumValvePosition), value) == true)
                {
                    this.PortC_ValvePosition = (EnumValvePosition)value;
                }
            }
        }

        /// <summary>
        /// D側バルブポジション
        /// </summary>
        public EnumValvePosition PortD_ValvePosition { get; set; }

        /// <summary>
        /// D側バルブポジション値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int PortD_ValvePositionValue
        {
            get { return (int)this.PortD_ValvePosition; }
            set
            {
                // As with the other ports, an undefined number such as 5 leaves
                // PortD_ValvePosition as it was.
                if (Enum.IsDefined(typeof(EnumValvePosition), value) == true)
                {
                    this.PortD_ValvePosition = (EnumValvePosition)value;
                }
            }
        }
        #endregion

        #region Compressibility

        /// <summary>
        /// 圧縮率設定を利用するか
        /// </summary>
        public bool UseCompressibilitySetting { get; set; }

        /// <summary>
        /// A1液圧縮率
        /// </summary>
        public double CompressA1_Value { get; set; }

        /// <summary>
        /// A1液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressA1_TypeValue
        {
            // Returns the composition's position in EnumCompressibilityComposition, from Water = 0
            // up to Userdefined = 11.
            get { return (int)this.CompressA1_Type; }
            set
            {
                // Accepts only 0 through 11. For example, 12 is ignored and CompressA1_Type stays
                // as it was, so this path cannot store an unnamed composition.
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressA1_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// A1液種類
        /// </summary>
        public EnumCompressibilityComposition CompressA1_Type { get; set; }

        /// <summary>
        /// A2液圧縮率
        /// </summary>
        public double CompressA2_Value { get; set; }

        /// <summary>
        /// A2液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressA2_TypeValue
        {
            get { return (int)this.CompressA2_Type; }
            set
            {
                // Same 0 to 11 check as A1; an out-of-range number leaves CompressA2_Type
                // untouched.
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressA2_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// A2液種類
        /// </summary>
        public EnumCompressibilityComposition CompressA2_Type { get; set; }

        /// <summary>
        /// B1液圧縮率
        /// </summary>
        public double CompressB1_Value { get; set; }

        /// <summary>
        /// B1液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressB1_TypeValue
        {
            get { return (int)this.CompressB1_Type; }
            set
            {
                // Numbers the enum does not name are dropped without an error, so a caller cannot
                // tell from this setter whether CompressB1_Type changed.
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressB1_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// B1液種類
        /// </summary>
        public EnumCompressibilityComposition CompressB1_Type { get; set; }

        /// <summary>
        /// B2液圧縮率
        /// </summary>
        public double CompressB2_Value { get; set; }

        /// <summary>
        /// B2液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressB2_TypeValue
        {
            get { return (int)this.CompressB2_Type; }
            set
            {
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressB2_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// B2液種類
        /// </summary>
        public EnumCompressibilityComposition CompressB2_Type { get; set; }

        /// <summary>
        /// C1液圧縮率
        /// </summary>
        public double CompressC1_Value { get; set; }

        /// <summary>
        /// C1液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressC1_TypeValue
        {
            get { return (int)this.CompressC1_Type; }
            set
            {
                // Same check: 3 becomes Ethanol, while -1 or 12 changes nothing.
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressC1_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// C1液種類
        /// </summary>
        public EnumCompressibilityComposition CompressC1_Type { get; set; }

        /// <summary>
        /// C2液圧縮率
        /// </summary>
        public double CompressC2_Value { get; set; }

        /// <summary>
        /// C2液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressC2_TypeValue
        {
            get { return (int)this.CompressC2_Type; }
            set
            {
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressC2_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// C2液種類
        /// </summary>
        public EnumCompressibilityComposition CompressC2_Type { get; set; }

        /// <summary>
        /// D1液圧縮率
        /// </summary>
        public double CompressD1_Value { get; set; }

        /// <summary>
        /// D1液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressD1_TypeValue
        {
            get { return (int)this.CompressD1_Type; }
            set
            {
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressD1_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// D1液種類
        /// </summary>
        public EnumCompressibilityComposition CompressD1_Type { get; set; }

        /// <summary>
        /// D2液圧縮率
        /// </summary>
        public double CompressD2_Value { get; set; }

        /// <summary>
        /// D2液種類値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int CompressD2_TypeValue
        {
            get { return (int)this.CompressD2_Type; }
            set
            {
                // Last of the eight composition wrappers; like the others it only stores 0 to 11.
                if (Enum.IsDefined(typeof(EnumCompressibilityComposition), value) == true)
                {
                    this.CompressD2_Type = (EnumCompressibilityComposition)value;
                }
            }
        }

        /// <summary>
        /// D2液種類
        /// </summary>
        public EnumCompressibilityComposition CompressD2_Type { get; set; }
        #endregion

        #region MobilePhase Name

        /// <summary>
        /// A1液名
        /// </summary>
        public string MobilePhaseA1Name { get; set; }

        /// <summary>
        /// A2液名
        /// </summary>
        public string MobilePhaseA2Name { get; set; }

        /// <summary>
        /// B1液名
        /// </summary>
        public string MobilePhaseB1Name { get; set; }

        /// <summary>
        /// B2液名
        /// </summary>
        public string MobilePhaseB2Name { get; set; }

        /// <summary>
        /// C1液名
        /// </summary>
        public string MobilePhaseC1Name { get; set; }

        /// <summary>
        /// C2液名
        /// </summary>
        public string MobilePhaseC2Name { get; set; }

        /// <summary>
        /// D1液名
        /// </summary>
        public string MobilePhaseD1Name { get; set; }

        /// <summary>
        /// D2液名
        /// </summary>
        public string MobilePhaseD2Name { get; set; }
        #endregion

        /// <summary>
        /// LPGEモード
        /// </summary>
        public EnumLPGEMode LPGEMode { get; set; }

        /// <summary>
        /// LPGEモード値(プログラムからセットするためのものであり使用は避ける）
        /// </summary>
        internal int LPGEModeValue
        {
            // Returns the underlying number. For cycle_1 to cycle_10 this equals the cycle count,
            // and for Auto it is 0.
            get { return (int)this.LPGEMode; }
            set
            {
                // EnumLPGEMode values are not contiguous (0, 1, 2, 4, 8, 10), so a write of 3, 5
                // or 6 is ignored and the current mode stays. Only exactly matching numbers are
                // taken.
                if (Enum.IsDefined(typeof(EnumLPGEMode), value) == true)
                {
                    this.LPGEMode = (EnumLPGEMode)value;
                }
            }
        }

        /// <summary>
        /// 脱気ユニットを使用するか
        /// </summary>
        public bool UseDegassingUnit { get; set; }

        #region Purge

        /// <summary>
        /// パージライン
        /// </summary>
        internal int[] PurgeLine { get; set; }

        /// <summary>
        /// パージライン(1番目)
        /// </summary>
        public EnumPurgeLine PurgeLine1st
        {
            // Casts whatever int is in slot 0, so a number that EnumPurgeLine does not name,
            // stored through PurgeLine1stValue, comes back as an unnamed enum value. Reading this
            // with a null PurgeLine raises NullReferenceException; the constructors allocate four
            // slots so that it does not happen.
            get { return (EnumPurgeLine)this.PurgeLine[0]; }
            set
            {
                // Only 0 (None) through 8 (MobilePhase_D2) are stored; any other value leaves slot
                // 0 unchanged.
                if (Enum.IsDefined(typeof(EnumPurgeLine), value) == true)
                {
                    this.PurgeLine[0] = (int)value;
                }
            }
        }

        /// <summary>
        /// パージライン値(1番目)
        /// </summary>
        public int PurgeLine1stValue
        {
            // Raw view of the same slot as PurgeLine1st. Both properties are public, so
            // XmlSerializer writes the slot twice and, on reading, whichever of the two elements
            // it reads last decides the stored number.
            get { return this.PurgeLine[0]; }
            // Unlike the enum setter, this writes any int without a check. For example, 9 is
            // stored as it is, and PurgeLine1st then reports the unnamed value 9.
            set { this.PurgeLine[0] = value; }
        }

        /// <summary>
        /// パージライン(2番目)
        /// </summary>
        public EnumPurgeLine PurgeLine2nd
        {
            // Slot 1 of PurgeLine; same cast as slot 0, so unnamed numbers pass through.
            get { return (EnumPurgeLine)this.PurgeLine[1]; }
            set
            {
                // Values outside 0 to 8 are ignored for slot 1.
                if (Enum.IsDefined(typeof(EnumPurgeLine), value) == true)
                {
                    this.PurgeLine[1] = (int)value;
                }
            }
        }

        /// <summary>
        /// パージライン値(2番目)
        /// </summary>
        public int PurgeLine2ndValue
        {
            get { return this.PurgeLine[1]; }
            // Unchecked write to slot 1, shared with PurgeLine2nd.
            set { this.PurgeLine[1] = value; }
        }

        /// <summary>
        /// パージライン(3番目)
        /// </summary>
        public EnumPurgeLine PurgeLine3rd
        {
            get { return (EnumPurgeLine)this.PurgeLine[2]; }
            set
            {
                // Slot 2 keeps its old number when the value is not a named purge line.
                if (Enum.IsDefined(typeof(EnumPurgeLine), value) == true)
                {
                    this.PurgeLine[2] = (int)value;
                }
            }
        }

        /// <summary>
        /// パージライン値(3番目)
        /// </summary>
        public int PurgeLine3rdValue
        {
            get { return this.PurgeLine[2]; }
            // Unchecked write to slot 2; the value is not tested against EnumPurgeLine.
            set { this.PurgeLine[2] = value; }
        }

        /// <summary>
        /// パージライン(4番目)
        /// </summary>
        public EnumPurgeLine PurgeLine4th
        {
            get { return (EnumPurgeLine)this.PurgeLine[3]; }
            set
            {
                // Slot 3 is the last index, so PurgeLine must hold at least four entries for the
                // four purge steps.
                if (Enum.IsDefined(typeof(EnumPurgeLine), value) == true)
                {
                    this.PurgeLine[3] = (int)value;
                }
            }
        }

        /// <summary>
        /// パージライン値(4番目)
        /// </summary>
        public int PurgeLine4thValue
        {
            get { return this.PurgeLine[3]; }
            // Unchecked write to slot 3, shared with PurgeLine4th.
            set { this.PurgeLine[3] = value; }
        }

        /// <summary>
        /// パージ時間
        /// </summary>
        internal int[] PurgeTime { get; set; }

        /// <summary>
        /// パージ時間(1番目)
        /// </summary>
        public int PurgeTime1st
        {
            // Reads slot 0 of the array that the default constructor fills with INIT_PURGE_TIME,
            // so a new method reports 5 here.
            get { return this.PurgeTime[0]; }
            // Takes any int, including zero or negatives, with no range check.
            set { this.PurgeTime[0] = value; }
        }

        /// <summary>
        /// パージ時間(2番目)
        /// </summary>
        public int PurgeTime2nd
        {
            // Second purge time; also starts at 5 on a new instance.
            get { return this.PurgeTime[1]; }
            set { this.PurgeTime[1] = value; }
        }

        /// <summary>
        /// パージ時間(3番目)
        /// </summary>
        public int PurgeTime3rd
        {
            // Third purge time, in slot 2 of PurgeTime.
            get { return this.PurgeTime[2]; }
            set { this.PurgeTime[2] = value; }
        }

        /// <summary>
        /// パージ時間(4番目)
        /// </summary>
        public int PurgeTime4th
        {
            // Fourth purge time, in slot 3; PurgeTime must therefore hold four entries.
            get { return this.PurgeTime[3]; }
            set { this.PurgeTime[3] = value; }
        }
        #endregion

        /// <summary>
        /// 溶媒を入れ替えるかどうか
        /// </summary>
        public bool InitConcReplacement { get; set; }

        /// <summary>
        /// 溶媒を入れ替える時間
        /// </summary>
        public int InitConcReplacementTime { get; set; }

        /// <summary>
        /// Clone用ファクトリメソッド
        /// </summary>
        public object Clone()
        {
            // Uses the protected copy constructor, so the lists and purge arrays are rebuilt
            // rather than shared. Callers must cast the returned object back to MethodData.
            return new MethodData(this);
        }

        /// <summary>
        /// New用コンストラクタ
        /// </summary>
        public MethodData()
        {
            // Matches VERSION. A fresh method gets component PUMP and unit MPa, while Model and
            // OperationMode keep the default value of their enum types.
            this.Version = 1;
            this.Type = EnumComponentID.PUMP;
            this.PressureUnit = EnumPressureUnit.Unit_MPa;

            //Init Collection
            this.TimeProgram = new List<TimeProgramData>();

            //Init Default Name
            this.MobilePhaseA1Name = string.Empty;
            // Like A1, each of the eight names starts as an empty string rather than null, so a
            // fresh instance returns no null name until a caller assigns one.
            this.MobilePhaseA2Name = string.Empty;
            this.MobilePhaseB1Name = string.Empty;
            this.MobilePhaseB2Name = string.Empty;
            this.MobilePhaseC1Name = string.Empty;
            this.MobilePhaseC2Name = string.Empty;
            this.MobilePhaseD1Name = string.Empty;
            this.MobilePhaseD2Name = string.Empty;

            // Four slots, all 0 (None). The indexed purge properties need this length, and
            // XmlSerializer needs the array to exist because it runs this constructor before it
            // calls the purge setters.
            this.PurgeLine = new int[4];
            // Each of the four purge steps starts at INIT_PURGE_TIME, which is 5 per slot.
            this.PurgeTime = new int[] { INIT_PURGE_TIME, INIT_PURGE_TIME, INIT_PURGE_TIME, INIT_PURGE_TIME };
            // Both program lists start empty, so any instance built here has non-null FlowProgram
            // and TimeProgram.
            this.FlowProgram = new List<FlowProgramData>();
        }

        /// <summary>
        /// Clone用のコンストラクタ。
        /// </summary>
        /// <param name="obj">コピー元</param>
        protected MethodData(MethodData obj)
        {
            // This constructor does not run the default one, so every member it fills must be
            // copied here. Strings such as ConfigurationXml are immutable, so sharing them does
            // not tie the two copies together.
            this.Version = obj.Version;
            this.Type = obj.Type;
            this.Model = obj.Model;
            this.PressureUnit = obj.PressureUnit;
            this.OperationMode = obj.OperationMode;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.UseAdvancedGradientSetting = obj.UseAdvancedGradientSetting;
            this.StopTime = obj.StopTime;

            #region List<FlowProgramData>
            // If the source has no FlowProgram list, the copy's list stays null too. A source list
            // of three rows gives a new list of three rows.
            if (obj.FlowProgram != null)
            {
                this.FlowProgram = new List<FlowProgramData>();
                foreach (FlowProgramData p in obj.FlowProgram)
                {
                    // Null rows are kept as null entries, so the copy has the same count and order
                    // as the source.
                    if (p != null)
                    {
                        // Each row goes through its own Clone and is cast back to FlowProgramData;
                        // the cast throws if Clone returns another type.
                        this.FlowProgram.Add((FlowProgramData)p.Clone());
                    }
                    else
                    {
                        this.FlowProgram.Add(null);
                    }
                }
            }
            #endregion

            // Advanced gradient settings are value types, so plain assignment makes an independent
            // copy.
            this.Flow = obj.Flow;
            this.PercentB = obj.PercentB;
            this.PercentC = obj.PercentC;
            this.PercentD = obj.PercentD;
            this.CurveB = obj.CurveB;
            this.CurveC = obj.CurveC;
            this.CurveD = obj.CurveD;
            this.MinimumPressureLimit = obj.MinimumPressureLimit;
            this.MaximumPressureLimit = obj.MaximumPressureLimit;

            // Valve settings are copied through the enum properties, not the internal int
            // wrappers, so no IsDefined check applies and any source value, named or not, carries
            // over.
            this.SolenoidValveModel = obj.SolenoidValveModel;
            this.MobilePhasePort = obj.MobilePhasePort;
            this.PortA_ValvePosition = obj.PortA_ValvePosition;
            this.PortB_ValvePosition = obj.PortB_ValvePosition;
            this.PortC_ValvePosition = obj.PortC_ValvePosition;
            this.PortD_ValvePosition = obj.PortD_ValvePosition;

            // Compressibility pairs are copied through the enum and double properties directly,
            // with no check on the composition.
            this.UseCompressibilitySetting = obj.UseCompressibilitySetting;
            this.CompressA1_Type = obj.CompressA1_Type;
            this.CompressA1_Value = obj.CompressA1_Value;
            this.CompressA2_Type = obj.CompressA2_Type;
            this.CompressA2_Value = obj.CompressA2_Value;

            this.CompressB1_Type = obj.CompressB1_Type;
            this.CompressB1_Value = obj.CompressB1_Value;
            this.CompressB2_Type = obj.CompressB2_Type;
            this.CompressB2_Value = obj.CompressB2_Value;

            this.CompressC1_Type = obj.CompressC1_Type;
            this.CompressC1_Value = obj.CompressC1_Value;
            this.CompressC2_Type = obj.CompressC2_Type;
            this.CompressC2_Value = obj.CompressC2_Value;

            this.CompressD1_Type = obj.CompressD1_Type;
            this.CompressD1_Value = obj.CompressD1_Value;
            this.CompressD2_Type = obj.CompressD2_Type;
            this.CompressD2_Value = obj.CompressD2_Value;

            this.MobilePhaseA1Name = obj.MobilePhaseA1Name;
            this.MobilePhaseA2Name = obj.MobilePhaseA2Name;
            this.MobilePhaseB1Name = obj.MobilePhaseB1Name;
            this.MobilePhaseB2Name = obj.MobilePhaseB2Name;
            this.MobilePhaseC1Name = obj.MobilePhaseC1Name;
            this.MobilePhaseC2Name = obj.MobilePhaseC2Name;
            this.MobilePhaseD1Name = obj.MobilePhaseD1Name;
            this.MobilePhaseD2Name = obj.MobilePhaseD2Name;

            // LPGEMode is copied through the enum property, so a source number outside the defined
            // cycles keeps its value.
            this.LPGEMode = obj.LPGEMode;
            this.UseDegassingUnit = obj.UseDegassingUnit;
            // New arrays keep the copy's purge settings apart from the source's, so setting
            // PurgeTime1st on one does not change the other.
            this.PurgeLine = new int[4];
            this.PurgeTime = new int[4];
            // Array.CopyTo copies the whole source array from index 0. Both source arrays must
            // therefore be non-null and hold no more than four entries.
            obj.PurgeLine.CopyTo(this.PurgeLine, 0);
            obj.PurgeTime.CopyTo(this.PurgeTime, 0);
            // These go through the checked setters. A defined value rewrites the slot just copied,
            // and an undefined one leaves the copied number in place.
            this.PurgeLine1st = obj.PurgeLine1st;
            this.PurgeLine2nd = obj.PurgeLine2nd;
            this.PurgeLine3rd = obj.PurgeLine3rd;
            this.PurgeLine4th = obj.PurgeLine4th;
            this.InitConcReplacement = obj.InitConcReplacement;
            this.InitConcReplacementTime = obj.InitConcReplacementTime;

            #region List<TimeProgramData>
            // Same rules as FlowProgram: a null list stays null, null rows stay null and other
            // rows are cloned.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData p in obj.TimeProgram)
                {
                    if (p != null)
                    {
                        // The cast throws if a row's Clone returns something other than
                        // TimeProgramData.
                        this.TimeProgram.Add((TimeProgramData)p.Clone());
                    }
                    else
                    {
                        this.TimeProgram.Add(null);
                    }
                }
            }
            #endregion

            // Gradient adjustment settings are plain auto-properties that do not depend on each
            // other, so copying them last has no effect on the others.
            this.Channel = obj.Channel;
            this.GradientAdjustmentMode = obj.GradientAdjustmentMode;
            this.GradientAdjustmentUnit = obj.GradientAdjustmentUnit;
            this.GradientAdjustmentValue_Volume = obj.GradientAdjustmentValue_Volume;
            this.GradientAdjustmentValue_Time = obj.GradientAdjustmentValue_Time;

        }
    }
}
