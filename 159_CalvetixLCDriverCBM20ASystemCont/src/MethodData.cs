/*
 * Holds the system-controller method: model, configuration XML, stop time, a list of time-program
 * rows, power, event, auto-purge and warm-up settings. It is serialized under the SysconMethod
 * root with a Version attribute. The static constructor runs once before first use. It fixes the
 * range constants, builds the shared XML serializer, and loads the property descriptions, so the
 * time-program bounds come from the StopTime description rather than from literals. The GetLimit
 * overloads read bounds and defaults out of a description by testing which limit interface it
 * implements. Clone returns a separate copy through the protected copy constructor, which clones
 * each time-program row.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.SystemController.Serializers.MethodData;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    [Serializable]
    [XmlRoot("SysconMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// One serializer instance is shared by all MethodData objects. It is assigned in the
        /// static constructor, which runs before any static member is read, so Serializer has a
        /// value on first access.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        // ver.1.49.7.0 バックアップ/リストア対応 ---------->
        internal static readonly double MIN_TIMEPROGRAM_TIME;
        /// <summary>
        /// Together with the minimum, this is filled from the StopTime property description at type
        /// load. Each value stays 0 if that description is not a double limit.
        /// </summary>
        internal static readonly double MAX_TIMEPROGRAM_TIME;
        /// <summary>
        /// Takes the minimum once the limits are known, so a new time-program time starts at the
        /// lowest allowed value.
        /// </summary>
        internal static readonly double INIT_TIMEPROGRAM_TIME;
        // ver.1.49.7.0 バックアップ/リストア対応 <----------

        // ver.1.49.8.0 ファンクションフレームコードの制命令数拡張 ---------->
        internal static readonly int MAX_TIME_PROGRAM_LINE;
        internal static readonly int MAX_TIME_PROGRAM_LINE_FAST_LC;
        // ver.1.49.8.0 ファンクションフレームコードの制命令数拡張 <----------

        // ver.1.54.6.0 不正なメソッドを作成可能となっている箇所の修正---------->
        internal static readonly double CHANGE_PRETREATMENT_OVERRAP_TIME;
        internal static readonly double ACQUISITION_CYCLE_TIME_OPTIMIZATION_ROMVERSION;
        // ver.1.54.6.0 不正なメソッドを作成可能となっている箇所の修正<----------

        //VerUP 2010/03/19 最大停止時間は9999.9
        internal static readonly double MAX_STOP_TIME;
        //VerUP 2010/03/19 ウオームアップ時間は0｜100～1000でUIを作成せず固定値で範囲チェック
        internal static readonly int MIN_WAIT_TIME;
        internal static readonly int MAX_WAIT_TIME;
        //VerUP 2010/03/19 ウオームアップ流量は0.000｜0.050～10.000でUIを作成せず定値で範囲チェック
        internal static readonly double MIN_PUMP_FLOW;
        internal static readonly double MAX_PUMP_FLOW;
        //VerUP 2010/09/07 ウオームアップ流量がLC20ADか30ADか判別し、小数点桁数を返す箇所を追加
        internal static readonly int WAIT_TIME_DECIMAL_LC30AD;
        internal static readonly int WAIT_TIME_DECIMAL_LC20AD;

        /// <summary>
        /// Written to new objects as the Version XML attribute. A clone keeps the source's version
        /// instead.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Order matters here. The plain constants are set first, then the serializer is built. The
        /// descriptions are loaded before GetLimit reads them, and INIT_TIMEPROGRAM_TIME is copied
        /// only after GetLimit has filled the minimum.
        /// </summary>
        static MethodData() {
            // 2010/01/28 メソッド画面の時間プログラムの最小・最大時間を求める。
            MIN_TIMEPROGRAM_TIME = 0;
            MAX_TIMEPROGRAM_TIME = 0;

            INIT_TIMEPROGRAM_TIME = 0;

            // ver.1.49.8.0 ファンクションフレームコードの制命令数拡張 ---------->
            // ver.2.13.0.0 最大命令数を 320 -> 400に変更 （LC 20 AD M  以外の機種）
            MAX_TIME_PROGRAM_LINE = 400;

            // 最大時間プログラム行 （高速液体クロマトグラフ LC20AD M ) 通常の機種の 4/5
            MAX_TIME_PROGRAM_LINE_FAST_LC = 320;
            // ver.1.49.8.0 ファンクションフレームコードの制命令数拡張 <----------

            // ver.1.54.6.0 不正なメソッドを作成可能となっている箇所の修正---------->
            CHANGE_PRETREATMENT_OVERRAP_TIME = 1000.0;
            ACQUISITION_CYCLE_TIME_OPTIMIZATION_ROMVERSION = 2.0; //固定
            // ver.1.54.6.0 不正なメソッドを作成可能となっている箇所の修正<----------

            //VerUP 2010/03/19 最大停止時間は9999.9
            MAX_STOP_TIME = 9999.9;
            //VerUP 2010/03/19 ウオームアップ時間は0｜100～1000でUIを作成せず固定値で範囲チェック
            MIN_WAIT_TIME = 0;
            MAX_WAIT_TIME = 1000;
            //VerUP 2010/03/19 ウオームアップ流量は0.000｜0.050～10.000でUIを作成せず定値で範囲チェック
            MIN_PUMP_FLOW = 0.000;
            MAX_PUMP_FLOW = 10.000;
            //VerUP 2010/09/07 ウオームアップ流量がLC20ADか30ADか判別し、小数点桁数を返す箇所を追加
            WAIT_TIME_DECIMAL_LC30AD = 4;
            WAIT_TIME_DECIMAL_LC20AD = 3;

            _xmlSerializer = new MethodDataSerializer();
            MethodPropertyManager propertyManager = new MethodPropertyManager();
            propertyManager.LoadPropertyDescription();

            // Readonly static fields may be passed by ref only inside the static constructor,
            // which is why the bounds are filled here and not by a helper called later.
            GetLimit(propertyManager, "StopTime",
                     ref MIN_TIMEPROGRAM_TIME, ref MAX_TIMEPROGRAM_TIME);
            // 初期値＝最小値と決めうちの値にしておく
            INIT_TIMEPROGRAM_TIME = MIN_TIMEPROGRAM_TIME;
        }

        /// <summary>
        /// Accepts either an integer or a double limit. A double limit is truncated toward zero by
        /// the cast, so a range of 9.9 to 99.9 becomes 9 to 99. If the description is null or
        /// neither type, both refs keep their incoming values.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
                                     ref int minValue, ref int maxValue)
        {
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MaxValue;
            }
            else if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }
        }

        /// <summary>
        /// Fills the limits first, then the default. An integer default is taken as is and a double
        /// default is truncated, so 2.7 becomes 2. If the description offers no default, initValue
        /// is left unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
                                     ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue defaultValue =
                    ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)desc).CreateDefaultValue();
                if (defaultValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)defaultValue).Value;
                }
                else if (defaultValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (int)((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)defaultValue).Value;
                }
            }
        }

        /// <summary>
        /// Only a double limit is accepted here. An integer limit leaves both values unchanged,
        /// unlike the integer overload, which converts either kind.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
                                     ref double minValue, ref double maxValue)
        {
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }
        }

        /// <summary>
        /// Only a double default is copied into initValue. An integer default is ignored, and
        /// initValue keeps its prior value.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
                                     ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue defaultValue =
                    ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)desc).CreateDefaultValue();
                if (defaultValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)defaultValue).Value;
                }
            }
        }

        /// <summary>
        /// Written as an attribute of the SysconMethod element rather than as a child element.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public EnumComponentID Type { get; set; }
        public EnumSysconType Model { get; set; }
        public string ConfigurationXml { get; set; }

        //V2.7以降は、stoptimeは必須では無い
        public double StopTime { get; set; }

        /// <summary>
        /// Can be null after deserialization or assignment. Rows inside it can also be null.
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        public bool Power { get; set; }
        public int Event { get; set; }

        public bool ExecuteAutoPurge { get; set; }
        //V2.7以降
        //バックアップ対応（プロパティ名もバックアップ用に変更）
        public int WarmUpWaitTime { get; set; }
        public double WarmUpFlow { get; set; }
        public double WarmUpFlowB { get; set; }
        public double WarmUpFlowC { get; set; }
        public double WarmUpFlowD { get; set; }

        //V2.9UP
        //リカバリーポンプ
        public bool ReccoveryPumpState { get; set; }

        //V2.10UP
        //オーブンをオートセットアップ後に自動的に温調ONする
        public bool OvenTurnOnAfterPurge { get; set; }

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers cast the result back to MethodData.
        /// </summary>
        public object Clone()
        {
            return new MethodData(this);
        }

        /// <summary>
        /// A new method starts at the current VERSION as a SYSCON component, with an empty time
        /// program so rows can be added without a null check. Model and the other values keep their
        /// type defaults.
        /// </summary>
        public MethodData()
        {
            Version = VERSION;
            Type = EnumComponentID.SYSCON;

            TimeProgram = new List<TimeProgramData>();
        }

        /// <summary>
        /// Copies every property. Each non-null time-program row is copied through its own Clone,
        /// and null rows stay null at the same positions. Strings are shared by reference.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            Version = obj.Version;
            Type = obj.Type;
            Model = obj.Model;
            ConfigurationXml = obj.ConfigurationXml;
            StopTime = obj.StopTime;
            ExecuteAutoPurge = obj.ExecuteAutoPurge;

            // A null source list leaves this list null rather than empty, because this constructor
            // does not run the parameterless one.
            if (obj.TimeProgram != null)
            {
                TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData param in obj.TimeProgram)
                {
                    if (param != null)
                        this.TimeProgram.Add((TimeProgramData)param.Clone());
                    else
                        this.TimeProgram.Add(null);
                }
            }

            Power = obj.Power;
            Event = obj.Event;
            WarmUpWaitTime = obj.WarmUpWaitTime;
            WarmUpFlow = obj.WarmUpFlow;
            WarmUpFlowB = obj.WarmUpFlowB;
            WarmUpFlowC = obj.WarmUpFlowC;
            WarmUpFlowD = obj.WarmUpFlowD;

            //V2.9UP
            ReccoveryPumpState = obj.ReccoveryPumpState;

            OvenTurnOnAfterPurge = obj.OvenTurnOnAfterPurge;
        }
    }
}
