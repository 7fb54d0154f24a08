/*
 * Uses the oven model and valve state that ConfigIF sets to choose which property descriptions are
 * loaded. Simple-type descriptions always come from the named strings and the general oven config,
 * plus the CTO-20AC set for every model except CTO30AS. For CTO30A only, complex-type descriptions
 * are loaded, and the left and right rotary-valve rotation IDs are bound in _descDictEx to a
 * variant chosen by valve model. Description lookups, category listings, value reads and resource
 * checks look in _descDictEx first and fall back to the base manager, and default values also
 * cover those extra entries.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System.Collections.Generic;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.ValDat;
    using Calvetix.BELRARO.DataHelper;
    using NamedStrings = Calvetix.BELRARO.CBM20A.Oven.Resources.NamedStrings;


    /// <summary>
    /// Property value manager.
    /// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        // properties for description replacement

        private const string PROPERTYID_SC_RVL_ROTATIONS = "SystemCheck_RotaryValveL_Rotations";
        /// <summary>
        /// Fixed public IDs under which the valve-specific rotation descriptions are exposed,
        /// whatever variant was chosen.
        /// </summary>
        private const string PROPERTYID_SC_RVR_ROTATIONS = "SystemCheck_RotaryValveR_Rotations";

        // Model & Config
        private EnumOvenType _model;
        /// <summary>
        /// The setters only store values. A caller must call LoadPropertyDescription afterwards for
        /// descriptions to follow, as ConfigIF does.
        /// </summary>
        private bool _valveL_Installed;
        private bool _valveR_Installed;
        private EnumOvenValveType _valveL_Model;
        private EnumOvenValveType _valveR_Model;

        /// <summary>
        /// Maps the fixed rotation IDs to the chosen complex description. It is rebuilt on each
        /// complex load and stays empty unless the model is CTO30A and at least one valve is
        /// installed.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx; // complex enum type

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfigPropertyManager()
        {
            // Starts as CTO30A with no valves until ConfigIF sets the real state.
            _model = EnumOvenType.CTO30A;
            _valveL_Installed = false;
            _valveR_Installed = false;
            _valveL_Model = EnumOvenValveType.None;
            _valveR_Model = EnumOvenValveType.None;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// Loads the descriptions of Simple Type.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager rmNamedStrings = NamedStrings.ResourceManager;
            // CTO-30A / CTO-20A
            System.Resources.ResourceManager rmOvenConfig = OvenConfig.ResourceManager;
            // CTO-20AC
            System.Resources.ResourceManager rmCTO20AC_Config;
            // The default branch loads the same set as CTO20AC, so every model except CTO30AS,
            // including CTO30A and CTO20A, gets the CTO-20AC descriptions on top of the general
            // ones.
            switch (_model)
            {
                case EnumOvenType.CTO20AC:
                    rmCTO20AC_Config = CTO20AC_Config.ResourceManager;
                    break;
                case EnumOvenType.CTO30AS:
                    rmCTO20AC_Config = null;
                    break;
                default:
                    rmCTO20AC_Config = CTO20AC_Config.ResourceManager;
                    break;
            }
            //// Load property descriptions
            LoadNamedStrings(rmNamedStrings);
            LoadDescriptions(rmOvenConfig);
            if (rmCTO20AC_Config != null)
            {
                LoadDescriptions(rmCTO20AC_Config);
            }
        }

        /// <summary>
        /// Loads the descriptions of Complex Type.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first ensures that switching away from CTO30A or removing a valve leaves no
            // stale rotation entry behind.
            _descDictEx.Clear();
            if (_model == EnumOvenType.CTO30A)
            {
                // The indexer lookups on _complexTypeDict below expect the suffixed rotation IDs
                // to be present after this load.
                LoadComplexTypeDescriptions(CTO30A_Config_Complex.ResourceManager);
                if (_valveL_Installed)
                {
                    // The suffix _1 is for FCV12AH and _2 for FCV14AH; _3 is for FCV32AH and for
                    // any other value. For example, a left FCV14AH stores the "_2" description
                    // under SystemCheck_RotaryValveL_Rotations.
                    string id = "SystemCheck_RotaryValveL_Rotations_3";
                    switch (_valveL_Model)
                    {
                        case EnumOvenValveType.FCV12AH:
                            id = "SystemCheck_RotaryValveL_Rotations_1";
                            break;
                        case EnumOvenValveType.FCV14AH:
                            id = "SystemCheck_RotaryValveL_Rotations_2";
                            break;
                        case EnumOvenValveType.FCV32AH:
                            id = "SystemCheck_RotaryValveL_Rotations_3";
                            break;
                    }
                    _descDictEx[PROPERTYID_SC_RVL_ROTATIONS] = _complexTypeDict[id];
                }
                if (_valveR_Installed)
                {
                    // The right valve uses the same suffix choice as the left valve.
                    string id = "SystemCheck_RotaryValveR_Rotations_3";
                    switch (_valveR_Model)
                    {
                        case EnumOvenValveType.FCV12AH:
                            id = "SystemCheck_RotaryValveR_Rotations_1";
                            break;
                        case EnumOvenValveType.FCV14AH:
                            id = "SystemCheck_RotaryValveR_Rotations_2";
                            break;
                        case EnumOvenValveType.FCV32AH:
                            id = "SystemCheck_RotaryValveR_Rotations_3";
                            break;
                    }
                    _descDictEx[PROPERTYID_SC_RVR_ROTATIONS] = _complexTypeDict[id];
                }
            }
        }

        /// <summary>
        /// Base defaults are set first, then each valve-specific description adds its own default.
        /// The rotation properties therefore get defaults only when they are present in
        /// _descDictEx, so descriptions must be loaded before this call.
        /// </summary>
        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            base.SetDefaultPropertyValue(dst);
            foreach (var desc in _descDictEx.Values)
            {
                base.SetDefaultPropertySimpleType(desc, dst);
            }
        }

        /// <summary>
        /// Get description by ID.
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>Description</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty ID returns null without asking the base manager.
            if (string.IsNullOrEmpty(id)) { return null; }
            // Dynamic property description (for enum type)
            IUCKeyIdentification desc;
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }
            // base class
            return base.GetDescription(id);
        }

        /// <summary>
        /// Get descriptions of specified category.
        /// </summary>
        /// <param name="category">category name</param>
        /// <returns>Descriptions</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The extra entries are appended whatever the category is. For example, 5 base
            // descriptions with both valves installed give a 7-element array, with the base
            // entries first.
            IUCKeyIdentification[] basicDesc = base.GetDescriptions(category);
            IUCKeyIdentification[] newDesc = new IUCKeyIdentification[_descDictEx.Count];
            int i = 0;
            foreach (var kv in _descDictEx)
            {
                newDesc[i] = kv.Value;
                ++i;
            }
            IUCKeyIdentification[] result = new IUCKeyIdentification[basicDesc.Length + newDesc.Length];
            basicDesc.CopyTo(result, 0);
            newDesc.CopyTo(result, basicDesc.Length);
            return result;
        }

        /// <summary>
        /// Get value of specified ID.
        /// </summary>
        /// <param name="src">src</param>
        /// <param name="ID">ID</param>
        /// <param name="value">output value</param>
        /// <returns>Success or failure.</returns>
        public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
        {
            IUCResourceResult result;
            // Extra IDs are read through the description-based GetValue. Other IDs come from the
            // base, and then a converter chosen from the returned value is applied to it.
            if (_descDictEx.ContainsKey(ID))
            {
                result = GetValue(_descDictEx[ID], src, out value);
            }
            else
            {
                result = base.GetValue(src, ID, out value);
                ValueConverterFactory factory = new ValueConverterFactory();
                IValueConverter converter = factory.Create(value);
                converter.Convert(value);
            }
            return result;
        }

        /// <summary>
        /// Check resource validation for the given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // Extra IDs are reported as OK without asking the base.
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }
            else
            {
                return base.CheckResource(id);
            }
        }

        #region properties

        public EnumOvenType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public bool ValveL_Installed
        {
            get { return _valveL_Installed; }
            set { _valveL_Installed = value; }
        }
        public bool ValveR_Installed
        {
            get { return _valveR_Installed; }
            set { _valveR_Installed = value; }
        }

        public EnumOvenValveType ValveL_Model
        {
            get { return _valveL_Model; }
            set { _valveL_Model = value; }
        }
        public EnumOvenValveType ValveR_Model
        {
            get { return _valveR_Model; }
            set { _valveR_Model = value; }
        }

        #endregion

    }
}
