/*
 * Records a software trigger by storing an inject operation in ExtRunTriggerData, keyed by system
 * name.
 */
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public class SoftTrigger
    {
        private string _systemName;

        private readonly string TRIGGER_ID = "SoftwareTrigger_";
        private ExtRunTriggerData _softTriggerData = new ExtRunTriggerData();

        public SoftTrigger(string systemName)
        {
            _systemName = systemName;
        }

        public void SetOn(EExtInjectOperation injectOperation)
        {
            // For system name GC1 the key is SoftwareTrigger_GC1.
            _softTriggerData.SetEntry(TRIGGER_ID + _systemName, injectOperation);
        }
    }
}
