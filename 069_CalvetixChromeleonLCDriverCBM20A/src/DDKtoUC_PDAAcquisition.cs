/*
 * Rebuilds the data system acquisition flags and stop time from the timed AcqOn and AcqOff entries
 * of the PDA signals. The constructor pairs ten signal IDs (Signal1 to Signal8, Reference and
 * Spectrum) with their flag IDs. GetTargetPropertyIDs lists the ten AcqOn IDs followed by the ten
 * AcqOff IDs. ConvertValues walks the same pairs and emits one flag per signal, plus one stop time
 * when any AcqOff entry exists.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PDAAcquisition: a signal with an AcqOn event is acquired, and the latest
    /// AcqOff time becomes the acquisition stop time.
    /// </summary>
    public class DDKtoUC_PDAAcquisition : IPropertyConverter
    {
        static readonly string _ucIDStopTime = "AcquisitionStopTime";
        static readonly string _ucIDFormat2D = "WavelengthSetting2D_Ch{0}.Acquire";
        static readonly string _ucIDSpectrum = "Acquire3D";
        static readonly string _ucIDReference = "OutputReferenceChannel";
        static readonly string _signalIDFormat2D = "Signal{0}";
        static readonly int _signalCount_2D = 8;

        readonly PropertyIDCreator _idCreator;
        /// <summary>
        /// Signal IDs paired with the data system flag each one sets.
        /// </summary>
        readonly Dictionary<string, string> _signalToUCID = new Dictionary<string, string>();

        public DDKtoUC_PDAAcquisition(IDeviceSettings deviceSettings)
        {
            _idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            for (int i = 1; i <= _signalCount_2D; i++)
            {
                // Example: i = 3 pairs "Signal3" with "WavelengthSetting2D_Ch3.Acquire".
                _signalToUCID.Add(string.Format(_signalIDFormat2D, i), string.Format(_ucIDFormat2D, i));
            }
            _signalToUCID.Add("Reference", _ucIDReference);
            _signalToUCID.Add("Spectrum", _ucIDSpectrum);
        }

        public string ConverterID
        {
            get { return "PDAAcquisition"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _signalToUCID.Keys.Select(x => _idCreator.CreateDDKIDWithSignal(x, "AcqOn", true))
                .Concat(_signalToUCID.Keys.Select(x => _idCreator.CreateDDKIDWithSignal(x, "AcqOff", true))).ToList();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            List<IPropertyValueInternal> pvs = new List<IPropertyValueInternal>();
            double stopTime = 0;
            bool hasStopTime = false;
            foreach (KeyValuePair<string, string> signal in _signalToUCID)
            {
                string acqOnID = _idCreator.CreateDDKIDWithSignal(signal.Key, "AcqOn", true);
                string acqOffID = _idCreator.CreateDDKIDWithSignal(signal.Key, "AcqOff", true);
                // The flag only records whether an AcqOn entry exists; the entry's value and time
                // are not read. Every signal therefore gets a flag, which is false when it has no
                // AcqOn entry.
                pvs.Add(new PropertyValue<bool>(signal.Value, targetCollection.Any(x => x.ID == acqOnID)));

                foreach (IPropertyValueInternal acqOff in targetCollection.Where(x => x.ID == acqOffID))
                {
                    double time;
                    if (!acqOff.TryGetTime(out time))
                    {
                        // An AcqOff entry without a time aborts the whole conversion, and the
                        // flags already built are dropped.
                        return ConvertResult.TypeMismatch(acqOffID, "time step");
                    }
                    // The stop time is the latest AcqOff over all signals. hasStopTime lets the
                    // first time stand even when it is below the starting 0. Example: Signal1 off
                    // at 5.0 and Spectrum off at 7.5 give a stop time of 7.5.
                    stopTime = hasStopTime ? System.Math.Max(stopTime, time) : time;
                    hasStopTime = true;
                }
            }

            if (hasStopTime)
            {
                pvs.Add(new PropertyValue<double>(_ucIDStopTime, stopTime));
            }
            return new ConvertResult(pvs);
        }
    }
}
