/*
 * Assembles the validators for a PDA device into one ValidatorCollection in a fixed order. First
 * comes a ChangeIDValidator for each converter that the map file yields for the given IDs, then a
 * response-time validator. Next are wavelength-range validators for 8 signal channels, the
 * spectrum, the reference and 4 analog channels, followed by acquire-flag validators for the 8
 * signals, spectrum and reference. Start and stop acquisition-time validators come next, and a
 * PropertyItem validator comes last. Per-channel property IDs come from format templates whose {0}
 * is filled with the 1-based channel number. Only the ChangeID, response, signal/analog range and
 * reference validators receive the process interface.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.CustomValidators;

namespace Calvetix.ChromeleonDriver.PDA
{
    public class PDAValidatorFactory : IValidatorFactory
    {
        /// <summary>
        /// The map factory is used only to list the converters from which the ChangeID validators
        /// are built.
        /// </summary>
        public PDAValidatorFactory(string instrumentName, string mapFileName)
        {
            this._mapConverterFactory = new MapConverterFactory(instrumentName, mapFileName);
        }

        public ValidatorCollection CreateDDKValidator(ModuleUniqueID deviceUID, List<string> idsForSymbolTable, IUCProcessIFBase processIF)
        {
            // Converters are created here only to supply IDs and mappings for the ChangeID
            // validators.
            List<IPropertyConverter> converterList =
                this._mapConverterFactory.CreateDDKtoRCConverters(deviceUID, idsForSymbolTable);

            List<IPropertyValidator> validatorList = new List<IPropertyValidator>();

            // ChangeID Validator.
            foreach (IPropertyConverter converter in converterList)
            {
                // The as cast hands null to the validator for any converter that is not a
                // ChangeIDConverter.
                ChangeIDValidator validator = new ChangeIDValidator(converter.ConverterID, converter as ChangeIDConverter);
                // Each validator is initialised from the process interface before it is added.
                validator.InitialiezeUsingRCInfo(processIF);
                validatorList.Add(validator);
            }

            // ResponseTime Validator.
            ResponseValidator rtValidator = new ResponseValidator(deviceUID, processIF);
            validatorList.Add(rtValidator);

            // Wavelength range Validator.
            List<IPropertyValidator> wavelengthValList = CreateWavelengthRangeValidators(deviceUID, processIF);
            wavelengthValList.ForEach(x => { validatorList.Add(x); });

            // AcquireSignal Validator.
            List<IPropertyValidator> acquireSignalValList = this.CreateAcquireSignalValidators(deviceUID);
            acquireSignalValList.ForEach(x => { validatorList.Add(x); });

            // AcquireTime Validator.
            List<IPropertyValidator> acquireTimeValList = this.CreateAcquireTimeValidators(deviceUID);
            acquireTimeValList.ForEach(x => { validatorList.Add(x); });

            // Added last, after all range, acquire and time validators.
            validatorList.Add(new PropertyItemValidator(deviceUID, "PropertyItem"));

            // The collection holds 28 validators plus one per converter: 1 response, 14 range
            // (8+1+1+4), 10 acquire (8+1+1), 2 time and 1 PropertyItem.
            ValidatorCollection collection = new ValidatorCollection(validatorList);

            return collection;
        }

        /// <summary>
        /// For channel 3 the signal validator is "SignalWavelengthRangeCh3", and its IDs are the
        /// channel-3 forms of the min, max, center, bandwidth, chromatogram type and timed
        /// AcqOn/AcqOff templates.
        /// </summary>
        private static List<IPropertyValidator> CreateWavelengthRangeValidators(ModuleUniqueID deviceUID, IUCProcessIFBase processIF)
        {
            List<IPropertyValidator> wavelengthValList = new List<IPropertyValidator>();

            for (int i = 0; i < SignalCount; i++)
            {
                wavelengthValList.Add(
                    CreateRangeValidator(
                        deviceUID,
                        string.Format(SignalValidatorID, (i + 1)),
                        string.Format(SignalWavelengthChromatogramType, (i + 1)),
                        string.Format(SignalWavelengthMin, (i + 1)),
                        string.Format(SignalWavelengthMax, (i + 1)),
                        string.Format(SignalWavelengthAcqOn, (i + 1)),
                        string.Format(SignalWavelengthAcqOff, (i + 1)),
                        string.Format(SignalWavelengthCenter, (i + 1)),
                        string.Format(SignalWavelengthbandwidth, (i + 1)),
                        processIF));
            }

            // The spectrum uses the six-argument overload: min, max and timed AcqOn/AcqOff only,
            // with no type, center, bandwidth or process interface.
            wavelengthValList.Add(
                CreateRangeValidator(
                    deviceUID,
                    SpectrumValidatorID,
                    SpectrumWavelengthMin,
                    SpectrumWavelengthMax,
                    SpectrumWavelengthAcqOn,
                    SpectrumWavelengthAcqOff));

            // The reference validator gets only its ID and the process interface; no property IDs
            // are passed to it from here.
            wavelengthValList.Add(
                CreateReferenceRangeValidator(
                    deviceUID,
                    ReferenceValidatorID,
                    processIF));

            // Analog channels have no AcqOn/AcqOff templates and pass empty strings in those
            // positions.
            for (int i = 0; i < AnalogCount; i++)
            {
                wavelengthValList.Add(
                    CreateRangeValidator(
                        deviceUID,
                        string.Format(AnalogValidatorID, (i + 1)),
                        string.Format(AnalogChromatogramType, (i + 1)),
                        string.Format(AnalogWavelengthMin, (i + 1)),
                        string.Format(AnalogWavelengthMax, (i + 1)),
                        "",
                        "",
                        string.Format(AnalogWavelengthCenter, (i + 1)),
                        string.Format(AnalogBandwidth, (i + 1)),                       
                        processIF));
            }

            return wavelengthValList;
        }
   
        private static IPropertyValidator CreateRangeValidator(ModuleUniqueID deviceUID, string id, string minID, string maxID)
        {
            List<string> idList = new List<string> { minID, maxID };

            return new RangeValidator(deviceUID, id, idList, double.Epsilon);
        }


        private static IPropertyValidator CreateRangeValidator(ModuleUniqueID deviceUID, string id, string minID, string maxID, string acqOn, string acqOff)
        {
            return new WavelengthRangeValidator(deviceUID, id, minID, maxID, acqOn, acqOff);
        }

        /// <summary>
        /// The argument order is type, min, max, acqOn, acqOff, center, bandwidth, so callers put
        /// the chromatogram type ID before the min and max IDs. All of them are copied into one
        /// SignalWavelengthRangeData for the validator.
        /// </summary>
        private static IPropertyValidator CreateRangeValidator(ModuleUniqueID deviceUID, string id, string chromatogramType, string minID, string maxID, string acqOn, string acqOff, string centerID, string bandwidthID, IUCProcessIFBase processIF)
        {
            SignalWavelengthRangeValidator.SignalWavelengthRangeData d = new SignalWavelengthRangeValidator.SignalWavelengthRangeData();
            d.UniqueID = deviceUID;
            d.ValidatorID = id;
            d.MinID = minID;
            d.MaxID = maxID;
            d.ChromatogramTypeID = chromatogramType;
            d.CenterID = centerID;
            d.BandwidthID = bandwidthID;
            d.AcqOnID= acqOn;
            d.AcqOffID = acqOff;
            d.ProcessIF = processIF;
            return new SignalWavelengthRangeValidator(d);
        }

        private static IPropertyValidator CreateReferenceRangeValidator(ModuleUniqueID deviceUID, string id, IUCProcessIFBase processIF)
        {
            return new ReferenceWavelengthRangeValidator(deviceUID, id, processIF);
        }

        /// <summary>
        /// Signal channels get indexes 1 to 8, matching their "WavelengthSetting2D_Ch{n}.Acquire"
        /// IDs. The spectrum and the reference both use index 0 and are told apart by their signal
        /// type.
        /// </summary>
        private List<IPropertyValidator> CreateAcquireSignalValidators(ModuleUniqueID deviceUID)
        {
            List<IPropertyValidator> acquireSignalValList = new List<IPropertyValidator>();
            SignalAcquisitionValidator.EnumSignalType signalType = SignalAcquisitionValidator.EnumSignalType.Signal;
            for (int i = 0; i < SignalCount; i++)
            {
                acquireSignalValList.Add(new SignalAcquisitionValidator(
                    deviceUID, 
                    string.Format("WavelengthSetting2D_Ch{0}.Acquire", i + 1), 
                    i + 1, 
                    signalType));
            }

            signalType = SignalAcquisitionValidator.EnumSignalType.Spectrum;
            // string.Format with no placeholders returns the literal unchanged.
            acquireSignalValList.Add(new SignalAcquisitionValidator(
                deviceUID,
                string.Format("Spectrym.Acquire"),
                0,
                signalType));

            signalType = SignalAcquisitionValidator.EnumSignalType.Reference;
            acquireSignalValList.Add(new SignalAcquisitionValidator(
                deviceUID,
                string.Format("Reference.Acquire"),
                0,
                signalType));

            return acquireSignalValList;
        }

        private List<IPropertyValidator> CreateAcquireTimeValidators(ModuleUniqueID deviceUID)
        {
            // The two validators differ only in their ID and the final flag: false for start, true
            // for stop.
            List <IPropertyValidator> list = new List<IPropertyValidator>
            {
                new SignalAcquisitionTimeValidator(deviceUID, string.Format("StartAcquireTime"), false),
                new SignalAcquisitionTimeValidator(deviceUID, string.Format("StopAcquireTime"), true),
            };

            return list;
        }

        /// <summary>
        /// SignalCount drives both the signal range loop and the acquire loop, so changing it keeps
        /// the two sets aligned; AnalogCount affects only the range validators. Though declared
        /// last, these static fields are set before they are first read.
        /// </summary>
        private static readonly int SignalCount = 8;
        private static readonly int AnalogCount = 4;
        private static readonly string SignalValidatorID = "SignalWavelengthRangeCh{0}";
        private static readonly string SpectrumValidatorID = "SpectrumWavelengthRange";
        private static readonly string ReferenceValidatorID = "ReferenceWavelengthRange";
        private static readonly string AnalogValidatorID = "AnalogWavelengthRangeCh{0}";
        private static readonly string SignalWavelengthMin = "@Signal#Signal{0}.MinWavelength";
        private static readonly string SignalWavelengthMax = "@Signal#Signal{0}.MaxWavelength";
        private static readonly string SignalWavelengthCenter = "@Signal#Signal{0}.Wavelength";
        private static readonly string SignalWavelengthAcqOn = "@Time.@Signal#Signal{0}.AcqOn";
        private static readonly string SignalWavelengthAcqOff = "@Time.@Signal#Signal{0}.AcqOff";
        private static readonly string SignalWavelengthChromatogramType = "@Signal#Signal{0}.ChromatogramType";
        private static readonly string SignalWavelengthbandwidth = "@Signal#Signal{0}.Bandwidth";
        private static readonly string SpectrumWavelengthMin = "@Signal#Spectrum.MinWavelength";
        private static readonly string SpectrumWavelengthMax = "@Signal#Spectrum.MaxWavelength";
        private static readonly string SpectrumWavelengthAcqOn = "@Time.@Signal#Spectrum.AcqOn";
        private static readonly string SpectrumWavelengthAcqOff= "@Time.@Signal#Spectrum.AcqOff";
        private static readonly string AnalogWavelengthMin = "Analog_{0}.MinWavelength";
        private static readonly string AnalogWavelengthMax = "Analog_{0}.MaxWavelength";
        private static readonly string AnalogWavelengthCenter = "Analog_{0}.Wavelength";
        private static readonly string AnalogChromatogramType = "Analog_{0}.ChromatogramType";
        private static readonly string AnalogBandwidth = "Analog_{0}.Bandwidth";
        /// <summary>
        /// Set once in the constructor and used by CreateDDKValidator.
        /// </summary>
        private MapConverterFactory _mapConverterFactory;
    }
}
