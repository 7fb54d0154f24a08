using System;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Flags, so options combine bitwise; for example NeedsMonitoring | Executable is 0x0A.
    /// </summary>
    [Flags]
    public enum PropertyOption
    {
        None = 0x00,
        IsInvalid = 0x01,
        NeedsMonitoring = 0x02,
        IsSystemCehckProperty = 0x04,
        /// <summary>
        /// Values stay powers of two so they can be combined.
        /// </summary>
        Executable = 0x08 //Needs a PropertyValueConverter.ConvertToValue in the setup.
    }
}
