/*
 * Property manager for the analog configuration. It loads named strings and descriptions from this
 * module's resources and records the selected model.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// Defaults to AD1. ConfigIF compares it with the configured model and sets it to decide
        /// when descriptions must be reloaded.
        /// </summary>
        private EnumAnalogType _model;

        public ConfigPropertyManager()
        {
            _model = EnumAnalogType.AD1;
        }

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager rm = ValDat.AnalogConfig.ResourceManager;
            System.Resources.ResourceManager nsrm = Resources.NamedStrings.ResourceManager;
            // Named strings are loaded before the descriptions.
            this.LoadNamedStrings(nsrm);
            this.LoadDescriptions(rm);
        }

        public EnumAnalogType Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }
    }
}
