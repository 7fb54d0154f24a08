/*
 * Exposes a pump's method settings (MethodData) through the key/value property interface: it
 * builds property descriptions, reads values out of a method, writes incoming values into it and
 * validates them first. The caller sets the configuration (component type, port, pressure unit,
 * pump models through PumpModel, valve and autosampler flags) before the descriptions are loaded.
 * LoadPropertyDescriptionSimpleType picks the resource sets to load from that configuration.
 * LoadPropertyDescriptionComplexType then builds the composite descriptions (pressure limits, flow
 * program, time program) into _descDictEx. GetValue, SetValue and CheckSetValue send each property
 * ID first to the time program handler, then to the flow program and pressure code here, and
 * finally to the base class.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{

    /// <summary>
    /// Management class of Pump Method property.
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>
        /// ID of the Maximum Pressure Limit property.
        /// </summary>
        private const string PROPERTYID_PMAX = "MaximumPressureLimit";

        /// <summary>
        /// ID of the Minimum Pressure Limit property.
        /// </summary>
        private const string PROPERTYID_PMIN = "MinimumPressureLimit";

        /// <summary>
        /// ID of the Flow Program property.
        /// </summary>
        private const string PROPERTYID_FLOWPROGRAM = "FlowProgram";

        /// <summary>
        /// ID of the %B property.
        /// </summary>
        private const string PROPERTYID_PERCENTB = "PercentB";

        /// <summary>
        /// ID of the %C property.
        /// </summary>
        private const string PROPERTYID_PERCENTC = "PercentC";

        /// <summary>
        /// ID of the %D property.
        /// </summary>
        private const string PROPERTYID_PERCENTD = "PercentD";

        /// <summary>
        /// The type of pump.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;

        /// <summary>
        /// The port number of the module.
        /// </summary>
        private EnumModulePort _port = EnumModulePort.A;

        /// <summary>
        /// The type of pump model(device A).
        /// </summary>
        private EnumPumpType _model_PumpA = EnumPumpType.LC30AD;

        /// <summary>
        /// The type of pump model(device B).
        /// </summary>
        private EnumPumpType _model_PumpB = EnumPumpType.LC30AD;

        /// <summary>
        /// The type of pump model(device C).
        /// </summary>
        private EnumPumpType _model_PumpC = EnumPumpType.LC30AD;

        /// <summary>
        /// The type of pump model(device D).
        /// </summary>
        private EnumPumpType _model_PumpD = EnumPumpType.LC30AD;

        /// <summary>
        /// The unit of the pressure property.
        /// </summary>
        private EnumPressureUnit _pressureUnitType = EnumPressureUnit.Unit_MPa;

        /// <summary>
        /// If the autosampler is connected, true.
        /// </summary>
        public bool ContainAutosampler { get; set; }

        /// <summary>
        /// If the autosampler is direct-injection, true.
        /// </summary>
        public bool AutosamplerIsDirectInjection { get; set; }

        /// <summary>
        /// The installation status of the valve A exists or not.
        /// <para>true : exists, false : not exist.</para>
        /// </summary>
        private bool _valveA_Installed = false;

        /// <summary>
        /// The installation status of the valve B exists or not.
        /// <para>true : exists, false : not exist.</para>
        /// </summary>
        private bool _valveB_Installed = false;

        /// <summary>
        /// The installation status of the valve C exists or not.
        /// <para>true : exists, false : not exist.</para>
        /// </summary>
        private bool _valveC_Installed = false;

        /// <summary>
        /// The available / unavailable status of the valve A mixing mode.
        /// <para>true : available, false : unavailable.</para>
        /// </summary>
        private bool _valveA_MixingEnabled = false;

        /// <summary>
        /// The available / unavailable status of the valve B mixing mode.
        /// <para>true : available, false : unavailable.</para>
        /// </summary>
        private bool _valveB_MixingEnabled = false;

        /// <summary>
        /// The available / unavailable status of the valve C mixing mode.
        /// <para>true : available, false : unavailable.</para>
        /// </summary>
        private bool _valveC_MixingEnabled = false;

        /// <summary>
        /// The type of the valve A solenoid valve.
        /// </summary>
        private EnumSolenoidValveModel _valveA_Model;

        /// <summary>
        /// The type of the valve B solenoid valve.
        /// </summary>
        private EnumSolenoidValveModel _valveB_Model;

        /// <summary>
        /// The type of the valve C solenoid valve.
        /// </summary>
        private EnumSolenoidValveModel _valveC_Model;

        /// <summary>
        /// The Property Description dictionary for complex type.
        /// <para>Key : Property ID.</para>
        /// <para>Value : Property Description.</para>
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx = new Dictionary<string, IUCKeyIdentification>();

        /// <summary>
        /// Description of the Maximum Pressure Limit property.
        /// </summary>
        private IUCKeyIdentification _maximumPressureLimitDesc = null;

        /// <summary>
        /// Description of the Minimum Pressure Limit property.
        /// </summary>
        private IUCKeyIdentification _minimumPressureLimitDesc = null;

        /// <summary>
        /// Description of the Flow Program property.
        /// </summary>
        private IUCKeyIdentification _flowProgramDesc = null;

        /// <summary>
        /// Time Program management class.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler = null;

        /// <summary>
        /// Initialize a new instance of the <c>MethodPropertyManager</c> class.
        /// </summary>
        public MethodPropertyManager()
            : base()
        {
            // Repeats the field initializer defaults, so a new instance always starts as an ISO
            // pump on port A with pressures in MPa.
            _componentType = EnumComponentID.ISO;
            _port = EnumModulePort.A;
            _pressureUnitType = EnumPressureUnit.Unit_MPa;

            // The handler is built here so that GetValue, SetValue and CheckSetValue have one
            // before any description load. Until LoadPropertyDescriptionComplexType rebuilds it,
            // it uses the ISO / port A values, even if ComponentType or ModulePort were changed in
            // the meantime.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreatePumpTimeProgramDataHandler(_componentType, _port);
        }

        /// <summary>
        /// Create the pump model for each pump.
        /// </summary>
        /// <param name="moduleConfig">The pump model</param>
        public void PumpModel(List<ModuleConfigData> moduleConfig)
        {
            // All four models are reset before the list is read. A null or short list therefore
            // leaves LC30AD in each unassigned slot, and no model from an earlier call carries
            // over.
            _model_PumpA = EnumPumpType.LC30AD;
            _model_PumpB = EnumPumpType.LC30AD;
            _model_PumpC = EnumPumpType.LC30AD;
            _model_PumpD = EnumPumpType.LC30AD;

            // A null list keeps all four pumps at LC30AD.
            if (moduleConfig == null)
            {
                return;
            }

            // Each slot is filled by position: entry 0 gives pump A, entry 1 pump B, and so on. A
            // null entry or a missing index keeps the default. For example, a two-item list whose
            // second item is null sets only pump A, and pumps B, C and D stay LC30AD.
            if (0 < moduleConfig.Count && moduleConfig[0] != null)
            {
                _model_PumpA = moduleConfig[0].Model;
            }

            if (1 < moduleConfig.Count && moduleConfig[1] != null)
            {
                _model_PumpB = moduleConfig[1].Model;
            }

            if (2 < moduleConfig.Count && moduleConfig[2] != null)
            {
                _model_PumpC = moduleConfig[2].Model;
            }

            // The fourth entry is only stored. The description loading below derives
            // compressibility support for pumps A to C and picks model resources from pump A
            // alone.
            if (3 < moduleConfig.Count && moduleConfig[3] != null)
            {
                _model_PumpD = moduleConfig[3].Model;
            }
        }

        /// <summary>
        /// Load Description of the properties of the simple type.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Reads the component type, the valve installed and mixing flags, the autosampler
            // flags and the pump models, so all of them must be set before this load runs. Each
            // optional resource manager below starts as null, is assigned only by the branch that
            // applies, and is skipped at load time if it is still null.
            System.Resources.ResourceManager namedStrings = Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager method       = ValDat.PumpMethod.ResourceManager;

            System.Resources.ResourceManager pumpMethod              = null;
            System.Resources.ResourceManager mxaMethod               = null;
            System.Resources.ResourceManager mxbMethod               = null;
            System.Resources.ResourceManager mxcMethod               = null;
            System.Resources.ResourceManager modelMethod             = null;
            System.Resources.ResourceManager comp_mxaMethod          = null;
            System.Resources.ResourceManager comp_mxbMethod          = null;
            System.Resources.ResourceManager comp_mxcMethod          = null;
            System.Resources.ResourceManager comp_pumpMethod         = null;
            System.Resources.ResourceManager autoPurgeMethod         = null;
            System.Resources.ResourceManager autoPurgeTypeMethod     = null;
            // Compressibility support is worked out once per load from the models that PumpModel
            // stored. Pump A's flag drives the valve A and whole-pump compressibility sets, and
            // pump B's and pump C's flags drive the valve B and valve C sets.
            bool isCompressibilitySettingsEnabled_PumpA = MethodData.CompressibilitySettingsEnabled(_model_PumpA);
            bool isCompressibilitySettingsEnabled_PumpB = MethodData.CompressibilitySettingsEnabled(_model_PumpB);
            bool isCompressibilitySettingsEnabled_PumpC = MethodData.CompressibilitySettingsEnabled(_model_PumpC);

            // The switch has cases for ISO, BGE, TGE and LPGE only. BINPUMP falls through it
            // untouched and is handled by the separate block after the switch.
            switch (_componentType)
            {
                // ISO loads no pump-level set (pumpMethod stays null) and looks only at valve A.
                case EnumComponentID.ISO:
            
                    // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
                    if (this.SupportedAutoPurgeSettings())
                    {
                        autoPurgeMethod      = ValDat.AutoPurge_Method.ResourceManager;
                        autoPurgeTypeMethod  = ValDat.AutoPurge_ISO_Method.ResourceManager;
                    }

                    // Valve A picks one of three cases. Installed with mixing enabled loads the MX
                    // set. Installed without mixing loads the SV set. Not installed loads neither.
                    // For example, installed = true, mixing = false and a pump A model with
                    // compressibility support gives SVA_Method plus CompressibilitySVA_Method.
                    if (_valveA_Installed == true &&
                        _valveA_MixingEnabled == true)
                    {
                        // MIX Version：VIP-ISO
                        mxaMethod = ValDat.MXA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilityMXA_Method.ResourceManager;
                        }
                    }
                    else if (_valveA_Installed == true)
                    {
                        // SVA Version
                        mxaMethod = ValDat.SVA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        // Even with no valve A installed, pump A's compressibility support still
                        // loads the SVA compressibility set.
                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }
                    break;

                // BGE loads its own pump-level set and then applies the valve A logic and the
                // valve B logic.
                case EnumComponentID.BGE:

                    pumpMethod               = ValDat.BGE_Method.ResourceManager;

                    // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
                    if (this.SupportedAutoPurgeSettings())
                    {
                        autoPurgeMethod      = ValDat.AutoPurge_Method.ResourceManager;
                        autoPurgeTypeMethod  = ValDat.AutoPurge_BGE_Method.ResourceManager;
                    }

                    // Same three-way valve A choice as the ISO case, keyed on pump A's
                    // compressibility flag.
                    if (_valveA_Installed == true &&
                        _valveA_MixingEnabled == true)
                    {
                        // MIX Version：VIP-A
                        mxaMethod = ValDat.MXA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilityMXA_Method.ResourceManager;
                        }
                    }
                    else if (_valveA_Installed == true)
                    {
                        // SVA Version
                        mxaMethod = ValDat.SVA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }

                    // Valve B follows the same pattern as valve A, but its compressibility set
                    // depends on pump B's model, not pump A's.
                    if (_valveB_Installed == true &&
                        _valveB_MixingEnabled == true)
                    {
                        // MIX Version：VIP-B
                        mxbMethod = ValDat.MXB_Method.ResourceManager;
                        
                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilityMXB_Method.ResourceManager;
                        }
                    }
                    else if (_valveB_Installed == true)
                    {
                        // SVB Version
                        mxbMethod = ValDat.SVB_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilitySVB_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        // With valve B absent, pump B's compressibility support alone loads
                        // CompressibilitySVB_Method.
                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilitySVB_Method.ResourceManager;
                        }
                    }
                    break;

                // TGE loads its pump-level set and evaluates valves A, B and C in turn, each
                // against its own pump's compressibility flag.
                case EnumComponentID.TGE:

                    pumpMethod               = ValDat.TGE_Method.ResourceManager;

                    // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
                    if (this.SupportedAutoPurgeSettings())
                    {
                        autoPurgeMethod      = ValDat.AutoPurge_Method.ResourceManager;
                        autoPurgeTypeMethod  = ValDat.AutoPurge_TGE_Method.ResourceManager;
                    }

                    if (_valveA_Installed == true &&
                        _valveA_MixingEnabled == true)
                    {
                        // MIX Version：VIP-A
                        mxaMethod = ValDat.MXA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilityMXA_Method.ResourceManager;
                        }
                    }
                    else if (_valveA_Installed == true)
                    {
                        // SVA Version
                        mxaMethod = ValDat.SVA_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        if (isCompressibilitySettingsEnabled_PumpA == true)
                        {
                            comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        }
                    }

                    if (_valveB_Installed == true &&
                        _valveB_MixingEnabled == true)
                    {
                        // MIX Version：VIP-B
                        mxbMethod = ValDat.MXB_Method.ResourceManager;
                        
                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilityMXB_Method.ResourceManager;
                        }
                    }
                    else if (_valveB_Installed == true)
                    {
                        // SVB Version
                        mxbMethod = ValDat.SVB_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilitySVB_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        if (isCompressibilitySettingsEnabled_PumpB == true)
                        {
                            comp_mxbMethod = ValDat.CompressibilitySVB_Method.ResourceManager;
                        }
                    }

                    // Valve C is consulted only in the TGE case. Its compressibility set depends
                    // on pump C's model.
                    if (_valveC_Installed == true &&
                        _valveC_MixingEnabled == true)
                    {
                        // MIX Version：VIP-C
                        mxcMethod = ValDat.MXC_Method.ResourceManager;

                        if (isCompressibilitySettingsEnabled_PumpC == true)
                        {
                            comp_mxcMethod = ValDat.CompressibilityMXC_Method.ResourceManager;
                        }
                    }
                    else if (_valveC_Installed == true)
                    {
                        // SVC Version
                        mxcMethod = ValDat.SVC_Method.ResourceManager;
                        
                        if (isCompressibilitySettingsEnabled_PumpC == true)
                        {
                            comp_mxcMethod = ValDat.CompressibilitySVC_Method.ResourceManager;
                        }
                    }
                    else
                    {
                        if (isCompressibilitySettingsEnabled_PumpC == true)
                        {
                            comp_mxcMethod = ValDat.CompressibilitySVC_Method.ResourceManager;
                        }
                    }
                    break;

                // LPGE ignores the valve A mixing flag. An installed valve A only adds the SVA
                // set.
                case EnumComponentID.LPGE:

                    pumpMethod                = ValDat.LPGE_Method.ResourceManager;

                    // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
                    if (this.SupportedAutoPurgeSettings())
                    {
                        autoPurgeMethod      = ValDat.AutoPurge_Method.ResourceManager;
                        autoPurgeTypeMethod  = ValDat.AutoPurge_LPGE_Method.ResourceManager;
                    }

                    if (_valveA_Installed == true)
                    {
                        mxaMethod = ValDat.SVA_Method.ResourceManager;
                    }

                    // Unlike the other cases, compressibility support on pump A adds two sets
                    // here: the SVA compressibility set and the LPGE pump-level compressibility
                    // set. This happens whether or not valve A is installed.
                    if (isCompressibilitySettingsEnabled_PumpA == true)
                    {
                        comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                        comp_pumpMethod = ValDat.CompressibilityLPGE_Method.ResourceManager;
                    }
                    break;
            }

            // BINPUMP reuses the BGE pump-level set and the BGE auto purge set. It considers valve
            // A only, never with mixing, and adds its own pump-level compressibility set when pump
            // A supports it.
            if (_componentType == EnumComponentID.BINPUMP)
            {
                pumpMethod = ValDat.BGE_Method.ResourceManager;

                // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
                if (this.SupportedAutoPurgeSettings())
                {
                    autoPurgeMethod      = ValDat.AutoPurge_Method.ResourceManager;
                    autoPurgeTypeMethod  = ValDat.AutoPurge_BGE_Method.ResourceManager;
                }

                if (_valveA_Installed == true)
                {
                    mxaMethod = ValDat.SVA_Method.ResourceManager;
                }

                if (isCompressibilitySettingsEnabled_PumpA == true)
                {
                    comp_mxaMethod = ValDat.CompressibilitySVA_Method.ResourceManager;
                    comp_pumpMethod = ValDat.CompressibilityBINPUMP_Method.ResourceManager;
                }
            }

            // Pump model(device A)
            switch (_model_PumpA)
            {
                // The model-specific set comes from pump A alone. Each OEM2 variant shares the set
                // of its base model.
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC30AD_OEM2:
                    modelMethod = ValDat.LC30AD_Method.ResourceManager;
                    break;

                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20AD_OEM2:
                    modelMethod = ValDat.LC20AD_Method.ResourceManager;
                    break;

                case EnumPumpType.LC20AT:
                    modelMethod = ValDat.LC20AT_Method.ResourceManager;
                    break;

                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC20ADXR_OEM2:
                    modelMethod = ValDat.LC20ADXR_Method.ResourceManager;
                    break;

                case EnumPumpType.LC20Ai:
                    modelMethod = ValDat.LC20Ai_Method.ResourceManager;
                    break;

                case EnumPumpType.LC20AB:
                    modelMethod = ValDat.LC20AB_Method.ResourceManager;
                    break;

                // Any model not listed, including values read from configuration that this switch
                // does not name, gets the LC30AD set.
                default:
                    modelMethod = ValDat.LC30AD_Method.ResourceManager;
                    break;
            }

            // Load Description.
            this.LoadNamedStrings(namedStrings);
            // The general pump method set is always loaded, after the named strings. The optional
            // sets then follow in a fixed order: pump level, valves A to C, compressibility, model
            // and auto purge.
            this.LoadDescriptions(method);

            // A set left null by the selection above is skipped, for example pumpMethod for ISO or
            // mxbMethod when valve B is absent.
            if (pumpMethod          != null) { this.LoadDescriptions(pumpMethod);          }
            if (mxaMethod           != null) { this.LoadDescriptions(mxaMethod);           }
            if (mxbMethod           != null) { this.LoadDescriptions(mxbMethod);           }
            if (mxcMethod           != null) { this.LoadDescriptions(mxcMethod);           }
            if (comp_mxaMethod      != null) { this.LoadDescriptions(comp_mxaMethod);      }
            if (comp_mxbMethod      != null) { this.LoadDescriptions(comp_mxbMethod);      }
            if (comp_mxcMethod      != null) { this.LoadDescriptions(comp_mxcMethod);      }
            if (comp_pumpMethod     != null) { this.LoadDescriptions(comp_pumpMethod);     }
            if (modelMethod         != null) { this.LoadDescriptions(modelMethod);         }

            // If the autosampler is direct-injection, the "Auto Purge Settings" is available.
            if (autoPurgeMethod     != null) { this.LoadDescriptions(autoPurgeMethod);     }
            // The type-specific auto purge set is loaded last, and only if the shared auto purge
            // set was selected with it.
            if (autoPurgeTypeMethod != null) { this.LoadDescriptions(autoPurgeTypeMethod); }
        }

        /// <summary>
        /// Load Description of the properties of the complex type.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Everything built by an earlier complex load is discarded first, so a change of
            // pressure unit, component type or model cannot leave stale entries in _descDictEx.
            // Until the Create calls below run, the three descriptor fields are null, and the
            // GetDescription and SetDefaultPropertyValue null checks rely on that.
            _descDictEx.Clear();
            _maximumPressureLimitDesc = null;
            _minimumPressureLimitDesc = null;
            _flowProgramDesc = null;

            // The starting value is also the fallback. The switch below has no default, so models
            // it does not list keep the LC30AD complex set.
            System.Resources.ResourceManager resource = ValDat.LC30AD_Method_Complex.ResourceManager;

            // Pump model(device A)
            switch (_model_PumpA)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC30AD_OEM2:
                    resource = ValDat.LC30AD_Method_Complex.ResourceManager;
                    break;

                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20AD_OEM2:
                    resource = ValDat.LC20AD_Method_Complex.ResourceManager;
                    break;

                case EnumPumpType.LC20AT:
                    resource = ValDat.LC20AT_Method_Complex.ResourceManager;
                    break;

                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC20ADXR_OEM2:
                    resource = ValDat.LC20ADXR_Method_Complex.ResourceManager;
                    break;

                case EnumPumpType.LC20Ai:
                    resource = ValDat.LC20Ai_Method_Complex.ResourceManager;
                    break;

                case EnumPumpType.LC20AB:
                    resource = ValDat.LC20AB_Method_Complex.ResourceManager;
                    break;
            }

            // Runs before the two Create calls, which look up the pressure keys and "Time" in
            // _complexTypeDict and the flow, percent and curve entries in _descDict.
            this.LoadComplexTypeDescriptions(resource);

            this.CreatePressureDesc();
            this.CreateFlowProgramDesc();

            // The handler is rebuilt with the current component type and port. Changes made
            // through ComponentType or ModulePort since construction reach the time program only
            // at this point.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreatePumpTimeProgramDataHandler(_componentType, _port);

            // The time program description is registered under its own ID. GetDescription,
            // GetDescriptions, CheckResource and the final fallback in CheckSetValue all find it
            // through _descDictEx.
            IUCKeyIdentification desc = _timeProgramHandler.CreateTimePropramDescription();
            _descDictEx[desc.ID] = desc;
        }

        /// <summary>
        /// Set the default value in the specified method data.
        /// </summary>
        /// <param name="dst">Method data</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // The base defaults are applied first. Type and PressureUnit are then overwritten, so
            // they always reflect this manager's configuration and not whatever the base wrote.
            base.SetDefaultPropertyValue(dst);

            // The method records the component type and unit that the manager has now, which may
            // differ from the ones current at the last description load if the setters were used
            // since.
            dst.Type = _componentType;
            dst.PressureUnit = _pressureUnitType;

            // Set the default value for the Maximum Pressure Limit property.
            if (_maximumPressureLimitDesc != null)
            {
                // Both pressure descriptors are null until LoadPropertyDescriptionComplexType has
                // run. Before that, the pressure limits keep whatever the base defaults left in
                // them.
                base.SetDefaultPropertySimpleType(_maximumPressureLimitDesc, dst);
            }

            // Set the default value for the Minimum Pressure Limitproperty.
            if (_minimumPressureLimitDesc != null)
            {
                base.SetDefaultPropertySimpleType(_minimumPressureLimitDesc, dst);
            }
        }

        /// <summary>
        /// Copy the specified source method data to the specified target method data.
        /// </summary>
        /// <param name="dst">Method data</param>
        /// <param name="src">Method data</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            // The base copy runs first. The composite members, which are handled outside the base
            // descriptions, are then assigned from src.
            base.SetPropertyValue(dst, src);

            dst.PressureUnit                   = src.PressureUnit;
            dst.MaximumPressureLimit           = src.MaximumPressureLimit;
            dst.MinimumPressureLimit           = src.MinimumPressureLimit;
            dst.FlowProgram                    = src.FlowProgram;
            
            // The time program is assigned together with the flow program, so after this call dst
            // carries src's full program.
            dst.TimeProgram                    = src.TimeProgram;
        }

        /// <summary>
        /// Return the instance of property description of the specified property id.
        /// </summary>
        /// <param name="id">Property Id</param>
        /// <returns>Property description</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty ID returns null straight away, without consulting the dictionary or
            // the base.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            // The three fixed descriptors are checked before the dictionary. Once loaded they are
            // also in _descDictEx, but before any complex load these checks return null instead of
            // passing the ID on to the base class.
            if (id.Equals(Properties.Resources.PropertyID_FlowProgram))
            {
                return _flowProgramDesc;
            }

            if (id.Equals(Properties.Resources.PropertyID_PMax))
            {
                return _maximumPressureLimitDesc;
            }

            if (id.Equals(Properties.Resources.PropertyID_PMin))
            {
                return _minimumPressureLimitDesc;
            }

            // The dictionary holds the time program description and the entries listed above.
            // Anything not found there is left to the base lookup.
            IUCKeyIdentification desc = null;
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// Return array of instance of property description of the specified property category.
        /// </summary>
        /// <param name="category">Property category</param>
        /// <returns>Property description array</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Every _descDictEx value is appended regardless of the category asked for. For
            // example, a category for which the base returns 5 descriptions, plus a dictionary
            // with four distinct IDs (max and min pressure, flow program, time program), yields an
            // array of 9 with the base's five first.
            IUCKeyIdentification[] descroot = base.GetDescriptions(category);

            // Since create from an additional dictionary because it is a special composite type.
            IUCKeyIdentification[] descroot2 = new IUCKeyIdentification[_descDictEx.Count];
            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> kvp in _descDictEx)
            {
                // The values come out in the dictionary's enumeration order. The index walks from
                // 0 to Count - 1, which exactly fills the array sized to Count.
                descroot2[index] = kvp.Value;
                index++;
            }
            // The base descriptions go to the front and the composite ones follow at offset
            // descroot.Length, with no duplicate filtering between the two.
            IUCKeyIdentification[] descendants = new IUCKeyIdentification[descroot.Length + descroot2.Length];
            descroot.CopyTo(descendants, 0);
            descroot2.CopyTo(descendants, descroot.Length);
            return descendants;
        }

        /// <summary>
        /// Acquires the value of the specified ID from the specified method data.
        /// </summary>
        /// <param name="src">Method data</param>
        /// <param name="ID">Property Id</param>
        /// <param name="value">Key value</param>
        /// <returns>Result of the process</returns>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // Time program IDs are claimed first, so the handler takes precedence over every other
            // check here. A null value from the handler is reported as Unavailable, and the out
            // value is left null.
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if (value == null)
                {
                    // Data unavailable
                    return UCResourceResult.Unavailable;
                }
                return UCResourceResult.OK;
            }

            // The flow program is rebuilt from the method's list each time. GetFlowProgramValue
            // returns a fresh collection value, not a stored one.
            if (ID.Equals(Properties.Resources.PropertyID_FlowProgram))
            {
                value = GetFlowProgramValue(src);
                return UCResourceResult.OK;
            }

            if (ID.Equals(Properties.Resources.PropertyID_PMax))
            {
                // A new value is created from the unit-specific descriptor and its double is
                // overwritten with the stored limit. This requires a completed complex load: the
                // descriptor field is null before it, and the cast assumes a descriptor that
                // creates defaults and a double value.
                value = ((IUCKeyIdentificationDefault)_maximumPressureLimitDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)value).Value = src.MaximumPressureLimit;
                return UCResourceResult.OK;
            }

            if (ID.Equals(Properties.Resources.PropertyID_PMin))
            {
                // The minimum limit is handled the same way, using its own descriptor and
                // MinimumPressureLimit.
                value = ((IUCKeyIdentificationDefault)_minimumPressureLimitDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)value).Value = src.MinimumPressureLimit;
                return UCResourceResult.OK;
            }

            // Any other ID is read through the base class's simple-type descriptions.
            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// Sets the specified method data with the specified key value.
        /// </summary>
        /// <param name="dst">Method data</param>
        /// <param name="value">Key value</param>
        /// <returns>Result of the process</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // For time program IDs, CreateTimeProgram both validates and builds the list. dst is
            // replaced, and the change notified, only when a non-null list comes back. The result
            // code is returned either way, so a rejected value leaves the existing program
            // untouched.
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult rtn;
                List<TimeProgramData> timeProgram = _timeProgramHandler.CreateTimeProgram(value, out rtn);
                if (timeProgram != null)
                {
                    dst.TimeProgram = timeProgram;
                    NotifyPropertyChanged(dst, value.ID);
                }
                return UCResourceResult.Create(rtn);
            }

            // The switch compares against the private ID constants, while GetValue and
            // GetDescription compare against the resource IDs.
            switch (value.ID)
            {
                // All-or-nothing: CreateFlowProgram returns null if any row fails, and in that
                // case dst keeps its previous flow program.
                case PROPERTYID_FLOWPROGRAM:
                    {
                        EResourceResult rtn;
                        List<FlowProgramData> flowProgram = this.CreateFlowProgram(value, out rtn);
                        if (flowProgram != null)
                        {
                            dst.FlowProgram = flowProgram;
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return UCResourceResult.Create(rtn);
                    }

                // Stores the double directly and notifies. The descriptor limits are applied in
                // CheckSetValue, not here. The cast requires the incoming value to be an
                // IUCKeyValueDouble.
                case PROPERTYID_PMAX:
                    dst.MaximumPressureLimit = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);
                    return UCResourceResult.OK;

                // The minimum limit is stored the same way as the maximum, with no comparison
                // between the two in this method.
                case PROPERTYID_PMIN:
                    dst.MinimumPressureLimit = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);
                    return UCResourceResult.OK;

                // Every other ID, the concentration and mixing percentages included, is written by
                // the base class.
                default:
                    return base.SetValue(dst, value);
            }
        }

        /// <summary>
        /// Validate whether the specified key value are allowed to the specified method data.
        /// </summary>
        /// <param name="dst">Method data</param>
        /// <param name="value">Key value</param>
        /// <returns>Result of the process</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            // Validation mirrors SetValue but never touches dst. The time program is built only to
            // obtain its result code, and the list is discarded.
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult rtn;
                _timeProgramHandler.CreateTimeProgram(value, out rtn);
                return UCResourceResult.Create(rtn);
            }

            switch (value.ID)
            {
                // The flow program is validated by fully parsing it, so CheckSetValue and SetValue
                // accept exactly the same input.
                case PROPERTYID_FLOWPROGRAM:
                    {
                        EResourceResult rtn;
                        this.CreateFlowProgram(value, out rtn);
                        return UCResourceResult.Create(rtn);
                    }

                // Pressure limits are checked against the descriptors for the current pressure
                // unit, the ones last built by CreatePressureDesc.
                case PROPERTYID_PMAX:
                    return UCPropertyDescription.CheckSetValue(_maximumPressureLimitDesc, value);

                case PROPERTYID_PMIN:
                    return UCPropertyDescription.CheckSetValue(_minimumPressureLimitDesc, value);

                // Concentrations get the base range check plus a check on their combined total
                // (see CheckSetValue_Conc).
                case PROPERTYID_PERCENTB:
                case PROPERTYID_PERCENTC:
                case PROPERTYID_PERCENTD:
                    return CheckSetValue_Conc(dst, value);

                default:
                    // Any ID containing "MixingPercent" is sent to the per-pump mixing check. That
                    // check rejects IDs without a known pump prefix.
                    if (value.ID.Contains("MixingPercent"))
                    {
                        return CheckSetValue_Mixing(dst, value);
                    }
                    // IDs with no rule of their own fall through to the composite dictionary and
                    // then to the base.
                    break;
            }

            if (_descDictEx.ContainsKey(value.ID))
            {
                // This covers composite entries that the switch does not name, such as a time
                // program description whose ID the handler did not claim.
                return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
            }

            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// Validate the density.
        /// </summary>
        /// <param name="dst">Data before change</param>
        /// <param name="value">Value of the changed item</param>
        private IUCResourceResult CheckSetValue_Conc(MethodData dst, IUCKeyValue value)
        {
            // The individual range check comes first. The total is examined only for values that
            // pass it, so a range failure is reported as the base's code and not as InvalidValue.
            IUCResourceResult result = base.CheckSetValue(dst, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }
            double pctB = 0;
            double pctC = 0;
            double pctD = 0;
            // The proposed value replaces only its own slot. The other two come from the method as
            // it stands now.
            switch (value.ID)
            {
                case PROPERTYID_PERCENTB:
                    pctB = ((IUCKeyValueDouble)value).Value;
                    pctC = dst.PercentC;
                    pctD = dst.PercentD;
                    break;

                case PROPERTYID_PERCENTC:
                    pctB = dst.PercentB;
                    pctC = ((IUCKeyValueDouble)value).Value;
                    pctD = dst.PercentD;
                    break;

                case PROPERTYID_PERCENTD:
                    pctB = dst.PercentB;
                    pctC = dst.PercentC;
                    pctD = ((IUCKeyValueDouble)value).Value;
                    break;

                default:
                    // Any other ID yields UnknownID.
                    return UCResourceResult.UnknownID;
            }

            // The three concentrations together may not exceed 100. Exactly 100 is allowed. For
            // example, proposing B = 60 with C = 30 and D = 15 gives 105 and InvalidValue, while B
            // = 55 gives 100 and OK.
            if (pctB + pctC + pctD > 100.0)
            {
                // Specified value is overflow.
                return UCResourceResult.InvalidValue;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Validate the density.
        /// </summary>
        /// <param name="dst">Data before change</param>
        /// <param name="value">Value of the changed item</param>
        private IUCResourceResult CheckSetValue_Mixing(MethodData dst, IUCKeyValue value)
        {
            // Same two-stage check as CheckSetValue_Conc, applied to each pump's mixing
            // percentages.
            IUCResourceResult result = base.CheckSetValue(dst, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }
            double pctB = 0;
            double pctC = 0;
            double pctD = 0;

            // The pump is chosen by the ID's prefix and the percentage by its suffix, and whatever
            // lies between them is not examined. For example, "PumpB_MixingPercentC" = 40 with
            // PumpB's B = 50 and D = 20 totals 110 and is rejected.
            if (value.ID.StartsWith("PumpA_"))
            {
                if (value.ID.EndsWith("MixingPercentB"))
                {
                    pctB = ((IUCKeyValueDouble)value).Value;
                    pctC = dst.PumpA_MixingPercentC;
                    pctD = dst.PumpA_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentC"))
                {
                    pctB = dst.PumpA_MixingPercentB;
                    pctC = ((IUCKeyValueDouble)value).Value;
                    pctD = dst.PumpA_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentD"))
                {
                    pctB = dst.PumpA_MixingPercentB;
                    pctC = dst.PumpA_MixingPercentC;
                    pctD = ((IUCKeyValueDouble)value).Value;
                }
                else
                {
                    // A PumpA_ ID that contains "MixingPercent" but does not end in B, C or D is
                    // not recognised.
                    return UCResourceResult.UnknownID;
                }
            }
            else if (value.ID.StartsWith("PumpB_"))
            {
                if (value.ID.EndsWith("MixingPercentB"))
                {
                    pctB = ((IUCKeyValueDouble)value).Value;
                    pctC = dst.PumpB_MixingPercentC;
                    pctD = dst.PumpB_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentC"))
                {
                    pctB = dst.PumpB_MixingPercentB;
                    pctC = ((IUCKeyValueDouble)value).Value;
                    pctD = dst.PumpB_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentD"))
                {
                    pctB = dst.PumpB_MixingPercentB;
                    pctC = dst.PumpB_MixingPercentC;
                    pctD = ((IUCKeyValueDouble)value).Value;
                }
                else
                {
                    return UCResourceResult.UnknownID;
                }
            }
            else if (value.ID.StartsWith("PumpC_"))
            {
                if (value.ID.EndsWith("MixingPercentB"))
                {
                    pctB = ((IUCKeyValueDouble)value).Value;
                    pctC = dst.PumpC_MixingPercentC;
                    pctD = dst.PumpC_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentC"))
                {
                    pctB = dst.PumpC_MixingPercentB;
                    pctC = ((IUCKeyValueDouble)value).Value;
                    pctD = dst.PumpC_MixingPercentD;
                }
                else if (value.ID.EndsWith("MixingPercentD"))
                {
                    pctB = dst.PumpC_MixingPercentB;
                    pctC = dst.PumpC_MixingPercentC;
                    pctD = ((IUCKeyValueDouble)value).Value;
                }
                else
                {
                    return UCResourceResult.UnknownID;
                }
            }
            else
            {
                // IDs that contain "MixingPercent" but start with none of the three pump prefixes
                // are reported as UnknownID.
                return UCResourceResult.UnknownID;
            }


            // Each pump's B, C and D mixing percentages are capped at a total of 100, with exactly
            // 100 accepted.
            if (pctB + pctC + pctD > 100.0)
            {
                // Specified value is overflow.
                return UCResourceResult.InvalidValue;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Validate whether the specified ID is a supported by this manager.
        /// </summary>
        /// <param name="id">Property Id</param>
        /// <returns>Result of the process</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // Composite IDs registered in _descDictEx count as supported here. Every other ID is
            // judged by the base class.
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        /// <summary>
        /// Create the Description of the Pressure property.
        /// </summary>
        private void CreatePressureDesc()
        {
            // The lookup key is the pressure property ID, an underscore and the integer value of
            // the unit enum. A unit whose integer is 2, for example, gives the PMax resource ID
            // followed by "_2". Each unit thus has its own descriptor, with its own limits.
            string keyMax = Properties.Resources.PropertyID_PMax + "_" + ((int)_pressureUnitType).ToString();
            string keyMin = Properties.Resources.PropertyID_PMin + "_" + ((int)_pressureUnitType).ToString();

            // Requires _complexTypeDict to contain both keys for the current unit. That is why the
            // PressureUnitType setter calls this only once descriptions are loaded.
            _maximumPressureLimitDesc = _complexTypeDict[keyMax];
            _minimumPressureLimitDesc = _complexTypeDict[keyMin];

            // Both descriptors are re-registered under their own IDs, so dictionary lookups and
            // GetDescriptions return the current unit's versions.
            _descDictEx[_maximumPressureLimitDesc.ID] = _maximumPressureLimitDesc;
            _descDictEx[_minimumPressureLimitDesc.ID] = _minimumPressureLimitDesc;
        }

        /// <summary>
        /// Create the Description of the Flow Program property.
        /// </summary>
        private void CreateFlowProgramDesc()
        {
            // The flow program is described as a collection whose only element type is the row
            // structure from CreateFlowProgramDataDesc.
            IUCKeyIdentification flowProgramStruct = this.CreateFlowProgramDataDesc();
            IUCKeyIdentification[] collection = new IUCKeyIdentification[1];
            collection[0] = flowProgramStruct;
            // The list value built from the row descriptor is passed to CreateCollection along
            // with the one-element type array.
            IUCKeyValueCollection list = UCProperties.CreateList(flowProgramStruct);
            IUCKeyIdentification flowProgramCollection = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_FlowProgram,
                Properties.Resources.PropertyName_FlowProgram,
                collection,
                list,
                eKeyIdentificationAccessModeTypes.ReadWrite
                );

            // The descriptor is kept in a field for the direct GetDescription and GetValue paths,
            // and is also added to _descDictEx for the dictionary-based paths.
            _flowProgramDesc = flowProgramCollection;
            _descDictEx[_flowProgramDesc.ID] = _flowProgramDesc;
        }

        /// <summary>
        /// Create the Description of the structure of the flow program data.
        /// </summary>
        /// <returns>Structure of the flow program data</returns>
        private IUCKeyIdentification CreateFlowProgramDataDesc()
        {
            // The columns of a flow program row depend on the component type: ISO 2 (Time, Flow),
            // BGE 4, TGE 6, LPGE 8, and BINPUMP the same 4 as BGE. "Time" comes from
            // _complexTypeDict and the rest from _descDict, so the simple descriptions must
            // already be loaded.
            IUCKeyIdentification[] entries = null;
            IUCKeyValueCollection flowProgramData = null;
            IUCKeyValue[] dataEntries = null;

            // Create the device specific structures.
            if (_componentType == EnumComponentID.ISO)
            {
                entries = new IUCKeyIdentification[2];
                entries[0] = _complexTypeDict["Time"];
                entries[1] = _descDict["Flow"];
            }
            else if (_componentType == EnumComponentID.BGE)
            {
                entries = new IUCKeyIdentification[4];
                entries[0] = _complexTypeDict["Time"];
                entries[1] = _descDict["Flow"];
                entries[2] = _descDict[PROPERTYID_PERCENTB];
                entries[3] = _descDict["CurveB"];
            }
            else if (_componentType == EnumComponentID.TGE)
            {
                entries = new IUCKeyIdentification[6];
                entries[0] = _complexTypeDict["Time"];
                entries[1] = _descDict["Flow"];
                entries[2] = _descDict[PROPERTYID_PERCENTB];
                entries[3] = _descDict[PROPERTYID_PERCENTC];
                entries[4] = _descDict["CurveB"];
                entries[5] = _descDict["CurveC"];
            }
            else if (_componentType == EnumComponentID.LPGE)
            {
                entries = new IUCKeyIdentification[8];
                entries[0] = _complexTypeDict["Time"];
                entries[1] = _descDict["Flow"];
                entries[2] = _descDict[PROPERTYID_PERCENTB];
                entries[3] = _descDict[PROPERTYID_PERCENTC];
                entries[4] = _descDict[PROPERTYID_PERCENTD];
                entries[5] = _descDict["CurveB"];
                entries[6] = _descDict["CurveC"];
                entries[7] = _descDict["CurveD"];
            }
            else if (_componentType == EnumComponentID.BINPUMP)
            {
                entries = new IUCKeyIdentification[4];
                entries[0] = _complexTypeDict["Time"];
                entries[1] = _descDict["Flow"];
                entries[2] = _descDict[PROPERTYID_PERCENTB];
                entries[3] = _descDict["CurveB"];
            }
            // entries is assigned only for the five component types above. Any other type leaves
            // it null, and the struct and the loop below depend on it.
            flowProgramData = UCProperties.CreateStruct(entries);
            // The row template gets a default value for each column whose descriptor can create
            // one. Columns whose descriptor cannot are left null in the template.
            dataEntries = new IUCKeyValue[entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                IUCKeyIdentificationDefault entity = entries[i] as IUCKeyIdentificationDefault;
                if (entity != null)
                {
                    dataEntries[i] = entity.CreateDefaultValue();
                }
            }
            flowProgramData.Entries = dataEntries;

            // The row structure is itself returned as a collection descriptor, with the column
            // descriptors as its entry types and the defaulted struct as its template value.
            return UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_FlowProgramData,
                Properties.Resources.PropertyName_FlowProgramData,
                entries,
                flowProgramData,
                eKeyIdentificationAccessModeTypes.ReadWrite
                );
        }

        /// <summary>
        /// Return the Flow Program key value based on the specified method data.
        /// </summary>
        /// <param name="src">Method data</param>
        /// <returns>Key value of the Flow Program property</returns>
        private IUCKeyValue GetFlowProgramValue(MethodData src)
        {
            // Starts from a fresh default value of the flow program descriptor. If the method's
            // list is null, no rows are added.
            IUCKeyValue flowProgram = ((IUCKeyIdentificationDefault)_flowProgramDesc).CreateDefaultValue();
            List<FlowProgramData> srcList = src.FlowProgram;
            if (srcList != null)
            {
                foreach (FlowProgramData data in srcList)
                {
                    // One new row is added per FlowProgramData, in list order, and filled from
                    // that data.
                    IUCKeyValue entry = ((IUCKeyValueCollection)flowProgram).AddNewEntry(Properties.Resources.PropertyID_FlowProgramData);
                    GetFlowProgramDataValue(data, entry);
                }
            }
            return flowProgram;
        }

        /// <summary>
        /// Return the Data for this property based on the specified key value.
        /// </summary>
        /// <param name="src">Source value</param>
        /// <param name="value">Key value</param>
        private void GetFlowProgramDataValue(FlowProgramData src, IUCKeyValue value)
        {
            // Columns are matched by ID, not by position. A column missing from the row for this
            // component type is simply not written: an ISO row, for example, only receives Time
            // and Flow.
            IUCKeyValue[] key = ((IUCKeyValueCollection)value).Entries;
            // Since there is a possibility that the data inside the array is not sorted, check all data.
            for (int i = 0; i < key.Length; i++)
            {
                // Time, Flow and the percentages are written as doubles, while the curve columns
                // further down are written as ints. Each cast must match the value type the column
                // was created with.
                if (key[i].ID == "Time")
                {
                    ((IUCKeyValueDouble)key[i]).Value = src.Time;
                }
                else if (key[i].ID == "Flow")
                {
                    ((IUCKeyValueDouble)key[i]).Value = src.Flow;
                }
                else if (key[i].ID == PROPERTYID_PERCENTB)
                {
                    ((IUCKeyValueDouble)key[i]).Value = src.PercentB;
                }
                else if (key[i].ID == PROPERTYID_PERCENTC)
                {
                    ((IUCKeyValueDouble)key[i]).Value = src.PercentC;
                }
                else if (key[i].ID == PROPERTYID_PERCENTD)
                {
                    ((IUCKeyValueDouble)key[i]).Value = src.PercentD;
                }
                else if (key[i].ID == "CurveB")
                {
                    ((IUCKeyValueInt)key[i]).Value = src.CurveB;
                }
                else if (key[i].ID == "CurveC")
                {
                    ((IUCKeyValueInt)key[i]).Value = src.CurveC;
                }
                else if (key[i].ID == "CurveD")
                {
                    ((IUCKeyValueInt)key[i]).Value = src.CurveD;
                }
            }
            ((IUCKeyValueCollection)value).Entries = key;
        }

        /// <summary>
        /// Creates and returns the Flow Program data from the data of the specified key value.
        /// </summary>
        /// <param name="value">Key value</param>
        /// <param name="result">Result of the process</param>
        /// <returns>Flow Program data</returns>
        private List<FlowProgramData> CreateFlowProgram(IUCKeyValue value, out EResourceResult result)
        {
            // Anything other than a collection is rejected with InvalidType, and nothing is built.
            IUCKeyValueCollection coll = value as IUCKeyValueCollection;
            if (coll == null)
            {
                // Data cannot be acquired from the specified key value.
                result = EResourceResult.InvalidType;
                return null;
            }

            // Starts as InvalidValue. Each parsed row overwrites it with that row's code, and the
            // last value written is what a failure reports.
            EResourceResult eRtn = EResourceResult.InvalidValue;

            List<FlowProgramData> list = new List<FlowProgramData>();

            // A null entry array skips the loop and counts as valid. The method then returns an
            // empty list with OK, which SetValue stores as an empty flow program.
            IUCKeyValue[] flowProgramDataList = coll.Entries;
            bool isValidAll = true;
            if (flowProgramDataList != null)
            {
                for (int i = 0, length = flowProgramDataList.Length; i < length; i++)
                {
                    // Each element must be non-null and carry the ID "FlowProgramData". The first
                    // one that does not stops the parse, and the whole program is rejected.
                    if (flowProgramDataList[i] == null ||
                        flowProgramDataList[i].ID != "FlowProgramData")
                    {
                        // Structure type is other than the FlowProgramData.
                        isValidAll = false;
                        eRtn = EResourceResult.InvalidValue;
                        break;
                    }

                    // The out parameter overwrites eRtn, so a row failure is reported with that
                    // row's code (InvalidType or InvalidValue).
                    FlowProgramData flowProgramData = CreateFlowProgramData(flowProgramDataList[i], out eRtn);
                    if (flowProgramData == null)
                    {
                        // Data cannot be obtained from the specified key value.
                        isValidAll = false;
                        break;
                    }
                    else
                    {
                        list.Add(flowProgramData);
                    }
                }
            }

            // A list is returned only if every row parsed. Otherwise the caller gets null together
            // with the failing row's code.
            if (isValidAll == true)
            {
                // End setting.
                result = EResourceResult.OK;
                return list;
            }

            result = eRtn;
            return null;
        }

        /// <summary>
        /// Creates and returns the data from the data of the specified key value.
        /// </summary>
        /// <param name="value">Key value</param>
        /// <param name="eresult">Result</param>
        /// <returns>data</returns>
        private FlowProgramData CreateFlowProgramData(IUCKeyValue value, out EResourceResult eresult)
        {
            // Each entry in the row is handled by its ID: rejected if the column is not allowed
            // for the component type, rejected if it appears a second time, checked against its
            // descriptor, and then stored. The first failure ends the loop. Entries with any other
            // ID are ignored without error.
            IUCResourceResult UCresult = UCResourceResult.OK;

            IUCKeyValueCollection dataColl = value as IUCKeyValueCollection;
            if (dataColl == null)
            {
                // Data cannot be acquired from the specified key value.
                eresult = EResourceResult.InvalidType;
                return null;
            }

            FlowProgramData data = new FlowProgramData();
            IUCKeyValue[] keys = dataColl.Entries;
            // The row must supply an entries array, because its length is read here without a null
            // check.
            int count = keys.Length;
            bool isSetTime = false;
            bool isSetFlow = false;
            bool isSetPercentB = false;
            bool isSetPercentC = false;
            bool isSetPercentD = false;
            bool isSetCurveB = false;
            bool isSetCurveC = false;
            bool isSetCurveD = false;
            for (int i = 0; i < count; i++)
            {
                // Time is validated against the complex-type descriptor, the same one the row
                // structure uses for its Time column.
                if (keys[i].ID == "Time")
                {
                    // A second Time in the same row is an error, not an overwrite. The same
                    // duplicate rule applies to every column below.
                    if (isSetTime == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_complexTypeDict["Time"], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.Time = ((IUCKeyValueDouble)keys[i]).Value;
                    isSetTime = true;
                }
                else if (keys[i].ID == "Flow")
                {
                    if (isSetFlow == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict["Flow"], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.Flow = ((IUCKeyValueDouble)keys[i]).Value;
                    isSetFlow = true;
                }
                else if (keys[i].ID == PROPERTYID_PERCENTB)
                {
                    // ISO rows have no B concentration, so a PercentB entry makes the whole row
                    // invalid.
                    if (_componentType == EnumComponentID.ISO)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetPercentB == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict[PROPERTYID_PERCENTB], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.PercentB = ((IUCKeyValueDouble)keys[i]).Value;
                    isSetPercentB = true;
                }
                else if (keys[i].ID == PROPERTYID_PERCENTC)
                {
                    // PercentC is allowed only for TGE and LPGE.
                    if (_componentType == EnumComponentID.ISO || _componentType == EnumComponentID.BGE || _componentType == EnumComponentID.BINPUMP)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetPercentC == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict[PROPERTYID_PERCENTC], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.PercentC = ((IUCKeyValueDouble)keys[i]).Value;
                    isSetPercentC = true;
                }
                else if (keys[i].ID == PROPERTYID_PERCENTD)
                {
                    // PercentD is allowed only for LPGE.
                    if (_componentType != EnumComponentID.LPGE)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetPercentD == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict[PROPERTYID_PERCENTD], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.PercentD = ((IUCKeyValueDouble)keys[i]).Value;
                    isSetPercentD = true;
                }
                else if (keys[i].ID == "CurveB")
                {
                    // The curve columns follow the same per-type rules as their percentages:
                    // CurveB for all types except ISO, CurveC for TGE and LPGE, CurveD for LPGE
                    // only.
                    if (_componentType == EnumComponentID.ISO)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetCurveB == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict["CurveB"], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.CurveB = ((IUCKeyValueInt)keys[i]).Value;
                    isSetCurveB = true;
                }
                else if (keys[i].ID == "CurveC")
                {
                    if ((_componentType == EnumComponentID.ISO) || (_componentType == EnumComponentID.BGE) || (_componentType == EnumComponentID.BINPUMP))
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetCurveC == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict["CurveC"], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.CurveC = ((IUCKeyValueInt)keys[i]).Value;
                    isSetCurveC = true;
                }
                else if (keys[i].ID == "CurveD")
                {
                    if (_componentType != EnumComponentID.LPGE)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    if (isSetCurveD == true)
                    {
                        UCresult = UCResourceResult.InvalidValue;
                        break;
                    }
                    UCresult = UCPropertyDescription.CheckSetValue(_descDict["CurveD"], keys[i]);
                    if (UCresult.ResourceResult != EResourceResult.OK)
                    {
                        break;
                    }
                    data.CurveD = ((IUCKeyValueInt)keys[i]).Value;
                    isSetCurveD = true;
                }
            }

            // Check setting item.
            if (UCresult.ResourceResult == EResourceResult.OK)
            {
                // Set time and flow at the same time.
                if (!isSetTime || !isSetFlow)
                {
                    // Every row needs both Time and Flow, whatever the component type. ISO rows
                    // need nothing more.
                    UCresult = UCResourceResult.InvalidValue;
                }
            }
            if (UCresult.ResourceResult == EResourceResult.OK)
            {
                // Each multi-channel type must supply a percentage and a curve for every one of
                // its channels. For example, a TGE row with Time, Flow, PercentB and CurveB but no
                // PercentC fails here with InvalidValue. ISO has no case and passes on Time and
                // Flow alone.
                switch (_componentType)
                {
                    // LPGE passes only when the D, C and B pairs are all present. If the D or C
                    // pair is missing, control falls through to the InvalidValue assignment after
                    // the nested checks.
                    case EnumComponentID.LPGE:
                        if (isSetPercentD == true && isSetCurveD == true)
                        {
                            if (isSetPercentC == true && isSetCurveC == true)
                            {
                                if (!isSetPercentB || !isSetCurveB)
                                {
                                    UCresult = UCResourceResult.InvalidValue;
                                }
                                break;
                            }
                        }
                        UCresult = UCResourceResult.InvalidValue;
                        break;

                    // TGE requires the C pair first and then the B pair.
                    case EnumComponentID.TGE:
                        if (!isSetPercentC || !isSetCurveC)
                        {
                            UCresult = UCResourceResult.InvalidValue;
                            break;
                        }
                        if (!isSetPercentB || !isSetCurveB)
                        {
                            UCresult = UCResourceResult.InvalidValue;
                        }
                        break;

                    // BGE and BINPUMP require only the B pair.
                    case EnumComponentID.BGE:
                    case EnumComponentID.BINPUMP:
                        if (!isSetPercentB || !isSetCurveB)
                        {
                            UCresult = UCResourceResult.InvalidValue;
                            break;
                        }
                        break;
                }
            }

            // On success the row is returned. Columns not sent keep FlowProgramData's own
            // defaults, for example C and D in a BGE row.
            if (UCresult.ResourceResult == EResourceResult.OK)
            {
                // Setting succeeded.
                eresult = EResourceResult.OK;
                return data;
            }

            // Processing after an error occurs.
            eresult = EResourceResult.InvalidValue;
            // Every failure is reported as InvalidValue, even when a descriptor check returned
            // some other code.
            return null;
        }

        /// <summary>
        /// Return the default value based on the type of installation status of the solenoid valve of the specified.
        /// </summary>
        /// <param name="valveModel">Installation status of the solenoid valve</param>
        /// <returns>Default value of the duty setting</returns>
        private string GetSolenoidValveDefaultValue(EnumSolenoidValveModel valveModel)
        {
            string defaultValue = string.Empty;

            // Maps a solenoid valve model to its default duty setting string: FCV11AL gives
            // "A-A-A", FCV15AL gives "A(On)", and any other model gives "A".
            switch(valveModel)
            {
                case EnumSolenoidValveModel.FCV11AL:
                    defaultValue = "A-A-A";
                    break;
                case EnumSolenoidValveModel.FCV15AL:
                    defaultValue = "A(On)";
                    break;
                default:
                    defaultValue = "A";
                    break;
            }
            return defaultValue;
        }

        /// <summary>
        /// If you are connected to the autosampler and can of direct-injection, true.
        /// </summary>
        /// <returns>If true, the "Auto Purge Setting" is supported</returns>
        private bool SupportedAutoPurgeSettings()
        {
            // True only when an autosampler is connected and it is direct-injection. Either flag
            // being false turns the auto purge sets off in every component-type branch of the
            // simple description load.
            bool result = true;
            // If the autosampler isn't direct-injection or no autosampler is connected, the "Auto Purge Setting" is no supported.
            if (!this.ContainAutosampler ||
                !this.AutosamplerIsDirectInjection)
            {
                result = false;
            }
            return result;
        }

        #region Properties

        /// <summary>
        /// Get / Set the type of pump.
        /// <see cref="EnumComponentID" />
        /// </summary>
        public EnumComponentID ComponentType
        {
            get
            {
                return _componentType;
            }

            set
            {
                // Changes no descriptions by itself; the loaded descriptions keep the old type
                // until the next simple and complex loads. CreateFlowProgramData reads the field
                // directly, so row parsing uses the new type at once, even if the row descriptor
                // was built for another one.
                _componentType = value;
            }
        }

        /// <summary>
        /// Get / Set the port number of the module.
        /// <see cref="EnumModulePort" />
        /// </summary>
        public EnumModulePort ModulePort
        {
            get
            {
                return _port;
            }

            set
            {
                // The port is read only when the time program handler is built, in the constructor
                // and in the complex description load.
                _port = value;
            }
        }

        /// <summary>
        /// Get / Set the unit of the pressure property.
        /// <see cref="EnumPressureUnit" />
        /// </summary>
        public EnumPressureUnit PressureUnitType
        {
            get
            {
                return _pressureUnitType;
            }

            set
            {
                // Pressure descriptors are rebuilt only on an actual change, and only once
                // descriptions are loaded. Before that, the new unit is simply picked up by the
                // next complex load's call to CreatePressureDesc.
                if (_pressureUnitType != value)
                {
                    _pressureUnitType = value;
                    if (this.DescriptionLoaded == true)
                    {
                        this.CreatePressureDesc();
                    }
                }
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve A.
        /// <para>True : exists, false : not exist.</para>
        /// </summary>
        public bool ValveA_Installed
        {
            get
            {
                return _valveA_Installed;
            }

            set
            {
                // Read only by LoadPropertyDescriptionSimpleType, so a change reaches the
                // descriptions only when they are loaded again.
                _valveA_Installed = value;
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve B.
        /// <para>True : exists, false : not exist.</para>
        /// </summary>
        public bool ValveB_Installed
        {
            get
            {
                return _valveB_Installed;
            }

            set
            {
                // Valve B is consulted only for BGE and TGE, and only on the next simple
                // description load.
                _valveB_Installed = value;
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve C.
        /// <para>True : exists, false : not exist.</para>
        /// </summary>
        public bool ValveC_Installed
        {
            get
            {
                return _valveC_Installed;
            }

            set
            {
                // Valve C is consulted only for TGE, and only on the next simple description load.
                _valveC_Installed = value;
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve A mixing mode.
        /// <para>True : available, false : unavailable.</para>
        /// </summary>
        public bool ValveA_MixingEnabled
        {
            get
            {
                return _valveA_MixingEnabled;
            }
            set
            {
                // The mixing flag matters only together with an installed valve A, and only for
                // ISO, BGE and TGE. The LPGE and BINPUMP branches ignore it.
                _valveA_MixingEnabled = value;
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve B mixing mode.
        /// <para>True : available, false : unavailable.</para>
        /// </summary>
        public bool ValveB_MixingEnabled
        {
            get
            {
                return _valveB_MixingEnabled;
            }
            set
            {
                // Mixing on valve B selects the MX set for BGE and TGE, and only when
                // ValveB_Installed is also true.
                _valveB_MixingEnabled = value;
            }
        }

        /// <summary>
        /// Get / Set the installation status of the valve C mixing mode.
        /// <para>True : available, false : unavailable.</para>
        /// </summary>
        public bool ValveC_MixingEnabled
        {
            get
            {
                return _valveC_MixingEnabled;
            }
            set
            {
                // Mixing on valve C selects the MX set only in the TGE branch, together with
                // ValveC_Installed.
                _valveC_MixingEnabled = value;
            }
        }

        /// <summary>
        /// Get / Set the type of the valve A solenoid valve.
        /// <see cref="EnumSolenoidValveModel" />
        /// </summary>
        public EnumSolenoidValveModel ValveA_Model
        {
            get
            {
                return _valveA_Model;
            }

            set
            {
                _valveA_Model = value;
            }
        }

        /// <summary>
        /// Get / Set the type of the valve B solenoid valve.
        /// <see cref="EnumSolenoidValveModel" />
        /// </summary>
        public EnumSolenoidValveModel ValveB_Model
        {
            get
            {
                return _valveB_Model;
            }

            set
            {
                _valveB_Model = value;
            }
        }

        /// <summary>
        /// Get / Set the type of the valve C solenoid valve.
        /// <see cref="EnumSolenoidValveModel" />
        /// </summary>
        public EnumSolenoidValveModel ValveC_Model
        {
            get
            {
                return _valveC_Model;
            }

            set
            {
                _valveC_Model = value;
            }
        }

        #endregion
    }
}
