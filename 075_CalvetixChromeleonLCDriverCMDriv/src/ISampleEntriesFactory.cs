/*
 * Declares a factory that turns a preflight sequence, configuration and remote start port into
 * SampleEntry objects.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ISampleEntriesFactory
    {
        List<SampleEntry> CreateSampleEntries(ISequencePreflight sequence, IConfiguration config, IInputPort_Provider remoteStartPort);
    }
}
