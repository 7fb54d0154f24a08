/*
 * Wraps one device symbol together with the device settings read from its configuration, and
 * answers the method UI's questions about it: identifiers, channel lists, editor and wizard
 * ordering, and writable symbols. The constructor reads the settings and package key once through
 * ConfigInSymbolClient, so later getters return those cached values. Channel lookups check each
 * channel against both the settings' signal list and the channel query object. When the device
 * sits under an IntegralDevice, the parent's channels are searched too. Writable symbols are
 * gathered for the device and for each signal under the root device.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.CMClientInfrastructure;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class DeviceInformation
    {
        private ISymbol _deviceSymbol;
        private string _driverID = string.Empty;
        private string _systemName = string.Empty;
        private string _packageKey = string.Empty;
        /// <summary>
        /// Read once in the constructor; module ID, unit ID, order, config XML and the signal list
        /// all come from here.
        /// </summary>
        private IDeviceSettings _settings;
        private IChSymbolQuery _chSymbolQuery;
        /// <summary>
        /// Maps a module ID to editor and wizard order; a DefaultModuleIDtoOrder is used when null
        /// is passed.
        /// </summary>
        private IModuleIDtoOrder _moduleIDtoOrder;
        private bool _isRoot;

        public DeviceInformation(string driverID, string systemName, ISymbol deviceSymbol, 
            IChSymbolQuery chSymbolQuery, IModuleIDtoOrder moduleIDtoOrder, IDeviceSettingsFactory factory)
        {
            _driverID = driverID;
            _systemName = systemName;
            _deviceSymbol = deviceSymbol;
            ConfigInSymbolClient configInClient = new ConfigInSymbolClient(deviceSymbol);
            this._settings = configInClient.GetDeviceSettings(factory);
            this._packageKey = configInClient.GetPackageKey();
            _chSymbolQuery = chSymbolQuery;
            _moduleIDtoOrder = moduleIDtoOrder ?? new DefaultModuleIDtoOrder();
            // Reference equality: true only when GetRootDeviceSymbol hands back the same object,
            // which happens when the parent is the symbol table.
            _isRoot = object.ReferenceEquals(deviceSymbol, GetRootDeviceSymbol(deviceSymbol));

        }
        public ISymbol GetDeviceSymbol()
        {
            return _deviceSymbol;
        }
        public string GetModuleID()
        {
            return this._settings.ModuleID;
        }
        public string GetUnitID()
        {
            return _settings.UnitID;
        }
        public int GetDeviceOrder()
        {
            return _settings.DeviceOrder;
        }
        public string GetConfigXML()
        {
            return _settings.CBMConfiguration;
        }
        public string GetDeviceName()
        {
            return _deviceSymbol.Name;
        }
        public DeviceSymbolProperty CreateDeviceSymbolProperty()
        {
            return new DeviceSymbolProperty(_deviceSymbol);
        }
        public string GetSystemName()
        {
            return _systemName;
        }
        public string GetPackageKey()
        {
            return _packageKey;

        }
        public string GetDriverID()
        {
            return _driverID;
        }
        public ModuleUniqueID GetDeviceUID()
        {
            // Pairs unit ID with device order, so devices sharing a unit ID are told apart by
            // their order.
            return new ModuleUniqueID(_settings.UnitID, _settings.DeviceOrder);
        }
        public SymbolToIDConverter CreateConverter()
        {
            return new SymbolToIDConverter(_deviceSymbol, _settings, _chSymbolQuery);
        }
        //チャンネルが本デバイスの信号設定に含まれ、チャンネルシンボルが取得できる場合,trueが返ります。
        public bool IsBelongedCh(ISymbol channel)
        {
            if (channel.Type != SymbolType.Channel || _chSymbolQuery == null)
            {
                //チャンネルでない場合エラーであるが、
                //呼び出し元のフォームで、エラーになるため
                //読み飛ばす。
                return false;
            }
            // A channel belongs only when its name appears in the signal settings and the channel
            // query also finds a symbol of that name under this device; a null query makes every
            // channel fail.
            return _settings.SignalSettingsList.Exists(one => one.Name == channel.Name) && _chSymbolQuery.GetCHSymbol(_deviceSymbol, channel.Name) != null;
        }
        /// <summary>
        /// Keeps channels whose name matches a signal setting of the given type and that pass
        /// IsBelongedCh, first among this device's children and then, only for an IntegralDevice
        /// parent, among the parent's. Example: settings A (Chromatogram) and B (Spectrum) with a
        /// child channel A give [A] for Chromatogram and [] for Spectrum.
        /// </summary>
        private List<ISymbol> GetChannels(SignalType signalType)
        {
            List<ISymbol> channels = new List<ISymbol>();
            List<ISymbol> existChannels = _deviceSymbol.ChildrenOfType(SymbolType.Channel).ToList();
            List<ISignalSettings> targetSignalSettings = _settings.SignalSettingsList.FindAll(oneSignalSettings => oneSignalSettings.Type == signalType);
            List<ISymbol> localChannels = existChannels.FindAll(one => IsBelongedCh(one) && targetSignalSettings.FirstOrDefault(oneSettings => oneSettings.Name == one.Name) != null);
            channels.AddRange(localChannels);
            //親がEntegralDevice以外はEntegralDeviceを見つけることがきないため、
            //親がEntegralDeviceの時のみ、EntegralDeviceからの取得処理を行う。
            ISymbol parent = _deviceSymbol.Parent;
            if (parent.Type != SymbolType.IntegralDevice)
            {
                return channels;
            }
            List<ISymbol> parentChannels = parent.ChildrenOfType(SymbolType.Channel).ToList();
          
            List<ISymbol> parentLocalChannels = parentChannels.FindAll(one => IsBelongedCh(one) && targetSignalSettings.FirstOrDefault(oneSettings => oneSettings.Name == one.Name) != null);
            channels.AddRange(parentLocalChannels);
            return channels;

        }
        public List<ISymbol> GetAllCh()
        {
            List<ISymbol> allSymbol = new List<ISymbol>();
            // Chromatogram channels come first, then spectrum (PDA) channels, so callers see that order.
            List<ISymbol> wavelengths = GetChannels(SignalType.Chromatogram);
            allSymbol.AddRange(wavelengths);
            List<ISymbol> fimensViews = GetChannels(SignalType.Spectrum);
            allSymbol.AddRange(fimensViews);
            return allSymbol;

        }
        /// <summary>
        /// Aux channels are kept apart from GetAllCh, which returns only Chromatogram and Spectrum
        /// channels.
        /// </summary>
        public List<ISymbol> GetAllAuxCh()
        {
            return GetChannels(SignalType.Aux);

        }
        /// <summary>
        /// Both orders come from the settings' module ID through the mapping chosen in the
        /// constructor.
        /// </summary>
        public EditorViewOrder GetEditorViewOrder()
        {
            string moduleID = GetModuleID();
            return _moduleIDtoOrder.ToEditViewOrder(moduleID);
        }
        public WizardPageOrder GetWizardPageOrder()
        {
            string moduleID = GetModuleID();
            return _moduleIDtoOrder.ToWizardPageOrder(moduleID);
        }
        public IDeviceSettings GetDeviecSettings()
        {
            return this._settings;
        }
        /// <summary>
        /// Climbs at most one level: a device whose parent is the symbol table is its own root,
        /// otherwise the immediate parent is taken as the root.
        /// </summary>
        private ISymbol GetRootDeviceSymbol(ISymbol deviceSymbol)
        {
            if (deviceSymbol.Parent is ISymbolTable)
            {
                //親がSymbolTable
                //自身がルートDeviceである時
                return deviceSymbol;
            }
            //ルートDeviceでない時。親がDevice(IntegralDevice)はルートDeviceである。
            return deviceSymbol.Parent;
        }

        /// <summary>
        /// The empty-string key holds this device's own writable symbols, and each signal setting
        /// whose name is a child of the root device adds a list under its SignalID; settings with
        /// no such child are skipped. Dictionary.Add throws on a repeated key, so SignalIDs must be
        /// distinct and non-empty.
        /// </summary>
        public Dictionary<string, List<ISymbol>> GetWritableSymbols()
        {
            Dictionary<string, List<ISymbol>> writableSymbols = new Dictionary<string, List<ISymbol>>();
            writableSymbols.Add(string.Empty, GetWritableSymbols(_deviceSymbol));

            ISymbol rootDeviceSymbol = GetRootDeviceSymbol(this._deviceSymbol);
  
            foreach (ISignalSettings one in _settings.SignalSettingsList)
            {

                // Looked up under the root device, not this one, so a device under an
                // IntegralDevice finds signals held by its parent.
                ISymbol symbol = rootDeviceSymbol.Child(one.Name);
                if (symbol != null)
                {
                    writableSymbols.Add(one.SignalID, GetWritableSymbols(symbol));
                }
            }
			
            return writableSymbols;
        }
        /// <summary>
        /// Walks direct children in order: collections and structs are recursed into, writable
        /// properties and commands are added, and anything else, read-only properties included, is
        /// dropped.
        /// </summary>
        private List<ISymbol> GetWritableSymbols(ISymbol parentSymbol)
        {
            List<ISymbol> writableSymbols = new List<ISymbol>();
            //すべての子のなかでWritableなもの、Commandを取得する。
            foreach (ISymbol child in parentSymbol.Children)
            {
                // CollectionView and struct children are flattened recursively, so their writable
                // properties and commands appear at the same level as direct children.
                if (child.Type == SymbolType.CollectionView || child.Type == SymbolType.Struct)
                {
                    //IConfigMethodQueryから取得する、Config_Parametersは
                    //入れ子になっているCollectionViewの中の”UI“がオプション、
                    //Usageの”Text“が表示名になっているので、特別に対応
                    writableSymbols.AddRange(GetWritableSymbols(child));
                    continue;
                }
                IProperty property = child as IProperty;
                if (property != null && property.Writeable == true)
                {
                    writableSymbols.Add(property);
                    continue;
                }
                ICommand command = child as ICommand;
                if (command != null)
                {
                    writableSymbols.Add(command);
                    continue;
                }
            }
            return writableSymbols;
        }


        public bool IsRootDevice
        {
            get
            {
                return _isRoot;
            }
        }
    }


}
