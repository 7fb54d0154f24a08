using System;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// Reads module and unit ID strings as enum members (068-074 call it through this namespace).
    /// </summary>
    public static class StringEnumExtensions
    {
        /// <summary>
        /// The member named by the text (case as written); null, empty or unknown text gives defaultValue.
        /// </summary>
        public static T ToEnum<T>(this string text, T defaultValue) where T : struct
        {
            T result;
            if (string.IsNullOrEmpty(text) || !Enum.IsDefined(typeof(T), text) || !Enum.TryParse(text, out result))
            {
                return defaultValue;
            }
            return result;
        }
    }
}
