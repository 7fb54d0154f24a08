/*
 * Contract for converting a list of signal settings into SignalSettings for one module, and for
 * getting a converter for another device name.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
  public interface IConverterSignalSettings
  {
    List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID);
    IConverterSignalSettings CreateChanged(string deviceName);
  }
}
