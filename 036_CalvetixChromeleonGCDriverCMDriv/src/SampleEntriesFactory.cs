/*
 * Turns each sample of a preflight sequence into a SampleEntry. The entry holds a cloned method
 * info, injection settings, sample type, run flags, injector type ID and possible remote port
 * numbers. Samples without RunContextData or SystemMethodInfo are skipped, so the list can be
 * shorter than the sequence. The injector type ID is resolved from the instrument ID and the
 * sample's run context. It is then used to convert position and volume and is stored as the
 * injector type of the entry.
 */
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public class SampleEntriesFactory
    {
        DDKDeviceControlSymbol _devices;
        IConfigSampleEntriesFactory _config;

        public SampleEntriesFactory(IConfigSampleEntriesFactory config, DDKDeviceControlSymbol devices)
        {
            _config = config;
            _devices = devices;
        }

        public List<SampleEntry> CreateSampleEntries(ISequencePreflight sequence, ILoggingAndSystemAudit logger)
        {
            UCInjectorTypeIDCreator creator = new UCInjectorTypeIDCreator(_devices, _config);
            List<SampleEntry> sampleEntries = new List<SampleEntry>();
            foreach(ISamplePreflight sample in sequence.Samples) {

                RunContextData runContextData = sample.RunContext.CustomData as RunContextData;
                if (runContextData == null) continue;
                // The entry receives the result of Clone rather than the instance held by the run
                // context.
                SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo != null ? runContextData.SystemMethodInfo.Clone() : null;
                if (systemMethodInfo == null) continue;

                var scriptInjectorDevice = new ScriptInjectDevice(sample.RunContext, _devices.Name);
                // The instrument ID is converted to long here and again for the remote port
                // lookup.
                string injectorTypeID = creator.Create(System.Convert.ToInt64( sequence.InstrumentID), scriptInjectorDevice);
                var positionVolume = _config.ConvertToUCInject(injectorTypeID, sample.Position, sample.InjectVolume, sample.SampleType);
                // Conversion problems are only logged as warnings; the entry is still built from
                // the returned position and volume.
                positionVolume.LogMessageIfNeed(logger);

                var ucSampleInject = new UCInjectionType(positionVolume.Position, positionVolume.Volume) {VolumeSpecified = true};

                // Each entry has exactly one injector, which pairs the converted injection with
                // the resolved injector type ID.
                var injectors = new Calvetix.UniversalControl.DataInterfaces.IUCInjectorType[] {new UCInjectorType(ucSampleInject, injectorTypeID)};
                UCInjectionInfo ucInjection = new UCInjectionInfo() { Injectors = injectors };

                Calvetix.ChromeleonGCDriver.DriverEngine.SampleType sharedSampleType = GetSampleType(sample);
                // The first flag is always false; preview start and shutdown run come from the
                // cloned method info.
                UCInitializedDeviceFlags ucRunChoice = new UCInitializedDeviceFlags(false, systemMethodInfo.PreviewStart, systemMethodInfo.ShutdownRun);
                
                var possibleRemotePortIDs = creator.GetRemotePortLineNo(System.Convert.ToInt64( sequence.InstrumentID), scriptInjectorDevice);
                
                SampleEntry entry = new SampleEntry(sample.ID, sample.Number, systemMethodInfo, ucInjection, sharedSampleType, ucRunChoice, injectorTypeID, possibleRemotePortIDs);
                sampleEntries.Add(entry);
            }
            return sampleEntries;
        }

        /// <summary>
        /// Order matters: a manual run is always ManualRun, even if it is a blank or broadcasts a
        /// standard, and a blank (BlankRun) wins over a standard broadcast; samples and standards inject.
        /// </summary>
        private Calvetix.ChromeleonGCDriver.DriverEngine.SampleType GetSampleType(ISamplePreflight sample)
        {
            if (sample.RunContext.IsManual) return Calvetix.ChromeleonGCDriver.DriverEngine.SampleType.ManualRun;
            if (sample.SampleType == Dionex.Chromeleon.Symbols.SampleType.Blank) return Calvetix.ChromeleonGCDriver.DriverEngine.SampleType.BlankRun;

            var broadcasts = sample.RunContext.ProgramSteps.OfType<IBroadcastStep>();
            bool isStdStep = broadcasts.Any(one => one.Broadcast == Broadcast.Standard);
            if (!isStdStep) return Calvetix.ChromeleonGCDriver.DriverEngine.SampleType.Injection;
            
            return Calvetix.ChromeleonGCDriver.DriverEngine.SampleType.Injection;
        }

    }
}
