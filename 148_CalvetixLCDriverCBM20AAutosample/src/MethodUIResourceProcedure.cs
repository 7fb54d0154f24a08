/*
 * Supplies the autosampler's entries for the method UI resources: a pump-purge support flag, the
 * module type and name, and three time-program commands (rinse, inject, spurge). The constructor
 * sets the flag's ID and the module type. CreateCommandList sets the flag from the configured
 * model, copies the model name and rebuilds the time-program command list. SetMethodUIResource
 * adds the base entries and then the flag to the given resources.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        #region variable declaration

        // UI config data
        private KeyValueBool _supportPumpPurge = new KeyValueBool();

        // TimeProgram
        private KeyValueInt_Identification _rinse = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE, 0, Properties.Resources.TimeProgram_Rinse);
        /// <summary>
        /// Like rinse, each time-program command starts at value 0 and takes its display text from
        /// the project resources.
        /// </summary>
        private KeyValueInt_Identification _inject = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT, 0, Properties.Resources.TimeProgram_Inject);
        private KeyValueInt_Identification _spurge = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE, 0, Properties.Resources.TimeProgram_Spurge);

        #endregion variable declaration

        /// <summary>
        /// Constructor
        /// </summary>
        public MethodUIResourceProcedure()
        {
            // The flag is created without an ID, so it gets one here; it stays false until
            // CreateCommandList sets it from the configured model.
            _supportPumpPurge.ID = ResourcePropertyConst.ID_AUTOSAMPLER_SUPPROT_PUMP_PURGE;
            _supportPumpPurge.Value = false;
            this.KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_AUTOSAMPLER;
        }

        /// <summary>
        /// Set procedure resource
        /// </summary>
        /// <param name="resources">Method UI resource</param>
        public override void SetMethodUIResource(MethodUIResources resources)
        {
            // The base entries are added first, and then the pump-purge flag.
            base.SetMethodUIResource(resources);

            resources.AddKeyValue((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue)_supportPumpPurge);
        }

        #region Internal methods

        /// <summary>
        /// Create command list
        /// </summary>
        /// <param name="configData">Config data</param>
        internal void CreateCommandList(ConfigData configData)
        {
            // support of pump purge
            if (configData.Model == EnumSamplerType.SIL20AC || configData.Model == EnumSamplerType.SIL20AC)
            {
                _supportPumpPurge.Value = true;
            }
            else
            {
                _supportPumpPurge.Value = false;
            }

            // The module name shown in the UI comes from the configured model name.
            this.KeyValueModuleName.Value = configData.ModelName;

            // Time Program
            this.KeyValueTimeProgramCommand.Clear();
            // The list was cleared just above, so repeated calls leave rinse, inject and spurge in
            // that order, with no duplicates.
            if (_rinse != null)
            {
                this.KeyValueTimeProgramCommand.Add(_rinse);
            }
            if (_inject != null)
            {
                this.KeyValueTimeProgramCommand.Add(_inject);
            }
            if (_spurge != null)
            {
                this.KeyValueTimeProgramCommand.Add(_spurge);
            }
        }

        #endregion Internal methods 
    }
}
