/*
 * Defines the kinds of signal and the settings for each signal. A signal's ID, trace number and
 * type are read-only, while its enabled state, name, unit and factor can be changed. Spectrum
 * signals add an XUnit string.
 */
using System;

namespace Calvetix.ChromeleonDriver.AbstructInstrument
{
    public enum SignalType
    {
        Chromatogram = 0,
        Scan = 1,
        Spectrum = 2,
        Aux = 3,
        Monitor = 4
    }

    public interface ISignalSettings
    {
        string SignalID { get; }
        int TraceNum { get; }
        SignalType Type { get; }
        bool Enabled { get; set; }
        string Name { get; set; }
        string Unit { get; set; }
        double Factor { get; set; }
    }

    public interface ISpectrumSignalSettings:ISignalSettings
    {
        string XUnit { get; set; }
    }
}
