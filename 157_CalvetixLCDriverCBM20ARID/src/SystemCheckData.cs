/*
 * Holds the two system check settings, a lamp change interval in hours and a minimum lamp energy
 * in percent, and checks values against limits read from the configuration property descriptions.
 * The static constructor loads the descriptions and fills the six limit fields through GetLimit
 * before any instance exists. As a result, every new instance starts at the described defaults and
 * every validation uses the same bounds.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// システムチェックデータクラス: W lamp change interval [h] and minimum W lamp energy [%]. The
    /// limits and initial values are those of the configuration descriptions
    /// (SystemCheck_WLampChangeInterval, SystemCheck_MinimumWLampEnergy); both bounds inclusive.
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        /// <summary>
        /// Each of these stays at 0 when a description lacks the interface GetLimit reads it from,
        /// because GetLimit only assigns what it finds.
        /// </summary>
        internal static readonly int MIN_W_INTERVAL;
        internal static readonly int MAX_W_INTERVAL;
        internal static readonly int INIT_W_INTERVAL;
        internal static readonly int MIN_W_ENERGY;
        internal static readonly int MAX_W_ENERGY;
        internal static readonly int INIT_W_ENERGY;

        /// <summary>W Lamp交換時間間隔</summary>
        public int WLampChangeInterval { get; set; }

        /// <summary>最小アーク光量規定(%)</summary>
        public int MinimumWLampEnergy { get; set; }

        /// <summary>
        /// Runs once per type, before first use; the descriptions are loaded before the two lookups
        /// that read them.
        /// </summary>
        static SystemCheckData()
        {
            ConfigPropertyManager man = new ConfigPropertyManager();
            man.LoadPropertyDescription();
            GetLimit(man, "SystemCheck_WLampChangeInterval", ref MIN_W_INTERVAL, ref MAX_W_INTERVAL, ref INIT_W_INTERVAL);
            GetLimit(man, "SystemCheck_MinimumWLampEnergy", ref MIN_W_ENERGY, ref MAX_W_ENERGY, ref INIT_W_ENERGY);
        }

        /// <summary>規定値をセットする</summary>
        public SystemCheckData()
        {
            WLampChangeInterval = INIT_W_INTERVAL;
            MinimumWLampEnergy = INIT_W_ENERGY;
        }

        /// <summary>
        /// Both properties are ints, so the memberwise copy is fully independent of the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>初期値を持つSystemCheckDataを返す。</summary>
        internal SystemCheckData GetInitializeData()
        {
            return new SystemCheckData();
        }

        /// <summary>
        /// Inclusive on both ends: with limits of 100 and 5000, both 100 and 5000 pass and 99
        /// fails.
        /// </summary>
        internal bool ValidateWLampChangeInterval(int value) { return (MIN_W_INTERVAL <= value && value <= MAX_W_INTERVAL); }

        internal bool ValidateMinimumWLampEnergy(int value) { return (MIN_W_ENERGY <= value && value <= MAX_W_ENERGY); }

        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            IUCKeyIdentification key = propertyManager.GetDescription(id);
            // A key of neither interface, or a null key, assigns nothing, since the is test is
            // false for null.
            if (key is IUCKeyIdentificationLimitInt)
            {
                minValue = (key as IUCKeyIdentificationLimitInt).MinValue;
                maxValue = (key as IUCKeyIdentificationLimitInt).MaxValue;
            }
            if (key is IUCKeyIdentificationDefault)
            {
                // A default that is not an int value becomes null through as and is ignored,
                // leaving initValue as it was.
                IUCKeyValueInt defValue = (key as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueInt;
                if (defValue != null)
                {
                    initValue = defValue.Value;
                }
            }
        }
    }
}
