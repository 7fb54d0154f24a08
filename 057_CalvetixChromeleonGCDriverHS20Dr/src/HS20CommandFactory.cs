using System;

using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// Generate the command
    /// </summary>
    public class HS20CommandFactory
    {
        /// <summary>
        /// Check if DDK ID in Symbol.cs
        /// </summary>
        /// <param name="ddkID">DDK ID</param>
        /// <param name="standardID">Standard ID</param>
        /// <returns>return true when DDK ID is in symbol.cs</returns>
        public static bool IsStandardCommand(string ddkID, out StandardCommandID standardID)
        {
            // The check comes first so that Enum.Parse is only called for defined names and cannot
            // throw for unknown ones. The string match is case-sensitive and on names only, so a
            // numeric string such as "1" is rejected.
            bool result = Enum.IsDefined(typeof(StandardCommandID), ddkID);
            if (result)
            {
                standardID = (StandardCommandID)Enum.Parse(typeof(StandardCommandID), ddkID);
            }
            else
            {
                // This is the enum's zero value, so callers must rely on the return value, not on
                // standardID.
                standardID = default(StandardCommandID);
            }
            return result;
        }
    }

    /// <summary>
    /// Category parameter
    /// </summary>
    public enum EnumCategoryParam
    {
        /// <summary>
        /// Standard
        /// </summary>
        Standard,
    }
}
