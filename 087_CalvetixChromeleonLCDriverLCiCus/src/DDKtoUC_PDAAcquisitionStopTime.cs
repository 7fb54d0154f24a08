/*
 * Derives a PDA acquisition stop time and per-signal acquisition flags from DDK acquisition-on and
 * acquisition-off events. The constructor builds the target ID list and hands it to a
 * UCtoDDK_Base, which formats IDs for the device and also accepts RunStageDuration. ConvertValues
 * validates the inputs and pairs on and off events per signal (each 2D channel, then 3D, then
 * reference). It emits one bool per signal and tracks the latest off time as the stop time. A
 * signal left on with no off event forces the stop time to the run stage duration, or 9999.99 when
 * none is given.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class DDKtoUC_PDAAcquisitionStopTime : IPropertyConverter
    {
        public static readonly string ID = "AcquisitionStopTime";
        public static readonly string RunStageDurationID = "RunStageDuration";

        public static readonly string DDK_USE_ACQ_STOPTIME_ID = "UseAcquisitionStopTime";

        /// <summary>
        /// Holds the device-specific ID formatting and the target list; every DDK and UC ID lookup
        /// in this class goes through it.
        /// </summary>
        private UCtoDDK_Base _default;

        /// <summary>
        /// The parameterless form passes a null device UID and uses ID as the converter ID.
        /// </summary>
        public DDKtoUC_PDAAcquisitionStopTime() : this(null, ID) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceUID"> デバイスのUID </param>
        /// <param name="id"> ConvertIDに指定する変数名 </param>
        public DDKtoUC_PDAAcquisitionStopTime(ModuleUniqueID deviceUID, string id)
        {
            List<string> targetIDs = CreateTargetIDs();
            _default = new UCtoDDK_Base(deviceUID, id, targetIDs, true);

            // ConvertValues rejects a RunStageDuration input unless it appears among the target
            // IDs, so it is registered here next to the acquisition IDs.
            _default.AddSpecialTargetID(RunStageDurationID);
        }

        private static List<string> CreateTargetIDs()
        {
            List<string> result = new List<string>();

            result.Add(DDK_USE_ACQ_STOPTIME_ID);

            for (int type2dCount = 0; type2dCount < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; type2dCount++)
            {
                // Channel numbers are 1-based: with a SignalCount_2D of 2, the format placeholder
                // receives 1 and then 2.
                result.Add(string.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, type2dCount + 1));
            }
            result.Add(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn);
            result.Add(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn);
            for (int type2dCount = 0; type2dCount < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; type2dCount++)
            {
                result.Add(string.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, type2dCount + 1));
            }
            result.Add(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff);
            result.Add(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff);

            return result;
        }


        public string ConverterID
        {
            get { return _default.ID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            // Fallback stop time for a signal that is turned on but never off; a RunStageDuration
            // input replaces it.
            decimal maxCheckValue = 9999.99m;

            //入力コレクションチェック
            foreach (var item in targetCollection)
            {
                if (item.ID == RunStageDurationID)
                {
                    // Any input with an unknown ID, or a RunStageDuration that is not a
                    // PropertyValue<double>, fails the whole conversion with the common
                    // invalid-value result.
                    if (
                        !GetTargetPropertyIDs().Exists(m => m == item.ID) || !(item is PropertyValue<double>)
                        )
                    {
                        return UCtoDDK_Base.CreateConvertResult_InvalidValue();
                    }

                    // Example: a run stage duration of 30.0 makes 30.00 the fallback stop time.
                    maxCheckValue = System.Convert.ToDecimal((item as PropertyValue<double>).Value);
                }
                else if (!GetTargetPropertyIDs().Exists(m => m == item.ID))
                {
                    return UCtoDDK_Base.CreateConvertResult_InvalidValue();
                }
            }

            IPropertyValueInternal useAcquisitionStopTime = targetCollection.FirstOrDefault(one => one.ID == _default.FormatDDKProperty(DDK_USE_ACQ_STOPTIME_ID));
            int isUseAcqStopTime;
            // Without a use flag that exists and reads as an int, the result is empty rather than
            // an error.
            if (useAcquisitionStopTime == null || !useAcquisitionStopTime.TryGetValue(out isUseAcqStopTime))
            {
                return new ConvertResult(new System.Collections.Generic.List<IPropertyValueInternal>());
            }

            List<IPropertyValueInternal> acqOnList = null;
            List<IPropertyValueInternal> acqOffList = null;
            decimal latestStopTime = 0.00m;
            GetAcquisitionPropertyList(targetCollection, out acqOnList, out acqOffList);

            IPropertyValueInternal convertedValue = null;

            // Both lists hold SignalCount_2D + 2 slots, with null where an event is absent, so
            // index i pairs the on and off events of the same signal.
            for (int i = 0; i < System.Math.Max(acqOnList.Count, acqOffList.Count); i++)
            {
                // latestStopTime carries across signals. A signal left on sets it to the fallback
                // outright, even over a larger earlier off time, while later paired signals can
                // still raise it.
                ConvertAcquire(i, acqOnList[i], acqOffList[i], ref latestStopTime, out convertedValue, maxCheckValue);
                if (convertedValue != null)
                {
                    result.Add(convertedValue);
                }
            }

            // Zero means no signal produced a stop time, so no stop-time property is emitted.
            if (latestStopTime != 0.0m)
            {
                // Truncates to two decimals: 12.345 becomes 12.34.
                latestStopTime = System.Math.Floor(latestStopTime * 100) / 100.0m;
                // The stop time goes to the first UC target ID; the per-signal flags use the
                // following ones (see CreateUCID).
                result.Add(new PropertyValue<double>(UCtoDDK_PDAAcquisitionStopTime.TargetIDs[0], System.Convert.ToDouble(latestStopTime)));
            }

            return new ConvertResult(result);
        }

        /// <summary>
        /// Fills two parallel lists in the same signal order (2D channels, 3D, reference), putting
        /// null in a slot when that event is not in the input.
        /// </summary>
        private void GetAcquisitionPropertyList(List<IPropertyValueInternal> targetCollection, out List<IPropertyValueInternal> acqOnList, out List<IPropertyValueInternal> acqOffList)
        {
            acqOnList = new List<IPropertyValueInternal>();
            acqOffList = new List<IPropertyValueInternal>();
            for (int cnt = 0; cnt < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; cnt++)
            {
                acqOnList.Add(GetAcquisitionProperty(targetCollection, string.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, cnt + 1)));
                acqOffList.Add(GetAcquisitionProperty(targetCollection, string.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, cnt + 1)));
            }
            acqOnList.Add(GetAcquisitionProperty(targetCollection, UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn));
            acqOffList.Add(GetAcquisitionProperty(targetCollection, UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff));
            acqOnList.Add(GetAcquisitionProperty(targetCollection, UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn));
            acqOffList.Add(GetAcquisitionProperty(targetCollection, UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff));
        }
        private IPropertyValueInternal GetAcquisitionProperty(List<IPropertyValueInternal> targetCollection, string ddkID)
        {
            // Input IDs carry the device formatting, so the bare ID is formatted before matching.
            ddkID = _default.FormatDDKProperty(ddkID);
            return targetCollection.FirstOrDefault(m => m.ID == ddkID);
        }

        /// <summary>
        /// Decides one signal's flag: no events gives false; an off without an on gives false with
        /// a message; an on without an off gives true and sets latestStopTime to defaultTime. An on
        /// at any time other than 0 gives true with an error message; otherwise the flag is true
        /// and the off time can raise latestStopTime.
        /// </summary>
        private ConvertResult ConvertAcquire(int index, IPropertyValueInternal acqOn, IPropertyValueInternal acqOff, ref decimal latestStopTime, out IPropertyValueInternal convertedValue, decimal defaultTime = 9999.99m)
        {
            string ddkID = CreateUCID(index);
            if (string.IsNullOrEmpty(ddkID))
            {
                convertedValue = null;
                return new ConvertResult("Invalid index:" + index.ToString());
            }
            if (acqOn == null && acqOff == null)
            {
                convertedValue = new PropertyValue<bool>(_default.FormatUCNetProperty(ddkID), false);
                return new ConvertResult(new List<IPropertyValueInternal>() { convertedValue });
            }
            else if (acqOn == null && acqOff != null)
            {
                convertedValue = new PropertyValue<bool>(_default.FormatUCNetProperty(ddkID), false);
                return new ConvertResult(true, new List<IPropertyValueInternal>() { convertedValue }, Properties.Resources.AcqOffWithoutPreviousAcqOn);
            }
            else if (acqOn != null && acqOff == null)
            {
                convertedValue = new PropertyValue<bool>(_default.FormatUCNetProperty(ddkID), true);
                latestStopTime = defaultTime;
                return new ConvertResult(Properties.Resources.AcquisitionIsStillOnAtInstrumentMethodEnd);
            }
            else if (System.Convert.ToDecimal(acqOn.Time) != 0.00m)
            {
                // Acquisition may only start at time 0. Any other on time is reported, and its off
                // time is not counted toward the stop time.
                convertedValue = new PropertyValue<bool>(_default.FormatUCNetProperty(ddkID), true);
                return new ConvertResult(Properties.Resources.AcqOnMustBeInStartRunStage);
            }
            else
            {
                decimal acqOffTime = System.Convert.ToDecimal(acqOff.Time);
                // Example: off times of 5.0 and then 3.2 leave latestStopTime at 5.0.
                if (latestStopTime < acqOffTime)
                {
                    latestStopTime = acqOffTime;
                }
                convertedValue = new PropertyValue<bool>(_default.FormatUCNetProperty(ddkID), true);
                return new ConvertResult(new List<IPropertyValueInternal>() { convertedValue });
            }
        }

        private string CreateUCID(int index)
        {
            // TargetIDs[0] is kept for the stop time, so signal index i maps to TargetIDs[i + 1].
            // An index without a slot yields an empty string, which ConvertAcquire treats as
            // invalid.
            if (index < 0 || UCtoDDK_PDAAcquisitionStopTime.TargetIDs.Length <= index + 1)
            {
                return "";
            }
            return UCtoDDK_PDAAcquisitionStopTime.TargetIDs[index + 1];
        }
    }
}
