/*
 * Defines the settings for one signal trace and two extensions: one adds optional value limits and
 * a digit count, the other adds an X-axis unit. SignalType lists five kinds of trace.
 */
using System;

using Calvetix.ChromeleonGCDriver.Infrastructure;



namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public interface ISignalSettings
    {
        string SignalID { get; }
        string ModuleID { get; set; }
        
        int TraceNum { get; }
        SignalType Type { get; }
        
        bool Enabled { get; set; }
        string Name { get; set; }
        string Unit { get; set; }
        double Factor { get; set; }
    }

    public interface ISignalSettingsIdentification : ISignalSettings
    {
        /// <summary>
        /// These are nullable, so each limit or the digit count may be left unset.
        /// </summary>
        double? MinValue { get; set; }
        double? MaxValue { get; set; }
        int? Digit { get; set; }
    }

    public interface ISpectrumSignalSettings : ISignalSettings
    {
        string XUnit { get; set; }
    }

    public enum SignalType
    {
        Chromatogram,
        Scan,
        Spectrum,
        Aux,
        Monitor
    }
}
