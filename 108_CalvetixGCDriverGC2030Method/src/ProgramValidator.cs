/*
 * Checks a program table in which each row has a target value and a rate. Each row after the first
 * must move from the previous value in the direction of its rate's sign. A row whose rate is zero
 * within 0.00001 must keep the previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ProgramValidator : ICollectionDataValidator
    {
        string _rateDataID = string.Empty;
        string _valueDataID = string.Empty;
        readonly Double PGM_EPSILONE = 0.00001;

        public ProgramValidator(string valueDataID, string rateDataID)
        {
            _rateDataID = rateDataID;
            _valueDataID = valueDataID;
        }

        IValueDouble GetValue(IValueStruct oneLine)
        {
            return oneLine.FirstOrDefault(one => one.GetID() == _valueDataID) as IValueDouble;
        }
        IValueDouble GetRate(IValueStruct oneLine)
        {
            return oneLine.FirstOrDefault(one => one.GetID() == _rateDataID) as IValueDouble;
        }

        #region IValidator メンバー

        public IValidationResult Validate(IValueCollection value)
        {
            // A table with zero rows or one row has no step to check and is always valid.
            if (value.Count() <= 1)
            {
                return new ValidationResult(true);
            }

            // The first row only sets the starting value, and its rate is never read.
            List<IValueStruct> lines = value.OfType<IValueStruct>().ToList();
            IValueDouble computed = GetValue(lines.First());
            lines.RemoveAt(0);
            foreach (var oneLine in lines)
            {
                var rate = GetRate(oneLine);
                var now = GetValue(oneLine);

                if (Math.Abs(rate.GetValue()) < PGM_EPSILONE)
                {
                    // レートが 0.0 のときは変化しているのは駄目

                    // 全て同じ値かどうかを確認
                    if (Math.Abs(now.GetValue() - computed.GetValue()) < PGM_EPSILONE)
                    {
                        computed = now;
                        continue;
                    }
                    return new ValidationResult(false, MethodMessageResource.Error_InvalidProgram);
                }

                // 増加するかどうか
                if ((now.GetValue() - computed.GetValue()) / rate.GetValue() < 0.0)
                {
                    return new ValidationResult(false, MethodMessageResource.Error_InvalidProgram);
                }

                computed = now;
            }

            return new ValidationResult(true);
        }

        #endregion
    }
}
