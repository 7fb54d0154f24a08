/*
 * Reads the needle-check pressure, the enable flag and the APC port from the ExtHSS auto-sampler
 * configuration, then writes that pressure to the matching APC on an instrument.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class StartSystemCheckArg
    {
        private double _apcPressure;
        private bool _needToSetAPC;
        private FlowPort_General _flowPort;

        /// <summary>
        /// With this constructor _needToSetAPC stays false, so Download does nothing.
        /// </summary>
        public StartSystemCheckArg() { }

        public StartSystemCheckArg(GCZConfigData config)
        {
            var extConfig = config.Modules.GCAutoSamplers.ExtHSS;
            _apcPressure = extConfig.NeedleCheckPressure.GetDoubleValue();
            var enableNeedleCheck = extConfig.EnableNeedleCheck.GetBoolValue();
            var isAvailableModule = extConfig.IsAvailableModule();
            // Pressure is written only when needle check is enabled and the module is available.
            _needToSetAPC = enableNeedleCheck && isAvailableModule;
            _flowPort = extConfig.VialAPC.GetEnumValue();
        }

        public void Download(IGCZInstrument destination)
        {
            if (!_needToSetAPC) return;
            var apc = destination.GetIGCAPCFlow(_flowPort);
            if (apc == null) return;

            var converter = new DoubleFloatConverter();
            float pressure = converter.ToFloat(_apcPressure);

            // The pressure is set in direct mode; an APC that was not direct before is put back to
            // undirect afterwards, and one that already was stays direct.
            var savedDirectMode = apc.IsDirect();
            apc.SetDirect();
            apc.SetPressure(pressure);
            if (savedDirectMode == false)
                apc.SetUndirect();
        }
    }
}
