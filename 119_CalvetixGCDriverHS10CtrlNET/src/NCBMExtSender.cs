/*
 * Implements IExtControlSender by writing each control string into an ExtGlobalStorage entry keyed
 * by the storage ID given at construction. Reset clears that same entry, so each sender owns a
 * single key.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public class NCBMExtSender : IExtControlSender
    {
        private string _storageID = string.Empty;
        private ExtGlobalStorage _extensionStorage = new ExtGlobalStorage();

        public NCBMExtSender(string storageID)
        {
            _storageID = storageID;
        }

        public void Send(string extControlData)
        {
            _extensionStorage.SetEntry(_storageID, extControlData);
        }

        public void Reset()
        {
            _extensionStorage.ResetEntry(_storageID);
        }
    }
}
