/*
 * Builds one channel object for each enabled signal in the configuration, in the order the
 * settings list gives them. Chromatogram signals become ChannelDevice instances and spectrum
 * signals become SpectrumChannelDevice instances. Every channel shares the same DDK, instrument
 * name, PDA device and control.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class PDAChannelDeviceFactory
    {
        private DDKConfig _config;
        private IDDK _ddk;
        private IDevice _pdaDevice;
        private string _instrumentName;
        private IPDACMControl _control;

        public PDAChannelDeviceFactory(
            IDDK ddk,
            string instrumentName,
            IDevice pdaDevice,
            DDKConfig config,
            IPDACMControl control
            )
        {
            this._ddk = ddk;
            this._instrumentName = instrumentName;
            this._config = config;
            this._control = control;

            this._pdaDevice = pdaDevice;
        }

        /// <summary>
        /// Disabled signals are filtered out first. An enabled signal whose type is neither
        /// Chromatogram nor Spectrum creates no channel. The result can therefore be empty: for
        /// example, three settings with only one enabled chromatogram give a list of one.
        /// </summary>
        public List<ICMChannel> Create()
        {
            List<ICMChannel> channels = new List<ICMChannel>();

            //Create Channels
            foreach (SignalSettings setting in this._config.DeviceSettings.SignalSettingsList.Where(
                (SignalSettings signal) => { return signal.Enabled; }))
            {
                if (setting.Type == SignalType.Chromatogram)
                {
                    channels.Add(
                        new ChannelDevice(
                            this._ddk,
                            this._instrumentName,
                            this._pdaDevice,
                            setting,
                            this._control));
                }
                else if (setting.Type == SignalType.Spectrum)
                {
                    // A new property type factory is made for each spectrum signal. Chromatogram
                    // channels do not need one.
                    PDAChannelPropertyTypeFactory propertyTypeFactory =  new PDAChannelPropertyTypeFactory(this._ddk, this._config);

                    channels.Add(
                        new SpectrumChannelDevice(
                            this._ddk,
                            this._instrumentName,
                            this._pdaDevice,
                            setting,
                            propertyTypeFactory,
                            this._control));
                }
            }

            return channels;
        }
    }
}
