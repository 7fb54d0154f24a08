/*
 * Holds six integer settings for a system check. For each setting it also keeps a three-element
 * array of minimum, maximum and default, indexed by MIN, MAX and INIT. SetSamplerType fills those
 * arrays from the property descriptions for a sampler model, and each per-setting validator
 * compares a value against that setting's minimum and maximum. Until SetSamplerType has run, every
 * array is all zero, so the validators accept only 0 and GetInitializeData reports zeros.
 * GetInitializeData and Clone each return a new instance, but only Clone carries the limit arrays
 * over.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// システムチェック動作条件設定クラス
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        #region 公開フィールド
        /// <summary>
        /// 最小値index
        /// </summary>
        public static readonly int MIN = 0;
        /// <summary>
        /// 最大値index
        /// </summary>
        public static readonly int MAX = 1;
        /// <summary>
        /// 初期値index
        /// </summary>
        public static readonly int INIT = 2;
        #endregion

        #region プロパティ
        /// <summary>
        /// 注入回数
        /// </summary>
        public int Injection { get; set; }

        /// <summary>
        /// 高圧側チェックバルブ駆動回数
        /// </summary>
        public int HighPressureValveRotations { get; set; }

        /// <summary>
        /// 高圧側チェックバルブ通液量
        /// </summary>
        public int HighPressureValveStatorUsed { get; set; }

        /// <summary>
        /// 低圧側チェックバルブ駆動回数
        /// </summary>
        public int LowPressureValveRotations { get; set; }

        /// <summary>
        /// 低圧側チェックバルブ通液量
        /// </summary>
        public int LowPressureValveStatorUsed { get; set; }

        /// <summary>
        /// リンスポンプ動作時間
        /// </summary>
        public int RinsePumpOperatingTime { get; set; }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 注入回数
        /// </summary>
        int[] _injection = new int[3];
        /// <summary>
        /// 高圧側チェックバルブ駆動回数
        /// </summary>
        int[] _highPressureValveRotations = new int[3];
        /// <summary>
        /// 高圧側チェックバルブ通液量
        /// </summary>
        int[] _highPressureValveStatorUsed = new int[3];
        /// <summary>
        /// 低圧側チェックバルブ駆動回数
        /// </summary>
        int[] _lowPressureValveRotations = new int[3];
        /// <summary>
        /// 低圧側チェックバルブ通液量
        /// </summary>
        int[] _lowPressureValveStatorUsed = new int[3];
        /// <summary>
        /// リンスポンプ動作時間
        /// </summary>
        int[] _rinsePumpOperatingTime = new int[3];
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Leaves the six values at 0 and every limit array at {0, 0, 0}, so SetSamplerType must be
        /// called before validating.
        /// </summary>
        public SystemCheckData()
        {
        }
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
            // int[].Clone makes new arrays, so a later SetSamplerType on the clone leaves the
            // original's limits untouched, and the reverse also holds.
            this._injection = (int[])obj._injection.Clone();
            this._highPressureValveRotations = (int[])obj._highPressureValveRotations.Clone();
            this._highPressureValveStatorUsed = (int[])obj._highPressureValveStatorUsed.Clone();
            this._lowPressureValveRotations = (int[])obj._lowPressureValveRotations.Clone();
            this._lowPressureValveStatorUsed = (int[])obj._lowPressureValveStatorUsed.Clone();
            this._rinsePumpOperatingTime = (int[])obj._rinsePumpOperatingTime.Clone();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化判定用のデータを取得する
        /// </summary>
        /// <returns>初期化判定用のデータ</returns>
        public SystemCheckData GetInitializeData()
        {
            // The result is built with the default constructor. It carries this object's defaults
            // as its six current values, but its own limit arrays are all zero.
            SystemCheckData ret = new SystemCheckData();

            ret.Injection = this._injection[INIT];
            ret.HighPressureValveRotations = this._highPressureValveRotations[INIT];
            ret.HighPressureValveStatorUsed = this._highPressureValveStatorUsed[INIT];
            ret.LowPressureValveRotations = this._lowPressureValveRotations[INIT];
            ret.LowPressureValveStatorUsed = this._lowPressureValveStatorUsed[INIT];
            ret.RinsePumpOperatingTime = this._rinsePumpOperatingTime[INIT];

            return ret;
        }

        /// <summary>
        /// 値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="min">許容する最小値</param>
        /// <param name="max">許容する最大値</param>
        /// <param name="decimalPoint">桁数</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>検証結果</returns>
        private bool ValidateData(int value, int min, int max, int decimalPoint, out string message)
        {
            message = "";
            // isError holds true when min <= value <= max, inclusive at both ends, and is returned
            // unchanged, so true means the value passed. For example, with min 1 and max 100, 100
            // passes and 101 fails.
            bool isError = min <= value && value <= max;
            if (!isError)
            {
                // On failure the message is given min, max and a step of 10 to the power of minus
                // decimalPoint: decimalPoint 0 gives 1 and decimalPoint 1 gives 0.1. On success
                // the message stays empty.
                message = string.Format(
                    Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.ErrorMessage_InvalidRange,
                    min, max, Math.Pow(10.0, -1 * decimalPoint));
            }
            return isError;
        }

        /// <summary>
        /// 注入回数の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数</param>
        /// <returns>検証結果</returns>
        internal bool ValideteInjection(int value, out string message, int decimalPoint = 0)
        {
            // Checks the value against the injection limits loaded by SetSamplerType. decimalPoint
            // only changes the step shown in the failure message, not the range check.
            return ValidateData(value, this._injection[MIN], this._injection[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 高圧側チェックバルブ駆動回数の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数（デフォルト値 = 0）</param>
        /// <returns>検証結果</returns>
        internal bool ValideteHighPressureValveRotations(int value, out string message, int decimalPoint = 0)
        {
            // Follows the same pattern, using the high-pressure valve rotation minimum and
            // maximum.
            return ValidateData(value, this._highPressureValveRotations[MIN], this._highPressureValveRotations[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 高圧側チェックバルブ通液量の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数</param>
        /// <returns>検証結果</returns>
        internal bool ValideteHighPressureValveStatorUsed(int value, out string message, int decimalPoint = 0)
        {
            return ValidateData(value, this._highPressureValveStatorUsed[MIN], this._highPressureValveStatorUsed[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 低圧側チェックバルブ駆動回数の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数</param>
        /// <returns>検証結果</returns>
        internal bool ValideteLowPressureValveRotations(int value, out string message, int decimalPoint = 0)
        {
            return ValidateData(value, this._lowPressureValveRotations[MIN], this._lowPressureValveRotations[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 低圧側チェックバルブ通液量の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数</param>
        /// <returns>検証結果</returns>
        internal bool ValideteLowPressureValveStatorUsed(int value, out string message, int decimalPoint = 0)
        {
            return ValidateData(value, this._lowPressureValveStatorUsed[MIN], this._lowPressureValveStatorUsed[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// リンスポンプ動作時間の値の検証を行う
        /// </summary>
        /// <param name="value">検証対象の値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="decimalPoint">桁数</param>
        /// <returns>検証結果</returns>
        internal bool ValideteRinsePumpOperatingTime(int value, out string message, int decimalPoint = 0)
        {
            // Follows the same pattern for rinse pump operating time; like the others, it returns
            // true only inside the inclusive range.
            return ValidateData(value, this._rinsePumpOperatingTime[MIN], this._rinsePumpOperatingTime[MAX], decimalPoint, out message);
        }

        /// <summary>
        /// 最大値・最少値取得
        /// </summary>
        /// <param name="type">機種情報</param>
        internal void SetSamplerType(CommonData.EnumSamplerType type)
        {
            // An unknown model falls back to the SIL20AC limits, so the arrays are always loaded
            // for a concrete model.
            if (type == CommonData.EnumSamplerType.Unknown)
            {
                type = CommonData.EnumSamplerType.SIL20AC;
            }

            // A fresh manager is built for each call; it is given the model and then loads its
            // property descriptions before any limit is read.
            ConfigPropertyManager manager = new ConfigPropertyManager();
            manager.Model = type; // モデル設定
            manager.LoadPropertyDescription(); // 制限

            // 制限取得
            GetLimit(manager, "SystemCheck_Injections", ref _injection[MIN], ref _injection[MAX], ref _injection[INIT]);
            // Each ref points straight into an array element, so GetLimit writes the minimum,
            // maximum and default into slots MIN, MAX and INIT. Because GetLimit always assigns
            // all three, these six calls overwrite all eighteen entries.
            GetLimit(manager, "SystemCheck_HighPressureValveRotations", ref _highPressureValveRotations[MIN], ref _highPressureValveRotations[MAX], ref _highPressureValveRotations[INIT]);
            GetLimit(manager, "SystemCheck_HighPressureValveStatorUsed", ref _highPressureValveStatorUsed[MIN], ref _highPressureValveStatorUsed[MAX], ref _highPressureValveStatorUsed[INIT]);
            GetLimit(manager, "SystemCheck_LowPressureValveRotations", ref _lowPressureValveRotations[MIN], ref _lowPressureValveRotations[MAX], ref _lowPressureValveRotations[INIT]);
            GetLimit(manager, "SystemCheck_LowPressureValveStatorUsed", ref _lowPressureValveStatorUsed[MIN], ref _lowPressureValveStatorUsed[MAX], ref _lowPressureValveStatorUsed[INIT]);
            GetLimit(manager, "SystemCheck_RinsePumpOperatingTime", ref _rinsePumpOperatingTime[MIN], ref _rinsePumpOperatingTime[MAX], ref _rinsePumpOperatingTime[INIT]);
        }

        /// <summary>
        /// リモート通信制限の最小値，最大値を取得する
        /// </summary>
        /// <param name="propertyManager">AIC通信プロパティ制限管理</param>
        /// <param name="id">ID</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="initValue">初期値</param>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // These defaults apply when the description has no limits: the range becomes 0 to
            // int.MaxValue and the default becomes 0. A null description fails every is-test
            // below, so it also keeps these values.
            minValue = 0;
            maxValue = int.MaxValue;
            initValue = 0;

            // IRCKeyIdentification型の変数を作る
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification identification = null;

            // 指定したIDに関連づけられたDescriptionが返される
            identification = propertyManager.GetDescription(id);

            // 指定したパラメータに最大値、最小値が設定されていた場合
            if (identification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                //キャストしたidentificationから最小値、最大値を取得
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)identification).MinValue;
                // Integer limits are taken unchanged.
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)identification).MaxValue;
                
            }
            else if (identification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                // Double limits are cast to int, which truncates toward zero: 2.9 becomes 2 and
                // -1.5 becomes -1.
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)identification).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)identification).MaxValue;
            }

            // 指定したパラメータに初期値が設定されていた場合
            if (identification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                // 初期値を定義しているキーと値のペアからそれぞれ初期値を取得する
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue defaultValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)identification).CreateDefaultValue();

                // The default is checked separately from the limits, so a description can supply
                // limits, a default, both or neither. An int default is used as it is.
                if (defaultValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    //正常なパラメータが返された場合
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)defaultValue).Value;
                }
                else if (defaultValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    // A double default is truncated the same way, so 10.7 becomes 10.
                    initValue = (int)((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)defaultValue).Value;
                }
            }
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns object, as ICloneable requires, so callers cast the result back to
            // SystemCheckData.
            return new SystemCheckData(this);
        }

        #endregion
    }
}
