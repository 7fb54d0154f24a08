/*
 * Receives one module's install fields per call, fed by RunInstInfoElement.Output.
 */
namespace Calvetix.GCDriver.ApplicationIF{
    public interface IRunInstInfoOutputDest{
        void WriteElement(string module, string device, string romVersion, bool hasSerialNo,string serialNo);
    }
}
