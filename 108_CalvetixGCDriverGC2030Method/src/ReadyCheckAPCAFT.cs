/*
 * Builds the ready-check flags for 18 APC flow modules and 4 AFT modules from the instrument's
 * module configuration. The whole block is available when at least one APC or AFT module is in
 * use. Each flag's ID is its own property name. Its label comes from the ready-check format filled
 * with the module's configured name, and its initial state comes from whether that module is in
 * use. CreateChanged passes both configuration objects, so a changed copy is built from the same
 * module setup.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ReadyCheckAPCAFT : StructDataBase<ReadyCheckAPCAFT>
    {
        /// <summary>
        /// Fixed ID of this block.
        /// </summary>
        public static readonly string DATA_ID = "APCAFTReady";

        public BoolData APC1Ready { get; private set; }
        public BoolData APC2Ready { get; private set; }
        public BoolData APC3Ready { get; private set; }
        public BoolData APC4Ready { get; private set; }
        public BoolData APC5Ready { get; private set; }
        public BoolData APC6Ready { get; private set; }
        public BoolData APC7Ready { get; private set; }
        public BoolData APC8Ready { get; private set; }
        public BoolData APC9Ready { get; private set; }
        public BoolData APC10Ready { get; private set; }
        public BoolData APC11Ready { get; private set; }
        public BoolData APC12Ready { get; private set; }
        public BoolData APC13Ready { get; private set; }
        public BoolData APC14Ready { get; private set; }
        public BoolData APC15Ready { get; private set; }
        public BoolData APC16Ready { get; private set; }
        public BoolData APC17Ready { get; private set; }
        public BoolData APC18Ready { get; private set; }
        public BoolData AFT1Ready { get; private set; }
        public BoolData AFT2Ready { get; private set; }
        public BoolData AFT3Ready { get; private set; }
        public BoolData AFT4Ready { get; private set; }

        /// <summary>
        /// Kept so that CreateChanged can build a changed copy from the same module configuration
        /// as this instance.
        /// </summary>
        private GCAPCModules _apcsConfig;
        private GCAFTModules _aftsConfig;

        public ReadyCheckAPCAFT(GCAPCModules apcsConfig, GCAFTModules aftsConfig)
            :base(DATA_ID, MethodResource.APCAFTReady, apcsConfig.ExistUsing() || aftsConfig.ExistUsing(), false)
        {
            _apcsConfig = apcsConfig;
            _aftsConfig = aftsConfig;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, _apcsConfig, _aftsConfig);
        }

        /// <summary>
        /// Labels the flag with the module name through the ready-check format and seeds it with
        /// the module's IsUsing result; true and false are shown with the execution display
        /// strings.
        /// </summary>
        private BoolData CreateElement(string id, APCModuleConfig apcConfig)
        {
            string displayName = string.Format(MethodResource.ReadyCheckFormat, apcConfig.Name.GetStringValue());
            bool valueis = apcConfig.IsUsing();

            BoolData data = new BoolData(id, displayName, true, valueis, false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            return data;
        }

        /// <summary>
        /// Same as the APC overload, but reads the name and in-use state from an AFT module
        /// configuration.
        /// </summary>
        private BoolData CreateElement(string id, AFTModuleConfig aftConfig)
        {
            string displayName = string.Format(MethodResource.ReadyCheckFormat, aftConfig.Name.GetStringValue());
            bool valueis = aftConfig.IsUsing();

            BoolData data = new BoolData(id, displayName, true, valueis, false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            return data;
        }

        private void Initialize()
        {
            // PropertyNameGetter turns each lambda into the property's name, so a flag's ID
            // matches its property, for example APC1Ready.
            PropertyNameGetter propertyName = new PropertyNameGetter();

            // Each property is paired with the module of the same number: APCnReady with APCFlown.
            APC1Ready = CreateElement(propertyName.GetName(() => APC1Ready), _apcsConfig.APCFlow1);
            APC2Ready = CreateElement(propertyName.GetName(() => APC2Ready), _apcsConfig.APCFlow2);
            APC3Ready = CreateElement(propertyName.GetName(() => APC3Ready), _apcsConfig.APCFlow3);
            APC4Ready = CreateElement(propertyName.GetName(() => APC4Ready), _apcsConfig.APCFlow4);
            APC5Ready = CreateElement(propertyName.GetName(() => APC5Ready), _apcsConfig.APCFlow5);
            APC6Ready = CreateElement(propertyName.GetName(() => APC6Ready), _apcsConfig.APCFlow6);
            APC7Ready = CreateElement(propertyName.GetName(() => APC7Ready), _apcsConfig.APCFlow7);
            APC8Ready = CreateElement(propertyName.GetName(() => APC8Ready), _apcsConfig.APCFlow8);
            APC9Ready = CreateElement(propertyName.GetName(() => APC9Ready), _apcsConfig.APCFlow9);
            APC10Ready = CreateElement(propertyName.GetName(() => APC10Ready), _apcsConfig.APCFlow10);
            APC11Ready = CreateElement(propertyName.GetName(() => APC11Ready), _apcsConfig.APCFlow11);
            APC12Ready = CreateElement(propertyName.GetName(() => APC12Ready), _apcsConfig.APCFlow12);
            APC13Ready = CreateElement(propertyName.GetName(() => APC13Ready), _apcsConfig.APCFlow13);
            APC14Ready = CreateElement(propertyName.GetName(() => APC14Ready), _apcsConfig.APCFlow14);
            APC15Ready = CreateElement(propertyName.GetName(() => APC15Ready), _apcsConfig.APCFlow15);
            APC16Ready = CreateElement(propertyName.GetName(() => APC16Ready), _apcsConfig.APCFlow16);
            APC17Ready = CreateElement(propertyName.GetName(() => APC17Ready), _apcsConfig.APCFlow17);
            APC18Ready = CreateElement(propertyName.GetName(() => APC18Ready), _apcsConfig.APCFlow18);

            // AFT flags are paired by number in the same way, with AFT1 through AFT4.
            AFT1Ready = CreateElement(propertyName.GetName(() => AFT1Ready), _aftsConfig.AFT1);
            AFT2Ready = CreateElement(propertyName.GetName(() => AFT2Ready), _aftsConfig.AFT2);
            AFT3Ready = CreateElement(propertyName.GetName(() => AFT3Ready), _aftsConfig.AFT3);
            AFT4Ready = CreateElement(propertyName.GetName(() => AFT4Ready), _aftsConfig.AFT4);
        }
    }
}
