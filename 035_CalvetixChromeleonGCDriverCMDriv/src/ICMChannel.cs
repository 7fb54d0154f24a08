/*
 * Contract for an acquisition channel exposed as a DDK device. It carries a name, signal ID and
 * type, and a trace count. It also has acquisition on and off commands, acquisition info with a
 * setter, an update-allowed flag, and a call to signal that no more data will come.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMChannel
    {
        string Name { get;  }

        string SignalID { get; }

        IDevice AsIDevice();

        ICMCommand AcquisitionOnCommand { get; }

        ICMCommand AcquisitionOffCommand { get; }

        int TraceNum { get; }

        SignalType SignalType { get; }

        AcquisitionInfo AcquisitionInfo { get; }

        bool CanUpdateData { get; }

        void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo);
        void NoMoreData();
    }
}
