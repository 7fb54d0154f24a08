/*
 * Tests whether a DDK command ID string names a StandardCommandID member and, if it does, returns
 * that member.
 */
using Dionex.Chromeleon.Symbols;
using System;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// コマンド情報生成クラス
    /// </summary>
    public class CommandFactory
    {
        /// <summary>
        /// StandardCommandIDに存在するかどうか
        /// </summary>
        /// <param name="ddkID"></param>
        /// <param name="standardID"></param>
        /// <returns></returns>
        public static bool IsStandardCommand(string ddkID, out StandardCommandID standardID)
        {
            // Enum.IsDefined matches member names case-sensitively, so the Parse call below cannot
            // fail on a string that passed here.
            var isDefined = Enum.IsDefined(typeof(StandardCommandID), ddkID);
            if(isDefined)
            {
                standardID = (StandardCommandID)Enum.Parse(typeof(StandardCommandID), ddkID);
                return isDefined;
            }
            // When there is no match, standardID is the enum's zero value and the result is false.
            standardID = default(StandardCommandID);
            return isDefined;
        }
    }
}
