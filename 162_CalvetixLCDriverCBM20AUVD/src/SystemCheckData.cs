/*
 * Holds the system check settings of the detector lamps: the replacement interval and the minimum
 * energy of the D2 lamp and of the W lamp. The static constructor loads the property descriptions
 * once and copies each setting's range and default into static fields. New instances take the
 * defaults, and the Validate methods check values against the ranges. Clone copies the four ints,
 * so the copy does not change with the original.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// システムチェックデータクラス (D2/W ランプの交換間隔と最低エネルギー)
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        #region 定数
        /// <summary>
        /// Limits and defaults read once from the configuration descriptions of the SPD-20AV,
        /// which holds both lamps.
        /// </summary>
        internal static readonly int MIN_D2_INTERVAL;
        internal static readonly int MAX_D2_INTERVAL;
        internal static readonly int INIT_D2_INTERVAL;
        internal static readonly int MIN_D2_ENERGY;
        internal static readonly int MAX_D2_ENERGY;
        internal static readonly int INIT_D2_ENERGY;
        internal static readonly int MIN_W_INTERVAL;
        internal static readonly int MAX_W_INTERVAL;
        internal static readonly int INIT_W_INTERVAL;
        internal static readonly int MIN_W_ENERGY;
        internal static readonly int MAX_W_ENERGY;
        internal static readonly int INIT_W_ENERGY;
        #endregion

        #region プロパティ
        /// <summary>D2ランプ交換間隔</summary>
        public int D2LampChangeInterval { get; set; }

        /// <summary>D2ランプ最低エネルギー</summary>
        public int MinimumD2LampEnergy { get; set; }

        /// <summary>Wランプ交換間隔</summary>
        public int WLampChangeInterval { get; set; }

        /// <summary>Wランプ最低エネルギー</summary>
        public int MinimumWLampEnergy { get; set; }
        #endregion

        #region コンストラクタ
        static SystemCheckData()
        {
            ConfigPropertyManager man = new ConfigPropertyManager();
            man.Model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20AV;
            // The descriptions must be loaded before GetDescription can find them.
            man.LoadPropertyDescription();

            // GetLimit assigns only what the description provides; a missing ID or a non-int
            // description leaves the fields at 0, and then only 0 passes validation.
            GetLimit(man, "SystemCheck_D2LampChangeInterval", ref MIN_D2_INTERVAL, ref MAX_D2_INTERVAL, ref INIT_D2_INTERVAL);
            GetLimit(man, "SystemCheck_MinimumD2LampEnergy", ref MIN_D2_ENERGY, ref MAX_D2_ENERGY, ref INIT_D2_ENERGY);
            GetLimit(man, "SystemCheck_WLampChangeInterval", ref MIN_W_INTERVAL, ref MAX_W_INTERVAL, ref INIT_W_INTERVAL);
            GetLimit(man, "SystemCheck_MinimumWLampEnergy", ref MIN_W_ENERGY, ref MAX_W_ENERGY, ref INIT_W_ENERGY);
        }

        /// <summary>
        /// A new instance holds the defaults of the descriptions.
        /// </summary>
        public SystemCheckData()
        {
            // The static constructor has already run before the first instance, so the INIT_
            // fields are filled here.
            D2LampChangeInterval = INIT_D2_INTERVAL;
            MinimumD2LampEnergy = INIT_D2_ENERGY;
            WLampChangeInterval = INIT_W_INTERVAL;
            MinimumWLampEnergy = INIT_W_ENERGY;
        }
        #endregion

        #region ICloneable implement
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// 上限、下限、初期値を取得する。
        /// </summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // A null or unexpected description fails both "is" checks, and nothing is assigned.
            IUCKeyIdentification key = propertyManager.GetDescription(id);

            if (key is IUCKeyIdentificationLimitInt)
            {
                minValue = (key as IUCKeyIdentificationLimitInt).MinValue;
                maxValue = (key as IUCKeyIdentificationLimitInt).MaxValue;
            }

            if (key is IUCKeyIdentificationDefault)
            {
                // A default that is not an int leaves initValue unchanged.
                IUCKeyValue defValue = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                if (defValue is IUCKeyValueInt)
                {
                    initValue = (defValue as IUCKeyValueInt).Value;
                }
            }
        }

        #region internalメソッド
        /// <summary>
        /// 初期値を持つSystemCheckDataを返す。
        /// </summary>
        internal SystemCheckData GetInitializeData()
        {
            // Does not depend on this instance and gives the same result as calling the
            // constructor.
            return new SystemCheckData();
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        internal bool ValidateD2LampChangeInterval(int value) { return (MIN_D2_INTERVAL <= value && value <= MAX_D2_INTERVAL); }
        /// <summary>
        /// All four checks include both bounds; with limits 10 and 50, 50 passes and 51 fails.
        /// </summary>
        internal bool ValidateMinimumD2LampEnergy(int value) { return (MIN_D2_ENERGY <= value && value <= MAX_D2_ENERGY); }
        internal bool ValidateWLampChangeInterval(int value) { return (MIN_W_INTERVAL <= value && value <= MAX_W_INTERVAL); }
        internal bool ValidateMinimumWLampEnergy(int value) { return (MIN_W_ENERGY <= value && value <= MAX_W_ENERGY); }
        #endregion
    }
}
