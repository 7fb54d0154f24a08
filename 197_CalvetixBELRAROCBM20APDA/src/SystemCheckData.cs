/*
 * Holds two D2 lamp system check settings together with their allowed ranges and starting values.
 * Both ranges are inclusive from 1 to 10000: for example 0 and 10001 fail validation, while 1 and
 * 10000 pass. Clone is a shallow copy, which fully copies both int values.
 */
using System;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// システムチェック情報
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        internal static readonly int MIN_D2_INTERVAL = 1;
        internal static readonly int MAX_D2_INTERVAL = 10000;
        /// <summary>
        /// The starting values 2000 and 5000 both lie inside their ranges.
        /// </summary>
        internal static readonly int INIT_D2_INTERVAL = 2000;

        internal static readonly int MIN_D2_ENERGY = 1;
        internal static readonly int MAX_D2_ENERGY = 10000;
        internal static readonly int INIT_D2_ENERGY = 5000;

        /// <summary>
        /// D2ランプ交換時間間隔
        /// </summary>
        public int D2LampChangeInterval
        {
            get;
            set;
        }

        /// <summary>
        /// D2ランプエネルギー最低値
        /// </summary>
        public int MinimumD2LampEnergy
        {
            get;
            set;
        }

        #region ICloneable メンバ

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Ignores this instance's values and returns a new object holding the starting values.
        /// </summary>
        internal SystemCheckData GetInitializeData()
        {
            return new SystemCheckData { D2LampChangeInterval = INIT_D2_INTERVAL, MinimumD2LampEnergy = INIT_D2_ENERGY };
        }

        internal bool ValidateD2LampChangeInterval(int value)
        {
            return (MIN_D2_INTERVAL <= value && value <= MAX_D2_INTERVAL);
        }

        internal bool ValidateMinimumD2LampEnergy(int value)
        {
            return (MIN_D2_ENERGY <= value && value <= MAX_D2_ENERGY);
        }
    }
}
