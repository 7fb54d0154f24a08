/*
 * Flags every time-step property in a method except inject, acquisition on/off and sharable
 * entries. Each flagged entry adds one error to a single element named "RetentionTime".
 */
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    class HSSNoTimeStepValidator
    {
        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList)
        {
            ValidationResultElement element = new ValidationResultElement("RetentionTime");
            foreach (var one in propertyValueList)
            {
                if (!one.IsTimeStep)
                {
                    continue;
                }
                if (one.ID.IsDDKInject() || one.ID.IsDDKAcqOn() || one.ID.IsDDKAcqOff() || one.ID.IsDDKSharable())
                {
                    continue;
                }

                // string.Format puts the entry's time into {0} and the literal text "{0}" into
                // {1}, which leaves a placeholder in the message.
                string format = string.Format(Messages.ValidateMessage_InvalidTimeStep, one.Time, "{0}");
                element.Add(one.ID, format);
            }

            return element;
        }
    }
}
