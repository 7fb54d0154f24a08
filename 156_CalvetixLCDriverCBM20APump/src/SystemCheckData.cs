/*
 * Holds the total delivered volume for a pump system check and checks it against a minimum/maximum
 * range read from module configuration. The constructor and SetPumpType fill the three-slot range
 * array through GetLimit, which looks up the "SystemCheck_TotalDeliveredVolume" description in a
 * ModuleConfigPropertyManager loaded for one pump model. ValidateData tests a candidate volume
 * against the MIN and MAX slots, and GetInitializeData builds a new instance whose volume is the
 * INIT slot. A range exists as soon as the constructor finishes, because it calls SetPumpType with
 * Unknown, which is loaded as LC30AD. Clone copies the array, so clones never share a range.
 */
using System;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// システムチェック用のデータクラスです。
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        #region フィールド

        /// <summary>
        /// 合計流量の最小値・最大値・初期値を保持する配列です。
        /// </summary>
        private int[] _volumeParameter = new int[3];

        /// <summary>
        /// 合計流量の最小値・最大値・初期値のインデックスの指定で使用する値を表します。
        /// </summary>
        private static readonly int MIN = 0;

        /// <summary>
        /// 合計流量の最小値・最大値・初期値のインデックスの指定で使用する値を表します。
        /// </summary>
        private static readonly int MAX = 1;

        /// <summary>
        /// 合計流量の最小値・最大値・初期値のインデックスの指定で使用する値を表します。
        /// </summary>
        private static readonly int INIT = 2;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="SystemCheckData"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SystemCheckData()
        {
            // システムチェックの初期化時には、標準パラメータの範囲で判断
            SetPumpType(EnumPumpType.Unknown);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 現在の送液総量を取得または設定します。
        /// </summary>
        public int TotalDeliveredVolume { get; set; }

        #endregion


        #region メソッド

        /// <summary>
        /// 合計流量の上限下限の値を取得します。
        /// </summary>
        /// <param name="propertyManager">パラメータ管理クラスのインスタンス。</param>
        /// <param name="id">KeyValueIdentificationのID。</param>
        /// <param name="minValue">下限値。</param>
        /// <param name="maxValue">上限値。</param>
        /// <param name="initValue">初期値。</param>
        private static void GetLimit(ModuleConfigPropertyManager propertyManager, string id,
                                                                ref int minValue, ref int maxValue, ref int initValue)
        {
            // The description can be of any kind; only the limit and default kinds checked below
            // change the output values.
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification keyIdentification = null;
            keyIdentification = propertyManager.GetDescription(id);

            // When the description is of neither limit kind, minValue and maxValue keep whatever
            // the referenced slots already held. On a fresh instance that is zero.
            if (keyIdentification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)keyIdentification).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)keyIdentification).MaxValue;
            }
            else if (keyIdentification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                // Double limits are cast to int, which truncates toward zero: 99.9 becomes 99 and
                // -0.5 becomes 0.
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)keyIdentification).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)keyIdentification).MaxValue;
            }

            // initValue changes only when a default exists and is an int value; otherwise the INIT
            // slot keeps its previous value.
            if (keyIdentification is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue result = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)keyIdentification).CreateDefaultValue();

                if (result is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)result).Value;
                }
            }
        }

        /// <summary>
        /// 初期データを返します。
        /// </summary>
        public SystemCheckData GetInitializeData()
        {
            // The new object loads its own range in its constructor, using the LC30AD limits. Only
            // its volume comes from this instance's INIT slot, not its pump type.
            return new SystemCheckData
            {
                TotalDeliveredVolume = _volumeParameter[INIT],
            };
        }

        /// <summary>
        /// データ範囲のチェックを行います。
        /// </summary>
        /// <param name="currentVolume">現在の送液総量。</param>
        internal bool ValidateData(int currentVolume)
        {
            // Same check as the overload below, with the error message thrown away.
            string dmy = "";
            return ValidateData(currentVolume, out dmy);
        }

        /// <summary>
        /// データ範囲のチェックを行います。
        /// </summary>
        /// <param name="currentVolume">現在の送液総量。</param>
        /// <param name="errorMessage">エラーメッセージ。</param>
        /// <param name="decimalPoint">小数点桁数。</param>
        internal bool ValidateData(int currentVolume, out string errorMessage, int decimalPoint = 0)
        {
            errorMessage = "";

            // Both bounds are inclusive. With MIN 0 and MAX 100, a volume of 100 passes and 101
            // fails.
            bool isSuccess = this._volumeParameter[MIN] <= currentVolume && currentVolume <= this._volumeParameter[MAX];
            if (!isSuccess)
            {

                // The third format argument is the input step, 10 to the power of -decimalPoint: 0
                // gives 1, and 2 gives 0.01. On success the message stays empty.
                errorMessage = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ErrorMessage_InvalidRange,
                    _volumeParameter[MIN], _volumeParameter[MAX], Math.Pow(10, -1 * decimalPoint));
            }

            return isSuccess;
        }

        /// <summary>
        /// Builds a fresh property manager for the model and overwrites all three range slots in
        /// place. Later ValidateData and GetInitializeData calls on this instance use the new
        /// range.
        /// </summary>
        internal void SetPumpType(EnumPumpType type)
        {
            // NONEは許可しない
            if (type == EnumPumpType.Unknown)
            {
                type = EnumPumpType.LC30AD;
            }

            ModuleConfigPropertyManager propertyManager = new ModuleConfigPropertyManager();
            propertyManager.Model = type;

            //モジュール要求パラメータの取得と設定
            propertyManager.LoadPropertyDescription();

            // Passing array elements by ref lets GetLimit write straight into _volumeParameter.
            GetLimit(propertyManager, "SystemCheck_TotalDeliveredVolume", ref _volumeParameter[MIN], ref _volumeParameter[MAX], ref _volumeParameter[INIT]);
        }


        #endregion


        #region IClone メンバ

        /// <summary>
        /// 現在のインスタンスの複製を作成します。
        /// </summary>
        public object Clone()
        {
            // The range array is copied, so calling SetPumpType on either object changes only
            // that object's range.
            SystemCheckData clone = (SystemCheckData)MemberwiseClone();
            clone._volumeParameter = (int[])_volumeParameter.Clone();
            return clone;
        }

        #endregion
    }
}
