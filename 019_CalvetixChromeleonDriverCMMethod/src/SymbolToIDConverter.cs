/*
 * Maps Chromeleon symbols to property ID strings for one configured device, and maps those IDs
 * back to symbols. CreatePropertyValueID finds a symbol's device or channel and builds its dotted
 * name with SymbolInterpreter. It then passes the module ID, device order, signal ID (empty for
 * device properties), the name and a timed flag to PropertyIDCreator.CreateDDKID. CreateSymbol
 * parses an ID with PropertyIDCreator.CreatePropertyName and resolves it from the device symbol
 * given at construction, using the signal settings and the channel query for channel properties. A
 * failed mapping gives an empty string or null.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using System;
using System.Linq;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// Symbole群とProeprtyのコンバート実装クラス
    /// </summary>
    public class SymbolToIDConverter
    {
        public SymbolToIDConverter(ISymbol deviceSymbol, IDeviceSettings deviceSettings, IChSymbolQuery chSymbolQuery)
        {
            // A symbol that is not a device is stored as null, which makes CreateSymbol return
            // null for every ID; CreatePropertyValueID does not use this field.
            _deviceSymbol = (deviceSymbol.Type == SymbolType.Device) ? deviceSymbol : null;
            _deviceSettings = deviceSettings;
            _chSymbolQuery = chSymbolQuery;
        }

        private ISymbol _deviceSymbol;
        private IDeviceSettings _deviceSettings;
        private IChSymbolQuery _chSymbolQuery;

        #region IDeviceSymbolConverter methods

        public string CreatePropertyValueID(ISymbol symbol, bool isInitial)
        {
            //pathを調べてDeviceOrChシンボルを探す

            var parent = SymbolInterpreter.FindDeviceOrCh(symbol);
            if (parent == null)
            {
                return string.Empty;
            }

            // A device symbol whose name differs from DeviceName fails this test and ends at the
            // empty string below.
            if (parent.Type == SymbolType.Device && _deviceSettings.DeviceName == parent.Name)
            {
                //デバイスシンボル配下

                var propSymbolStep = SymbolInterpreter.GetSymbolFullName(symbol);

                // The last argument is true for steps that are not at the initial time.
                var propertyID = PropertyIDCreator.CreateDDKID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder, string.Empty, propSymbolStep, !isInitial);
                return propertyID;
            }
            else if (parent.Type == SymbolType.Channel)
            {
                //ch配下

                var chSettings = _deviceSettings.SignalSettingsList;
                if (chSettings == null)
                {
                    return string.Empty;
                }

                // The channel is matched to a signal setting by name, taking the first match; that
                // setting's SignalID becomes part of the ID.
                var chSettingList = chSettings.FirstOrDefault(one => one.Name == parent.Name);
                if (chSettingList == null)
                {
                    return string.Empty;
                }

                var propSymbolStep = SymbolInterpreter.GetSymbolFullName(symbol);

                var propertyID = PropertyIDCreator.CreateDDKID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder, chSettingList.SignalID, propSymbolStep, !isInitial);
                return propertyID;
            }

            return string.Empty;
        }

        public ISymbol CreateSymbol(string propertyID)
        {
            if (_deviceSymbol == null)
            {
                return null;
            }

            //プロパティ名を解析
            string moduleID, propertyName, signalID;
            PropertyIDCreator.CreatePropertyName(propertyID, out moduleID, out signalID, out propertyName);

            //指定した装置とモジュール番号が違う場合はnull反していする
            if (moduleID != _deviceSettings.ModuleID + _deviceSettings.DeviceOrder
                || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            if (string.IsNullOrEmpty(signalID))
            {
                //デバイスに所属するプロパティの場合 (a dotted name, e.g. "Analog_1.OutputRange", is a struct member)
                return propertyName.Split('.').Aggregate(_deviceSymbol, (owner, name) => owner == null ? null : owner.Child(name));
            }
            else
            {
                //chに所属するプロパティの場合

                var chSettingList = _deviceSettings.SignalSettingsList;
                if (chSettingList == null)
                {
                    return null;
                }

                // The reverse of the channel lookup in CreatePropertyValueID: the signal ID finds
                // the setting, and its Name then locates the channel.
                var chSetting = chSettingList.FirstOrDefault(one => one.SignalID == signalID);
                if (chSetting == null || string.IsNullOrEmpty(chSetting.Name))
                {
                    return null;
                }

                //サービスから表示名を取得し、該当のchを取得する
                var chSymbol = _chSymbolQuery.GetCHSymbol(_deviceSymbol, chSetting.Name);
                if (chSymbol == null || chSymbol.Type != SymbolType.Channel)
                {
                    return null;
                }

                //プロパティをかえす
                var prop = chSymbol.Child(propertyName);
                return prop;
            }
        }

        public string CreateSymbolFulPath(string propertyID)
        {
            var symbol = CreateSymbol(propertyID);
            if (symbol == null)
            {
                // An ID that cannot be resolved is returned unchanged; otherwise the caller gets
                // the symbol's Path.
                return propertyID;
            }

            return symbol.Path;
        }

        #endregion
    }    
}
