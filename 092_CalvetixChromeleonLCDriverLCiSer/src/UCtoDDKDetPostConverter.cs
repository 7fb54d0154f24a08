/*
 * Derives detector AcqOn and AcqOff timetable entries from the converted method and writes only
 * those entries back into the DDK method. ConvertAndStore turns the stages of every device in the
 * supplied list into property values. It passes them to CreateAcqOnOff and stores the returned
 * entries through a MethodStore created for this device. CreateAcqOnOff reads this device's
 * acquisition stop time, its on/off flag, the data acquisition flag, an optional channel count and
 * a pump stop-time entry. From these it emits per-signal switch-on entries at 0.0 and switch-off
 * entries at the stop time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    public class UCtoDDKDetPostConverter : IUCtoDDKPostConverter
    {
        /// <summary>
        /// Device whose unit ID and device order build every property ID looked up or created in
        /// CreateAcqOnOff, and whose instrument name selects the store.
        /// </summary>
        private DeviceInformation _deviceInformation;
        /// <summary>
        /// Devices converted in ConvertAndStore; the whole converted collection is searched, so
        /// entries of other devices, such as the pump stop-time entry, can be found. This is an own
        /// list filled from the constructor argument.
        /// </summary>
        private List<DeviceInformation> _allDeviceInformation = new List<DeviceInformation>();
        private IMethodOperatorFactory _methodOperatorFactory;
        /// <summary>
        /// Upper bound on signals that get AcqOn/AcqOff entries; the channel count read from the
        /// method can lower it but never raise it.
        /// </summary>
        private int _numberOfSignals;
        /// <summary>
        /// Compared as a whole property ID, not built with CreateDDKID; the matching entry's Time
        /// becomes the off time when the acquisition stop time is not used.
        /// </summary>
        private string _ddk_pump_stopTime_ID = string.Empty;
        /// <summary>
        /// Property name of the channel count; when empty, no lookup is made and one signal is
        /// assumed.
        /// </summary>
        private string _ddk_number_of_chs_Name = string.Empty;
        /// <summary>
        /// Optional struct prefix for the three acquisition property names; for example "Acq" gives
        /// "Acq.AcquisitionStopTime".
        /// </summary>
        string _parentStructAcqParamName = string.Empty;
        /// <summary>
        /// When true every signal uses the ID "Signal" instead of "Signal1", "Signal2" and so on.
        /// </summary>
        private bool _noUseSignalInex = false;

        public UCtoDDKDetPostConverter(DeviceInformation deviceInformation, List<DeviceInformation> allDeviceInformation,
            IMethodOperatorFactory methodOperatorFactory,
            int numberOfSignals, string ddk_pump_stopTime_ID, string ddk_number_of_chs_Name)
        {
            this._deviceInformation = deviceInformation;
            this._allDeviceInformation.AddRange(allDeviceInformation);
            this._methodOperatorFactory = methodOperatorFactory;
            this._numberOfSignals = numberOfSignals;
            this._ddk_pump_stopTime_ID = ddk_pump_stopTime_ID;
            this._ddk_number_of_chs_Name = ddk_number_of_chs_Name;
        }

        /// <summary>
        /// The chained constructor runs first, so with the shorter constructor the prefix stays
        /// empty and the unnumbered-signal switch stays false.
        /// </summary>
        public UCtoDDKDetPostConverter(DeviceInformation deviceInformation, List<DeviceInformation> allDeviceInformation,
            IMethodOperatorFactory methodOperatorFactory,
            int numberOfSignals, string ddk_pump_stopTime_ID, string ddk_number_of_chs_Name, string parentStructAcqParamName, bool noUseSignalInex)
            : this(deviceInformation, allDeviceInformation, methodOperatorFactory, numberOfSignals, ddk_pump_stopTime_ID, ddk_number_of_chs_Name)
        {
            this._parentStructAcqParamName = parentStructAcqParamName;
            this._noUseSignalInex = noUseSignalInex;
        }

        /// <summary>
        /// generate and store DDK properties
        /// </summary>
        public void ConvertAndStore(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod distMethod, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPage page, bool isInWizard)
        {
            // generate DDK properties
            List<IPropertyValueInternal> targetCollection = new List<IPropertyValueInternal>();

            // for converting PDA sampling rate
            bool shouldUseSampling = (!isInWizard);

            // do convert
            foreach (var one in this._allDeviceInformation)
            {
                targetCollection.AddRange(
                    this._methodOperatorFactory.PropertyValueFactory.CreateByStages(one, distMethod.Stages, shouldUseSampling));

            }

            // Only the derived AcqOn/AcqOff entries go on to the store; the other converted
            // properties serve only as input for deriving them.
            List<IPropertyValueInternal> onOffProps = this.CreateAcqOnOff(targetCollection);

            // store properties in the device method and chache which has table image

            MethodStore theMethodOpe =
                this._methodOperatorFactory.CreateStore(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._deviceInformation);

            // An empty list reaches this call whenever CreateAcqOnOff finds a required property
            // missing or unreadable.
            theMethodOpe.StoreOnlyUpdating(onOffProps, distMethod, page, isInWizard);
        }

        /// <summary>
        /// create properties of AcqOn,AcqOff for all signal
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        private List<IPropertyValueInternal> CreateAcqOnOff(List<IPropertyValueInternal> targetCollection)
        {
            ModuleUniqueID uid = this._deviceInformation.GetDeviceUID();

            // These names are matched as device-level properties (empty signal part, last argument
            // false), while AcqOn/AcqOff below are built with a signal ID and true.
            string idAcqStopTime = string.IsNullOrEmpty(this._parentStructAcqParamName) ? "AcquisitionStopTime" : this._parentStructAcqParamName + ".AcquisitionStopTime";
            string idUseAcqStopTime = string.IsNullOrEmpty(this._parentStructAcqParamName) ? "UseAcquisitionStopTime" : this._parentStructAcqParamName + ".UseAcquisitionStopTime";
            string idDataAcquisition = string.IsNullOrEmpty(this._parentStructAcqParamName) ? "DataAcquisition" : this._parentStructAcqParamName + ".DataAcquisition";

            IPropertyValueInternal aqcSTopTime = targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, idAcqStopTime, false));

            IPropertyValueInternal useAcqStopTime = targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, idUseAcqStopTime, false));

            IPropertyValueInternal dataAcquisition = targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, idDataAcquisition, false));

            // Looked up only when a channel-count name was given; otherwise it stays null.
            IPropertyValueInternal numberOfChannels = string.IsNullOrEmpty(this._ddk_number_of_chs_Name) ? null : targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, this._ddk_number_of_chs_Name, false));

            IPropertyValueInternal aqCommand = targetCollection.FirstOrDefault(m => m.ID == this._ddk_pump_stopTime_ID);

            // Without any one of these four entries no AcqOn or AcqOff entry is produced.
            if (aqcSTopTime == null || useAcqStopTime == null || dataAcquisition == null || aqCommand == null)
            {
                return new List<IPropertyValueInternal>();
            }

            int detACDataValue;
            if (!dataAcquisition.TryGetValue<int>(out detACDataValue))
            {
                return new List<IPropertyValueInternal>();
            }

            int numOfchsValue = 0;
            // A channel-count entry that exists but is not an int cancels everything, while a
            // missing one is not an error.
            if ((numberOfChannels != null) && (!numberOfChannels.TryGetValue<int>(out numOfchsValue)))
            {
                return new List<IPropertyValueInternal>();
            }

            // Example: _numberOfSignals 4 and channel count 2 give entries for Signal1 and Signal2
            // only; with no channel-count entry only Signal1 is handled.
            int realSignalNum = (numberOfChannels != null) ? numOfchsValue : 1;

            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();

            // DataAcquisition zero or below produces no AcqOn entries; the same test gates the
            // AcqOff loop below.
            if (0 < detACDataValue)
            {
                for (int i = 0; i < this._numberOfSignals; i++)
                {
                    // Stops at the smaller of _numberOfSignals and realSignalNum, so the signal
                    // state computed next is always 1.
                    if (realSignalNum <= i)
                    {
                        break;
                    }
                    // signal state is On at initial time
                    int signalState = Convert.ToInt32((i < realSignalNum));

                    string signalID = this._noUseSignalInex ? "Signal" : "Signal" + (i + 1).ToString();

                    // exists?
                    IPropertyValueInternal acqOn = targetCollection.FirstOrDefault(m =>
                    m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), signalID, "AcqOn", true));

                    // if not exist or exist at initial time, use initial time(0.0)
                    if (acqOn == null || Math.Abs(acqOn.Time) < 1E-10)
                    {
                        // An existing AcqOn later than 0.0 is left alone and gets no 0.0 entry; an
                        // absent one, or one within 1E-10 of zero, is written at 0.0.
                        result.Add(
                            new PropertyValue<int>(
                                PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), signalID, "AcqOn", true), 0.0, signalState));
                    }
                }
            }

            // From here a failure returns the AcqOn entries already made instead of an empty list,
            // so only the AcqOff entries are left out.
            int useAcqStopTimeValue;
            if (!useAcqStopTime.TryGetValue<int>(out useAcqStopTimeValue))
            {
                return result;
            }

            double ast;
            if (!aqcSTopTime.TryGetValue<double>(out ast))
            {
                return result;
            }

            // If 'Acq. Stop Time' is OFF, a stop time is at 'end'.
            double acqOffTime = (0 < useAcqStopTimeValue) ? ast : aqCommand.Time;

            if (0 < detACDataValue)
            {
                for (int i = 0; i < this._numberOfSignals; i++)
                {
                    if (realSignalNum <= i)
                    {
                        break;
                    }
                    // signal state is on at 'UNUSED signals stop time'
                    int signalState = Convert.ToInt32((i < realSignalNum));

                    string signalID = this._noUseSignalInex ? "Signal" : "Signal" + (i + 1).ToString();

                    // Example: UseAcquisitionStopTime 1 and AcquisitionStopTime 10.0 put every
                    // AcqOff at 10.0; with 0 every AcqOff takes the Time of the pump stop-time
                    // entry.
                    result.Add(
                    new PropertyValue<int>(
                        PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), signalID, "AcqOff", true), acqOffTime, signalState));
                }
            }

            return result;
        }
    }

}
