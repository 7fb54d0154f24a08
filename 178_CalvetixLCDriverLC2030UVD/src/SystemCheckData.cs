/*
 * Holds the D2 lamp system-check settings, the change interval and the minimum energy, with
 * defaults taken from the configuration property descriptions. The static constructor reads those
 * defaults once, and the instance constructor copies them into each new object. Clone makes a
 * memberwise copy, which is complete because only int properties are held.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// システムチェックデータクラス (D2 ランプの交換間隔と最低エネルギー)
    /// </summary>
    internal class SystemCheckData : ICloneable
    {
        /// <summary>
        /// Defaults read once from the configuration descriptions (SystemCheck_ entries).
        /// </summary>
        private static readonly int INIT_D2_INTERVAL;
        private static readonly int INIT_D2_ENERGY;

        /// <summary>D2ランプ交換間隔</summary>
        public int D2LampChangeInterval { get; set; }

        /// <summary>D2ランプ最低エネルギー</summary>
        public int MinimumD2LampEnergy { get; set; }

        /// <summary>
        /// Runs once, before the class is first used, so every instance starts from the same
        /// values.
        /// </summary>
        static SystemCheckData()
        {
            ConfigPropertyManager man = new ConfigPropertyManager();
            man.LoadPropertyDescription();
            INIT_D2_INTERVAL = GetDefault(man, "SystemCheck_D2LampChangeInterval");
            INIT_D2_ENERGY = GetDefault(man, "SystemCheck_MinimumD2LampEnergy");
        }

        /// <summary>
        /// A new instance holds the defaults of the descriptions.
        /// </summary>
        public SystemCheckData()
        {
            D2LampChangeInterval = INIT_D2_INTERVAL;
            MinimumD2LampEnergy = INIT_D2_ENERGY;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        private static int GetDefault(ConfigPropertyManager propertyManager, string id)
        {
            IUCKeyIdentificationDefault key = propertyManager.GetDescription(id) as IUCKeyIdentificationDefault;
            IUCKeyValueInt defValue = (key != null) ? key.CreateDefaultValue() as IUCKeyValueInt : null;
            // A missing description, a description without a default, or a default that is not an
            // int all give 0.
            return (defValue != null) ? defValue.Value : 0;
        }
    }
}
