/*
 * Maps a sampler device in a script to an injector type ID and to the remote port start lines it
 * drives. It uses the sampler's logical device set from the device symbols and falls back to the
 * set configured for the instrument ID.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    using Dionex.Chromeleon.Remoting;
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;
    using Calvetix.ChromeleonGCDriver.DriverEngine;
    using System.Collections.Generic;

    public class UCInjectorTypeIDCreator
    {
        private DDKDeviceControlSymbol _devices;
        private IConfigSampleEntriesFactory _config;
        
        public UCInjectorTypeIDCreator(DDKDeviceControlSymbol devices, IConfigSampleEntriesFactory config)
        {
            _devices = devices;
            _config = config;
        }

        public string Create(long instrumentID, ScriptInjectDevice samplerDevice)
        {
            // A no-inject sampler gets the literal "External" in every configuration, before any
            // set lookup.
            if (samplerDevice.IsNoInject())
            {
                return "External";
            }

            var setID = _devices.GetSamplerLogicalSetID(samplerDevice.Name);
            // With a single instrument there is no instrument fallback, and a sampler without a
            // logical set gets the config's no-sampler ID. With several instruments, the
            // instrument ID supplies the set instead.
            if (_config.IsSingleInstrument())
            {
                if (false == setID.HasValue)
                {
                    return _config.GetNoSamplerInjectorTypeID();
                }

                return _config.GetInjectorTypeID(setID.Value);
            }

            ELogicalDeviceSet actualSetID = setID.HasValue ? setID.Value : _config.GetLogicalDeviceSetID(instrumentID);
            var injectorTypeID = _config.GetInjectorTypeID(actualSetID);
            return (injectorTypeID);
        }

        public List<ERemotePortLineNo> GetRemotePortLineNo(long instrumentID, ScriptInjectDevice samplerDevice)
        {
            // Only in single-instrument mode does a no-inject sampler get both lines; with several
            // instruments it goes through the set lookup like any other sampler.
            if (true == _config.IsSingleInstrument())
            {
                if(samplerDevice.IsNoInject())
                {
                    return (new List<ERemotePortLineNo> { ERemotePortLineNo.Line1, ERemotePortLineNo.Line2 });
                }
            }

            var setID = _devices.GetSamplerLogicalSetID(samplerDevice.Name);
            ELogicalDeviceSet actualSetID = setID.HasValue ? setID.Value : _config.GetLogicalDeviceSetID(instrumentID);

            switch (actualSetID)
            {
                // Each instrument set drives one line: Instrument1 maps to Line1 and Instrument2
                // to Line2.
                case ELogicalDeviceSet.Instrument1:
                    return (new List<ERemotePortLineNo> { ERemotePortLineNo.Line1 });
                case ELogicalDeviceSet.Instrument2:
                    return (new List<ERemotePortLineNo> { ERemotePortLineNo.Line2 });
                // Shared and unknown sets drive no remote start line, so an empty list is
                // returned.
                case ELogicalDeviceSet.Shared:
                    return new List<ERemotePortLineNo>();
                default:
                    return new List<ERemotePortLineNo>();
            }
        }
    }
}
