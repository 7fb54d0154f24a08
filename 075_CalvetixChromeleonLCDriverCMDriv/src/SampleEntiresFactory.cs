/*
 * Turns a preflight sequence into one SampleEntry per sample, in sequence order. For each sample
 * it calls Clone on the run context's system method info, resolves the injector type and its
 * position converter, and builds a single-injector injection record from the position and volume.
 * It also classifies the sample type and builds initialization flags from the method's manual-run
 * and shutdown-run settings. A configured blank position replaces the converted vial position for
 * blank samples.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;
using System.Collections.Generic;
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class SampleEntiresFactory : ISampleEntriesFactory
    {
        /// <summary>
        /// When null, blank samples use their own converted vial position like any other sample.
        /// </summary>
        private string _ucBlankRunPosition;
        private IInjectHandlingInfoFactory _injectHandlingInfoFactory;
        public SampleEntiresFactory(IInjectHandlingInfoFactory injectHandlingInfoFactory)
        {
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
            _ucBlankRunPosition = null;
        }

        public SampleEntiresFactory(IInjectHandlingInfoFactory injectHandlingInfoFactory, string ucBlankRunPosition)
        {
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
            _ucBlankRunPosition = ucBlankRunPosition;
        }

        public List<SampleEntry> CreateSampleEntries(ISequencePreflight sequence, IConfiguration config, IInputPort_Provider remoteStartPort)
        {
            List<SampleEntry> sampleEntries = new List<SampleEntry>();

            foreach (ISamplePreflight sample in sequence.Samples)
            {
                // Expects each sample to be an IBatchEntryPreflight whose RunContext.CustomData is
                // a RunContextData.
                SystemMethodInfo systemMethodInfo = (((IBatchEntryPreflight)sample).RunContext.CustomData as RunContextData).SystemMethodInfo.Clone();
                string injectorTypeID = InjectorInfoService.GetInjectorTypeID(systemMethodInfo.InjectorInfo);
                IVialPositionConverter positionConverter = _injectHandlingInfoFactory.CreatePositionNameConverter(config, injectorTypeID);

                // Each entry gets exactly one injector, carrying the position string, the inject
                // volume and the injector type ID.
                var injectInfo = new UCInjectorType(new UCInjectionType(GetUCPositionString(sample, positionConverter), sample.InjectVolume), injectorTypeID);
                var injectHandlingInfo = new UCInjectionInfo();
                injectHandlingInfo.Injectors = new IUCInjectorType[] { injectInfo };

                InstrumentDomain.SampleType sampleType = GetSampleType(sample, config, remoteStartPort);
                var initializedFlag = new UCInitializedDeviceFlags(false, systemMethodInfo.ManualRun, systemMethodInfo.ShutdownRun);
                sampleEntries.Add(new SampleEntry(sample.ID, sample.Number, systemMethodInfo, injectHandlingInfo, sampleType, initializedFlag));
            }
            return sampleEntries;
        }

        private string GetUCPositionString(ISamplePreflight samplePreflight, IVialPositionConverter positionConverter)
        {
            // The override applies only when a blank position was passed to the constructor.
            if (samplePreflight.SampleType == Dionex.Chromeleon.Symbols.SampleType.Blank && _ucBlankRunPosition != null)
            {
                return _ucBlankRunPosition;
            }

            string position = samplePreflight.Position;
            return positionConverter.ToUCPosition(position);
        }

        /// <summary>
        /// Checks in order: manual run context, then blank, then manual injector, otherwise
        /// injection. For example, a blank sample in a manual run context becomes ManualRun.
        /// </summary>
        private InstrumentDomain.SampleType GetSampleType(ISamplePreflight sample, IConfiguration config, IInputPort_Provider remoteStartPort)
        {
            if (((IBatchEntryPreflight)sample).RunContext.IsManual == true)
            {
                return InstrumentDomain.SampleType.ManualRun;
            }
            if (sample.SampleType == Dionex.Chromeleon.Symbols.SampleType.Blank)
            {
                return InstrumentDomain.SampleType.BlankRun;
            }
            if (UseManualInjector(((IBatchEntryPreflight)sample).RunContext.ProgramSteps, config, remoteStartPort))
            {
                return InstrumentDomain.SampleType.ManualInjection;
            }
            return InstrumentDomain.SampleType.Injection;
        }

        /// <summary>
        /// Requires the remote start port to be enabled in the configuration and allocated by at
        /// least one user. It then returns true if any program step is a broadcast step with
        /// ManualRequest. Steps that are not broadcast steps are skipped.
        /// </summary>
        private bool UseManualInjector(IProgramSteps programSteps, IConfiguration config, IInputPort_Provider remoteStartPort)
        {
            if (!config.EnableRemoteStartPort)
            {
                return false;
            }
            if (remoteStartPort.AllocatedBy.Count == 0)
            {
                return false;
            }
            foreach (object programData in programSteps)
            {
                IBroadcastStep programDataByBroadcastStep = programData as IBroadcastStep;
                if (programDataByBroadcastStep == null)
                {
                    continue;
                }
                if (Broadcast.ManualRequest == programDataByBroadcastStep.Broadcast)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
