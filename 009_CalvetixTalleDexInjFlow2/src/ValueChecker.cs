/*
 * Compares floating-point values within a fixed DecimalPlacesService tolerance instead of by exact
 * equality.
 */
using System;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.TalleDex.InjFlow2
{
    public class ValueChecker
    {
        public static bool EqualsFloat(System.Single baseValue, System.Single targetValue)
        {
            // A difference strictly below FLOAT_EPSILON counts as equal; InjFlow2 uses this for
            // the -1 sentinel and its unchanged-value checks.
            return (System.Math.Abs(baseValue - targetValue) < DecimalPlacesService.FLOAT_EPSILON);
        }

        public static bool EqualsDouble(System.Double baseValue, System.Double targetValue)
        {
            return (System.Math.Abs(baseValue - targetValue) < DecimalPlacesService.DOUBLE_EPSILON);
        }
    }
}
