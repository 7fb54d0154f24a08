/*
 * Turns a device's signal settings into channel objects. Only enabled signals are used, in list
 * order, and each becomes an aux, chromatogram or spectrum channel according to its Type; other
 * types are dropped. Two collaborators, supplied only through the second constructor, change the
 * result. Without the name factory, aux names are built from module ID, device order and signal
 * name. Without the PDA creator, spectrum signals produce no channel.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class DefaultChannelDeviceFactory : IChannelDeviceFactory
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, which makes Create skip every
        /// spectrum signal.
        /// </summary>
        private IPDAChannelPropertyTypeFactoryCreator _pdaChannelPropertyTypeFactoryCreator;
        /// <summary>
        /// When null, CreateAuxSignalName falls back to the built-in naming.
        /// </summary>
        private IAuxChannelPropertyNameFactory _auxChannelPropertyNameFactory;

        public DefaultChannelDeviceFactory()
        {
        }
        public DefaultChannelDeviceFactory(IPDAChannelPropertyTypeFactoryCreator pdaChannelPropertyTypeFactoryCreator, IAuxChannelPropertyNameFactory auxChannelPropertyNameFactory)
        {
            _pdaChannelPropertyTypeFactoryCreator = pdaChannelPropertyTypeFactoryCreator;
            _auxChannelPropertyNameFactory = auxChannelPropertyNameFactory;
        }


        public List<ICMChannel> Create(IDDK ddk, string instrumentName, IDevice parentDevice, string packageKey, IDeviceSettings deviceSettings,  IDeviceControl control)
        {
            // A null signal list yields an empty list, but deviceSettings itself must not be null.
            if(deviceSettings.SignalSettingsList == null)
            {
                return new List<ICMChannel>();
            }
            var enabledSignalSettingsList = deviceSettings.SignalSettingsList.Where(signal=> signal.Enabled == true);
            var channelList = new List<ICMChannel>();
            foreach (var signal in enabledSignalSettingsList)
            {
                if (signal.Type == SignalType.Aux)
                {
                    // The generated name is written back into the settings object before the
                    // channel is built, so the channel and any later reader of these settings see
                    // it.
                    signal.Name = CreateAuxSignalName(deviceSettings, signal);
                    channelList.Add(new ChannelDeviceAux(ddk, instrumentName, parentDevice, control, signal));
                    continue;
                }
                if (signal.Type == SignalType.Chromatogram)
                {
                    channelList.Add(new ChannelDeviceChrom(ddk, instrumentName, parentDevice, control, signal));
                    continue;
                }
                if (signal.Type == SignalType.Spectrum)
                {
                    if (_pdaChannelPropertyTypeFactoryCreator == null)
                    {
                        continue;
                    }
                    // A new property-type factory is created for every spectrum signal.
                    var pdaChannelPropertyTypeFactory = _pdaChannelPropertyTypeFactoryCreator.Create(ddk, packageKey, deviceSettings);
                    channelList.Add(new SpectrumChannelDevice(ddk, instrumentName, parentDevice, control, signal, pdaChannelPropertyTypeFactory));
                }
            }
            return channelList;
        }

        private string CreateAuxSignalName(IDeviceSettings deviceSettings, ISignalSettings signalSettings)
        {
            string signalName = "";
            if(_auxChannelPropertyNameFactory == null)
            {
                // For example, ModuleID "GC1", DeviceOrder 2 and signal name "Pressure" give
                // "GC1_2_Pressure".
                signalName = deviceSettings.ModuleID + "_" + deviceSettings.DeviceOrder + "_" + signalSettings.Name;
            }
            else
            {
                signalName = _auxChannelPropertyNameFactory.Create(deviceSettings, signalSettings);
            }
            return signalName;
        }
    }
}
