/*
 * Checks that the "Switching" time-program entries of one logical device come in an even count.
 * When the count is odd, it adds one error to an element named like
 * "AFT1:SwitchingProgramValidator". IsTargetID limits its use to "AFT1" to "AFT4".
 */
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using System.Collections.Generic;
using System;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    class SwitchingProgramValidator
    {
        UCIFUniqueID _ifID;
        static readonly string[] TARGET_LOGICALID_LIST = { "AFT1", "AFT2", "AFT3", "AFT4" };
        string _logicalDeviceID;

        public SwitchingProgramValidator(UCIFUniqueID ifID, string logicalID)
        {
            this._ifID = ifID;
            this._logicalDeviceID = logicalID;
        }

        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList)
        {
            ValidationResultElement validationResult = new ValidationResultElement(string.Format("{0}:SwitchingProgramValidator",_logicalDeviceID));

            // Generate PropertyValueId
            PropertyValueId switchingID = new PropertyValueId(EPropertyValueType.Time,
                                                                                      _ifID,
                                                                                      "Switching",
                                                                                      String.Empty,
                                                                                      this._logicalDeviceID);

            // Entries are matched by type Time, by this interface and by this logical device, so
            // switchings of other devices do not count.
            var switchigProperties = propertyValueList.Where(n => n.ID.AreSame(switchingID));
            int switchingCount = switchigProperties.Count();

            // Example: 0, 2 or 4 entries pass. With 3 entries, 3 % 2 = 1, and one error is added
            // against switchingID rather than against any single entry.
            if (!IsEven(switchingCount))
            {
                validationResult.Add(switchingID, Messages.ValidateMessage_InvalidSwithingNumber);
            }
            return validationResult;
        }

        private bool IsEven(int n)
        {
            // A count is never negative, so the remainder here is only ever 0 or 1.
            return (n % 2 == 0);
        }
        public static bool IsTargetID(string logicalID)
        {
            return TARGET_LOGICALID_LIST.Contains(logicalID);
        }
    }
}
