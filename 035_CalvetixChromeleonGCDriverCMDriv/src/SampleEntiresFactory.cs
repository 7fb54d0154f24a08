/*
 * Turns each sample of a preflight sequence into a SampleEntry for the instrument. For every
 * sample it reads the system method from the run context and gets a converter from the injected
 * factory, chosen by configuration and injector type ID. It converts position and volume with that
 * converter, then packs them with a sample type and device flags. Conversion warnings go to the
 * logger, and entries keep the order of sequence.Samples.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.DataConverter;
using SampleType = Calvetix.ChromeleonGCDriver.InstrumentDomain.SampleType;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class SampleEntiresFactory : ISampleEntriesFactory
    {
        /// <summary>
        /// Supplies the converter for each sample; it is set once in the constructor and shared by
        /// every call to CreateSampleEntries.
        /// </summary>
        private IInjectHandlingInfoFactory _injectHandlingInfoFactory;
        /// <summary>
        ///  Creates a new instance of <see cref="SampleEntiresFactory"/>.
        /// </summary>
        /// <param name="injectHandlingInfoFactory"></param>
        public SampleEntiresFactory(IInjectHandlingInfoFactory injectHandlingInfoFactory)
        {
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
        }

        /// <summary>
        /// Creates sample entries.
        /// </summary>
        /// <param name="sequence">The current sequence.</param>
        /// <param name="config">The abstruct configuration.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>List of the sample entries.</returns>
        public List<SampleEntry> CreateSampleEntries(
                ISequencePreflight sequence,
                IConfiguration config,
                DriverLogger logger)
        {
            InjectorInfoService service = new InjectorInfoService();
            List<SampleEntry> entries = new List<SampleEntry>();
            foreach (ISamplePreflight sample in sequence.Samples)
            {
                // Each sample's run context must carry RunContextData; the entry holds the result
                // of SystemMethodInfo.Clone(), not the run context's own instance.
                RunContextData runContextData = sample.RunContext.CustomData as RunContextData;
                SystemMethodInfo sysMethInfo = runContextData.SystemMethodInfo.Clone();
                //Creates injection information.
                string dbInjectorTypeId = service.GetInjectorTypeID(sysMethInfo.InjectorInfo);
                // The converter is picked per sample, because the injector type ID comes from that
                // sample's own method.
                IInjectionInfoConverter posConverter = _injectHandlingInfoFactory.CreatePositionNameConverter(config, dbInjectorTypeId);
                string samplePosition = sample.Position;
                // Position and volume are converted with the Chromeleon sample type; the
                // InstrumentDomain type from GetSampleType is used only for the entry itself.
                var posResult = posConverter.ToUCPosition(samplePosition, sample.SampleType);
                posResult.LogMessageIfNeed(logger);
                double sampleInjVolume = sample.InjectVolume;
                var volumeResult = posConverter.ToUCVolume(sampleInjVolume, sample.SampleType);
                volumeResult.LogMessageIfNeed(logger);
                // VolumeSpecified is set for every sample, whatever the converted volume is.
                IUCInjectionType sequenceInjInfo = new UCInjectionType(posResult.GetResultValue(), volumeResult.GetResultValue())
                                               {
                                                   VolumeSpecified = true
                                               };
                IUCInjectorType injectorInfo = new UCInjectorType(sequenceInjInfo,
                                                                              dbInjectorTypeId);
                UCInjectionInfo injectionInfo = new UCInjectionInfo();
                // Each entry carries exactly one injector.
                injectionInfo.Injectors = new IUCInjectorType[] { injectorInfo };
                SampleType type = GetSampleType(sample);

                //Stores the information in UCInitializeDeviceFlags.
                UCInitializedDeviceFlags unit_flag = new UCInitializedDeviceFlags(false, false, false);
                unit_flag.BaselineCheck = false;
                // Preview follows the method's manual-run flag and Shutdown its shutdown-run flag,
                // while BaselineCheck is always off.
                unit_flag.Preview = sysMethInfo.ManualRun;
                unit_flag.Shutdown = sysMethInfo.ShutdownRun;

                entries.Add(new SampleEntry(sample.ID, sample.Number, sysMethInfo, injectionInfo, type, unit_flag));
            }

            // An empty sequence yields an empty list.
            return entries;
        }

        /// <summary>
        /// Manual runs take precedence over the sample type; calibration standards and every
        /// other type are injected samples.
        /// </summary>
        private SampleType GetSampleType(ISamplePreflight sample)
        {
            if (sample.RunContext.IsManual)
            {
                return SampleType.ManualRun;
            }
            else if (sample.SampleType == Dionex.Chromeleon.Symbols.SampleType.Calibration)
            {
                return SampleType.Injection;
            }
            else
            {
                return SampleType.Injection;
            }
        }
    }
}
