/*
 * Checks that status-trace acquisition-off events for the GC or an injector are no later than the
 * last detector acquisition-off in the method. Validate needs at least one AcqOn and one AcqOff
 * for its own logical device, and at least one AcqOff for any of Det1 to Det4; otherwise it
 * returns an empty element. IsTargetID selects "GC" and "Inj1" to "Inj4".
 */
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    class GC_StatusTraceAcqOffTimeValidator
    {
        UCIFUniqueID _ifID;
        static readonly string[] TARGET_LOGICALID_LIST = { "GC", "Inj1", "Inj2", "Inj3", "Inj4" };
        static readonly string[] DET_LOGICALID_LIST = { "Det1", "Det2", "Det3", "Det4" };
        string _logicalID;

        public GC_StatusTraceAcqOffTimeValidator(UCIFUniqueID ifID, string logicalDeviceID)
        {
            this._ifID = ifID;
            this._logicalID = logicalDeviceID;
        }

        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList)
        {
            ValidationResultElement element = new ValidationResultElement(nameof(GC_StatusTraceAcqOffTimeValidator));

            PropertyValueList properties = new PropertyValueList(propertyValueList);

            var gcAcqOnList = propertyValueList.Where(one => 
                one.ID.IsDDKAcqOn() && one.ID.GetLogicalDeviceID() == this._logicalID)
                .ToList();

            var gcAcqOffList = propertyValueList.Where(one =>
                one.ID.IsDDKAcqOff() && one.ID.GetLogicalDeviceID() == this._logicalID)
                .ToList();

            if (gcAcqOnList.Count <= 0 || gcAcqOffList.Count <= 0)
            {
                return element;
            }

            // Detector AcqOffs are selected by logical device alone, so every listed detector
            // counts, not one paired with this device.
            var detectorAcqOffList = propertyValueList.Where(one => one.ID.IsDDKAcqOff());
            var detectorAcqOffList2 = detectorAcqOffList.Where(property => 
                DET_LOGICALID_LIST.Any(one => one == property.ID.GetLogicalDeviceID()))
                .ToList();

            if (detectorAcqOffList2.Count <= 0)
            {
                return element;
            }

            // Example: detector AcqOffs at 8.0 and 12.0 give a limit of 12.0. With the 1e-06
            // tolerance, a GC AcqOff at 12.5 is reported and one at 12.0 is not.
            double detMaxAcqOffTime = detectorAcqOffList2.Max(one => one.Time);

            // Unlike the detector validator, this one tests every AcqOff of its device, and each
            // late one adds its own error.
            foreach (var gcAcqOff in gcAcqOffList)
            {
                if (gcAcqOff.Time - detMaxAcqOffTime > 1e-06)
                {
                    element.Add(gcAcqOff.ID, string.Format(Messages.ValidateMessage_StatusAcqOffBeforeDetAcqOff, gcAcqOff.Time, "{0}"));
                }
            }

            return element;
        }

        public static bool IsTargetID(string logicalID)
        {
            return TARGET_LOGICALID_LIST.Contains(logicalID);
        }
    }
}
