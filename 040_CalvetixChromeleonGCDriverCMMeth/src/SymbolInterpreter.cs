/*
 * Both helpers walk the Parent chain of a DDK symbol. One returns the nearest Device or Channel
 * ancestor, counting the symbol itself. The other joins the names of the symbol and its ancestors,
 * stopping below that Device or Channel.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Symbolを解釈し、Device・Channelを探すためのクラス。メソッドとシステムのシンボルは越えない。
    /// </summary>
    public class SymbolInterpreter
    {
        /// <summary>
        /// Symbolから所属するDeviceかChannelシンボルを返す。無い場合はnull。
        /// </summary>
        public static ISymbol FindDeviceOrCh(ISymbol symbol)
        {
            // The search starts at the symbol itself, so a Device or Channel returns itself.
            // Reaching a Method or System symbol, or the root, ends the search with null.
            for (ISymbol one = symbol; one != null && one.Type != SymbolType.Method && one.Type != SymbolType.System; one = one.Parent)
            {
                if (one.Type == SymbolType.Device || one.Type == SymbolType.Channel)
                {
                    return one;
                }
            }
            return null;
        }

        /// <summary>
        /// DeviceかChannelの直下から目的のSymbolまでの名前を"."でつなげて返す。(ex. "Oven.Temp")
        /// </summary>
        public static string GetSymbolFullName(ISymbol symbol)
        {
            List<string> path = new List<string>();
            path.Add(symbol.Name);
            // Names are prepended, so Temp under Oven under a Device gives "Oven.Temp". With no
            // Device or Channel above, the names run up to the root.
            for (ISymbol parent = symbol.Parent; parent != null && parent.Type != SymbolType.Device && parent.Type != SymbolType.Channel; parent = parent.Parent)
            {
                path.Insert(0, parent.Name);
            }
            return string.Join(".", path);
        }
    }
}
