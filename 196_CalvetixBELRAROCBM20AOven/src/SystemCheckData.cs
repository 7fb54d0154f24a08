/*
 * Holds the two rotary valve switching counts used by the syringe system check, plus class-wide
 * minimum, maximum and initial values shared by every instance. The static constructor builds a
 * ConfigPropertyManager with a fixed oven model and valve setup, loads its property descriptions,
 * and overwrites the shared limits and initial values from the entries for the left and right
 * valve counts. A field initializer stays in effect when its description does not expose the
 * expected limit or default interface. GetInitializeData builds a fresh instance whose counts
 * follow each valve type, and ValidateRotaryValveRotations checks a count against the shared
 * range.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// メニュー「シミュレータ / シリンジシステムチェック」で使用するパラメータを定義するクラスです
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        #region ロータリーバルブ 切替回数

        /// <summary>
        /// 設定回数の最小値
        /// </summary>
        internal static readonly int MIN_ROTARY_VALVE_ROTAIONS = 15;

        /// <summary>
        /// 設定回数の最大値
        /// </summary>
        internal static readonly int MAX_ROTARY_VALVE_ROTAIONS = 9999995;

        /// <summary>
        /// 設定回数の初期値(12AH)
        /// </summary>
        internal static readonly int INIT_ROTARY_VALVE_ROTAIONS_FCV_12AH = 100005;

        /// <summary>
        /// 設定回数の初期値(32AH)
        /// </summary>
        internal static readonly int INIT_ROTARY_VALVE_ROTAIONS_FCV_32AH = 200005;

        #endregion

        #region プロパティ

        /// <summary>
        /// FCV-L ロータリーバルブ バルブ切替回数を取得、設定します
        /// </summary>
        public int RotaryValveL_Rotations { get; set; }

        /// <summary>
        /// FCV-R ロータリーバルブ バルブ切替回数を取得、設定します
        /// </summary>
        public int RotaryValveR_Rotations { get; set; }
        #endregion

        #region staticコンストラクタ
        /// <summary>
        /// class SystemCheckData の static コンストラクタ
        /// </summary>
        static SystemCheckData()
        {
            // The right-side lookup writes its range into these locals, which are then discarded,
            // so the shared min and max come only from the left-side entry and only the right-side
            // default is kept.
            int unusedMin = 0;
            int unusedMax = 0;

            // 値を取得するためだけに使用するのでパラメータは指定しない
            ConfigPropertyManager manager = new ConfigPropertyManager();

            // The left valve is set to FCV12AH and the right to FCV32AH, matching the
            // initial-value field that each GetLimit call below fills.
            manager.Model = EnumOvenType.CTO20AC;

            manager.ValveL_Installed = true;
            manager.ValveR_Installed = true;

            manager.ValveL_Model = EnumOvenValveType.FCV12AH;
            manager.ValveR_Model = EnumOvenValveType.FCV32AH;

            // Descriptions are loaded here, before the GetLimit calls below read them through
            // GetDescription.
            manager.LoadPropertyDescription();

            // 11AH、12AHはタイプ1
            GetLimit(manager, "SystemCheck_RotaryValveL_Rotations", ref MIN_ROTARY_VALVE_ROTAIONS, ref MAX_ROTARY_VALVE_ROTAIONS, ref INIT_ROTARY_VALVE_ROTAIONS_FCV_12AH);

            // 32AHはタイプ2
            GetLimit(manager, "SystemCheck_RotaryValveR_Rotations", ref unusedMin, ref unusedMax, ref INIT_ROTARY_VALVE_ROTAIONS_FCV_32AH);
        }
        #endregion

        #region 設定パラメータの上下限値 ヘルパーメソッド
        /// <summary>
        /// PropertyManagerの設定値から、min, maxの値を取得する
        /// </summary>
        /// <param name="propertyManager">設定メモリ管理オブジェクト</param>
        /// <param name="id">設定値のキー</param>
        /// <param name="minValue">設定値の最小値</param>
        /// <param name="maxValue">設定値の最大値</param>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);

            // A null description or one of another kind matches neither branch, so minValue and
            // maxValue keep the values they came in with.
            if (desc is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)desc).MaxValue;
            }
            else if (desc is IUCKeyIdentificationLimitDouble)
            {
                // Double limits are cast to int, which truncates toward zero, so 15.9 becomes 15.
                minValue = (int)((IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }
        }

        /// <summary>
        /// PropertyManagerの設定値とデフォルト値から、min, max, 初期値の値を取得する
        /// </summary>
        /// <param name="propertyManager">設定メモリ管理オブジェクト</param>
        /// <param name="id">設定値のキー</param>
        /// <param name="minValue">設定値の最小値</param>
        /// <param name="maxValue">設定値の最大値</param>
        /// <param name="initValue">設定値の初期値</param>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // The range is read first and the same description is fetched again for its default,
            // so initValue changes only when a default is exposed.
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);

            if (desc is IUCKeyIdentificationDefault)
            {
                // An int default is taken as is, a double default is truncated, and any other kind
                // leaves initValue unchanged.
                var def = ((IUCKeyIdentificationDefault)desc).CreateDefaultValue();

                if (def is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)def).Value;
                }
                else if (def is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (int)((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)def).Value;
                }

            }
        }
        #endregion

        #region セーブ・ロードに関わる処理
        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy is enough because both properties are ints, so the clone's counts
            // change independently of the original.
            return this.MemberwiseClone();
        }
        #endregion

        #region その他一般メソッド

        /// <summary>
        /// 機器構成によって適切なRotarvalvRotationsが変更された新しいSystemCheckDataを取得します.
        /// </summary>
        /// <param name="valveLType">FCV-Lのタイプ</param>
        /// <param name="valveRType">FCV-Rのタイプ</param>
        /// <returns>新しいSystemCheckData</returns>
        public SystemCheckData GetInitializeData(EnumOvenValveType valveLType, EnumOvenValveType valveRType)
        {
            // The new instance starts with both counts at 0 until each side is filled from its
            // valve type or copied from this instance.
            SystemCheckData instance = new SystemCheckData();

            // For GetInitializeData(FCV12AH, None), the left count becomes
            // INIT_ROTARY_VALVE_ROTAIONS_FCV_12AH (100005 unless the configuration overrode it)
            // and the right count is copied from this instance.
            if (valveLType != EnumOvenValveType.None)
            {
                instance.RotaryValveL_Rotations = GetInitialValveRotation(valveLType);
            }
            else
            {
                instance.RotaryValveL_Rotations = this.RotaryValveL_Rotations;
            }

            if (valveRType != EnumOvenValveType.None)
            {
                instance.RotaryValveR_Rotations = GetInitialValveRotation(valveRType);
            }
            else
            {
                instance.RotaryValveR_Rotations = this.RotaryValveR_Rotations;
            }

            return instance;
        }

        /// <summary>
        /// ロータリーバルブ回転数の値を検証します
        /// </summary>
        /// <param name="currentValue">ロータリーバルブ回転数</param>
        /// <returns>値が妥当か</returns>
        internal bool ValidateRotaryValveRotations(int currentValue)
        {
            // Both bounds are inclusive: with the initializer values, 15 and 9999995 pass while 14
            // and 9999996 fail.
            return MIN_ROTARY_VALVE_ROTAIONS <= currentValue && MAX_ROTARY_VALVE_ROTAIONS >= currentValue;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 初期値を返します
        /// </summary>
        /// <param name="valveType">FCVの型</param>
        /// <returns>FCVの初期値</returns>
        private int GetInitialValveRotation(EnumOvenValveType valveType)
        {
            int result = 0;
            switch (valveType)
            {
                // FCV14AH and FCV12AH share the 12AH initial value.
                case EnumOvenValveType.FCV14AH:
                    result = INIT_ROTARY_VALVE_ROTAIONS_FCV_12AH;
                    break;
                case EnumOvenValveType.FCV12AH:
                    result = INIT_ROTARY_VALVE_ROTAIONS_FCV_12AH;
                    break;
                case EnumOvenValveType.FCV32AH:
                    result = INIT_ROTARY_VALVE_ROTAIONS_FCV_32AH;
                    break;
                // None and any type not listed return 0; GetInitializeData copies the existing
                // count instead of calling this for None.
                case EnumOvenValveType.None:
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion
    }
}
