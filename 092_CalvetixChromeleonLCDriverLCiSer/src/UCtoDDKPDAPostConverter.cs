/*
 * Derives AcqOn and AcqOff timetable entries for a fixed set of signals from the converted method
 * and stores only those entries. ConvertAndStore converts the stages of every listed device,
 * passes the result to CreateAcqOnOff and writes what it returns through a MethodStore for this
 * device. CreateAcqOnOff acts only on signal IDs that already have an AcqOff entry. For each of
 * them it emits an AcqOff at the acquisition stop time and, when needed, an AcqOn at 0.0.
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
    public class UCtoDDKPDAPostConverter : IUCtoDDKPostConverter
    {
        private DeviceInformation _deviceInformation;
        /// <summary>
        /// Own list filled from the constructor argument; every device in it is converted, so
        /// entries from other devices, such as the pump stop-time entry, can be found.
        /// </summary>
        private List<DeviceInformation> _allDeviceInformation = new List<DeviceInformation>();
        private IMethodOperatorFactory _methodOperatorFactory;
        /// <summary>
        /// Compared as a whole property ID; the matching entry's Time is the off time when the
        /// acquisition stop time is switched off.
        /// </summary>
        private string _ddk_pump_stopTime_ID = string.Empty;
        /// <summary>
        /// Candidate signal IDs, ten in all: Signal1 to Signal8, Reference and Spectrum, filled in
        /// the constructor.
        /// </summary>
        private List<string> _signalIDs = new List<string>();

        public UCtoDDKPDAPostConverter(DeviceInformation deviceInformation, List<DeviceInformation> allDeviceInformation,
            IMethodOperatorFactory methodOperatorFactory,
            string ddk_pump_stopTime_ID)
        {
            this._deviceInformation = deviceInformation;
            this._allDeviceInformation.AddRange(allDeviceInformation);
            this._methodOperatorFactory = methodOperatorFactory;
            this._ddk_pump_stopTime_ID = ddk_pump_stopTime_ID;
            for (int i = 1; i <= 8; i++)
            {
                this._signalIDs.Add("Signal" + i.ToString());
            }
            this._signalIDs.Add("Reference");
            this._signalIDs.Add("Spectrum");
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

            // Only the derived AcqOn/AcqOff entries are stored; the other converted properties
            // serve only as input.
            List<IPropertyValueInternal> onOffProps = this.CreateAcqOnOff(targetCollection);

            // store properties in the device method and chache which has table image

            MethodStore theMethodOpe =
                this._methodOperatorFactory.CreateStore(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._deviceInformation);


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

            // Matched as device-level properties of this device (empty signal part, last argument
            // false), with no struct prefix on the names.
            IPropertyValueInternal aqcSTopTime = targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, "AcquisitionStopTime", false));

            IPropertyValueInternal useAcqStopTime = targetCollection.FirstOrDefault(m =>
              m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, "UseAcquisitionStopTime", false));

            IPropertyValueInternal dataAcquisition = targetCollection.FirstOrDefault(m =>
              m.ID == this._ddk_pump_stopTime_ID);

            // If any of the three entries is missing, nothing is produced.
            if (aqcSTopTime == null || useAcqStopTime == null || dataAcquisition == null)
            {
                return new List<IPropertyValueInternal>();
            }

            // A flag that is not an int, or a stop time that is not a double, also yields an empty
            // list.
            int usa;
            if (!useAcqStopTime.TryGetValue<int>(out usa))
            {
                return new List<IPropertyValueInternal>();
            }

            double ast;
            if (!aqcSTopTime.TryGetValue<double>(out ast))
            {
                return new List<IPropertyValueInternal>();
            }

            // If 'Acq. Stop Time' is OFF, a stop time is at 'end'.
            double acqOffTime = (0 < usa) ? ast : dataAcquisition.Time;

            // Example: UseAcquisitionStopTime 1 with AcquisitionStopTime 7.5 gives acqOffTime 7.5;
            // with 0 it is the Time of the pump stop-time entry.
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();

            // Signals without an AcqOff entry in the converted method get nothing, so the method
            // itself decides which signals are handled.
            foreach (var oneSignalID in this._signalIDs)
            {

                // exists?
                if (targetCollection.FirstOrDefault(m =>
                  m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), oneSignalID, "AcqOff", true)) != null)
                {
                    IPropertyValueInternal acqOn = targetCollection.FirstOrDefault(m =>
                    m.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), oneSignalID, "AcqOn", true));

                    // if not exist or exist at initial time, use initial time(0.0)
                    if (acqOn == null || Math.Abs(acqOn.Time) < 1E-10)
                    {
                        // An existing AcqOn later than 0.0 is kept with no 0.0 entry added; an
                        // absent one, or one within 1E-10 of zero, gets an entry at 0.0 with value
                        // 1.
                        result.Add(
                            new PropertyValue<int>(
                                PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), oneSignalID, "AcqOn", true), 0.0, 1));
                    }

                    // Every handled signal gets this AcqOff at acqOffTime, whatever happened with
                    // its AcqOn.
                    result.Add(
                        new PropertyValue<int>(
                            PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), oneSignalID, "AcqOff", true), acqOffTime, 1));
                }
            }

            return result;
        }
    }

}
