/*
 * Walks a Chromeleon DDK symbol tree to collect the symbols that a method editor can edit, and
 * lists a device's directly nested channel-like symbols. Editable symbols are gathered recursively
 * through modules, structs and unconfigured devices.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    using System.Collections.Generic;

    using Dionex.Chromeleon.DDK.V2.Symbols.Client;

    public class SymbolFinder
    {
        /// <summary>
        /// Parameters are always included, while time programs and commands are included only when
        /// writable. The result keeps the order in which the children were visited, depth first.
        /// </summary>
        public List<ISymbol> CreateEditableSymbolList(ISymbol symbol)
        {
            List<ISymbol> editableSymbolList = new List<ISymbol>();

            foreach (ISymbol child in symbol.Children)
            {
                // parameter symbol
                if (child.Type == SymbolType.Parameter)
                {
                    editableSymbolList.Add(child);
                }
                else if (child.Type == SymbolType.TimeProgram || child.Type == SymbolType.Command)
                {
                    var property = child as IProperty;
                    if (property.Writeable)
                    {
                        editableSymbolList.Add(child);
                    }
                }
                else if (child.Type == SymbolType.Module || (child.Type == SymbolType.Device && !HasConfiguarion(child) || child.Type == SymbolType.Struct))
                {
                    var childList = this.CreateEditableSymbolList(child);

                    editableSymbolList.AddRange(childList);
                }
            }

            return editableSymbolList;
        }

        /// <summary>
        /// A device with non-empty additional information counts as configured, and its subtree is
        /// left out of the editable list.
        /// </summary>
        private bool HasConfiguarion(ISymbol symbol)
        {
            if (symbol.Type != SymbolType.Device)
            {
                return false;
            }

            var additionalInfo = symbol.GetAdditionalInformation();

            return !string.IsNullOrEmpty(additionalInfo);
        }

        /// <summary>
        /// Looks only at direct children, without recursing, and keeps modules, devices and
        /// collections.
        /// </summary>
        public List<ISymbol> GetChDevices(ISymbol devcieSymbol)
        {
            List<ISymbol> chDevices = new List<ISymbol>();

            foreach (ISymbol child in devcieSymbol.Children)
            {
                if (child.Type == SymbolType.Module || (child.Type == SymbolType.Device || child.Type == SymbolType.Collection))
                {
                    chDevices.Add(child);
                }
            }

            return chDevices;
        }
    }
}
