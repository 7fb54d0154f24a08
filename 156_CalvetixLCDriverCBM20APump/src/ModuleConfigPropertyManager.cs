/*
 * Loads the property descriptions for the selected pump model and converts each value read through
 * the base manager. LoadPropertyDescriptionSimpleType reads _model when descriptions are built and
 * picks that model's resource table, loading it after the shared named-string table. GetValue
 * converts every value after the base lookup, choosing the converter by the data record's own
 * model rather than _model. So Model should be set before descriptions load.
 */
using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.CBM20A.Pump.ValueConverter;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class ModuleConfigPropertyManager : UCPropertiyManager<ModuleConfigData>
    {
        private EnumPumpType _model;

        public ModuleConfigPropertyManager()
            : base()
        {
            // A new manager starts with the LC30AD descriptions until Model is changed.
            _model = EnumPumpType.LC30AD;
        }

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nsListRes = NamedStrings.ResourceManager;
            ResourceManager descRes;

            // Each OEM2 variant shares its base model's table, and any model not listed falls back
            // to the LC30AD table.
            switch (_model)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC30AD_OEM2:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC30AD_Config.ResourceManager;
                    break;
                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20AD_OEM2:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC20AD_Config.ResourceManager;
                    break;
                case EnumPumpType.LC20AT:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC20AT_Config.ResourceManager;
                    break;
                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC20ADXR_OEM2:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC20ADXR_Config.ResourceManager;
                    break;
                case EnumPumpType.LC20Ai:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC20Ai_Config.ResourceManager;
                    break;
                case EnumPumpType.LC20AB:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC20AB_Config.ResourceManager;
                    break;
                default:
                    descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.LC30AD_Config.ResourceManager;
                    break;
            }

            base.LoadNamedStrings(nsListRes);
            base.LoadDescriptions(descRes);
        }

        public override IUCResourceResult GetValue(ModuleConfigData src, string ID, out IUCKeyValue value)
        {
            IUCResourceResult res = base.GetValue(src, ID, out value);

            // The converter comes from src.Model, not from this manager's Model, and edits value
            // in place. The base result code is returned unchanged, whatever the conversion does.
            ValueConverterFactory f = new ValueConverterFactory();
            f.Model = src.Model;
            IValueConverter i = f.Create(value);
            i.Convert(value);

            return res;
        }

        public EnumPumpType Model
        {
            get { return _model; }
            // The setter only stores the model; descriptions that are already loaded are not
            // rebuilt here.
            set { _model = value; }
        }
    }
}
