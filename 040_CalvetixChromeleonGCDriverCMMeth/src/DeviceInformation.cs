/*
 * Wraps one device symbol with the settings read from its configuration and answers the method
 * editor's questions about it: identifiers, editor and wizard ordering, which channel symbols
 * belong to it, and which symbols a method may write. The constructor reads the settings and
 * package key once through ConfigInSymbolClient, so later calls use that snapshot. Channel lookups
 * combine three sources: the symbol tree under the device (and under its parent when that is a
 * System symbol), the device's signal settings list, and the injected channel query. A separate
 * default maps every module ID to the MCanalog1 editor and wizard position.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMClientInfrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class DeviceInformation
    {
        private ISymbol _deviceSymbol;
        private IDeviceSettings _settings;
        private string _driverID = string.Empty;
        private string _systemName = string.Empty;
        private string _packageKey = string.Empty;
        private IChSymbolQuery _chSymbolQuery;
        private IModuleIDtoOrder _moduleIDtoOrder;
        private bool _isRoot;

        public DeviceInformation(string driverID, string systemName, ISymbol deviceSymbol,
                                 IChSymbolQuery chSymbolQuery , IModuleIDtoOrder moduleIDtoOrder,
                                 IDeviceSettingsFactory factory)
        {
            _driverID = driverID;
            _systemName = systemName;
            _deviceSymbol = deviceSymbol;
            ConfigInSymbolClient client = new ConfigInSymbolClient(deviceSymbol);
            _settings = client.GetDeviceSettings(factory);
            _packageKey = client.GetPackageKey();
            _chSymbolQuery = chSymbolQuery;
            // A null mapping falls back to DefaultModuleIDtoOrder, so GetEditorViewOrder and
            // GetWizardPageOrder always have a mapping to call.
            _moduleIDtoOrder = moduleIDtoOrder ?? new DefaultModuleIDtoOrder();

            // True only when the device sits directly under the symbol table. For a nested device,
            // GetRootDeviceSymbol returns its parent, which is a different symbol.
            _isRoot = (deviceSymbol == GetRootDeviceSymbol(deviceSymbol));
        }

        public ISymbol GetDeviceSymbol()
        {
            return _deviceSymbol;
        }

        public string GetModuleID()
        {
            return _settings.ModuleID;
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
            return new ModuleUniqueID(_settings.UnitID, _settings.DeviceOrder);
        }

        public SymbolToIDConverter CreateConverter()
        {
            return new SymbolToIDConverter(_deviceSymbol, _settings, _chSymbolQuery);
        }

        /// <summary>
        /// A channel belongs only if four things hold: it is a Channel symbol, a query was
        /// supplied, its name appears in the signal settings, and the query finds it under this
        /// device. Without a query, every channel is rejected.
        /// </summary>
        public bool IsBelongedCh(ISymbol channel)
        {
            if (channel.Type != SymbolType.Channel)
            {
                return false;
            }
            if (_chSymbolQuery == null)
            {
                return false;
            }

            List<ISignalSettings> chs = _settings.SignalSettingsList;
            if (chs.Exists(one => one.Name == channel.Name) == false)
            {
                return false;
            }
            return (_chSymbolQuery.GetCHSymbol(_deviceSymbol, channel.Name) != null);
        }

        /// <summary>
        /// First takes the device's channel children, then, when the parent is a System symbol, the
        /// parent's channel children. It keeps those that belong to the device and whose name has a
        /// signal setting of the requested type, so local channels come before the parent's in the
        /// result.
        /// </summary>
        private List<ISymbol> GetChannels(SignalType signalType)
        {
            List<ISymbol> all = new List<ISymbol>();

            List<ISymbol> localList = _deviceSymbol.ChildrenOfType(SymbolType.Channel).ToList();
            List<ISignalSettings> settingsList = _settings.SignalSettingsList.FindAll(oneSignalSettings => oneSignalSettings.Type == signalType);
            List<ISymbol> localChannels = localList.FindAll(one => ( IsBelongedCh(one) && settingsList.FirstOrDefault(
                                                                                        oneSettings => oneSettings.Name == one.Name) != null));
            all.AddRange(localChannels);

            ISymbol parent = _deviceSymbol.Parent;
            if (parent.Type != SymbolType.System)
            {
                return all;
            }

            List<ISymbol> parentList = parent.ChildrenOfType(SymbolType.Channel).ToList();
            List<ISymbol> parentChannels = parentList.FindAll(one => (IsBelongedCh(one) && settingsList.FirstOrDefault(
                                                                                            oneSettings => oneSettings.Name == one.Name) != null));
            all.AddRange(parentChannels);

            return all;
        }

        /// <summary>
        /// Chromatogram channels come first, then Aux channels.
        /// </summary>
        public List<ISymbol> GetAllCh()
        {
            List<ISymbol> all = new List<ISymbol>();

            List<ISymbol> signals = GetChannels(SignalType.Chromatogram);
            all.AddRange(signals);

            List<ISymbol> analogs = GetChannels(SignalType.Aux);
            all.AddRange(analogs);

            return all;
        }

        public List<ISymbol> GetAllAuxCh()
        {
            return GetChannels(SignalType.Aux);
        }

        public Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.EditorViewOrder GetEditorViewOrder()
        {
            string moduleID = GetModuleID();
            return _moduleIDtoOrder.ToEditViewOrder(moduleID);
        }

        public Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.WizardPageOrder GetWizardPageOrder()
        {
            string moduleID = GetModuleID();
            return _moduleIDtoOrder.ToWizardPageOrder(moduleID);
        }

        public IDeviceSettings GetDeviecSettings()
        {
            return _settings;
        }
        
        /// <summary>
        /// A device directly under the symbol table is its own root; any other device is treated as
        /// one level below its root.
        /// </summary>
        private ISymbol GetRootDeviceSymbol(ISymbol deviceSymbol)
        {
            if (deviceSymbol.Parent is ISymbolTable)
            {
                return deviceSymbol;
            }
            return deviceSymbol.Parent;
        }

        /// <summary>
        /// The device's own writable symbols go under the empty-string key, and each signal found
        /// as a child of the root device goes under its SignalID. Dictionary.Add throws
        /// ArgumentException on a repeated key, so SignalIDs must be distinct and must differ from
        /// the empty string. Signals with no matching child are skipped.
        /// </summary>
        public Dictionary<string, List<ISymbol>> GetWritableSymbols()
        {
            Dictionary<string, List<ISymbol>> result = new Dictionary<string, List<ISymbol>>();
            result.Add(string.Empty, GetWritableSymbols(_deviceSymbol));

            ISymbol rootSymbol = GetRootDeviceSymbol(_deviceSymbol);
            foreach (ISignalSettings oneSignalSettings in _settings.SignalSettingsList)
            {
                ISymbol signal = rootSymbol.Child(oneSignalSettings.Name);
                if (signal != null)
                {
                    result.Add(oneSignalSettings.SignalID, GetWritableSymbols(signal));
                }
            }
            return result;
        }

        /// <summary>
        /// Groups are flattened by recursion and are not added themselves. Writable properties and
        /// every command are collected; read-only properties and other symbol kinds are dropped.
        /// </summary>
        private List<ISymbol> GetWritableSymbols(ISymbol parentSymbol)
        {
            List<ISymbol> retList = new List<ISymbol>();
            foreach (ISymbol childSymbol in parentSymbol.Children)
            {
                if (childSymbol.Type == SymbolType.Group)
                {
                    retList.AddRange(GetWritableSymbols(childSymbol));
                    continue;
                }
                IProperty property = childSymbol as IProperty;
                if ((property != null) && (property.Writeable))
                {
                    retList.Add(property);
                    continue;
                }
                ICommand command = childSymbol as ICommand;
                if (command != null)
                {
                    retList.Add(command);
                }
            }
            return retList;
        }

        public bool IsRootDevice
        {
            get { return _isRoot; }
        }
    }

    /// <summary>
    /// Ignores the module ID and puts every module at the MCanalog1 position in both the editor
    /// view and the wizard.
    /// </summary>
    public class DefaultModuleIDtoOrder : IModuleIDtoOrder
    {
        public Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.EditorViewOrder ToEditViewOrder(string moduleID)
        {
            return Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.EditorViewOrder.MCanalog1;
        }

        public Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.WizardPageOrder ToWizardPageOrder(string moduleID)
        {
            return Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.WizardPageOrder.MCanalog1;
        }
    }
}
