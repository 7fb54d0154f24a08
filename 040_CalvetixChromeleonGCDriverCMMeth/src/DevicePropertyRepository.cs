/*
 * Locates the system-controller device among a device and its ancestors by comparing each symbol's
 * _UnitID string property with the ID given at construction. It also lists the channels directly
 * under that controller and reads a channel's numeric _SignalType as a SignalType.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// デバイスシンボルのプロパティ(_UnitID, _SignalType)からSysconとChannelを探す。
    /// </summary>
    public class DevicePropertyRepository
    {
        private string _sysconUnitID;

        /// <summary>
        /// Sysconを探す時に上る親の段数の上限。
        /// </summary>
        const int TimeoutValue = 3;

        public DevicePropertyRepository(string systemControllerUnitID)
        {
            _sysconUnitID = systemControllerUnitID;
        }

        /// <summary>
        /// 自分自身か、3段までの親から_UnitIDがSysconのデバイスを返す。無い場合はnull。
        /// </summary>
        public ISymbol GetSysconSymbol(ISymbol deviceSymbol)
        {
            ISymbol one = deviceSymbol;
            // Checks the device and at most three ancestors, four symbols in all, and stops early
            // at null or a symbol table; a controller four levels up therefore gives null.
            for (int i = 0; i <= TimeoutValue && one != null && one.Type != SymbolType.SymbolTable; i++, one = one.Parent)
            {
                if (IsSysconSymbol(one))
                {
                    return one;
                }
            }
            return null;
        }

        /// <summary>
        /// Sysconデバイス直下のChannelを返す。Sysconでない場合は空のリスト。
        /// </summary>
        public List<ISymbol> GetAllChannelDevice(ISymbol deviceSymbol)
        {
            List<ISymbol> devices = new List<ISymbol>();
            // Only the controller itself qualifies; passing a device below it gives an empty list.
            if (!IsSysconSymbol(deviceSymbol))
            {
                return devices;
            }
            foreach (ISymbol one in deviceSymbol.Children)
            {
                if (one.Type == SymbolType.Channel)
                {
                    devices.Add(one);
                }
            }
            return devices;
        }

        /// <summary>
        /// Channelの_SignalType(数値)を信号タイプとして返す。
        /// </summary>
        public SignalType GetChannnelDeviceSignalType(ISymbol channelDevice)
        {
            // A non-channel symbol, a missing or non-numeric _SignalType, or a _SignalType without
            // a value each lead to ArgumentException.
            INumericProperty property = (channelDevice.Type == SymbolType.Channel) ? channelDevice.Child("_SignalType") as INumericProperty : null;
            if (property == null || !property.Value.HasValue)
            {
                throw new ArgumentException("channelDevice is not channel symbol.");
            }
            // The double is truncated to int before the enum cast, so 2.0 maps to the SignalType
            // whose value is 2.
            return (SignalType)(int)property.Value.Value;
        }

        private bool IsSysconSymbol(ISymbol deviceSymbol)
        {
            IStringProperty unitID = deviceSymbol.Child("_UnitID") as IStringProperty;
            // A missing or non-string _UnitID never matches.
            return unitID != null && unitID.Value == _sysconUnitID;
        }
    }
}
