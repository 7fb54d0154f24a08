/*
 * Holds the Xe lamp change interval used by the system check settings. Its allowed range and
 * initial value are read once, in the static constructor, from the configuration property
 * description SystemCheck_XeLampChangeInterval. GetInitializeData and ValidateXeLampChangeInterval
 * then use those cached limits. If the description supplies no limit or no integer default, the
 * matching values stay 0, so only 0 passes validation.
 */
using Calvetix.LCDriver.DataHelper;
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Resources;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// システムチェックデータクラス
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        #region 定数
        /// <summary>
        /// These are assigned only by the static constructor, through ref arguments to GetLimit.
        /// Assigning readonly static fields that way is allowed there.
        /// </summary>
        internal static readonly int MIN_XE_INTERVAL;
        internal static readonly int MAX_XE_INTERVAL;
        internal static readonly int INIT_XE_INTERVAL;
        #endregion

        #region プロパティ
        /// <summary>
        /// Lamp交換間隔
        /// </summary>
        public int XeLampChangeInterval
        {
            get;
            set;
        }
        #endregion

        #region ICloneable implement
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// A ConfigPropertyManager is built and its descriptions loaded before the limits can be
        /// looked up.
        /// </summary>
        static SystemCheckData()
        {
            ConfigPropertyManager man = new ConfigPropertyManager();
            man.LoadPropertyDescription();

            GetLimit(man, "SystemCheck_XeLampChangeInterval", ref MIN_XE_INTERVAL, ref MAX_XE_INTERVAL, ref INIT_XE_INTERVAL);
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 上限、下限を取得する。
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">取得したい項目</param>
        /// <param name="minValue">下限時のref引数</param>
        /// <param name="maxValue">上限時のref引数</param>
        /// <param name="initValue">初期値のref引数</param>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // When no description is found, none of the type checks below match, and all three ref
            // values are left unchanged.
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);

            if (key is IUCKeyIdentificationLimitInt)
            {
                minValue = (key as IUCKeyIdentificationLimitInt).MinValue;
                maxValue = (key as IUCKeyIdentificationLimitInt).MaxValue;
            }
            else if (key is IUCKeyIdentificationLimitDouble)
            {
                // Double limits are truncated toward zero. For example, a range of 0.5 to 99.9
                // becomes 0 to 99.
                minValue = (int)(key as IUCKeyIdentificationLimitDouble).MinValue;
                maxValue = (int)(key as IUCKeyIdentificationLimitDouble).MaxValue;
            }

            // The initial value is taken only when the default value is an integer key value. Any
            // other default leaves initValue as it was.
            if (key is IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue defValue = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                if (defValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = (defValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt).Value;
                }
            }
        }

        /// <summary>
        /// 上限、下限を取得する。
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="id">取得したい項目</param>
        /// <param name="minValue">下限時のref引数</param>
        /// <param name="maxValue">上限時のref引数</param>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);

            if (key is IUCKeyIdentificationLimitDouble)
            {
                minValue = (key as IUCKeyIdentificationLimitDouble).MinValue;
                maxValue = (key as IUCKeyIdentificationLimitDouble).MaxValue;
            }
        }
        #endregion

        #region internalメソッド
        /// <summary>
        /// 初期値を持つSystemCheckDataを返す。
        /// </summary>
        /// <returns>SystemCheckData</returns>
        internal SystemCheckData GetInitializeData()
        {
            // The current instance is not used. The result is always a fresh object carrying the
            // cached initial interval.
            SystemCheckData ret = new SystemCheckData();

            ret.XeLampChangeInterval = INIT_XE_INTERVAL;

            return ret;
        }

        /// <summary>
        /// Both bounds are inclusive. With limits 1 and 100, the values 1 and 100 pass, while 0 and
        /// 101 fail.
        /// </summary>
        internal bool ValidateXeLampChangeInterval(int value) { return (MIN_XE_INTERVAL <= value && value <= MAX_XE_INTERVAL); }
        #endregion
    }
}
