/*
 * Defines the oven method settings that are serialized to XML under the element name "OvenMethod",
 * and the value limits used to check them. The static constructor runs first. It loads property
 * descriptions for the CTO20AC model and then the CTO30A model, and copies each description's
 * minimum, maximum and default into static readonly fields through the GetLimit overloads. The int
 * overloads truncate any double limits or defaults. The double overloads read only double
 * descriptions. Instances start with the current version and an empty time program, and Clone
 * returns a copy made by the copy constructor, which also clones each time program entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Xml;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    ///<summary>
    /// カラムオーブンのメソッドデータを提供します。
    ///</summary>
    [Serializable()]
    [XmlRoot(ElementName = "OvenMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// XMLシリアライザ
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// The parameterless constructor writes this value into Version. The copy constructor keeps
        /// the source's Version instead.
        /// </summary>
        public const Int32 VERSION = 1;		//バージョン
        /// <summary>
        /// None of these limit fields has an initializer. The static constructor fills them by
        /// passing them by ref to GetLimit, which a static constructor may do with static readonly
        /// fields. Any field whose description does not match keeps its default of 0.
        /// </summary>
        public static readonly Int32 MIN_OVEN_TEMPERATURE;                  //オーブン目標温度最小値(℃)
        public static readonly Int32 MAX_OVEN_TEMPERATURE;                  //オーブン目標温度最大値(℃)	
        public static readonly Int32 MAX_OVEN_TEMPERATURE_CTO30A;           //CTO30Aオーブン目標温度最大値(℃)
        public static readonly Int32 MIN_OVEN_TEMPERATURE_LIMIT;            //オーブン温度上限最小値(℃)
        public static readonly Int32 MAX_OVEN_TEMPERATURE_LIMIT;            //オーブン温度上限最大値(℃)
        public static readonly Int32 MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;     //CTO30AオーブンA温度上限最大値(℃)
        public static readonly Int32 INIT_OVEN_TEMPERATURE_LIMIT;           //オーブン温度上限初期値(℃)
        public static readonly Double MIN_HEAT_COMPENSATION_FLOW;           //フローパス補正流量最小値(mL/min)
        public static readonly Double MAX_HEAT_COMPENSATION_FLOW;           //フローパス補正流量最大値(mL/min)
        public static readonly Double INIT_HEAT_COMPENSATION_FLOW;          //フローパス補正流量初期値(mL/min)

        /// <summary>
        /// All instances share one serializer, created once in the static constructor.
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        ///<summary>
        /// 静的コンストラクタ
        ///</summary>
        static MethodData()
        {
            _xmlSerializer = new MethodDataSerializer();
            // This variable receives the CTO30A minimums, which are discarded; only the CTO30A
            // maximums are kept.
            Int32 dummy = 0;
            
            //オーブン目標温度の値、オーブン温度上限設定値有効時の初期値を格納するための変数
            var propertyManager = new MethodPropertyManager { Model = EnumOvenType.CTO20AC };
            // Model is set before descriptions are loaded. They are loaded again after Model
            // switches to CTO30A, so every GetDescription call comes after a load for the current
            // model.
            propertyManager.LoadPropertyDescription();
            // The default value of the "Temperature" description is what fills
            // INIT_OVEN_TEMPERATURE_LIMIT, not the default of "MaximumTemperatureLimit".
            GetLimit(propertyManager, "Temperature", ref MIN_OVEN_TEMPERATURE, ref MAX_OVEN_TEMPERATURE, ref INIT_OVEN_TEMPERATURE_LIMIT);
            GetLimit(propertyManager, "MaximumTemperatureLimit", ref MIN_OVEN_TEMPERATURE_LIMIT, ref MAX_OVEN_TEMPERATURE_LIMIT);

            propertyManager.Model = EnumOvenType.CTO30A;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "Temperature", ref dummy, ref MAX_OVEN_TEMPERATURE_CTO30A);
            GetLimit(propertyManager, "MaximumTemperatureLimit", ref dummy, ref MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);

            //フローパス補正流量の値を格納するための変数
            GetLimit(propertyManager, "HeatCompensationFlow", ref MIN_HEAT_COMPENSATION_FLOW, ref MAX_HEAT_COMPENSATION_FLOW, ref INIT_HEAT_COMPENSATION_FLOW);
        }

        /// <summary>
        /// ID毎の初期値を読込み、値を取得する
        /// </summary>
        /// <param name="configData">設定データ</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        internal static void GetLimit(ConfigData configData, String id, ref Int32 minValue, ref Int32 maxValue)
        {

            // A fresh manager is built from the configuration's model and valve settings, so the
            // limits returned reflect that setup and not the static CTO20AC or CTO30A values.
            var _propertymanager = new MethodPropertyManager
            {
                Model = configData.Model,
                ValveL_Installed = configData.ValveL_Installed,
                ValveL_Model = configData.ValveL_Model,
                ValveR_Installed = configData.ValveR_Installed,
                ValveR_Model = configData.ValveR_Model
            };
            
            _propertymanager.LoadPropertyDescription();
            Int32 dummy = 0;
            // This calls the five-argument int overload, which also reads the default. That
            // default goes into a local variable and is dropped, so callers get only the minimum
            // and maximum.
            GetLimit(_propertymanager, id, ref minValue, ref maxValue, ref dummy);
        }

        /// <summary>
        /// ID毎の初期値を読込み、値を取得する
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        private static void GetLimit(MethodPropertyManager propertyManager, String id, ref Int32 minValue, ref Int32 maxValue)
        {
            IUCKeyIdentification keyIdentification = null;

            #region keyIdentificationに代入する
            // This private overload is also the first step of the five-argument int overload,
            // which fetches the same description again afterwards.
            keyIdentification = propertyManager.GetDescription(id);
            #endregion

            #region 最小値、最大値を取得する
            // A null description or one of another kind fails both type checks. In that case
            // minValue and maxValue keep whatever the caller passed in.
            if (keyIdentification is IUCKeyIdentificationLimitInt)
            {
                //int型の場合
                minValue = ((IUCKeyIdentificationLimitInt)keyIdentification).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)keyIdentification).MaxValue;
                return;
            }

            if (keyIdentification is IUCKeyIdentificationLimitDouble)
            {
                //double型の場合
                minValue = (Int32)((IUCKeyIdentificationLimitDouble)keyIdentification).MinValue;
                // The cast truncates toward zero, so double limits such as 4.9 and 85.5 become 4
                // and 85.
                maxValue = (Int32)((IUCKeyIdentificationLimitDouble)keyIdentification).MaxValue;
                return;
            }
            #endregion
        }

        /// <summary>
        /// ID毎の初期値を読込み、値を取得する
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="initValue">初期値</param>
        private static void GetLimit(MethodPropertyManager propertyManager, String id, ref Int32 minValue, ref Int32 maxValue, ref Int32 initValue)
        {

            //最小値、最大値を取得する
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            #region keyIdentificationに代入する
            IUCKeyIdentification keyIdentification = null;
            // The description is fetched a second time here to read its default. Earlier steps
            // only filled in the minimum and maximum.
            keyIdentification = propertyManager.GetDescription(id);
            #endregion

            #region 初期値を取得する
            // If there is no default, or its value is neither int nor double, initValue is left
            // unchanged.
            if (keyIdentification is IUCKeyIdentificationDefault)
            {
                IUCKeyValue keyValue = ((IUCKeyIdentificationDefault)keyIdentification).CreateDefaultValue();
                
                if (keyValue is IUCKeyValueInt)
                {
                    //int型の場合
                    initValue = ((IUCKeyValueInt)keyValue).Value;
                    return;
                }

                if (keyValue is IUCKeyValueDouble)
                {
                    //doueble型の場合
                    initValue =  (Int32)((IUCKeyValueDouble)keyValue).Value;
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// ID毎の初期値を読込み、値を取得する
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        private static void GetLimit(MethodPropertyManager propertyManager, String id, ref Double minValue, ref Double maxValue)
        {
            IUCKeyIdentification keyIdentification = null;

            #region keyIdentificationに代入する
            keyIdentification = propertyManager.GetDescription(id);
            #endregion

            #region 最小値、最大値を取得する
            // Only double limit descriptions are read here. An int limit description leaves both
            // values unchanged.
            if (keyIdentification is IUCKeyIdentificationLimitDouble)
            {
                //double型の場合
                minValue = ((IUCKeyIdentificationLimitDouble)keyIdentification).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)keyIdentification).MaxValue;
                return;
            }
            #endregion
        }

        /// <summary>
        /// ID毎の初期値を読込み、値を取得する
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="initValue">初期値</param>
        private static void GetLimit(MethodPropertyManager propertyManager, String id, ref Double minValue, ref Double maxValue, ref Double initValue)
        {
            //最小値、最大値を取得する
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            #region keyIdentificationに代入する
            IUCKeyIdentification keyIdentification = null;
            keyIdentification = propertyManager.GetDescription(id);
            #endregion
            #region 初期値を取得する
            if (keyIdentification is IUCKeyIdentificationDefault)
            {
                IUCKeyValue keyValue = ((IUCKeyIdentificationDefault)keyIdentification).CreateDefaultValue();

                // Only a double default is taken; an int default leaves initValue unchanged.
                if (keyValue is IUCKeyValueDouble)
                {
                    //doueble型の場合
                    initValue = ((IUCKeyValueDouble)keyValue).Value;
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// メソッドデータバージョン
        /// </summary>
        [XmlAttribute]
        public Int32 Version { get; set; }

        /// <summary>
        /// コンポーネント種別
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// カラムオーブンモデル
        /// </summary>
        public EnumOvenType Model { get; set; }

        /// <summary>
        /// コンポーネント設定
        /// </summary>
        public String ConfigurationXml { get; set; }

        /// <summary>
        /// オーブン温度制御
        /// </summary>
        public Boolean UseTemperatureControl { get; set; }

        /// <summary>
        /// 目標温度[℃]
        /// </summary>
        public Double Temperature { get; set; }

        /// <summary>
        /// オーブン温度上限
        /// </summary>
        public Double MaximumTemperatureLimit { get; set; }

        /// <summary>
        ///バルブL位置
        /// </summary>
        public Int32 ValveL_Position { get; set; }

        /// <summary>
        /// バルブR位置
        /// </summary>
        public Int32 ValveR_Position { get; set; }

        /// <summary>
        /// オーブン温度待機
        /// </summary>
        public Boolean WaitOven { get; set; }

        /// <summary>
        /// フローパス補正
        /// </summary>
        public Int32 HeatCompensationMode
        {
            // The property exposes the mode as an int backed by the enum: Auto reads as 0 and
            // Manual as 1.
            get { return (Int32)HeatCompensationModeType; }
            set
            {
                // Values outside 0 to Manual (1) are ignored and the previous mode is kept. For
                // example, setting 1 gives Manual, while 2 or -1 change nothing.
                if (0 <= value && value <= (Int32)EnumHeatCompensationMode.Manual)
                {
                    HeatCompensationModeType = (EnumHeatCompensationMode)value;
                }
            }
        }

        internal EnumHeatCompensationMode HeatCompensationModeType { get; set; }

        /// <summary>
        /// フローパス補正流量[mL/min]
        /// </summary>
        public Double HeatCompensationFlow { get; set; }

        /// <summary>
        /// フローパス補正モード
        /// </summary>
        public enum EnumHeatCompensationMode
        {
            /// <summary>
            /// Auto(自動)
            /// </summary>
            Auto = 0,

            /// <summary>
            /// Manual(手動)
            /// </summary>
            Manual = 1,
        }

        /// <summary>
        /// タイムプログラムデータ
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        #region ICloneable メンバ

        /// <summary>
        /// このデータのコピーを生成します
        /// </summary>
        /// <returns>オーブンメソッドデータ</returns>
        public Object Clone()
        {
            // The copy is built by the copy constructor, so its TimeProgram holds cloned entries,
            // not the same objects.
            return new MethodData(this);
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodData()
        {
            // Other members keep their type defaults: false, 0, a null ConfigurationXml and the
            // enum value 0. HeatCompensationModeType is therefore Auto.
            Version = VERSION;
            Type = EnumComponentID.OVEN;
            TimeProgram = new List<TimeProgramData>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">オーブンメソッドデータ</param>
        protected MethodData(MethodData obj)
        {
            Version = obj.Version;
            ConfigurationXml = obj.ConfigurationXml;
            HeatCompensationFlow = obj.HeatCompensationFlow;
            // The enum is copied directly, which skips the range check in the HeatCompensationMode
            // setter.
            HeatCompensationModeType = obj.HeatCompensationModeType;
            MaximumTemperatureLimit = obj.MaximumTemperatureLimit;
            Model = obj.Model;
            Temperature = obj.Temperature;
            Type = obj.Type;
            UseTemperatureControl = obj.UseTemperatureControl;
            ValveL_Position = obj.ValveL_Position;
            ValveR_Position = obj.ValveR_Position;
            WaitOven = obj.WaitOven;

            // The copy constructor does not run the parameterless constructor. If the source's
            // TimeProgram is null, the copy's TimeProgram is also null, not an empty list.
            if (obj.TimeProgram != null)
            {
                TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData item in obj.TimeProgram)
                {
                    // Each entry is cloned, so changing a step in the copy does not change the
                    // source method.
                    TimeProgram.Add((TimeProgramData)item.Clone());
                }
            }
        }
    }
}
