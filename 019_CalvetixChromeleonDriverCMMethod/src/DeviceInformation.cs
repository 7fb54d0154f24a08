/*
 * Holds one device's identity and configuration and hands out helpers built from them: a reader
 * for symbol properties, a converter from symbols to IDs, and a check for channel membership.
 * Every getter reads the stored symbol or settings at call time, so nothing is cached. Each Create
 * call returns a new object that shares the same device symbol.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System.Collections.Generic;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// Wraps one device symbol with the device settings read from its configuration and answers
    /// the name, module and channel queries of the method editor.
    /// </summary>
    public class DeviceInformation
    {
        private ISymbol _deviceSymbol;
        private string _driverID = string.Empty;
        private string _systemName = string.Empty;
        /// <summary>
        /// Supplies the module ID, device order, configuration XML, package key and signal settings
        /// list, so it must be non-null for every getter except GetDriverID, GetSystemName and
        /// GetDeviceName.
        /// </summary>
        private IDeviceSettings _settings;
        /// <summary>
        /// May be null, in which case IsBelongedCh always answers false.
        /// </summary>
        private IChSymbolQuery _chSymbolQuery;

        public DeviceInformation(string driverID, string systemName, ISymbol deviceSymbol, IDeviceSettings settings, IChSymbolQuery chSymbolQuery)
        {
            _driverID = driverID;
            _systemName = systemName;
            _deviceSymbol = deviceSymbol;
            _settings = settings;
            _chSymbolQuery = chSymbolQuery;
        }
        public string GetDriverID()
        {
            return _driverID;
        }
        public string GetSystemName()
        {
            return _systemName;
        }
        public string GetDeviceName()
        {
            return _deviceSymbol.Name;
        }
        public string GetModuleID()
        {
            return _settings.ModuleID;
        }
        public string GetConfigXML()
        {
            return _settings.CBMConfiguration;
        }
        public string GetPackageKey()
        {
            return _settings.PackageKey;
        }
        public ModuleUniqueID GetModuleUID()
        {
            // Built anew on each call from the module ID and the device order, so devices that
            // share a module ID are told apart by their order.
            return new ModuleUniqueID(_settings.ModuleID, _settings.DeviceOrder);
        }
        //本デバイスが持つモジュールのID文字列（ThirdPartyDataの残す対象）
        public List<string> GetModuleUIDStringList()
        {
            return new List<string> { GetModuleUID().GetUniqueIDString() };
        }
        public DeviceSymbolProperty CreateDeviceSymbolProperty()
        {
            return new DeviceSymbolProperty(_deviceSymbol);
        }
        public SymbolToIDConverter CreateConverter()
        {
            return new SymbolToIDConverter(_deviceSymbol, _settings, _chSymbolQuery);
        }
        //チャンネルが本デバイスの信号設定に含まれ、チャンネルシンボルが取得できる場合,trueが返ります。
        public bool IsBelongedCh(ISymbol channel)
        {
            if (channel.Type != SymbolType.Channel || _chSymbolQuery == null || _settings.SignalSettingsList == null)
            {
                return false;
            }
            // Both tests must pass. For a channel named "Ch1", the settings must list a signal
            // named "Ch1" and the query must find a "Ch1" symbol under this device; a listed
            // signal without a symbol, or a symbol without a listed signal, gives false.
            return _settings.SignalSettingsList.Exists(one => one.Name == channel.Name) && _chSymbolQuery.GetCHSymbol(_deviceSymbol, channel.Name) != null;
        }
    }
}
