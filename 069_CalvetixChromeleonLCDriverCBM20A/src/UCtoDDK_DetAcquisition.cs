/*
 * Converts detector acquisition settings into time-program steps that switch acquisition on at
 * time 0 and off at a stop time, for each acquired signal. The constructor fixes the list of
 * source IDs the converter reads, and it adds the wavelength-mode ID only when more than one
 * signal exists. ConvertValues reads those values plus the largest related StopTime and validates
 * each one. It then emits an AcqOn step per signal, followed by an AcqOff step per signal, all
 * built through the PropertyIDCreator for this unit and device order.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_DetAcquisition : IPropertyConverter
    {
        /// <summary>
        /// The signal ID format receives a 1-based index, so with the default format index 0
        /// becomes Signal1.
        /// </summary>
        public UCtoDDK_DetAcquisition(IDeviceSettings deviceSettings, int numberOfSignals, string singalIDFormat = "Signal{0}")
        {
            _deviceSettings = deviceSettings;
            _numberOfSignals = numberOfSignals;
            _signalIDFormat2D = singalIDFormat;
            _idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            
            _targetIDs = new List<string>();
            _targetIDs.Add(ID_ACQ_STOPTIME);
            _targetIDs.Add(ID_USE_DET_ACQ_STOPTIME);
            _targetIDs.Add(ID_DET_ACQ_FLAG);
            if (1 < numberOfSignals)
            {
                _targetIDs.Add(ID_WAVELENGTH_MODE);
            }
        }

        private static readonly string ID_ACQ_STOPTIME = "AcquisitionStopTime";
        private static readonly string ID_USE_DET_ACQ_STOPTIME = "UseAcquisitionStopTime";
        private static readonly string ID_DET_ACQ_FLAG = "DataAcquisition";
        private static readonly string ID_WAVELENGTH_MODE = "WavelengthMode";
        private static readonly string STOPTIME_ID = "StopTime";
        private static readonly string _acqOn = "AcqOn";
        private static readonly string _acqOff = "AcqOff";
        private readonly List<string> _targetIDs;
        private readonly int _numberOfSignals;
        private readonly IDeviceSettings _deviceSettings;
        private readonly PropertyIDCreator _idCreator;
        private readonly string _signalIDFormat2D;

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
            var acqStopTime = targetCollection.FirstOrDefault(m => m.ID == ID_ACQ_STOPTIME);
            var useStopTime = targetCollection.FirstOrDefault(m => m.ID == ID_USE_DET_ACQ_STOPTIME);
            var acqFlag = targetCollection.FirstOrDefault(m => m.ID == ID_DET_ACQ_FLAG);
            var wlMode = targetCollection.FirstOrDefault(m => m.ID == ID_WAVELENGTH_MODE);
            // Cast throws if any related value is not a PropertyValue<double>, while null entries
            // pass through and are dropped by the null check. Among values named StopTime the
            // largest wins; for example, stop times 5.0 and 12.5 yield 12.5.
            var method = relatedValues.Cast<PropertyValue<double>>()
                .Where(m => null != m && m.ID == STOPTIME_ID)
                .OrderBy(x => x.Value)
                .LastOrDefault();
            // Wavelength mode is optional, but all three acquisition settings and a method stop
            // time must be present, otherwise no steps are produced.
            if (null == acqStopTime || null == useStopTime || null == acqFlag || null == method)
            {
                return ConvertResult.InvalidValue();
            }
            

            bool onOff;
            if (false == acqFlag.TryGetValue<bool>(out onOff))
            {
                return ConvertResult.InvalidValue();
            }

            // Without a wavelength-mode value one signal is assumed. With it, its integer is the
            // number of signals switched on, capped by _numberOfSignals in the loops below. For
            // example, mode 2 with 4 signals emits steps for Signal1 and Signal2 only, and mode 0
            // emits none.
            var useWlMode = 0;
            if(null != wlMode && false == wlMode.TryGetValue<int>(out useWlMode))
            {
                return ConvertResult.InvalidValue();
            }
            var signalCount = (null != wlMode) ? useWlMode : 1;

            var converted = new List<IPropertyValueInternal>();

            if (onOff)
            {
                for (int i = 0; i < _numberOfSignals; i++)
                {
                    if (signalCount <= i)
                    {
                        break;
                    }
                    // Each AcqOn step is created with 0 as its second argument, which is the stop
                    // time in the matching AcqOff steps, and 1 as its value.
                    var id = _idCreator.CreateDDKIDWithSignal(string.Format(_signalIDFormat2D, i + 1), _acqOn, isTimeStep: true);
                    converted.Add(new PropertyValue<int>(id, 0, 1));
                }                
            }

            
            // These values are parsed after the AcqOn steps are built, but a failure still returns
            // InvalidValue and discards those steps.
            bool useMethodEnd;
            double dataAcquisitionStoptime;
            double stopTime;
            if (false == useStopTime.TryGetValue(out useMethodEnd))
            {
                return ConvertResult.InvalidValue();
            }
            if (false == acqStopTime.TryGetValue(out dataAcquisitionStoptime))
            {
                return ConvertResult.InvalidValue();
            }
            if (false == method.TryGetValue(out stopTime))
            {
                return ConvertResult.InvalidValue();
            }
            // When UseAcquisitionStopTime is true the detector's own AcquisitionStopTime is used,
            // otherwise the method stop time. For example, true with 8.0 and 15.0 gives 8.0.
            double stopValue = (useMethodEnd ? dataAcquisitionStoptime : stopTime);
            if (onOff)
            {
                for (int i = 0; i < _numberOfSignals; i++)
                {
                    if (signalCount <= i)
                    {
                        break;
                    }
                    var id = _idCreator.CreateDDKIDWithSignal(string.Format(_signalIDFormat2D, i + 1), _acqOff, isTimeStep: true);
                    // AcqOff steps use the same signal IDs and count as the AcqOn steps above, so
                    // each switched-on signal gets exactly one matching off step.
                    converted.Add(new PropertyValue<int>(id, stopValue, 1));
                }
            }

            return new ConvertResult(converted);
        }
    }
}
