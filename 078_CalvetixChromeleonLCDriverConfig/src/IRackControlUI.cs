/*
 * Rack control UI contract with a read-write RackSetting, plus update, initialize and
 * existence-check calls.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IRackControlUI
    {
        RackSetting RackSetting { get; set; }
        void UpdateRackSettings();
       void InitializeContorl();
       bool Exist();
    }
}
