/*
 * Maps an HS10 APC port to the extension APC port with the same member name.
 */
using System;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// HS10公用APCポートから拡張APCポートへ変るクラス
    /// </summary>
    public class HS10APCNoConverter
    {
        /// <summary>
        /// HS10公用APCポートから拡張APCポートを取得
        /// </summary>
        /// <param name="interPortNo">HS10公用APCポートコード</param>
        /// <returns>拡張APCポートコード（Apc1～Apc18はAPC1～APC18、それ以外はNone）</returns>
        public EExtAPCPort GetExternal(HS10APCPort interPortNo)
        {
            EExtAPCPort extPortNo;
            // Parsing ignores case. An undefined HS10 value prints as a number, which may parse
            // but then fails IsDefined, so it falls back to None.
            if (!Enum.TryParse(interPortNo.ToString(), true, out extPortNo) || !Enum.IsDefined(typeof(EExtAPCPort), extPortNo))
            {
                return EExtAPCPort.None;
            }
            return extPortNo;
        }
    }
}
