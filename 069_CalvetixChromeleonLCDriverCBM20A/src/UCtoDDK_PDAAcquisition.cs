/*
 * Converts photodiode-array acquisition settings into AcqOn and AcqOff time-program steps for up
 * to eight 2D signals, the reference channel and the spectrum. The _targetIDs list also serves as
 * a positional index, because ConvertValues and TryGetStopTime read its entries by position, so
 * its order must be kept. All AcqOn steps are emitted at time 0 before any AcqOff step. The off
 * time comes from TryGetStopTime, which uses the detector's own stop time in stand-alone mode and
 * otherwise chooses between it and the method's largest StopTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_PDAAcquisition : IPropertyConverter
    {
        private static readonly string _stopTimeID = "StopTime";
        private static readonly string _signalIDFormat2D = "Signal{0}";
        private static readonly string _signalIDSpectrum = "Spectrum";
        private static readonly string _signalIDReference = "Reference";
        private static readonly string _acqOn = "AcqOn";
        private static readonly string _acqOff = "AcqOff";
        private static readonly int _signalCount_2D = 8;
        /// <summary>
        /// Index 0 is the stop time, 1 to 8 are the per-channel acquire flags, 9 is the spectrum
        /// flag, 10 is the reference flag, and 11 chooses between stop times.
        /// </summary>
        private readonly List<string> _targetIDs = new List<string>()
                                               {
                                                   "AcquisitionStopTime",
                                                   "WavelengthSetting2D_Ch1.Acquire",
                                                   "WavelengthSetting2D_Ch2.Acquire",
                                                   "WavelengthSetting2D_Ch3.Acquire",
                                                   "WavelengthSetting2D_Ch4.Acquire",
                                                   "WavelengthSetting2D_Ch5.Acquire",
                                                   "WavelengthSetting2D_Ch6.Acquire",
                                                   "WavelengthSetting2D_Ch7.Acquire",
                                                   "WavelengthSetting2D_Ch8.Acquire",
                                                   "Acquire3D",
                                                   "OutputReferenceChannel",
                                                   "UseAcquisitionStopTime"
                                               };

        private readonly IDeviceSettings _deviceSettings;
        private readonly bool _isStandAlone;
        private readonly PropertyIDCreator _idCreator;

        public UCtoDDK_PDAAcquisition(IDeviceSettings deviceSettings, bool isStandAlone)
        {
            _isStandAlone = isStandAlone;
            _idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _deviceSettings = deviceSettings;
            // Removing the last entry keeps indices 0 to 10 unchanged, and stand-alone mode never
            // reads index 11.
            if (isStandAlone)
            {
                _targetIDs.Remove("UseAcquisitionStopTime");
            }
        }

        public string ConverterID
        {
            get { return "PDAAcquisition"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _targetIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Null or empty input is reported as not found rather than invalid.
            if (null == targetCollection || 0 == targetCollection.Count)
            {
                return ConvertResult.NotFound("All properties");
            }
            var signalAcq = new List<PropertyValue<bool>>();
            for (int i = 0; i < _signalCount_2D; i++)
            {
                // Channel entry i+1 is read for signal index i, so Ch1 maps to Signal1. A value
                // that is missing or not a PropertyValue<bool> becomes null here, because the as
                // cast does not throw.
                signalAcq.Add(targetCollection.FirstOrDefault(m => m.ID == _targetIDs[i + 1]) as PropertyValue<bool>);
            }
            var acqSpectrum = targetCollection.FirstOrDefault(m => m.ID == _targetIDs[9]) as PropertyValue<bool>;
            var acqReference = targetCollection.FirstOrDefault(m => m.ID == _targetIDs[10]) as PropertyValue<bool>;
            var converted = new List<IPropertyValueInternal>();
            for(int i = 0; i < _signalCount_2D; i++)
            {
                // Convert.ToInt32 of a true flag is 1, so every emitted step carries value 1.
                if (signalAcq[i].Value)
                {
                    var baseID = _idCreator.CreateDDKIDWithSignal(string.Format(_signalIDFormat2D, i + 1), _acqOn, isTimeStep: true);
                    converted.Add(new PropertyValue<int>(baseID, 0, Convert.ToInt32(signalAcq[i].Value)));
                }
            }

            // The reference step is emitted before the spectrum step, in both the on group and the
            // off group.
            if (acqReference.Value)
            {
                var baseID = _idCreator.CreateDDKIDWithSignal(_signalIDReference, _acqOn, isTimeStep: true);
                converted.Add(new PropertyValue<int>(baseID, 0, Convert.ToInt32(acqReference.Value)));
            }
            if (acqSpectrum.Value)
            {
                var baseID = _idCreator.CreateDDKIDWithSignal(_signalIDSpectrum, _acqOn, isTimeStep: true);
                converted.Add(new PropertyValue<int>(baseID, 0, Convert.ToInt32(acqSpectrum.Value)));
            }
            // The stop time is resolved only after the AcqOn steps are built. If that fails, the
            // whole conversion returns InvalidValue and those steps are dropped.
            double stopTime;
            if(false == TryGetStopTime(targetCollection, relatedValues, out stopTime))
            {
                return ConvertResult.InvalidValue();
            }
            for (int i = 0; i < _signalCount_2D; i++)
            {
                if (signalAcq[i].Value)
                {
                    var baseID = _idCreator.CreateDDKIDWithSignal(string.Format(_signalIDFormat2D, i + 1), _acqOff, isTimeStep: true);
                    converted.Add(new PropertyValue<int>(baseID, stopTime, Convert.ToInt32(signalAcq[i].Value)));
                }
            }

            if (acqReference.Value)
            {
                var baseID = _idCreator.CreateDDKIDWithSignal(_signalIDReference, _acqOff, isTimeStep: true);
                converted.Add(new PropertyValue<int>(baseID, stopTime, Convert.ToInt32(acqReference.Value)));
            }
            if (acqSpectrum.Value)
            {
                var baseID = _idCreator.CreateDDKIDWithSignal(_signalIDSpectrum, _acqOff, isTimeStep: true);
                converted.Add(new PropertyValue<int>(baseID, stopTime, Convert.ToInt32(acqSpectrum.Value)));
            }
            return new ConvertResult(converted);
        }

        private bool TryGetStopTime(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues, out double retentionTime)
        {
            // Entry 0, AcquisitionStopTime, is read as a double and is needed in both modes.
            var stopTimeProperty = targetCollection.FirstOrDefault(m => m.ID == _targetIDs[0]) as PropertyValue<double>;
            if (_isStandAlone)
            {
                retentionTime = stopTimeProperty.Value;
                return true;
            }
            bool useMethodStopTime;

            // Entry 11 is UseAcquisitionStopTime. A value that cannot be read as bool makes the
            // stop time unavailable.
            if (false == targetCollection.FirstOrDefault(m => m.ID == _targetIDs[11]).TryGetValue(out useMethodStopTime))
            {
                retentionTime = 0;
                return false;
            }
            // Cast expects every related value to be a PropertyValue<double>, and of those named
            // StopTime the largest Value wins.
            PropertyValue<double> method = relatedValues.Cast<PropertyValue<double>>().Where(m => null != m && m.ID == _stopTimeID).OrderBy(x => x.Value).LastOrDefault();

            // True selects the detector's own AcquisitionStopTime and false selects the method
            // stop time. For example, false with 10.0 and 20.0 gives 20.0.
            retentionTime = useMethodStopTime ? stopTimeProperty.Value : method.Value;

            return true;
        }
    }
}
