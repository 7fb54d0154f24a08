using System.Xml.Serialization;
using System.Collections.Generic;
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュールメソッドデータをアクセスするクラスです。
    /// </summary>
    [Serializable]
    [XmlRoot("PumpMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// Built once in the static constructor and shared by every instance through Serializer.
        /// </summary>
        static readonly XmlSerializer _xmlSerializer;

        /// <summary>
        /// MethodDataのシリアライザです。
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // The value is the generated MethodDataSerializer rather than one built by reflection,
            // so new serialized properties must also be handled there.
            get
            {
                return _xmlSerializer;
            }
        }

        /// <summary>
        /// 圧縮率設定の使用の可不可を調べます。
        /// </summary>
        internal static bool CompressibilitySettingsEnabled(EnumPumpType pumpType)
        {
            // Only these pump types accept compressibility settings. Any other type, including one
            // added later, falls through to false.
            switch (pumpType)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20AT:
                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC30AD_OEM2:
                    return true;
               default:
                    return false;
            }
        }
        #region パラメータの値設定範囲
        /// <summary>
        /// 濃度の最小値
        /// </summary>
        internal static readonly double MIN_PERCENTAGE = 0;

        /// <summary>
        /// 濃度の最大値
        /// </summary>
        internal static readonly double MAX_PERCENTAGE = 0;

        /// <summary>
        /// カーブの最小値
        /// </summary>
        internal static readonly int MIN_CURVE = 0;

        /// <summary>
        /// カーブの最大値
        /// </summary>
        internal static readonly int MAX_CURVE = 0;

        /// <summary>
        /// カーブの初期値
        /// </summary>
        internal static readonly int INIT_CURVE = 0;

        /// <summary>
        /// 流量の最小値
        /// </summary>
        internal static readonly double MIN_FLOW = 0;

        /// <summary>
        /// 流量の最大値
        /// パラメータセットには 20AD xrの場合の値を設定する。
        /// </summary>
        internal static readonly double MAX_FLOW = 10;

        /// <summary>
        /// 流量の最大値 20AD xr用
        /// </summary>
        internal static readonly double MAX_FLOW_20ADXR = 10;

        /// <summary>
        /// LCシーケンス停止時間の最小値
        /// </summary>
        internal static readonly double MIN_LC_STOP_TIME = 0;

        /// <summary>
        /// LCシーケンス停止時間の最大値
        /// </summary>
        internal static readonly double MAX_LC_STOP_TIME = 0;
        
        /// <summary>
        /// LCシーケンス停止時間の初期値
        /// </summary>
        internal static readonly double INIT_LC_STOP_TIME = 0;


        /// <summary>
        /// 圧縮率設定値の最小値
        /// </summary>
        internal static readonly double MIN_COMPRESSIBILITY_USER_DEFINED = 0;

        /// <summary>
        /// 圧縮率設定値の最大値
        /// </summary>
        internal static readonly double MAX_COMPRESSIBILITY_USER_DEFINED = 0;

        /// <summary>
        /// 圧縮率設定値の初期値
        /// </summary>
        internal static readonly double INIT_COMPRESSIBILITY_USER_DEFINED = 0;
        

        /// <summary>
        /// フロープログラムの最大行数
        /// </summary>
        internal static readonly int MAX_FLOW_PROGRAM_LINE = 400;

        /// <summary>
        /// フロープログラムの最大行数 Fast-LC
        /// </summary>
        internal static readonly int MAX_FLOW_PROGRAM_LINE_FAST_LC = 320;

        /// <summary>
        /// モジュール移動相容器名称の最大文字数
        /// </summary>
        internal static readonly int MAX_LENGTH_MOBILE_PHASE_NAME = 49;

        /// <summary>
        /// ラインパージ時間の最小値
        /// </summary>
        internal static readonly int MIN_PURGE_TIME = 1;

        /// <summary>
        /// ラインパージ時間の最大値
        /// </summary>
        internal static readonly int MAX_PURGE_TIME = 20;

        /// <summary>
        /// 溶媒自動置換時間の最小値
        /// </summary>
        internal static readonly int MIN_REPLACE_TIME = 1;

        /// <summary>
        /// 溶媒自動置換時間の最大値
        /// </summary>
        internal static readonly int MAX_REPLACE_TIME = 20;

        /// <summary>
        /// ラインパージ時間の初期値
        /// </summary>
        internal static readonly int INIT_PURGE_TIME = 5;

        /// <summary>
        /// パラメータセットの初期化
        /// </summary>
        static MethodData()
        {
            // Serializer.
            _xmlSerializer = new Serializers.MethodData.MethodDataSerializer();

            // パラメータの値設定範囲の取得
            // 20ADのパラメータセットを取得
            MethodPropertyManager manager = new MethodPropertyManager();
            // コンストラクタでは HasSolventPulsationReductionUnit=falseとしているので、ダミーの値を入れる。
            manager.PumpModel(null);
            // These flags must be set before LoadPropertyDescription, because the descriptions
            // read below depend on them.
            manager.ContainAutosampler = true;
            manager.AutosamplerIsDirectInjection = true;
            manager.ComponentType = EnumComponentID.BGE;
            manager.ValveA_Installed = true;
            // Loads the descriptions for the default pump model configured above. The limits read
            // next come from this parameter set.
            manager.LoadPropertyDescription();

            // 20ADのパラメータセットから値を取得する
            GetLimit(manager, "PercentB",   ref MIN_PERCENTAGE, ref MAX_PERCENTAGE);
            // CurveB goes through the int overloads. A description stored as double is truncated
            // toward zero, so a maximum of 9.9 becomes 9.
            GetLimit(manager, "CurveB",     ref MIN_CURVE, ref MAX_CURVE, ref INIT_CURVE);
            GetLimit(manager, "Flow",       ref MIN_FLOW, ref MAX_FLOW);
            GetLimit(manager, "StopTime",   ref MIN_LC_STOP_TIME, ref MAX_LC_STOP_TIME, ref INIT_LC_STOP_TIME);
            // If the description has no default value, INIT_COMPRESSIBILITY_USER_DEFINED keeps its
            // initializer.
            GetLimit(manager, "PumpA_CompressA_Value", ref MIN_COMPRESSIBILITY_USER_DEFINED, ref MAX_COMPRESSIBILITY_USER_DEFINED, ref INIT_COMPRESSIBILITY_USER_DEFINED);

            // モデル情報は、20AD xrとなっているので、再設定して 20AD のパラメータセットから値を取得する
            ModuleConfigData config = new ModuleConfigData();
            // All three entries refer to the same config object, so every pump position reports
            // this model.
            config.Model = Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD;
            // The manager is reused, so the model and flags are set again and the descriptions
            // reloaded. The earlier reads must therefore happen before this call.
            manager.PumpModel(new List<ModuleConfigData>(new ModuleConfigData[] { config, config, config }));
            manager.ContainAutosampler = true;
            manager.AutosamplerIsDirectInjection = true;
            manager.ComponentType = EnumComponentID.BGE;
            manager.ValveA_Installed = true;
            // After reloading, "Flow" describes this model rather than the one read at 187.
            manager.LoadPropertyDescription();
            // Only the maximum is kept. The minimum for this model is read into a local and
            // discarded.
            double minFlow20ADXr = 0;
            GetLimit(manager, "Flow",       ref minFlow20ADXr, ref MAX_FLOW_20ADXR);
        }

        /// <summary>
        /// 指定した ID で、min value, max value を取得します。可変パラメータの場合はコンフィグ情報を使用します。
        /// </summary>
        /// <param name="id">IDです。</param>
        /// <param name="configData">コンフィグデータです。</param>
        /// <param name="min">minです。</param>
        /// <param name="max">maxです。</param>
        /// <param name="decimalPoint">小数点以下表示桁数</param>

        internal static void GetLimit(
            string id,
            ConfigData configData,
            out double min,
            out double max,
            out int decimalPoint)
        {
            // These defaults are returned when the description for id is missing or not a double
            // limit. For example, min 0 and max double.MaxValue mean no effective bound.
            min = 0;
            max = double.MaxValue;
            double dummy = 0;
            decimalPoint = 0;
            MethodPropertyManager manager = new MethodPropertyManager();

            // configData.ModuleConfigDataList must not be null, because its Count is read below.
            manager.PumpModel(configData.ModuleConfigDataList);
            manager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            manager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            manager.ComponentType = configData.Type;
            manager.PressureUnitType = configData.PressureUnitType;
            // If the list is empty or its first entry is null, ValveA_Installed stays at the
            // manager's own default.
            if ((0 < configData.ModuleConfigDataList.Count) && (configData.ModuleConfigDataList[0] != null))
            {
                //バルブV1搭載情報を設定する
                manager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            // Must follow every property assignment above, because the descriptions are built from
            // them.
            manager.LoadPropertyDescription();
            // The default value is read into dummy and thrown away. Only min, max and decimal
            // places reach the caller.
            GetLimit(manager, id, ref min, ref max, ref dummy, ref decimalPoint);
        }

        /// <summary>
        /// 圧力上下限値設定の制限情報を取得します
        /// </summary>
        internal static void GetPressureLimit(
            ConfigData configData,
            EnumPressureUnit pressureUnit,
            out double minUpperLimit,
            out double maxUpperLimit,
            out double minLowerLimit,
            out double maxLowerLimit)
        {
            // These defaults are returned for any pressure description that is missing or not a
            // double limit.
            minUpperLimit = 0;
            minLowerLimit = 0;
            maxUpperLimit = double.MaxValue;
            maxLowerLimit = double.MaxValue;

            MethodPropertyManager manager = new MethodPropertyManager();

            manager.PumpModel(configData.ModuleConfigDataList);
            manager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            manager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            manager.ComponentType = configData.Type;
            // The unit comes from the argument, not from configData.PressureUnitType, so the
            // limits are expressed in the unit the caller asks for.
            manager.PressureUnitType = pressureUnit;
            // If the list is empty or its first entry is null, ValveA_Installed is left at its
            // default.
            if ((0 < configData.ModuleConfigDataList.Count) && (configData.ModuleConfigDataList[0] != null))
            {
                //バルブV1搭載情報を設定する
                manager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            manager.LoadPropertyDescription();

            // Each call sets the allowed range for one setting: first the range for the upper
            // limit, then the range for the lower limit.
            GetLimit(manager, "MaximumPressureLimit", ref minUpperLimit, ref maxUpperLimit);
            GetLimit(manager, "MinimumPressureLimit", ref minLowerLimit, ref maxLowerLimit);
        }

        /// <summary>
        /// IUCKeyIdentificationLimitIntからmin value, max value を取得します。
        /// </summary>

        private static void GetLimit(
            MethodPropertyManager propertyManager,
            string id,
            ref int minValue,
            ref int maxValue)
        {
            // GetDescription is asked again on every overload, so each layer reads the same
            // description independently.
            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription(id);

            // If the description is neither an int limit nor a double limit, both ref values are
            // left unchanged.
            if (value is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)value).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)value).MaxValue;
            }
            else if (value is IUCKeyIdentificationLimitDouble)
            {
                // The cast truncates toward zero. For example, a double range of 0.5 to 9.9
                // becomes 0 to 9.
                minValue = (int)((IUCKeyIdentificationLimitDouble)value).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)value).MaxValue;
            }
        }

        /// <summary>
        /// IUCKeyIdentificationLimitIntからmin value, max value, init value を取得します。
        /// </summary>

        private static void GetLimit(
            MethodPropertyManager propertyManager,
            string id,
            ref int minValue,
            ref int maxValue,
            ref int initValue)
        {
            // The min and max are read first. The default below updates only initValue and leaves
            // the limits alone.
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription(id);

            // If the description has no default, initValue keeps whatever the caller passed in.
            if (value is IUCKeyIdentificationDefault)
            {
                IUCKeyValue defaultValue = ((IUCKeyIdentificationDefault)value).CreateDefaultValue();

                if (defaultValue is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)defaultValue).Value;
                }
                else if (defaultValue is IUCKeyValueDouble)
                {
                    // A double default is truncated. For example, 2.7 becomes 2.
                    initValue = (int)((IUCKeyValueDouble)defaultValue).Value;
                }
            }
        }

        /// <summary>
        /// IUCKeyIdentificationLimitDouble から min value, max value を取得します。
        /// </summary>

        private static void GetLimit(
            MethodPropertyManager propertyManager,
            string id,
            ref double minValue,
            ref double maxValue)
        {
            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription(id);

            // Only a double limit is read here. An int limit description leaves minValue and
            // maxValue unchanged.
            if (value is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)value).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)value).MaxValue;
            }
        }

        /// <summary>
        /// IUCKeyIdentificationLimitDouble から min value, max value, init value を取得します。
        /// </summary>

        private static void GetLimit(
            MethodPropertyManager propertyManager,
            string id,
            ref double minValue,
            ref double maxValue,
            ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription(id);

            if (value is IUCKeyIdentificationDefault)
            {
                IUCKeyValue defaultValue = ((IUCKeyIdentificationDefault)value).CreateDefaultValue();

                // A default that is not a double leaves initValue unchanged.
                if (defaultValue is IUCKeyValueDouble)
                {
                    initValue = ((IUCKeyValueDouble)defaultValue).Value;
                }
            }
        }

        /// <summary>
        /// IUCKeyIdentificationLimitDouble から min value, max value, init value, decimalPoint を取得します。
        /// </summary>

        private static void GetLimit(
            MethodPropertyManager propertyManager,
            string id,
            ref double minValue,
            ref double maxValue,
            ref double initValue,
            ref int decimalPoint)
        {
            // Limits and default are filled first. The decimal places come only from a formatting
            // description.
            GetLimit(propertyManager, id, ref minValue, ref maxValue, ref initValue);

            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription(id);

            if (value is IUCKeyIdentificationFormattingDouble)
            {
                // If the description does not format doubles, decimalPoint keeps the caller's
                // value.
                decimalPoint = ((IUCKeyIdentificationFormattingDouble)value).DecimalPlaces;
            }
        }

        /// <summary>
        /// 最大流量値に応じて、小数点以下の桁数を求めます
        /// </summary>
        internal static int GetFlowDecimalPoint(ConfigData configData, out double maxFlow)
        {
            // Four decimal places are returned when the "Flow" description gives no formatting.
            int decimalPoint = 4;

            MethodPropertyManager propertyManager = new MethodPropertyManager();
            propertyManager.PumpModel(configData.ModuleConfigDataList);
            propertyManager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            propertyManager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            propertyManager.ComponentType = configData.Type;
            propertyManager.PressureUnitType = configData.PressureUnitType;
            if ((0 < configData.ModuleConfigDataList.Count) && (configData.ModuleConfigDataList[0] != null))
            {
                //バルブV1搭載情報を設定する
                propertyManager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            propertyManager.LoadPropertyDescription();

            IUCKeyIdentification value = null;
            value = propertyManager.GetDescription("Flow");

            // Falls back to the value read in the static constructor when the loaded description
            // cannot provide one.
            maxFlow = MAX_FLOW;

            if (value is IUCKeyIdentificationFormattingDouble)
            {
                // The check is for the formatting interface, but the cast is to the limit
                // interface. The "Flow" description is expected to implement both, and the cast
                // throws if it does not.
                maxFlow = ((IUCKeyIdentificationLimitDouble)value).MaxValue;
                decimalPoint = ((IUCKeyIdentificationFormattingDouble)value).DecimalPlaces;
            }

            return decimalPoint;
        }
        #endregion
        #region プロパティ
        #region Common
        
        /// <summary>
        /// 本 VERSION は、MEMライブラリーの仕組みにあわせて使用しないBOMバージョンです
        /// 
        /// したがってこのバージョンの使用を検討していただく必要はありません
        /// ただし、Confirmation-isが使用することを前提に作成していますので、このバージョンを修正/削除/移動等し、LCMS 専用領域にしないでくだいさい。
        /// </summary>
        public const int VERSION = 1;
        
        /// <summary>
        /// メソッドのバージョン
        /// </summary>
        [XmlAttribute("Version")] 
        public int Version { get; set; }

        /// <summary>
        /// モジュールのタイプ
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumComponentID Type { get; set; }

        /// <summary>
        /// 圧力単位
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumPressureUnit PressureUnit { get; set; }

        /// <summary>
        /// ConfigurationInfoデータ
        /// </summary>
        public string ConfigurationXml { get; set; }

        #endregion

        #region 標準設定

        /// <summary>
        /// 高度なグラジエント設定を使用するか
        /// </summary>
        public bool UseAdvancedGradientSetting { get; set; }

        /// <summary>
        /// LCシーケンス停止時間
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// フロープログラム
        /// </summary>
        public List<FlowProgramData> FlowProgram { get; set; }

        /// <summary>
        /// 流量
        /// </summary>
        public double Flow { get; set; }

        /// <summary>
        /// Bソルベント濃度 [%]
        /// </summary>
        public double PercentB { get; set; }

        /// <summary>
        /// Cソルベント濃度 [%]
        /// </summary>
        public double PercentC { get; set; }

        /// <summary>
        /// Dソルベント濃度 [%]
        /// </summary>
        public double PercentD { get; set; }

        /// <summary>
        /// Bソルベントカーブ
        /// </summary>
        public int CurveB { get; set; }

        /// <summary>
        /// Cソルベントカーブ
        /// </summary>
        public int CurveC { get; set; }

        /// <summary>
        /// Dソルベントカーブ
        /// </summary>
        public int CurveD { get; set; }

        /// <summary>
        /// 圧力下限値
        /// </summary>
        public double MinimumPressureLimit { get; set; }

        /// <summary>
        /// 圧力上限値
        /// </summary>
        public double MaximumPressureLimit { get; set; }

        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump A Bソルベント
        /// </summary>
        public double PumpA_MixingPercentB { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump A Cソルベント
        /// </summary>
        public double PumpA_MixingPercentC { get; set; } 

        /// <summary>
        /// グラジエントミキシング設定  Pump A Dソルベント
        /// </summary>
        public double PumpA_MixingPercentD { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump B Bソルベント
        /// </summary>
        public double PumpB_MixingPercentB { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump B Cソルベント
        /// </summary>
        public double PumpB_MixingPercentC { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump B Dソルベント
        /// </summary>
        public double PumpB_MixingPercentD { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump C Bソルベント
        /// </summary>
        public double PumpC_MixingPercentB { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump C Cソルベント
        /// </summary>
        public double PumpC_MixingPercentC { get; set; }

        /// <summary>
        /// グラジエントミキシング設定  Pump C Dソルベント
        /// </summary>    
        public double PumpC_MixingPercentD { get; set; }
        
        /// <summary>
        /// ポンプA ソレノイドバルブを使用する場合は True. 使用しない場合は False.
        /// </summary>
       public string SolenoidValveA { get; set; }   

        /// <summary>
        /// ポンプB ソレノイドバルブを使用する場合は True. 使用しない場合は False.
        /// </summary>
        public string SolenoidValveB { get; set; } 

        /// <summary>
        /// ポンプC ソレノイドバルブを使用する場合は True. 使用しない場合は False.
        /// </summary>
        public string SolenoidValveC { get; set; }

        #endregion

        #region 圧縮率設定

        /// <summary>
        /// 圧縮率設定値を使用するかどうか
        /// </summary>
        public bool UseCompressibilitySetting { get; set; }

        /// <summary>
        /// ポンプA　ソルベントA 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpA_CompressA_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpA_CompressA_Type { get; set; }

        /// <summary>
        /// ポンプA　ソルベントA 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpA_CompressA_Mode
        {
            // The getter returns the enum's ordinal. The setter maps values outside 0 to 4 to
            // Water, so for example 9 reads back as 0.
            get { return (int)(this.PumpA_CompressA_Type); }
            set{  this.PumpA_CompressA_Type= ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプA　ソルベントB 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpA_CompressB_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpA_CompressB_Type { get; set; }

        /// <summary>
        /// ポンプA　ソルベントB 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpA_CompressB_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpA_CompressB_Type); }
            set { this.PumpA_CompressB_Type = ConvertCompressibilityComposition(value); }
        }
        
        /// <summary>
        /// ポンプA　ソルベントC 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpA_CompressC_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpA_CompressC_Type { get; set; }

        /// <summary>
        /// ポンプA　ソルベントC 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpA_CompressC_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpA_CompressC_Type); }
            set { this.PumpA_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプA　ソルベントD 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpA_CompressD_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpA_CompressD_Type { get; set; }

        /// <summary>
        /// ポンプA　ソルベントD 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpA_CompressD_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpA_CompressD_Type); }
            set { this.PumpA_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプB　ソルベントA 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpB_CompressA_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpB_CompressA_Type { get; set; }

        /// <summary>
        /// ポンプB　ソルベントA 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpB_CompressA_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpB_CompressA_Type); }
            set { this.PumpB_CompressA_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプB　ソルベントB 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpB_CompressB_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpB_CompressB_Type { get; set; }

        /// <summary>
        /// ポンプB　ソルベントB 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpB_CompressB_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpB_CompressB_Type); }
            set { this.PumpB_CompressB_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプB　ソルベントC 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpB_CompressC_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpB_CompressC_Type { get; set; }

        /// <summary>
        /// ポンプB　ソルベントC 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpB_CompressC_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpB_CompressC_Type); }
            set { this.PumpB_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプB　ソルベントD 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpB_CompressD_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpB_CompressD_Type { get; set; }

        /// <summary>
        /// ポンプB　ソルベントD 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpB_CompressD_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpB_CompressD_Type); }
            set { this.PumpB_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプC　ソルベントA 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpC_CompressA_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpC_CompressA_Type { get; set; }

        /// <summary>
        /// ポンプC　ソルベントA 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpC_CompressA_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpC_CompressA_Type); }
            set { this.PumpC_CompressA_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプC　ソルベントB 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpC_CompressB_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpC_CompressB_Type { get; set; }

        /// <summary>
        /// ポンプC　ソルベントB 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpC_CompressB_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpC_CompressB_Type); }
            set { this.PumpC_CompressB_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプC　ソルベントC 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpC_CompressC_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpC_CompressC_Type { get; set; }

        /// <summary>
        /// ポンプC　ソルベントC 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpC_CompressC_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpC_CompressC_Type); }
            set { this.PumpC_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// ポンプC　ソルベントD 圧縮率設定値 ユーザー定義値
        /// </summary>
        public double PumpC_CompressD_Value { get; set; }

        // 外部に対して、公開しない. API とやり取りするため、メッセージでは、int に Set/Get しているので
        internal EnumCompressibilityComposition PumpC_CompressD_Type { get; set; }

        /// <summary>
        /// ポンプC　ソルベントD 圧縮率設定値 　ラジオボタン用 　0...Water, 1...Acetonitrile, 2...Methanol, 3...Hexane, 4...ユーザー定義値
        /// </summary>
        public int PumpC_CompressD_Mode
        {
            // Values outside 0 to 4 are stored as Water.
            get { return (int)(this.PumpC_CompressD_Type); }
            set { this.PumpC_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        #endregion

        #region 溶媒置換

        #region 容器側ライン

        /// <summary>
        /// 容器側ライン
        /// </summary>
        internal int[] PurgeLine { get; set; }

        /// <summary>
        /// 容器側ライン 溶媒A
        /// </summary>
        public int PurgeLine1st
        {
            // PurgeLine must be non-null and hold at least four items. Indexes 0 to 3 correspond
            // to solvents A to D.
            get { return PurgeLine[0]; }
            set { PurgeLine[0] = value; }
        }

        /// <summary>
        /// 容器側ライン 溶媒B
        /// </summary>
        public int PurgeLine2nd
        {
            // Index 1 is solvent B. A shorter array throws IndexOutOfRangeException.
            get { return PurgeLine[1]; }
            set { PurgeLine[1] = value; }
        }

        /// <summary>
        /// 容器側ライン 溶媒C
        /// </summary>
        public int PurgeLine3rd
        {
            get { return PurgeLine[2]; }
            set { PurgeLine[2] = value; }
        }

        /// <summary>
        /// 容器側ライン 溶媒D
        /// </summary>
        public int PurgeLine4th
        {
            get { return PurgeLine[3]; }
            set { PurgeLine[3] = value; }
        }

        #endregion

        #region ラインパージ時間

        /// <summary>
        /// ラインパージ時間
        /// </summary>
        internal int[] PurgeTime { get; set; }

        /// <summary>
        /// ラインパージ時間 溶媒A
        /// </summary>
        public int PurgeTime1st
        {
            // PurgeTime must hold at least four items. Indexes 0 to 3 correspond to solvents A to
            // D.
            get { return PurgeTime[0]; }
            set { PurgeTime[0] = value; }
        }

        /// <summary>
        /// ラインパージ時間 溶媒B
        /// </summary>
        public int PurgeTime2nd
        {
            // Index 1 is solvent B in PurgeTime.
            get { return PurgeTime[1]; }
            set { PurgeTime[1] = value; }
        }

        /// <summary>
        /// ラインパージ時間 溶媒C
        /// </summary>
        public int PurgeTime3rd
        {
            get { return PurgeTime[2]; }
            set { PurgeTime[2] = value; }
        }

        /// <summary>
        /// ラインパージ時間 溶媒D
        /// </summary>
        public int PurgeTime4th
        {
            get { return PurgeTime[3]; }
            set { PurgeTime[3] = value; }
        }

        #endregion

        #region 溶媒置換初期設定

        /// <summary>
        /// 分析開始時に自動で溶媒置換を実施するか否か
        /// </summary>
        public bool InitConcReplacement { get; set; }

        /// <summary>
        /// 分析開始時の溶媒置換時間 [h]
        /// </summary>
        public int InitConcReplacementTime { get; set; }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// 複製します
        /// </summary>
        public object Clone()
        {
            // Returns a deep copy through the protected copy constructor, so the lists and arrays
            // are not shared with this instance.
            return new MethodData(this);
        }

        /// <summary>
        /// MethodData の初期化を行うメソッド
        /// </summary>
        public MethodData()
        {
            // A new method starts at the current VERSION, as a 20AD pump, in MPa, with four purge
            // lines at 0 and four purge times of INIT_PURGE_TIME.
            Version = MethodData.VERSION;
            Type = EnumComponentID.ISO;
            PressureUnit = EnumPressureUnit.Unit_MPa;

            // 容器側ライン
            PurgeLine = new int[4];

            // ラインパージ時間
            PurgeTime = new int[]{
                INIT_PURGE_TIME,
                INIT_PURGE_TIME,
                INIT_PURGE_TIME,
                INIT_PURGE_TIME};

            // タイムプログラム
            this.TimeProgram = new List<TimeProgramData>();

            // フロープログラム
            FlowProgram = new List<FlowProgramData>();
        }

        /// <summary>
        /// 参照渡しになっているメンバをディープコピーします。
        /// </summary>
        /// <param name="obj"></param>
        protected MethodData(MethodData obj) 
        {
            // This constructor does not chain to the default one. Anything not copied here stays
            // at its type default; for example, a source with a null FlowProgram gives a copy with
            // a null FlowProgram.
            Version = obj.Version;
            Type = obj.Type;
            PressureUnit = obj.PressureUnit;
            ConfigurationXml = obj.ConfigurationXml;
            UseAdvancedGradientSetting = obj.UseAdvancedGradientSetting;
            StopTime = obj.StopTime;
            // Entry order and null entries are kept, so row indexes line up with the source.
            if (obj.FlowProgram != null)
            {
                this.FlowProgram = new List<FlowProgramData>();
                foreach (FlowProgramData data in obj.FlowProgram)
                {
                    if (data != null)
                    {
                        // Each row is cloned, so editing the copy does not change the source.
                        FlowProgram.Add((FlowProgramData)data.Clone());
                    }
                    else
                    {
                        FlowProgram.Add(null);
                    }
                }
            } 
            Flow = obj.Flow;
            PercentB = obj.PercentB;
            PercentC = obj.PercentC;
            PercentD = obj.PercentD;
            CurveB = obj.CurveB;
            CurveC = obj.CurveC;
            CurveD = obj.CurveD;
            MinimumPressureLimit = obj.MinimumPressureLimit;
            MaximumPressureLimit = obj.MaximumPressureLimit;

            PumpA_MixingPercentB = obj.PumpA_MixingPercentB;
            PumpA_MixingPercentC = obj.PumpA_MixingPercentC;
            PumpA_MixingPercentD = obj.PumpA_MixingPercentD;
            PumpB_MixingPercentB = obj.PumpB_MixingPercentB;
            PumpB_MixingPercentC = obj.PumpB_MixingPercentC;
            PumpB_MixingPercentD = obj.PumpB_MixingPercentD;
            PumpC_MixingPercentB = obj.PumpC_MixingPercentB;
            PumpC_MixingPercentC = obj.PumpC_MixingPercentC;
            PumpC_MixingPercentD = obj.PumpC_MixingPercentD;

            // ポンプA ソレノイドバルブ
            SolenoidValveA = obj.SolenoidValveA;
            
            // ポンプB ソレノイドバルブ
            SolenoidValveB = obj.SolenoidValveB;
            
            // ポンプC ソレノイドバルブ
            SolenoidValveC = obj.SolenoidValveC;


            // The internal Type enums are copied directly. Assigning through the Mode ints would
            // send any out-of-range value to Water.
            this.UseCompressibilitySetting = obj.UseCompressibilitySetting; 
            PumpA_CompressA_Value = obj.PumpA_CompressA_Value;
            PumpA_CompressA_Type = obj.PumpA_CompressA_Type;
            PumpA_CompressB_Value = obj.PumpA_CompressB_Value;
            PumpA_CompressB_Type = obj.PumpA_CompressB_Type;
            PumpA_CompressC_Value = obj.PumpA_CompressC_Value;
            PumpA_CompressC_Type = obj.PumpA_CompressC_Type;
            PumpA_CompressD_Value = obj.PumpA_CompressD_Value;
            PumpA_CompressD_Type = obj.PumpA_CompressD_Type;
            PumpB_CompressA_Value = obj.PumpB_CompressA_Value;
            PumpB_CompressA_Type = obj.PumpB_CompressA_Type;
            PumpB_CompressB_Value = obj.PumpB_CompressB_Value;
            PumpB_CompressB_Type = obj.PumpB_CompressB_Type;
            PumpB_CompressC_Value = obj.PumpB_CompressC_Value;
            PumpB_CompressC_Type = obj.PumpB_CompressC_Type;
            PumpB_CompressD_Value = obj.PumpB_CompressD_Value;
            PumpB_CompressD_Type = obj.PumpB_CompressD_Type;
            PumpC_CompressA_Value = obj.PumpC_CompressA_Value;
            PumpC_CompressA_Type = obj.PumpC_CompressA_Type;
            PumpC_CompressB_Value = obj.PumpC_CompressB_Value;
            PumpC_CompressB_Type = obj.PumpC_CompressB_Type;
            PumpC_CompressC_Value = obj.PumpC_CompressC_Value;
            PumpC_CompressC_Type = obj.PumpC_CompressC_Type;
            PumpC_CompressD_Value = obj.PumpC_CompressD_Value;
            PumpC_CompressD_Type = obj.PumpC_CompressD_Type;

            // タイムプログラム
            if (obj.TimeProgram != null)
            {
                // As with the flow program, order and null rows are kept, and each row is cloned.
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData data in obj.TimeProgram)
                {
                    if (data != null)
                    {
                        TimeProgram.Add((TimeProgramData)data.Clone());
                    }
                    else
                    {
                        TimeProgram.Add(null);
                    }
                }
            }

            // 容器側ライン
            PurgeLine = new int[4];

            // ラインパージ時間
            PurgeTime = new int[4];

            // The source arrays must be non-null and no longer than four items, or CopyTo throws.
            // A shorter source leaves the remaining items at 0.
            obj.PurgeLine.CopyTo(this.PurgeLine, 0);
            obj.PurgeTime.CopyTo(this.PurgeTime, 0);

            //溶媒置換初期設定
            InitConcReplacement = obj.InitConcReplacement;
            InitConcReplacementTime = obj.InitConcReplacementTime;
        }

        #region 列挙型定義
        /// <summary>
        /// 圧縮率設定 溶質
        /// </summary>
        public enum EnumCompressibilityComposition
        {
            /// <summary>
            /// 純水
            /// </summary>
            Water,

            /// <summary>
            /// アセトニトリル
            /// </summary>
            Acetonitrile,

            /// <summary>
            /// メタノール
            /// </summary>
            Methanol,

            /// <summary>
            /// ヘキサン
            /// </summary>
            Hexane,

            /// <summary>
            /// ユーザー定義値
            /// </summary>
            Userdefined,
        }

        /// <summary>
        /// int から、列挙体に変換
        /// </summary>
        private EnumCompressibilityComposition ConvertCompressibilityComposition(int value)
        {
            // Water is the fallback, for example for -1 or 5.
            EnumCompressibilityComposition result = EnumCompressibilityComposition.Water;

            // The range 0 to 4 matches the declared order Water, Acetonitrile, Methanol, Hexane,
            // Userdefined. Reordering the enum changes how stored ints are read.
            if (0 <= value && value <= 4)
            {
                result = (EnumCompressibilityComposition)value;
            }

            return result;
        }

        #endregion
    }
}
