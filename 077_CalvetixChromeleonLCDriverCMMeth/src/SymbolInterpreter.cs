/*
 * Static helpers that walk a symbol's parent chain. FindDeviceOrCh finds the owning device or
 * channel. GetSymbolFullName builds a dotted name relative to that device or channel.
 * DefaultPropertyValueFactory and SymbolToIDConverter use these to place symbols under devices and
 * to form property IDs.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class SymbolInterpreter
    {
        /// <summary>
        /// Returns the symbol itself when it is a device or channel, otherwise its nearest device
        /// or channel ancestor. Returns null when the method symbol is reached first.
        /// </summary>
        public static ISymbol FindDeviceOrCh(ISymbol symbol)
        {

            if (symbol.Type == SymbolType.Method)
            {
                return null;
            }

            if ((symbol.Type == SymbolType.Device) || (symbol.Type == SymbolType.Channel))
            {
                return symbol;
            }

            // The walk stops at a method symbol or at the root; either case falls through to null.
            for (ISymbol parent = symbol.Parent; (parent != null) && (parent.Type != SymbolType.Method); parent = parent.Parent)
            {
                if ((parent.Type == SymbolType.Device) || (parent.Type == SymbolType.Channel))
                {
                    return parent;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the symbol's name and then prepends each ancestor's name until the first device
        /// or channel, which is excluded, and joins them with dots. For example, Flow under folder
        /// Pump under a device gives "Pump.Flow". With no device or channel ancestor, every
        /// ancestor up to the root is included.
        /// </summary>
        public static string GetSymbolFullName(ISymbol symbol)
        {
            List<string> list = new List<string>();
            list.Add(symbol.Name);
            for (ISymbol parent = symbol.Parent; (parent != null) && ((parent.Type != SymbolType.Device) && (parent.Type != SymbolType.Channel)); parent = parent.Parent)
            {
                list.Insert(0, parent.Name);
            }
            StringBuilder builder = new StringBuilder();
            // The list always holds at least the symbol's own name, so lastIndex is never
            // negative.
            int lastIndex = list.Count<string>() - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                builder.Append(list[i]);
                if (i < lastIndex)
                {
                    builder.Append(".");
                }
            }
            return builder.ToString();
        }
    }
}
