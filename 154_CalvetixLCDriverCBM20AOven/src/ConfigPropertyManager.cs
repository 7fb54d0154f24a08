/*
 * Supplies property descriptions and values for the oven configuration, choosing which resource
 * tables to load from the oven model and the valve state set through its properties. Simple
 * descriptions come from the named-string and CTO30A tables, plus the CTO20AC table for every
 * model except Unknown. For CTO30A only, a rotation description is picked per installed valve from
 * the complex-type table. These are kept in an extra dictionary that takes precedence in lookups,
 * resource checks and value reads, and that is appended to description lists. Callers set Model
 * and the valve properties and reload descriptions before asking for defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonStrings = Calvetix.LCDriver.CBM20A.Oven.Resources.NamedStrings;
using CTO30A = Calvetix.LCDriver.CBM20A.Oven.ValDat.OvenConfig;
using CTO20AC = Calvetix.LCDriver.CBM20A.Oven.ValDat.CTO20AC_Config;
using CTO30AComplex = Calvetix.LCDriver.CBM20A.Oven.ValDat.CTO30A_Config_Complex;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.LCDriver.CBM20A.Oven
{
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        // region ConstantDefinition

        const string PROPERTYID_SC_RVL_ROTATIONS = "SystemCheck_RotaryValveL_Rotations";
        const string PROPERTYID_SC_RVR_ROTATIONS = "SystemCheck_RotaryValveR_Rotations";

        // region Field
        EnumOvenType _model;
        bool _valveL_Installed;
        bool _valveR_Installed;
        EnumOvenValveModel _valveL_Model;
        EnumOvenValveModel _valveR_Model;
        /// <summary>
        /// Holds at most the two rotation entries, keyed by the property IDs above.
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descDictEx;

        // region Constructor
        public ConfigPropertyManager() : base()
        {
            // These defaults describe a CTO30A with no valves, so a first load adds no rotation
            // entries.
            this._model = EnumOvenType.CTO30A;
            this._valveL_Installed = false;
            this._valveR_Installed = false;
            this._valveL_Model = EnumOvenValveModel.None;
            this._valveR_Model = EnumOvenValveModel.None;
            this._descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        // region BaseClass Implementation
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nameRM = CommonStrings.ResourceManager;
            ResourceManager cto30aRM = CTO30A.ResourceManager;
            ResourceManager cto20acRM;

            // Unknown loads no CTO20AC descriptions. CTO30A, CTO30AS and any other value load
            // them.
            switch (_model)
            {
                case EnumOvenType.Unknown:
                    cto20acRM = null;
                    break;

                case EnumOvenType.CTO30A:
                case EnumOvenType.CTO30AS:
                default:
                    cto20acRM = CTO20AC.ResourceManager;
                    break;
            }

            base.LoadNamedStrings(nameRM);
            base.LoadDescriptions(cto30aRM);

            if (cto20acRM != null)
            {
                base.LoadDescriptions(cto20acRM);
            }
        }

        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Cleared on every reload, so entries for a valve that was removed, or for a non-CTO30A
            // model, do not linger.
            _descDictEx.Clear();
            if (_model == EnumOvenType.CTO30A)
            {
                base.LoadComplexTypeDescriptions(CTO30AComplex.ResourceManager);
                string key;
                switch (_valveL_Model)
                {
                    // For the left valve, FCV32AH, FCV34AH and FCV36AH use variant
                    // _2, and every other model uses _1. The right valve follows the same rule.
                    case EnumOvenValveModel.FCV12AH:
                    case EnumOvenValveModel.FCV14AH:
                        key = "SystemCheck_RotaryValveL_Rotations_1";
                        break;
                    case EnumOvenValveModel.FCV32AH:
                    case EnumOvenValveModel.FCV34AH:
                    case EnumOvenValveModel.FCV36AH:
                        key = "SystemCheck_RotaryValveL_Rotations_2";
                        break;
                    default:
                        key = "SystemCheck_RotaryValveL_Rotations_1";
                        break;
                }
                // The left key is chosen even when no left valve is installed, but it is only used
                // when one is.
                if (_valveL_Installed)
                {
                    _descDictEx[PROPERTYID_SC_RVL_ROTATIONS] = _complexTypeDict[key];
                }

                if (_valveR_Installed)
                {
                    // Starts at variant _1, so any model not listed below keeps it.
                    string key2 = "SystemCheck_RotaryValveR_Rotations_1";
                    switch (_valveR_Model)
                    {
                        case EnumOvenValveModel.FCV12AH:
                        case EnumOvenValveModel.FCV14AH:
                            key2 = "SystemCheck_RotaryValveR_Rotations_1";
                            break;
                        case EnumOvenValveModel.FCV32AH:
                        case EnumOvenValveModel.FCV34AH:
                        case EnumOvenValveModel.FCV36AH:
                            key2 = "SystemCheck_RotaryValveR_Rotations_2";
                            break;
                        default:
                            break;
                    }
                    // Each valve's entry is stored under the fixed property ID, not under the
                    // variant key. Callers therefore ask for the same ID whichever variant was
                    // chosen.
                    _descDictEx[PROPERTYID_SC_RVR_ROTATIONS] = _complexTypeDict[key2];
                }
            }
        }

        /// <summary>
        /// Defaults for the rotation entries are applied on top of the base defaults. They exist
        /// only when descriptions were last loaded with a CTO30A model and an installed valve.
        /// </summary>
        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            base.SetDefaultPropertyValue(dst);

            foreach (IUCKeyIdentification desc in this._descDictEx.Values)
            {
                base.SetDefaultPropertySimpleType(desc, dst);
            }
        }

        /// <summary>
        /// Null or empty IDs return null without reaching the base. Rotation IDs are served from
        /// the extra dictionary first.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification desc;
            if (_descDictEx.TryGetValue(id, out desc)) {
                return desc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// Extra rotation descriptions are appended after the base ones, whatever the category
        /// asked for. For example, two base entries with both valves installed give an array of
        /// four.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] baseDescs = base.GetDescriptions(category);

            IUCKeyIdentification[] exDescs = new IUCKeyIdentification[_descDictEx.Count];
            int i = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
            {
                exDescs[i] = pair.Value; i++;
            }

            IUCKeyIdentification[] descs = new IUCKeyIdentification[baseDescs.Length + exDescs.Length];
            baseDescs.CopyTo(descs, 0);
            exDescs.CopyTo(descs, baseDescs.Length);
            return descs;
        }

        /// <summary>
        /// Rotation IDs are read through their stored description and returned as read. All other
        /// values pass through a converter that ValueConverterFactory picks for the value.
        /// </summary>
        public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
        {
            if (_descDictEx.ContainsKey(ID))
            {
                return base.GetValue(_descDictEx[ID], src, out value);
            }

            IUCResourceResult result = base.GetValue(src, ID, out value);

            ValueConverterFactory factory = new ValueConverterFactory();
            factory.Create(value).Convert(value);

            return result;
        }

        /// <summary>
        /// Rotation IDs report OK without consulting the base.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        // region Property
        public EnumOvenType Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public bool ValveL_Installed
        {
            get { return this._valveL_Installed; }
            set { this._valveL_Installed = value; }
        }

        public bool ValveR_Installed
        {
            get { return this._valveR_Installed; }
            set { this._valveR_Installed = value; }
        }

        public EnumOvenValveModel ValveL_Model
        {
            get { return this._valveL_Model; }
            set { this._valveL_Model = value; }
        }

        public EnumOvenValveModel ValveR_Model
        {
            get { return this._valveR_Model; }
            set { this._valveR_Model = value; }
        }
    }
}
