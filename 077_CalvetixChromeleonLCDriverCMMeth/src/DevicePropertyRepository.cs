/*
 * Reads properties from device symbols and finds the system controller device and its channel
 * children. A symbol counts as the controller when its "_UnitID" string child equals the unit ID
 * given to the constructor. GetSysconSymbol climbs from a device toward the symbol table to find
 * it, and GetAllChannelDevice and GetChannnelDeviceSignalType then work on that controller symbol.
 * Missing symbols or non-string properties read as an empty string rather than failing.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class DevicePropertyRepository
    {
        /// <summary>
        /// The initial value is always replaced by the constructor argument.
        /// </summary>
        private string _sysconUnitID = "SCL";

        /// <summary>
        /// Caps how many ancestors GetSysconSymbol checks above the starting device.
        /// </summary>
        const int TimeoutValue = 3;
      
        public DevicePropertyRepository(string systemControllerUnitID)
        {
            _sysconUnitID = systemControllerUnitID;
            
        }
        /// <summary>
        /// Returns "" for a null device, a missing child or a child that is not a string property.
        /// </summary>
        public string GetStringProperty(ISymbol deviceSymbol, string id)
        {
            if (deviceSymbol == null)
            {
                return "";
            }
            ISymbol symbol = deviceSymbol.Child(id);
            if (symbol == null)
            {
                return "";
            }
            IStringProperty property = symbol as IStringProperty;
            if (property != null)
            {
                return property.Value;
            }
            return "";
        }
        public string GetUnitID(ISymbol deviceSymbol)
        {
            return GetStringProperty(deviceSymbol, "_UnitID");
        }
        /// <summary>
        /// Sysconデバイスを見つけます。
        /// </summary>
        /// <param name="deviceSymbol"></param>
        /// <returns></returns>
        public ISymbol GetSysconSymbol(ISymbol deviceSymbol)
        {
            // Checks the device itself, then at most three ancestors: parent, grandparent,
            // great-grandparent. A controller four levels up is never reached, and meeting the
            // symbol table or a missing parent ends the search with null.
            if (IsSysconSymbol(deviceSymbol))
            {
                //自分自身が、Syscon
                return deviceSymbol;
            }
            if (deviceSymbol.Parent == null)
            {
                //親が取れない
                return null;
            }
            ISymbol parentSymbol = deviceSymbol.Parent;
            for (int i = 0; i < TimeoutValue; i++)
            {
                if (parentSymbol == null || parentSymbol is ISymbolTable)
                {
                    return null;
                }
                if (IsSysconSymbol(parentSymbol))
                {
                    return parentSymbol;
                }
                if (parentSymbol.Parent == null)
                {
                    return null;
                }
                parentSymbol = parentSymbol.Parent;
            }
            return null;

        }
        /// <summary>
        /// 引数のデバイスシンボルは、Sysconデバイスである必要がある。
        /// </summary>
        /// <param name="deviceSymbol"></param>
        /// <returns></returns>
        public List<ISymbol> GetAllChannelDevice(ISymbol deviceSymbol)
        {
            List<ISymbol> devices = new List<ISymbol>();
            // A symbol that is not the controller yields an empty list rather than an error.
            if (IsSysconSymbol(deviceSymbol) == false)
            {
                return devices;
            }
            foreach (ISymbol one in  deviceSymbol.Children)
            {
                // Only direct children of type Channel are taken; deeper descendants are not
                // searched.
                if (IsChannelDevice(one) == false)
                {
                    continue;
                }
                devices.Add(one);
            }
            return devices;
        }
        /// <summary>
        /// 引数に指定されたチャンネルデバイスの信号タイプを返します。
        /// </summary>
        /// <param name="channelDevice"></param>
        /// <returns></returns>
        public SignalType GetChannnelDeviceSignalType(ISymbol channelDevice)
        {
            if (IsChannelDevice(channelDevice) == false)
            {
                throw new ArgumentException("channelDevice is not channel symbol.");
            }
            INumericProperty property = channelDevice.Child("_SignalType") as INumericProperty;
            if (property == null)
            {
                throw new ArgumentException("channelDevice is not channel symbol.");
            }
            // The stored number is cast to int and then to SignalType.
            return (SignalType)(int)property.Value.Value;
        }

        private bool IsSysconSymbol(Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol deviceSymbol)
        {
            // Plain case-sensitive string equality on the "_UnitID" value.
            return GetUnitID(deviceSymbol) == _sysconUnitID;
        }
        private bool IsChannelDevice(Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol symbol)
        {
            bool isChannelDevice = false;
            switch (symbol.Type)
            {
                case SymbolType.Channel:
                    isChannelDevice = true;
                    break;
            }
            return isChannelDevice;
        }

    }

}
