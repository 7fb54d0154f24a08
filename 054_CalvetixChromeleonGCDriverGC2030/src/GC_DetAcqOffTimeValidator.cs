/*
 * Checks that a detector's acquisition-off event comes no later than a time limit, and adds one
 * error to the returned element when it does not. Validate finds the AcqOn and AcqOff entries for
 * the detector's logical device. The boolean LinkOvenProgramAndAcqOffTime setting on "GC" then
 * picks the limit: either the latest time in the oven temperature ramp, or the detector's own
 * StopTime. IsTargetID matches only "Det1" to "Det4", exactly and case-sensitively.
 */
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    class GC_DetAcqOffTimeValidator
    {
        UCIFUniqueID _ifID;
        static readonly string[] TARGET_LOGICALID_LIST = { "Det1", "Det2", "Det3", "Det4" };
        string _logicalID;

        public GC_DetAcqOffTimeValidator(UCIFUniqueID ifID,string logicalDeviceID)
        {
            this._ifID = ifID;
            this._logicalID = logicalDeviceID;
        }

        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList)
        {
            ValidationResultElement element = new ValidationResultElement(nameof(GC_DetAcqOffTimeValidator));

            PropertyValueList properties = new PropertyValueList(propertyValueList);

            // Only the first matching AcqOn and the first matching AcqOff are used, so a second
            // AcqOff for the same device is never checked.
            var acqOnList = propertyValueList.FirstOrDefault(one => 
                one.ID.IsDDKAcqOn() && one.ID.GetLogicalDeviceID() == this._logicalID);

            var acqOffList = propertyValueList.FirstOrDefault(one =>
                one.ID.IsDDKAcqOff() && one.ID.GetLogicalDeviceID() == this._logicalID);

            // If the method lacks either an acquisition start or a stop for this device, there is
            // nothing to compare and the element is returned empty.
            if (acqOnList == null || acqOffList == null)
            {
                return element;
            }

            var fidLinkId = new PropertyValueId(EPropertyValueType.Initial,
                                                this._ifID,
                                                "LinkOvenProgramAndAcqOffTime",
                                                string.Empty,
                                                "GC");
            var fidLink = propertyValueList.FirstOrDefault(one => one.ID.AreSame(fidLinkId));
            
            // When the link is on, only the oven ramp limit is checked and the method returns
            // without looking at StopTime.
            if (IsLinkOvenProgram(fidLink))
            {
                var lastOvenTempID = new PropertyValueId(EPropertyValueType.Ramp,
                                             this._ifID,
                                             "Nominal",
                                             "Temperature",
                                             "GC");

                var validpropertyList = propertyValueList.Where(one => one.ID.AreSame(lastOvenTempID)).ToList();
                if (validpropertyList.Count > 0)
                {
                    // The limit is the largest Time among all the ramp entries; for example, ramp
                    // times 0, 5 and 12.5 give 12.5.
                    double lastOvenTime = validpropertyList.Max(one => one.Time);

                    // The 1e-06 tolerance keeps equal times from counting as late: an AcqOff at
                    // 12.5 against a limit of 12.5 passes, while 12.6 adds an error.
                    if (acqOffList.Time - lastOvenTime > 1e-06)
                    {
                        // string.Format puts the AcqOff time into {0} and the literal text "{0}"
                        // into {1}, so the message still carries a placeholder; {2} names the ramp
                        // property.
                        element.Add(acqOffList.ID, string.Format(Messages.ValidateMessage_AcqOffBeforeLastTime,
                                                                                   acqOffList.Time, "{0}",
                                                                                   lastOvenTempID.GetUIDString()));
                    }
                }
                return element;
            }

            var stopTimeID = new PropertyValueId(EPropertyValueType.Initial,
                             this._ifID,
                             "StopTime",
                             string.Empty,
                             this._logicalID);

            var stopTimeValue = propertyValueList.FirstOrDefault(one => one.ID.AreSame(stopTimeID));
            // If this device has no StopTime entry, no check is made and the element stays empty.
            if (stopTimeValue != null)
            {
                double stopTime;
                stopTimeValue.TryGetValue<double>(out stopTime);

                if (acqOffList.Time - stopTime > 1e-06)
                {
                    element.Add(acqOffList.ID, string.Format(Messages.ValidateMessage_AcqOffWithinStopTime,
                                                                        acqOffList.Time, "{0}",
                                                                        stopTimeID.Key));
                }
            }
            return element;
        }

        private bool IsLinkOvenProgram(IPropertyValueInternal linkOvenProgramProperty)
        {
            // A missing link setting counts as not linked, so the StopTime check applies.
            if(linkOvenProgramProperty == null) { return false; }

            bool isLinkOvenProgram;
            linkOvenProgramProperty.TryGetValue<bool>(out isLinkOvenProgram);

            return isLinkOvenProgram;
        }

        public static bool IsTargetID(string logicalID)
        {
            return TARGET_LOGICALID_LIST.Contains(logicalID);
        }
    }
}
