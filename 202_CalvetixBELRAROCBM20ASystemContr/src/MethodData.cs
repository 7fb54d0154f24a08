/*
 * Holds the XML-serialisable system controller method (root element SysconMethod): component type
 * and model, configuration XML, stop time, time-program rows, power, event and warm-up settings
 * used after auto purge. A static constructor runs once before first use, creates one shared
 * serializer and reads the StopTime property description into the minimum, maximum and initial
 * time-program limits, next to fixed limits for rows, waits, flow and display digits. New
 * instances start with the current version and an empty time program. Clone goes through the copy
 * constructor, which clones each time-program row so that copies do not share row objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// システムコントローラメソッドクラス
    /// </summary>
    [Serializable, XmlRoot("SysconMethod")]
    public class MethodData : ISerializableData, ICloneable
    {
        #region インナークラス

        #endregion

        #region フィールド
        /// <summary>
        /// MethodData.xsdのversion
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// XmlSerializerインスタンス。
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        #endregion

        #region プロパティ
        /// <summary>
        /// シリアライザオブジェクト。
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Returns the single static serializer made in the static constructor; GetSerializer
            // returns the same instance, so all MethodData objects share it.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version
        {
            // Written as the Version XML attribute; new instances get VERSION, copies keep the
            // source's value, and deserialised objects carry whatever the XML held.
            get;
            set;
        }

        #endregion

        #region コンストラクタ・デストラクタ

        static MethodData()
        {
            // The static constructor runs once before the first use of the type, so the serializer
            // and limit fields are ready before any instance or static member is touched. Static
            // fields that have fixed initial values, such as the row and flow limits, are set
            // before this body runs.
            _xmlSerializer = new MethodDataSerializer();

            //パラメータ管理クラス
            MethodPropertyManager manager = new MethodPropertyManager();
            // Descriptions must be loaded before GetDescription is asked for "StopTime" in the
            // next step.
            manager.LoadPropertyDescription();

            //タイムプログラム時間の設定
            GetLimit(manager, "StopTime", ref MIN_TIMEPROGRAM_TIME, ref MAX_TIMEPROGRAM_TIME);
            // The double overload of GetLimit fills the minimum and maximum only when the StopTime
            // description is a double limit; otherwise both stay at their default 0. The initial
            // value then copies the minimum, so a described range 0.0 to 1000.0 gives MIN 0.0, MAX
            // 1000.0 and INIT 0.0. Readonly statics can be passed by ref only inside this static
            // constructor.
            INIT_TIMEPROGRAM_TIME = MIN_TIMEPROGRAM_TIME;
        }

        /// <summary>
        /// RCプロパティ記述からInt系のデータの上限と下限を取得する
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        private static void GetLimit(MethodPropertyManager manager, string id, ref int minValue, ref int maxValue)
        {
            // Integer limits are checked first, and a double limit is accepted too, with each
            // bound truncated toward zero by the int cast, so 0.5 to 9.9 becomes 0 to 9. If the
            // description is neither kind, or the lookup gives null (the is test fails on null),
            // both bounds keep the caller's values.
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = manager.GetDescription(id);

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
        /// RCプロパティ記述からInt系のデータの上限と下限を取得する
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="initValue"></param>
        private static void GetLimit(MethodPropertyManager manager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // Reads the bounds first, then looks the description up again for its default value.
            // An int default is used as it is and a double default is truncated, while a missing
            // default or another value type leaves initValue unchanged.
            GetLimit(manager, id, ref minValue, ref maxValue);
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;

            desc = manager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                var defVal = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)desc).CreateDefaultValue();

                if (defVal is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)defVal).Value;
                }
                else if (defVal is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (int)((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)defVal).Value;
                }
            }
        }

        /// <summary>
        /// RCプロパティ記述からDouble系のデータの上限と下限を取得する
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        private static void GetLimit(MethodPropertyManager manager, string id, ref double minValue, ref double maxValue)
        {
            // Only double limits are read here; a description with integer limits leaves both
            // bounds as the caller passed them.
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;
            desc = manager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }
        }

        /// <summary>
        /// RCプロパティ記述からDouble系のデータの上限と下限を取得する
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="initValue"></param>
        private static void GetLimit(MethodPropertyManager manager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            // Bounds are read as in the overload above; initValue then takes the description's
            // default only when it is a double value, and an int default leaves it unchanged.
            GetLimit(manager, id, ref minValue, ref maxValue);
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;

            desc = manager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                var defVal = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)desc).CreateDefaultValue();

                if (defVal is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)defVal).Value;
                }
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// シリアライズ用のSerializerを返す
        /// </summary>
        /// <returns></returns>
        public System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            // Gives instance access to the shared static serializer, the same object the
            // Serializer property returns.
            return _xmlSerializer;
        }
        #endregion

        #region プライベートメソッド
        #endregion

        #region ICloneableメンバ

        /// <summary>
        /// このデータのディープ　コピーを作ります。
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Deep copy through the protected copy constructor; the result is typed object, so
            // callers cast it back to MethodData.
            return new MethodData(this);
        }

        #endregion
        #region インナークラス
        #endregion

        #region IQ　SYSCONメソッド

        /// <summary>
        /// コンポーネントの種別
        /// </summary>
        public EnumComponentID Type
        {
            // Set to SYSCON by the public constructor.
            get;
            set;
        }

        /// <summary>
        /// コンポーネントの型番
        /// </summary>
        public EnumSysconType Model
        {
            get;
            set;
        }

        /// <summary>
        /// 構成情報XML
        /// </summary>
        public string ConfigurationXml
        {
            get;
            set;
        }

        /// <summary>
        /// ストップタイム
        /// </summary>
        public double StopTime
        {
            // The setter stores any value; the described StopTime range is kept separately in
            // MIN_TIMEPROGRAM_TIME and MAX_TIMEPROGRAM_TIME.
            get;
            set;
        }

        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram
        {
            // The public constructor starts this as an empty list, but a copy of an instance whose
            // list is null keeps null, so readers should not assume a list is present.
            get;
            set;
        }

        /// <summary>
        /// 電源
        /// </summary>
        public bool Power
        {
            get;
            set;
        }

        /// <summary>
        /// Event
        /// </summary>
        public int Event
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurgeを実行するかどうか
        /// </summary>
        public bool ExecuteAutoPurge
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurge後のレコメンド待機時間
        /// </summary>
        public int WarmUpWaitTime
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurge後に使用するフロー
        /// </summary>
        public double WarmUpFlow
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurge後に使用するBフロー
        /// </summary>
        public double WarmUpFlowB
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurge後に使用するCフロー
        /// </summary>
        public double WarmUpFlowC
        {
            get;
            set;
        }

        /// <summary>
        /// AutoPurge後に使用するDフロー
        /// </summary>
        public double WarmUpFlowD
        {
            get;
            set;
        }

        /// <summary>
        /// リカバリーポンプの動作状態
        /// </summary>
        public bool ReccoveryPumpState
        {
            get;
            set;
        }

        /// <summary>
        /// オーブン
        /// </summary>
        public bool OvenTurnOnAfterPurge
        {
            get;
            set;
        }

        /// <summary>
        /// ストップタイム、タイムプログラムの時間の最小値
        /// </summary>
        internal static readonly double MIN_TIMEPROGRAM_TIME;

        /// <summary>
        /// ストップタイム、タイムプログラムの時間の最大値
        /// </summary>
        internal static readonly double MAX_TIMEPROGRAM_TIME;

        /// <summary>
        /// ストップタイム、タイムプログラムの時間の初期値
        /// </summary>
        internal static readonly double INIT_TIMEPROGRAM_TIME;

        /// <summary>
        /// タイムプログラムの最大行数
        /// </summary>
        internal static readonly int MAX_TIME_PROGRAM_LINE = 400;

        /// <summary>
        /// タイムプログラムの最大行数
        /// </summary>
        internal static readonly int MAX_TIME_PROGRAM_LINE_FAST_LC = 320;

        /// <summary>
        /// プレトリートメントのオーバーラップ時間
        /// </summary>
        internal static readonly double CHANGE_PRETREATMENT_OVERRAP_TIME = 1000;

        /// <summary>
        /// 測定時間が「XX.YYYY分」となる事を可能にするためのROMバージョン
        /// </summary>
        internal static readonly double ACQUISITION_CYCLE_TIME_OPTIMIZATION_ROMVERSION = 2.0;

        /// <summary>
        /// ストップタイムの上限値
        /// </summary>
        internal static readonly double MAX_STOP_TIME = 9999.9;

        /// <summary>
        /// WAITの最小値
        /// </summary>
        internal static readonly int MIN_WAIT_TIME = 0;

        /// <summary>
        /// WAITの最大値
        /// </summary>
        internal static readonly int MAX_WAIT_TIME = 1000;

        /// <summary>
        /// 流量の最小値
        /// </summary>
        internal static readonly double MIN_PUMP_FLOW = 0;

        /// <summary>
        /// 流量の最大値
        /// </summary>
        internal static readonly double MAX_PUMP_FLOW = 10;

        /// <summary>
        /// Wait Time表示桁数：LC-30
        /// </summary>
        internal static readonly int WAIT_TIME_DECIMAL_LC30AD = 4;

        /// <summary>
        /// Wait Time表示桁数：LC-20
        /// </summary>
        internal static readonly int WAIT_TIME_DECIMAL_LC20AD = 3;

        #region サーバー仕様
        #endregion

        /// <summary>
        /// LCメソッドをコピーする
        /// </summary>
        /// <param name="obj"></param>
        protected MethodData(MethodData obj)
        {
            //基本
            this.Version = obj.Version;
            // Enum, number and Boolean values are copied directly; the configuration string is
            // shared by reference, since strings cannot be changed.
            this.Type = obj.Type;
            this.Model = obj.Model;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.StopTime = obj.StopTime;
            this.ExecuteAutoPurge = obj.ExecuteAutoPurge;
            // When the source has no list, TimeProgram is never assigned here and stays null
            // instead of becoming empty.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData item in obj.TimeProgram)
                {
                    // Null rows are kept as null so the copy has the same length and row
                    // positions; each other row is replaced by the result of its own Clone.
                    if (item != null)
                    {
                        this.TimeProgram.Add((TimeProgramData)item.Clone());
                    }
                    else
                    {
                        this.TimeProgram.Add(null);
                    }
                }
            }
            // The remaining settings are copied one at a time; a property added to the class must
            // also be copied here, or clones will carry its default value.
            this.Power = obj.Power;
            this.Event = obj.Event;
            this.WarmUpWaitTime = obj.WarmUpWaitTime;
            this.WarmUpFlow = obj.WarmUpFlow;
            this.WarmUpFlowB = obj.WarmUpFlowB;
            this.WarmUpFlowC = obj.WarmUpFlowC;
            this.WarmUpFlowD = obj.WarmUpFlowD;
            this.ReccoveryPumpState = obj.ReccoveryPumpState;
            this.OvenTurnOnAfterPurge = obj.OvenTurnOnAfterPurge;
        }

        /// <summary>
        /// LCメソッド
        /// </summary>
        public MethodData()
        {
            // All other properties keep their type defaults (0, false or null); StopTime starts at
            // 0 here, not at INIT_TIMEPROGRAM_TIME.
            this.Version = VERSION;
            this.Type = EnumComponentID.SYSCON;
            this.TimeProgram = new List<TimeProgramData>();
        }
        #endregion


    }
}
