/*
 * Holds the four key-value entries that every method UI resource starts with: module type (default
 * 0), model name, module port (default port A) and time program commands. SetMethodUIResource
 * registers all four with a MethodUIResources collection, and subclasses can override it to add
 * more.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LCBase
{
    public class MethodUIResourceProcedureBase
    {
        public KeyValueInt KeyValueModuleType { get; set; }
        public KeyValueString KeyValueModuleName { get; set; }
        public KeyValueInt KeyValueModulePortNo { get; set; }
        public KeyValueCollection KeyValueTimeProgramCommand { get; set; }

        public MethodUIResourceProcedureBase()
        {
            KeyValueModuleType = new KeyValueInt(ResourcePropertyConst.ID_MODULE_TYPE, 0);
            KeyValueModuleName = new KeyValueString();
            KeyValueModulePortNo = new KeyValueInt(ResourcePropertyConst.ID_MODULE_PORT, ResourcePropertyConst.MODULE_PORT_A);
            KeyValueTimeProgramCommand = new KeyValueCollection();

            // These two entries are built without an ID, so the IDs are set here.
            KeyValueModuleName.ID = ResourcePropertyConst.ID_MODEL_NAME;
            KeyValueTimeProgramCommand.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;
        }

        public virtual void SetMethodUIResource(MethodUIResources resources)
        {
            resources.AddKeyValue(KeyValueModuleType);
            resources.AddKeyValue(KeyValueModuleName);
            resources.AddKeyValue(KeyValueModulePortNo);
            resources.AddKeyValue(KeyValueTimeProgramCommand);
        }
    }
}
