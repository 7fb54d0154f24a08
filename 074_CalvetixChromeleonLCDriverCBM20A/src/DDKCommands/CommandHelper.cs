/*
 * Covers two DDK command steps: creating a standard command on a device with help text attached,
 * and mapping a string ID onto a StandardCommandID enum member.
 */
using System;

using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// ユーティリティー
    /// </summary>
    public class CommandHelper
    {
        /// <summary>
        /// 標準コマンドを作成する
        /// </summary>
        /// <param name="device"></param>
        /// <param name="commandID"></param>
        /// <param name="helpText">ヘルプテキスト(短い、長い)</param>
        /// <returns></returns>
        public static ICommand CreateStandardCommand(
            IDevice device,
            StandardCommandID commandID,
            string helpText)
        {
            // A null device yields null instead of throwing, so callers must check the result
            // before binding handlers or using the command.
            if (device == null)
            {
                return null;
            }
            var command = device.CreateStandardCommand(commandID);
            command.HelpText = helpText;

            return command;
        }

        /// <summary>
        /// 指定のIDが標準コマンドかどうか調べる
        /// </summary>
        /// <param name="ddkID"></param>
        /// <param name="standardID"></param>
        /// <returns></returns>
        public static bool IsStandardCommand(string ddkID, out StandardCommandID standardID)
        {
            // IsDefined with a string matches member names exactly and case-sensitively, so a name
            // that differs only in letter case returns false; a null ddkID throws
            // ArgumentNullException.
            bool bDefined = Enum.IsDefined(typeof(StandardCommandID), ddkID);
            if (bDefined)
            {
                // 標準コマンドである
                standardID = (StandardCommandID)Enum.Parse(typeof(StandardCommandID), ddkID);
                return bDefined;
            }
            // On a miss the out value is the enum's zero value, so callers must rely on the bool
            // result and not on standardID.
            standardID = default(StandardCommandID);
            return bDefined;
        }
    }
}
