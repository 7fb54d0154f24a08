/*
 * Converts between DDK symbols and the driver's property IDs for one device. CreatePropertyValueID
 * builds an ID from a symbol under the configured device or one of its signal channels.
 * CreateSymbol does the reverse by splitting an ID into unit-and-order, signal and name parts, and
 * CreateSymbolFulPath uses it to produce a display name. Both directions rely on the device
 * settings and treat Wait as a method-level special case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// DDKのID変換を行う。
    /// </summary>
    public class SymbolToIDConverter
    {
        ISymbol _deviceSymbol;                  // Device Symbol。Command等はnull
        IDeviceSettings _deviceSettings;        // デバイスの設定
        IChSymbolQuery _chSymbolQuery;          // CHのシンボルを取得する

        /// <remarks>
        /// デバイスシンボルが取れない場合は、デバイス設定が取れても変換を行わない。
        /// ex.Wait, WizardToken
        /// </remarks>
        public SymbolToIDConverter(ISymbol deviceSymbol, IDeviceSettings deviceSettings, IChSymbolQuery chSymbolQuery)
        {
            // A symbol that is not a Device is kept as null, which makes CreateSymbol return null
            // and the Inject lookup fail for this converter.
            _deviceSymbol  = (deviceSymbol.Type == SymbolType.Device) ? deviceSymbol : null;
            _deviceSettings = deviceSettings;
            _chSymbolQuery  = chSymbolQuery;
        }

        /// <summary>
        /// ddk IDを作り出す
        /// </summary>
        public string CreatePropertyValueID(ISymbol symbol, bool isInitial)
        {
            // Wait is a method-level step, so it gets the fixed ID "Wait" without any device or
            // signal part.
            if (symbol.Name == "Wait") return "Wait";
            
            ISymbol deviceOrCh = SymbolInterpreter.FindDeviceOrCh(symbol);
            if (deviceOrCh == null) return string.Empty;

            // デバイス配下のプロパティ
            if (deviceOrCh.Type == SymbolType.Device && _deviceSettings.DeviceName == deviceOrCh.Name)
            {
                // Reached only for a symbol under the device named in the settings, so the signal
                // part of the ID is empty; a symbol of another device falls through to the empty
                // result at the end.
                string fullName = SymbolInterpreter.GetSymbolFullName(symbol); // ddk上のフルネーム
                string convertedValueID = PropertyIDCreator.CreateDDKID(_deviceSettings.UnitID, _deviceSettings.DeviceOrder, string.Empty, fullName, !isInitial);
                return convertedValueID;
            }
            // Device配下のChannel
            else if (deviceOrCh.Type == SymbolType.Channel)
            {
                List<ISignalSettings> signalList = _deviceSettings.SignalSettingsList;
                if (signalList == null) return string.Empty;
                // The channel is matched to its signal setting by name, and that setting's
                // SignalID goes into the ID; a channel with no matching setting gives an empty ID.
                ISignalSettings signalSetting = signalList.FirstOrDefault(one => one.Name == deviceOrCh.Name);
                if (signalSetting == null) return string.Empty; // 該当するSignalがない場合
                string chfullName = SymbolInterpreter.GetSymbolFullName(symbol); // プロパティ名
                string chConvertedValueID = PropertyIDCreator.CreateDDKID(_deviceSettings.UnitID, _deviceSettings.DeviceOrder, signalSetting.SignalID, chfullName, !isInitial);
                return chConvertedValueID;
            }

            return string.Empty;
        }

        public bool TyrGetInjectCommandSymbol(out ISymbol injectCommandSymbol)
        {
            // If the device symbol was null at construction, no command is found and false is
            // returned.
            injectCommandSymbol = (_deviceSymbol != null) ? _deviceSymbol.Child("Inject") : null;
            return (injectCommandSymbol != null);
        }

        /// <summary>
        /// DDK Symbolを作成する
        /// </summary>
        public ISymbol CreateSymbol(string propertyID)
        {
            if (_deviceSymbol == null) return null;

            if (propertyID == "Wait") // 2013/06/12 計測後の遅延値対応
            {
                ISymbol parentSymbol = _deviceSymbol.Parent;
                // The Wait symbol is looked up under the Method symbol, which is either the
                // device's parent or its grandparent; any other layout yields null.
                ISymbol iniSymbol = (parentSymbol.Type == SymbolType.Method) ? parentSymbol : parentSymbol.Parent;
                if (iniSymbol.Type != SymbolType.Method) return null;
                return iniSymbol.Child("Wait");
            }

            string signalID;
            string name;
            string unitIDDeviceOrder;
            PropertyIDCreator.CreatePropertyName(propertyID, out unitIDDeviceOrder, out signalID, out name);
            // The first part must equal UnitID followed directly by DeviceOrder, so an ID for
            // another unit or device, or one with no name, resolves to no symbol.
            if (unitIDDeviceOrder != _deviceSettings.UnitID + _deviceSettings.DeviceOrder || string.IsNullOrEmpty(name)) return null;

            // Without a signal part, the name is a direct child of the device symbol.
            if (string.IsNullOrEmpty(signalID))
            {
                return _deviceSymbol.Child(name);
            }

            List<ISignalSettings> signalList = _deviceSettings.SignalSettingsList;
            if (signalList == null) return null;
            ISignalSettings signalSetting = signalList.FirstOrDefault(one => one.SignalID == signalID);
            if (signalSetting == null || string.IsNullOrEmpty(signalSetting.Name)) return null;
            // With a signal part, the signal setting gives the channel name. The channel symbol is
            // then fetched through the query object and must really be a Channel, and the name is
            // looked up beneath it.
            ISymbol chSymbol = _chSymbolQuery.GetCHSymbol(_deviceSymbol, signalSetting.Name);
            if (chSymbol == null || chSymbol.Type != SymbolType.Channel) return null; // Symbolが取れない場合
            ISymbol chPropertySymbol = chSymbol.Child(name);
            return chPropertySymbol;
        }

        /// <summary>
        /// ddkIDに対応するフルスペルを返す。
        /// </summary>
        /// <returns>対応するSymbolのフルスペル. 取得できない場合はddkIDそのまま. method名は表示しない。</returns>
        public string CreateSymbolFulPath(string propertyID)
        {
            ISymbol symbol = CreateSymbol(propertyID);
            // An ID that cannot be resolved is shown unchanged.
            if (symbol == null) { return propertyID; }

            ISymbol parent = symbol.Parent;

            // メソッドの子
            if (parent.Type == SymbolType.Method) { return symbol.Name; }

            // 構造体の子
            if (parent.Type == SymbolType.Struct)
            {
                // A child of a Struct is shown with its parent, so a symbol Temp under a struct
                // Oven reads Oven.Temp; a child of the method or of anything else shows its name
                // alone.
                var sb = new System.Text.StringBuilder(parent.Name);
                sb.Append(".");
                sb.Append(symbol.Name);
                return  sb.ToString();
            }

            return symbol.Name;
        }
    }
}
