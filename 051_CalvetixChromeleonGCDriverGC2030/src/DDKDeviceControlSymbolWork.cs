/*
 * Extension method on DDKDeviceControlSymbol that scans its properties for a read-only int or
 * double value. It looks for a current value below its type's Minimum or above its Maximum. The
 * first such property stops the scan, returning false with a message built by Describe. Otherwise
 * reason is empty and the result is true.
 */
using System.Collections.Generic;
using System.Globalization;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    /// <summary>
    /// Whether the instrument's devices can work on the next sample: a read-only counter (a
    /// consumable's count or usage) whose value lies outside its declared range means they cannot.
    /// </summary>
    internal static class DDKDeviceControlSymbolWork
    {
        public static bool IsPossibleToWork(this DDKDeviceControlSymbol devices, out string reason)
        {
            foreach (ICMSymbol one in devices.GetProperties<ICMSymbol>())
            {
                IProperty property = one.Symbol as IProperty;
                // Symbols that are not properties, and writable properties, are skipped, so only
                // read-only values count.
                if (property == null || property.Writeable)
                {
                    continue;
                }
                IIntProperty intProperty = property as IIntProperty;
                ITypeInt intType = property.ValueType as ITypeInt;
                // A missing value or a missing bound is not a failure; a value of 12 with a
                // maximum of 10 is.
                if (intProperty != null && intType != null && intProperty.Value.HasValue
                    && ((intType.Minimum.HasValue && intProperty.Value < intType.Minimum) || (intType.Maximum.HasValue && intProperty.Value > intType.Maximum)))
                {
                    reason = Describe(property, intProperty.Value.Value, intType.Minimum, intType.Maximum);
                    return false;
                }
                // Each property is tried as an int and then as a double, so whichever interface it
                // offers is checked.
                IDoubleProperty doubleProperty = property as IDoubleProperty;
                ITypeDouble doubleType = property.ValueType as ITypeDouble;
                if (doubleProperty != null && doubleType != null && doubleProperty.Value.HasValue
                    && ((doubleType.Minimum.HasValue && doubleProperty.Value < doubleType.Minimum) || (doubleType.Maximum.HasValue && doubleProperty.Value > doubleType.Maximum)))
                {
                    reason = Describe(property, doubleProperty.Value.Value, doubleType.Minimum, doubleType.Maximum);
                    return false;
                }
            }
            reason = string.Empty;
            return true;
        }

        static string Describe<T>(IProperty property, T value, T? minimum, T? maximum) where T : struct
        {
            // Invariant culture fixes the number format, and a missing bound prints as "-", e.g.
            // "X is 12, out of range (- - 10)".
            return string.Format(CultureInfo.InvariantCulture, "{0} is {1}, out of range ({2} - {3})",
                property.Name, value, minimum.HasValue ? (object)minimum.Value : "-", maximum.HasValue ? (object)maximum.Value : "-");
        }
    }
}
