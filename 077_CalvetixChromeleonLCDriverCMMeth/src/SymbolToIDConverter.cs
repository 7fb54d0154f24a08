/*
 * Converts between Chromeleon symbols and the driver's DDK property IDs for one device. It uses
 * the device settings for the name, unit ID, device order and signal list, and a channel lookup.
 * CreatePropertyValueID maps a symbol to an ID. CreateSymbol parses an ID with
 * PropertyIDCreator.CreatePropertyName and resolves it back to a symbol. CreateSymbolFulPath
 * builds a display name on top of CreateSymbol. The name "Wait" is special-cased in both
 * directions.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    /// <summary>
    /// Resolves a channel symbol from a device symbol and a signal name; CreateSymbol relies on it
    /// for channel IDs.
    /// </summary>
    public interface IChSymbolQuery
    {
        ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName);
    }

    public class SymbolToIDConverter
    {

        ISymbol _deviceSymbol;
        IDeviceSettings _deviceSettings;

        IChSymbolQuery _chSymbolQuery;

        public SymbolToIDConverter(ISymbol deviceSymbol, IDeviceSettings deviceSettings, IChSymbolQuery chSymbolQuery)
        {
            // A symbol that is not a device is stored as null, which makes CreateSymbol and the
            // inject lookup return null or false.
            _deviceSymbol = (deviceSymbol.Type == SymbolType.Device) ? deviceSymbol : null;
            _deviceSettings = deviceSettings;
            _chSymbolQuery = chSymbolQuery;
        }

        /// <summary>
        /// Returns an empty string when the symbol cannot be mapped. A device symbol maps only if
        /// its name equals the configured device name, and gets an empty signal ID. A channel is
        /// matched by name in the signal settings and contributes that signal's ID. The last
        /// CreateDDKID argument is true for non-initial symbols.
        /// </summary>
        public string CreatePropertyValueID(ISymbol symbol, bool isInitial)
        {
            // "Wait" is matched by name alone, before any device or channel lookup.
            if (symbol.Name == "Wait")
            {
                return "Wait";
            }

            ISymbol devOrCH = SymbolInterpreter.FindDeviceOrCh(symbol);

            if (devOrCH == null)
            {
                return string.Empty;
            }

            if ((devOrCH.Type == SymbolType.Device) && (_deviceSettings.DeviceName == devOrCH.Name))
            {
                string symbolName = SymbolInterpreter.GetSymbolFullName(symbol);

                return PropertyIDCreator.CreateDDKID(_deviceSettings.UnitID, _deviceSettings.DeviceOrder, string.Empty, symbolName, !isInitial);
            }

            // Channels are not checked against the device name, only against the configured signal
            // names.
            if (devOrCH.Type == SymbolType.Channel)
            {
                List<ISignalSettings> signalSettingsList = _deviceSettings.SignalSettingsList;

                if (signalSettingsList == null)
                {
                    return string.Empty;
                }

                ISignalSettings chfound = signalSettingsList.FirstOrDefault(
                                                (one) =>
                                                {
                                                    return (one.Name == devOrCH.Name);
                                                });

                if (chfound == null)
                {
                    return string.Empty;
                }

                string symbolName = SymbolInterpreter.GetSymbolFullName(symbol);

                return PropertyIDCreator.CreateDDKID(_deviceSettings.UnitID, _deviceSettings.DeviceOrder, chfound.SignalID, symbolName, !isInitial);
            }
            return string.Empty;
        }

        /// <summary>
        /// Without a device symbol no command is found and false is returned.
        /// </summary>
        public bool TyrGetInjectCommandSymbol(out ISymbol injectCommandSymbol)
        {
            injectCommandSymbol = (_deviceSymbol != null) ? _deviceSymbol.Child("Inject") : null;
            return (injectCommandSymbol != null);
        }

        /// <summary>
        /// Resolves an ID produced by CreatePropertyValueID back to a symbol, or null. The parsed
        /// name must equal the unit ID followed by the device order, joined by string.Concat; for
        /// example, "U" and 2 give "U2". An empty sub-unit part means a direct child of the device.
        /// Otherwise the signal is found by ID, its channel symbol is fetched, and the child is
        /// taken from that channel.
        /// </summary>
        public ISymbol CreateSymbol(string propertyID)
        {

            if (_deviceSymbol == null)
            {
                return null;
            }

            if (propertyID == "Wait")
            {

                ISymbol parent = _deviceSymbol.Parent;

                // The device may sit directly under the method symbol or one level lower.
                ISymbol method = (parent.Type == SymbolType.Method) ? parent : parent.Parent;

                if (method.Type != SymbolType.Method)
                {
                    return null;
                }
                return method.Child("Wait");
            }

            string name;
            string chSubUnitName;

            string id;
            PropertyIDCreator.CreatePropertyName(propertyID, out name, out chSubUnitName, out id);

            if ((name != string.Concat(_deviceSettings.UnitID, _deviceSettings.DeviceOrder)) || (string.IsNullOrEmpty(id)))
            {
                return null;
            }

            if (string.IsNullOrEmpty(chSubUnitName))
            {
                // The ID part is used as a single child name, so only a direct child is looked up.
                return _deviceSymbol.Child(id);
            }

            List<ISignalSettings> signalSettingsList = _deviceSettings.SignalSettingsList;

            if (signalSettingsList == null)
            {
                return null;
            }

            ISignalSettings chfound = signalSettingsList.FirstOrDefault(
                                                (one) =>
                                                {
                                                    return (one.SignalID == chSubUnitName);
                                                });

            // A signal without a name cannot be resolved to a channel symbol.
            if ((chfound == null) || (string.IsNullOrEmpty(chfound.Name)))
            {
                return null;
            }

            ISymbol chSymbol = _chSymbolQuery.GetCHSymbol(_deviceSymbol, chfound.Name);

            if ((chSymbol == null) || (chSymbol.Type != SymbolType.Channel))
            {
                return null;
            }

            return chSymbol.Child(id);
        }

        /// <summary>
        /// Returns the ID itself when no symbol is found. A resolved symbol is prefixed by its
        /// parent's name only when that parent is a folder, as in "Folder.Name"; otherwise its bare
        /// name is returned.
        /// </summary>
        public string CreateSymbolFulPath(string propertyID)
        {
            ISymbol target = this.CreateSymbol(propertyID);
            if (target == null)
            {
                return propertyID;
            }

            ISymbol parent = target.Parent;

            if (parent.Type == SymbolType.Method)
            {
                return target.Name;
            }

            if (parent.Type == SymbolType.Folder)
            {
                StringBuilder fullName = new StringBuilder(parent.Name);
                fullName.Append(".");
                fullName.Append(target.Name);
                return fullName.ToString();
            }

            return target.Name;

        }

    }
}
