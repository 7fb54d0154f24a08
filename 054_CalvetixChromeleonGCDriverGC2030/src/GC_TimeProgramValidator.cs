/*
 * Validates the time-program and pre-run program steps of the "GC" logical device. It picks out
 * property values that are time steps and match the device's time-program or pre-run maps, then
 * checks each group only when it is non-empty. For time-program steps it reports negative times
 * and stop events whose step is not a multiple of 10. For pre-run steps it reports steps later
 * than zero, a missing begin step, steps earlier than the begin step, and more than one begin
 * step. Times are compared with a tolerance instead of exact equality.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    internal class GC_TimeProgramValidator
    {
        /// <summary>
        /// Times within ±1e-6 of zero count as zero: 5e-7 is neither positive nor negative, so it
        /// triggers no sign check.
        /// </summary>
        const double TIME_EPSILON = 1e-06;

        UCIFUniqueID _ifID = null;
        string _logicalID = default(string);

        public GC_TimeProgramValidator(UCIFUniqueID ifID, string logicalDeviceID)
        {
            this._ifID = ifID;
            this._logicalID = logicalDeviceID;
        }

        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList, IDeviceSettings deviceSettings)
        {
            var timeProgramProperties = GetTimeProgramProperties(propertyValueList, deviceSettings);
            var prerunProgramProperties = GetPrerunProgramProperties(propertyValueList, deviceSettings);

            var resultElement = new ValidationResultElement(nameof(GC_TimeProgramValidator));

            // The non-empty checks matter for the pre-run program, because ValidatePrerunProgram
            // calls First() on its list when no begin step is found.
            if (timeProgramProperties.Count > 0)
            {
                ValidateTimeProgram(timeProgramProperties, resultElement);
            }

            if (prerunProgramProperties.Count > 0)
            {
                ValidatePrerunProgram(prerunProgramProperties, resultElement);
            }

            return resultElement;
        }

        List<IPropertyValueInternal> GetTimeProgramProperties(List<IPropertyValueInternal> propertyValueList, IDeviceSettings deviceSettings)
        {
            var list = new List<IPropertyValueInternal>();

            var mapList = TimeProgramIDMap.GetTimeProgramMapList(deviceSettings);

            foreach (var one in propertyValueList)
            {
                // IsTimeStep is part of the match predicate, so a value that is not a time step is
                // never kept; a value that several maps match is still added once.
                TimeProgramIDMap map = mapList.FirstOrDefault(item => item.IsCorrespondMap(one.ID.Key, one.ID.GetLogicalDeviceID()) && one.IsTimeStep);
                if (map != null)
                {
                    list.Add(one);
                }
            }
            return list;
        }

        List<IPropertyValueInternal> GetPrerunProgramProperties(List<IPropertyValueInternal> propertyValueList, IDeviceSettings deviceSettings)
        {
            var list = new List<IPropertyValueInternal>();

            var mapList = TimeProgramIDMap.GetPreRunProgramMapList(deviceSettings);

            foreach (var one in propertyValueList)
            {
                TimeProgramIDMap map = mapList.FirstOrDefault(item => item.IsCorrespondMap(one.ID.Key, one.ID.GetLogicalDeviceID()) && one.IsTimeStep);
                if (map != null)
                {
                    list.Add(one);
                }
            }
            return list;
        }

        /* 
         * Prerun Program Validation
         *
         */
        private void ValidatePrerunProgram(List<IPropertyValueInternal> prerunProgramProperties, ValidationResultElement result)
        {
            foreach (var prerunProgramProperty in prerunProgramProperties)
            {
                // Any pre-run step later than the tolerance is reported; zero and all earlier
                // times pass this check.
                if (IsPositive(prerunProgramProperty.Time))
                {
                    // Passing the text "{0}" as a format argument leaves a "{0}" placeholder in
                    // the message wherever the resource places its second argument.
                    result.Add(prerunProgramProperty.ID, string.Format(Messages.ValidateMessage_PrerunProgramTimeIsNegative, prerunProgramProperty.Time, "{0}"));
                }
            }

            // The begin step is identified by this validator's interface ID and logical ID, so
            // begin steps of other devices are not counted.
            var beginPropertyID = new PropertyValueId(EPropertyValueType.Time, this._ifID, "PrerunProgramBegin", string.Empty, this._logicalID);

            var beginProperty = prerunProgramProperties.FirstOrDefault(one => one.ID.AreSame(beginPropertyID));

            int beginPropertyCount = prerunProgramProperties.Count(one => one.ID.AreSame(beginPropertyID));

            if (beginProperty == null)
            {
                // 先頭がBeginではない
                result.Add(prerunProgramProperties.First().ID,
                    string.Format(Messages.ValidateMessage_PrerunProgramStartByBegin, prerunProgramProperties.First().Time, "{0}"));
                // It returns here because the checks that follow all need the begin step's time.
                return;
            }

            // プリランでどれかのタイムがマイナスである
            var IsAnyTimeNegative = prerunProgramProperties.Any(one => IsPositive(beginProperty.Time - one.Time));
            if(IsAnyTimeNegative)
            {
                var target = prerunProgramProperties.OrderBy(one => one.Time).First();
                result.Add(target.ID, string.Format(Messages.ValidateMessage_PrerunProgramStartByBegin, target.Time, "{0}"));
            }

            if (beginPropertyCount > 1)
            {
                // A duplicate begin is reported against the first begin step found in list order.
                result.Add(beginProperty.ID, string.Format(Messages.ValidateMessage_PrerunProgramHasOnlyOneBegin, beginProperty.Time, "{0}"));
            }
        }

        bool AreSame(double t1, double t2)
        {
            return Math.Abs(t1 - t2) < TIME_EPSILON;
        }

        /* 
         * Time Program Validation
         *
         */

        private void ValidateTimeProgram(List<IPropertyValueInternal> timeProgramProperties, ValidationResultElement result)
        {
            // Both checks run on every step, so a single step can receive two messages.
            foreach (var timeProgramProperty in timeProgramProperties)
            {
                // A time of -0.5 is reported here; -5e-7 passes because it lies inside the
                // tolerance.
                if (IsNegative(timeProgramProperty.Time))
                {
                    result.Add(timeProgramProperty.ID, string.Format(Messages.ValidateMessage_TimeProgramTimeIsPositive, timeProgramProperty.Time, "{0}"));
                }

                if (IsInvalidStopEvent(timeProgramProperty))
                {
                    result.Add(timeProgramProperty.ID, string.Format(Messages.ValidateMessage_TimeProgramStopStep10, timeProgramProperty.Time, "{0}"));
                }
            }
        }

        private bool IsInvalidStopEvent(IPropertyValueInternal one)
        {
            var id = new PropertyValueId(EPropertyValueType.Time, this._ifID, "TimeProgramStop", string.Empty, this._logicalID);

            // Only the stop event of this validator's interface and logical device is checked;
            // every other step passes.
            if (!one.ID.AreSame(id))
            {
                return false;
            }

            int step;
            one.TryGetValue<int>(out step);

            // A step of 30 passes this check, while 35 gives a remainder of 5 and is reported.
            if (step % 10 == 0)
            {
                return false;
            }
            return true;
        }

        private bool IsPositive(double time)
        {
            return time > TIME_EPSILON;
        }
        private bool IsNegative(double time)
        {
            return time < -TIME_EPSILON;
        }

        static readonly string[] TARGET_LOGICALID_LIST = new[] { "GC" };

        public static bool IsTargetID(string logicalID)
        {
            // Enumerable.Contains uses the default string comparer, so only an exact,
            // case-sensitive "GC" matches.
            return TARGET_LOGICALID_LIST.Contains(logicalID);
        }
    }
}
