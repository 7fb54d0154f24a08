/*
 * Holds six autosampler system-check counters and, for each, a three-slot array of limits indexed
 * by MIN, MAX and INIT. SetSamplerType builds a ConfigPropertyManager for the sampler model, loads
 * its property descriptions and has GetLimit fill every limit array from one key per counter. The
 * Validete methods then check a candidate value against the MIN and MAX slots through
 * ValidateData, and GetInitializeData builds a new object whose counters are taken from the INIT
 * slots. Until SetSamplerType has run, every array is all zeros, so validation accepts only 0 and
 * GetInitializeData returns all-zero counters. Clone copies both the counters and the limit
 * arrays.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    using System;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// System check値
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        /// <summary>Minの略で要素の順番を表す値</summary>
        public static readonly int MIN = 0;

        /// <summary>Maxの略で要素の順番を表す値</summary>
        public static readonly int MAX = 1;

        /// <summary>Initの略で要素の順番を表す値</summary>
        public static readonly int INIT = 2;

        /// <summary>インジェクション数の上限値、下限値</summary>
        private int[] _injection = new int[3];

        /// <summary>高圧切替バルブロータ回転数の上限値、下限値</summary>
        private int[] _highPressureValveRotations = new int[3];

        /// <summary>高圧側ステータ使用数の上限値、下限値</summary>
        private int[] _highPressureValveStatorUsed = new int[3];

        /// <summary>低圧切替バルブロータ回転数の上限値、下限値</summary>
        private int[] _lowPressureValveRotations = new int[3];

        /// <summary>低圧側ステータ使用数の上限値、下限値</summary>
        private int[] _lowPressureValveStatorUsed = new int[3];

        /// <summary>リンスポンプ動作時間の上限値、下限値</summary>
        private int[] _rinsePumpOperatingTime = new int[3];

        /// <summary>インジェクション数</summary>
        public int Injection
        {
            // The counter properties store any int without checking it; a range check happens only
            // when a caller passes the value to the matching Validete method.
            get;
            set;
        }

        /// <summary>高圧切替バルブロータ回転数</summary>
        public int HighPressureValveRotations
        {
            get;
            set;
        }

        /// <summary>高圧側ステータ使用数</summary>
        public int HighPressureValveStatorUsed
        {
            get;
            set;
        }

        /// <summary>低圧切替バルブロータ回転数</summary>
        public int LowPressureValveRotations
        {
            get;
            set;
        }

        /// <summary>低圧側ステータ使用数</summary>
        public int LowPressureValveStatorUsed
        {
            get;
            set;
        }

        /// <summary>リンスポンプ動作時間</summary>
        public int RinsePumpOperatingTime
        {
            get;
            set;
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckData()
        {
        }

        /// <summary>
        /// クローンコンストラクタ
        /// </summary>
        /// <param name="obj">コピー元</param>
        protected SystemCheckData(SystemCheckData obj)
        {
            // The six current values and copies of the min/max/init arrays are carried over, so a
            // clone validates against the same limits as the original.
            this.Injection = obj.Injection;
            this.HighPressureValveRotations = obj.HighPressureValveRotations;
            this.HighPressureValveStatorUsed = obj.HighPressureValveStatorUsed;
            this.LowPressureValveRotations = obj.LowPressureValveRotations;
            this.LowPressureValveStatorUsed = obj.LowPressureValveStatorUsed;
            this.RinsePumpOperatingTime = obj.RinsePumpOperatingTime;
            // Array.Clone gives each copy its own array, so a later SetSamplerType call on either
            // object rewrites only that object's limits.
            this._injection = (int[])obj._injection.Clone();
            this._highPressureValveRotations = (int[])obj._highPressureValveRotations.Clone();
            this._highPressureValveStatorUsed = (int[])obj._highPressureValveStatorUsed.Clone();
            this._lowPressureValveRotations = (int[])obj._lowPressureValveRotations.Clone();
            this._lowPressureValveStatorUsed = (int[])obj._lowPressureValveStatorUsed.Clone();
            this._rinsePumpOperatingTime = (int[])obj._rinsePumpOperatingTime.Clone();
        }
        #endregion

        #region 潜在
        /// <summary>
        /// 潜在制限値の取得
        /// </summary>
        /// <param name="propertyManager">潜在制限値取得のためのプロパティマネージャ</param>
        /// <param name="id">項目のキー</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="initValue">初期値</param>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // These defaults stay in place for any part the description does not supply: range 0
            // to int.MaxValue and initial value 0. A null description fails every `is` test below
            // and keeps all three defaults.
            minValue = 0;
            maxValue = int.MaxValue;
            initValue = 0;
            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            // Integer limit descriptions are checked first, so the double branch is used only when
            // the description is not an integer limit.
            if (desc is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)desc).MaxValue;
            }
            else if (desc is IUCKeyIdentificationLimitDouble)
            {
                // The cast truncates toward zero, so a double range of 0.5 to 99.9 becomes 0 to
                // 99.
                minValue = (int)((IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }

            // The default value is read independently of the limits. A description can supply a
            // range without a default, or a default without a range. The initial value is not
            // clamped into the range.
            if (desc is IUCKeyIdentificationDefault)
            {
                IUCKeyValue val = ((IUCKeyIdentificationDefault)desc).CreateDefaultValue();
                if (val is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)val).Value;
                }
                else if (val is IUCKeyValueDouble)
                {
                    // A double default is truncated in the same way, so 12.7 becomes 12.
                    initValue = (int)((IUCKeyValueDouble)val).Value;
                }
            }
        }

        /// <summary>
        /// 初期化データの取得
        /// </summary>
        /// <returns>初期化データ</returns>
        public SystemCheckData GetInitializeData()
        {
            // Only the six counters are set. The new object's limit arrays are still all zeros, so
            // calling its own Validete methods accepts only 0 until SetSamplerType is called on
            // it.
            SystemCheckData retObj = new SystemCheckData()
            {
                Injection = this._injection[INIT],
                HighPressureValveRotations = this._highPressureValveRotations[INIT],
                HighPressureValveStatorUsed = this._highPressureValveStatorUsed[INIT],
                LowPressureValveRotations = this._lowPressureValveRotations[INIT],
                LowPressureValveStatorUsed = this._lowPressureValveStatorUsed[INIT],
                RinsePumpOperatingTime = this._rinsePumpOperatingTime[INIT],
            };
            return retObj;
        }
        #endregion

        /// <summary>
        /// データバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <param name="message">メッセージ</param>
        /// <returns>True：正常、False：異常</returns>
        private bool ValidateData(int value, int min, int max, int decimalPoint, out string message)
        {
            // On success the message stays empty, so callers can rely on it being non-null either
            // way.
            message = "";
            // Both bounds are inclusive. For example, with min 0 and max 100, 0 and 100 pass and
            // 101 fails. If min is greater than max, every value fails.
            bool ret = min <= value && value <= max;
            if (!ret)
            {
                // The third format argument is the step size 10^-decimalPoint: decimalPoint 0
                // gives 1, and decimalPoint 1 gives 0.1. Min and max are passed as raw ints and
                // are not scaled by decimalPoint.
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, Math.Pow(10, -1 * decimalPoint));
            }

            return ret;
        }

        /// <summary>
        /// インジェクション数のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteInjection(int value, out string message, int decimalPoint = 0)
        {
            // decimalPoint only changes the step shown in the error message and never changes the
            // bounds. With the default 0, a failed check for an injection range of 0 to 100
            // reports min 0, max 100 and step 1.
            return ValidateData(value, this._injection[MIN], this._injection[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 高圧切替バルブロータ回転数のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteHighPressureValveRotations(int value, out string message, int decimalPoint = 0)
        {
            // Uses the MIN and MAX slots filled from the "SystemCheck_HighPressureValveRotations"
            // key.
            return ValidateData(value, this._highPressureValveRotations[MIN], this._highPressureValveRotations[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 高圧側ステータ使用数のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteHighPressureValveStatorUsed(int value, out string message, int decimalPoint = 0)
        {
            // Uses the MIN and MAX slots filled from the "SystemCheck_HighPressureValveStatorUsed"
            // key.
            return ValidateData(value, this._highPressureValveStatorUsed[MIN], this._highPressureValveStatorUsed[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 低圧切替バルブロータ回転数のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteLowPressureValveRotations(int value, out string message, int decimalPoint = 0)
        {
            // Uses the MIN and MAX slots filled from the "SystemCheck_LowPressureValveRotations"
            // key.
            return ValidateData(value, this._lowPressureValveRotations[MIN], this._lowPressureValveRotations[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 低圧側ステータ使用数のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteLowPressureValveStatorUsed(int value, out string message, int decimalPoint = 0)
        {
            // Uses the MIN and MAX slots filled from the "SystemCheck_LowPressureValveStatorUsed"
            // key.
            return ValidateData(value, this._lowPressureValveStatorUsed[MIN], this._lowPressureValveStatorUsed[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// リンスポンプ動作時間のバリデート処理
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="message">メッセージ</param>
        /// <param name="decimalPoint">小数点位置</param>
        /// <returns>True：正常、False：異常</returns>
        internal bool ValideteRinsePumpOperatingTime(int value, out string message, int decimalPoint = 0)
        {
            // Uses the MIN and MAX slots filled from the "SystemCheck_RinsePumpOperatingTime" key.
            // This is the last counter that SetSamplerType fills.
            return ValidateData(value, this._rinsePumpOperatingTime[MIN], this._rinsePumpOperatingTime[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// サンプラー種別設定
        /// </summary>
        /// <param name="type">オートサンプラの種類</param>
        internal void SetSamplerType(EnumSamplerType type)
        {
            // 未確定はCTC相当としてスペックを取得
            if (type == EnumSamplerType.Unknown)
            {
                // The parameter is reassigned before the manager is built, so Unknown and SIL30AC
                // load the same descriptions.
                type = EnumSamplerType.SIL30AC;
            }

            // CBM20AのDLロジック内で、プロパティマネージャへのモデルセットが存在するため、CTCでの実装で問題なし
            ConfigPropertyManager config = new ConfigPropertyManager()
            {
                Model = type
            };

            // Descriptions must be loaded before the GetLimit calls below query them by key.
            config.LoadPropertyDescription();

            // 各スペック情報詳細の取得
            // インジェクション数
            GetLimit(config, "SystemCheck_Injections", ref this._injection[MIN], ref this._injection[MAX], ref this._injection[INIT]);
            // 高圧切替バルブロータ回転数
            GetLimit(config, "SystemCheck_HighPressureValveRotations", ref this._highPressureValveRotations[MIN], ref this._highPressureValveRotations[MAX], ref this._highPressureValveRotations[INIT]);
            // 高圧側ステータ使用数
            GetLimit(config, "SystemCheck_HighPressureValveStatorUsed", ref this._highPressureValveStatorUsed[MIN], ref this._highPressureValveStatorUsed[MAX], ref this._highPressureValveStatorUsed[INIT]);
            // 低圧切替バルブロータ回転数
            GetLimit(config, "SystemCheck_LowPressureValveRotations", ref this._lowPressureValveRotations[MIN], ref this._lowPressureValveRotations[MAX], ref this._lowPressureValveRotations[INIT]);
            // 低圧側ステータ使用数
            GetLimit(config, "SystemCheck_LowPressureValveStatorUsed", ref this._lowPressureValveStatorUsed[MIN], ref this._lowPressureValveStatorUsed[MAX], ref this._lowPressureValveStatorUsed[INIT]);
            // リンスポンプ動作時間
            GetLimit(config, "SystemCheck_RinsePumpOperatingTime", ref this._rinsePumpOperatingTime[MIN], ref this._rinsePumpOperatingTime[MAX], ref this._rinsePumpOperatingTime[INIT]);
        }

        #region インタフェース
        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>SystemCheckData</returns>
        public object Clone()
        {
            // The six counter values and the limit arrays are copied by the clone constructor.
            return new SystemCheckData(this);
        }
        #endregion
    }
}
