/*
 * Static helpers that walk a symbol's Parent chain. FindDeviceOrCh returns the nearest device or
 * channel symbol at or above the given one, and GetSymbolFullName joins the names below that
 * device or channel with dots. DefaultPropertyValueFactory and SymbolToIDConverter use these to
 * decide ownership and to build property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// Symboletを解釈し、Device・Chなどをしえきするためのクラス
    /// </summary>
    public class SymbolInterpreter
    {
        /// <summary>
        /// Symbollから所属するDeviceかCHシンボルを返す
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static ISymbol FindDeviceOrCh(ISymbol symbol)
        {
            // A method symbol itself never belongs to a device or channel.
            if (symbol.Type == SymbolType.Method)
            {
                return null;
            }

            if (symbol.Type == SymbolType.Device || symbol.Type == SymbolType.Channel)
            {
                return symbol;
            }

            var parent = symbol.Parent;
            while (parent != null)
            {
                // Reaching a method symbol before any device or channel ends the search with null.
                if (parent.Type == SymbolType.Method)
                {
                    break;
                }
                if (parent.Type == SymbolType.Device || parent.Type == SymbolType.Channel)
                {
                    return parent;
                }
                parent = parent.Parent;

            }

            // The root was reached without finding a device or channel.
            return null;
        }

        /// <summary>
        /// 親Symbolから目的のSymbolへのフルパスを返す
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static string GetSymbolFullName(ISymbol symbol)
        {
            var path = new List<string>();

            path.Add(symbol.Name);
            var parent = symbol.Parent;
            // Climbing stops at the first device or channel ancestor, whose name is not included;
            // for example, OutputRange under Analog_1 under a device gives the path Analog_1,
            // OutputRange. Without such an ancestor, every name up to the root is kept, and method
            // symbols do not stop the climb.
            while (parent != null && parent.Type != SymbolType.Device && parent.Type != SymbolType.Channel)
            {
                path.Insert(0, parent.Name);
                parent = parent.Parent;
            }

            StringBuilder res = new StringBuilder();
            // Dots go between names only, so a single name comes back alone with no dot.
            for (int i = 0, len = path.Count() - 1; i <= len; i++)
            {
                res.Append(path[i]);
                if (i < len)
                {
                    res.Append(".");
                }
            }

            return res.ToString();
        }
    }
}
