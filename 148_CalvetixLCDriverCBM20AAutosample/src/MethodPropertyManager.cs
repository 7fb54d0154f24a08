/*
 * Manages the method properties of a sample injector (autosampler) by model: which property
 * descriptions exist, what their defaults are, and how values move between MethodData objects and
 * generic key/value objects. Simple properties come from resource tables chosen by Model,
 * InjectionType, UseRackChanger and RinsePumpOption. Complex properties are held in a separate
 * dictionary next to the base one: the time program, a rack needle stroke table and four stack
 * needle stroke tables. Get, set, check and lookup calls try the time program handler first, then
 * the complex dictionary, and then fall back to the base manager. The complex descriptions also
 * fill the rack-code lists that later validation reads, so descriptions must be loaded before any
 * value is set or checked.
 */
using System.Collections.Generic;
using System.Reflection;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Adds model-dependent description loading and table-shaped needle stroke and time program
    /// properties on top of the generic property manager for MethodData.
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        #region ### プライベート定数 ###

        /// <summary>
        /// The SetValue and CheckSetValue switches compare against these IDs. The two pretreatment
        /// IDs name the entries removed from the simple descriptions when pretreatment optimization
        /// is off.
        /// </summary>
        private const string PROPERTYID_NEEDLESTROKETABLE = "NeedleStrokeTable";
        private const string PROPERTYID_STACKA_NEEDLESTROKETABLE = "StackA_NeedleStrokeTable";
        private const string PROPERTYID_STACKB_NEEDLESTROKETABLE = "StackB_NeedleStrokeTable";
        private const string PROPERTYID_STACKC_NEEDLESTROKETABLE = "StackC_NeedleStrokeTable";
        private const string PROPERTYID_STACKD_NEEDLESTROKETABLE = "StackD_NeedleStrokeTable";
        private const string PROPERTYID_PRETREATMENTOVERLAPMODE = "PretreatmentOverlapMode";
        private const string PROPERTYID_PRETREATMENTOVERLAPTIME = "PretreatmentOverlapTime";

        #endregion

        #region ### プライベートメンバ ###

        /// <summary>
        /// Configuration inputs read by the description loaders. They start as a SIL30AC with
        /// direct injection, no rack changer and no rinse pump option.
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct;
        private bool _rackChangerInstalled = false;
        private bool _rinsePumpOption = false;
        private double _maximumInjectionVolume;
        private double _needleLoopVolume;

        /// <summary>
        /// Complex descriptions keyed by their ID, kept apart from the base dictionary.
        /// GetDescription, GetDescriptions, GetValue, CheckSetValue and CheckResource consult it
        /// before the base class.
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descDictEx = new Dictionary<string, IUCKeyIdentification>();

        /// <summary>
        /// Descriptions of the rack table and of the four stack tables. They are rebuilt on every
        /// complex load and stay null when the model or rack changer setting skips them.
        /// </summary>
        private IUCKeyIdentification _needleStrokeTableDesc = null;
        private IUCKeyIdentification[] _stackNeedleStrokeTableDesc = null;

        /// <summary>
        /// Parallel arrays: entry i of an IDs array is an allowed rack code, and entry i of the
        /// matching Values array is the description its stroke value is checked against. They are
        /// built in the Create...TableDesc methods and read during validation.
        /// </summary>
        private int[] _needleStrokeDataIDs = null;
        private int[] _stackNeedleStrokeDataIDs = null;
        private IUCKeyIdentification[] _needleStrokeDataValues = null;
        private IUCKeyIdentification[] _stackNeedleStrokeDataValues = null;

        /// <summary>
        /// Handles the time program property: it recognizes its ID, supplies its description,
        /// converts stored data to a key/value, and parses key/values back.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

        #endregion

        #region ### コンストラクタ ###
        public MethodPropertyManager()
        {
            // The handler comes from the shared builder in its sampler variant, so time program
            // rules are not coded in this class.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateSamplerTimeProgramDataHandler();
        }
        #endregion

        #region ### publicメソッド ###
        /// <summary>
        /// No configuration property is updated here, whatever the id.
        /// </summary>
        protected override bool UpdateConfigProperty(string id)
        {
            return false;
        }

        /// <summary>
        /// Builds the simple-type descriptions from a stack of resource tables picked by model and
        /// options. It reads Model, InjectionType, UseRackChanger and RinsePumpOption, so those
        /// must be set before it runs.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager sysRes = Calvetix.LCDriver.CBM20A.Autosampler.Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager commonRes = ValDat.SamplerMethod.ResourceManager;
            // Each optional layer stays null, and is then skipped, unless the model switch below
            // assigns it.
            System.Resources.ResourceManager specificRes = null;
            System.Resources.ResourceManager modeRes = null;
            System.Resources.ResourceManager rackChangerRes = null;
            System.Resources.ResourceManager rinsePumpRes = null;
            System.Resources.ResourceManager pretreatmentRes = null;

            switch (Model)
            {
                // Only SIL30AC chooses a mode table by injection type and loads the pretreatment
                // table. An injection type other than Direct or Loop gets no mode table.
                case EnumSamplerType.SIL30AC:
                    specificRes = ValDat.SIL30AC_Method.ResourceManager;

                    if (InjectionType == ConfigData.EnumInjectionType.Direct)
                    {
                        modeRes = ValDat.SIL30AC_Direct_Method.ResourceManager;
                    }
                    else if (InjectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        modeRes = ValDat.SIL30AC_Loop_Method.ResourceManager;
                    }
                    if (UseRackChanger)
                    {
                        rackChangerRes = ValDat.SIL30AC_RC_Method.ResourceManager;
                    }
                    rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    pretreatmentRes = ValDat.PretreatMethod.ResourceManager;
                    break;

                // SIL30ACMP always gets the rinse pump table but never a rack changer table,
                // whatever UseRackChanger says.
                case EnumSamplerType.SIL30ACMP:
                    specificRes = ValDat.SIL30ACMP_Method.ResourceManager;
                    rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    break;

                // Each SIL20 variant adds the rinse pump table only when the option is set, and
                // uses the SIL30AC rack changer table when a rack changer is installed.
                case EnumSamplerType.SIL20A:
                    specificRes = ValDat.SIL20A_Method.ResourceManager;
                    if (RinsePumpOption)
                    {
                        rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    }
                    if (UseRackChanger)
                    {
                        rackChangerRes = ValDat.SIL30AC_RC_Method.ResourceManager;
                    }
                    break;

                case EnumSamplerType.SIL20AC:
                    specificRes = ValDat.SIL20AC_Method.ResourceManager;
                    if (RinsePumpOption)
                    {
                        rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    }
                    if (UseRackChanger)
                    {
                        rackChangerRes = ValDat.SIL30AC_RC_Method.ResourceManager;
                    }
                    break;

                case EnumSamplerType.SIL20AXR:
                    specificRes = ValDat.SIL20AXR_Method.ResourceManager;
                    if (RinsePumpOption)
                    {
                        rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    }
                    if (UseRackChanger)
                    {
                        rackChangerRes = ValDat.SIL30AC_RC_Method.ResourceManager;
                    }
                    break;

                case EnumSamplerType.SIL20ACXR:
                    specificRes = ValDat.SIL20ACXR_Method.ResourceManager;
                    if (RinsePumpOption)
                    {
                        rinsePumpRes = ValDat.RinsePump.ResourceManager;
                    }
                    if (UseRackChanger)
                    {
                        rackChangerRes = ValDat.SIL30AC_RC_Method.ResourceManager;
                    }
                    break;
            }

            // Named strings load first, then the common sampler descriptions, then each selected
            // layer in this fixed order. A model outside the switch gets only the named strings
            // and the common table.
            base.LoadNamedStrings(sysRes);
            base.LoadDescriptions(commonRes);

            if (specificRes != null) base.LoadDescriptions(specificRes);
            if (modeRes != null) base.LoadDescriptions(modeRes);
            if (rinsePumpRes != null) base.LoadDescriptions(rinsePumpRes);
            if (rackChangerRes != null) base.LoadDescriptions(rackChangerRes);
            if (pretreatmentRes != null) base.LoadDescriptions(pretreatmentRes);

            // With the optional setting off, both pretreatment overlap entries are dropped again,
            // even for SIL30AC where the pretreatment table added them.
            if (!OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                _descDict.Remove(PROPERTYID_PRETREATMENTOVERLAPMODE);
                _descDict.Remove(PROPERTYID_PRETREATMENTOVERLAPTIME);
            }
        }

        /// <summary>
        /// Rebuilds all complex descriptions from scratch. Clearing first means that switching
        /// model or rack changer and reloading leaves no stale tables or rack-code lists.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            _descDictEx.Clear();

            _needleStrokeTableDesc = null;
            _needleStrokeDataIDs = null;
            _needleStrokeDataValues = null;

            _stackNeedleStrokeTableDesc = null;
            _stackNeedleStrokeDataIDs = null;
            _stackNeedleStrokeDataValues = null;

            // SIL30ACMP has no needle stroke tables. Its rack-code arrays therefore stay null, and
            // only the time program description is registered.
            if (_model != EnumSamplerType.SIL30ACMP)
            {
                System.Resources.ResourceManager res = ValDat.SIL30AC_Method_Complex.ResourceManager;
                // The complex resource table has to be loaded before the table builders run,
                // because they look up their rack code and stroke entries in _complexTypeDict.
                base.LoadComplexTypeDescriptions(res);

                CreateNeedleStrokeTableDesc();
                // The four stack tables exist only with a rack changer.
                if (_rackChangerInstalled == true)
                {
                    CreateStackNeedleStrokeTableDesc();
                }
            }

            // The time program description is registered for every model, so it is always
            // reachable through _descDictEx.
            IUCKeyIdentification desc = _timeProgramHandler.CreateTimePropramDescription();
            _descDictEx[desc.ID] = desc;
        }

        /// <summary>
        /// Applies the base defaults, then stamps the current Model onto the method.
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);

            dst.Model = Model;
        }

        /// <summary>
        /// Copies the base properties, then the complex ones the base copy does not cover. A needle
        /// stroke list is assigned only when src has one, so a null list in src leaves dst's
        /// current table in place. Stack tables are copied only with a rack changer, and for
        /// SIL30ACMP none are copied.
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);

            if (_model != EnumSamplerType.SIL30ACMP)
            {
                if (src.NeedleStrokeTable.NeedleStrokeData != null)
                {
                    dst.NeedleStrokeTable.NeedleStrokeData = src.NeedleStrokeTable.NeedleStrokeData;
                }
                if (_rackChangerInstalled == true)
                {
                    if (src.StackA_NeedleStrokeTable.NeedleStrokeData != null)
                    {
                        dst.StackA_NeedleStrokeTable.NeedleStrokeData = src.StackA_NeedleStrokeTable.NeedleStrokeData;
                    }
                    if (src.StackB_NeedleStrokeTable.NeedleStrokeData != null)
                    {
                        dst.StackB_NeedleStrokeTable.NeedleStrokeData = src.StackB_NeedleStrokeTable.NeedleStrokeData;
                    }
                    if (src.StackC_NeedleStrokeTable.NeedleStrokeData != null)
                    {
                        dst.StackC_NeedleStrokeTable.NeedleStrokeData = src.StackC_NeedleStrokeTable.NeedleStrokeData;
                    }
                    if (src.StackD_NeedleStrokeTable.NeedleStrokeData != null)
                    {
                        dst.StackD_NeedleStrokeTable.NeedleStrokeData = src.StackD_NeedleStrokeTable.NeedleStrokeData;
                    }
                }
            }
            // The time program is assigned even when src's is null.
            dst.TimeProgram = src.TimeProgram;
        }

        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty id yields null without reaching either dictionary.
            if (string.IsNullOrEmpty(id)) return null;

            IUCKeyIdentification desc;
            // Complex descriptions take precedence over base descriptions with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }
            else
            {
                return base.GetDescription(id);
            }
        }

        /// <summary>
        /// Returns the base descriptions for the category followed by every complex description.
        /// The complex ones are appended whatever the category is. For example, 3 base matches plus
        /// a rack table, four stack tables and a time program give 9 entries.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] descriptions1 = base.GetDescriptions(category);
            // The array is sized to the dictionary count, so the loop below fills it completely in
            // enumeration order.
            IUCKeyIdentification[] descriptions2 = new IUCKeyIdentification[_descDictEx.Count];

            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> item in _descDictEx)
            {
                descriptions2[index] = item.Value;
                index++;
            }

            IUCKeyIdentification[] all = new IUCKeyIdentification[descriptions1.Length + descriptions2.Length];
            descriptions1.CopyTo(all, 0);
            descriptions2.CopyTo(all, descriptions1.Length);

            return all;
        }

        /// <summary>
        /// Resolves a value in three steps: the time program handler, then the needle stroke tables
        /// in _descDictEx, then the base manager. A null result from either custom path is reported
        /// as Unavailable and not passed on.
        /// </summary>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);

                if (value == null)
                {
                    return UCResourceResult.Unavailable;
                }
                else
                {
                    return UCResourceResult.OK;
                }
            }
            else if (_descDictEx.ContainsKey(ID))
            {
                // An exact match is the rack table. Stack table IDs are built as a stack prefix
                // plus this same ID, so a substring match identifies them.
                if (ID.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    value = GetNeedleStrokeTableValue(src, ID);
                    if (value == null)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    else
                    {
                        return UCResourceResult.OK;
                    }
                }
                else if (ID.Contains(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    value = GetStackNeedleStrokeTableValue(src, ID);
                    if (value == null)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    else
                    {
                        return UCResourceResult.OK;
                    }
                }
            }

            // Also reached for IDs in _descDictEx that match neither needle stroke branch.
            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// Parses and stores a value into dst. For the time program and the needle stroke tables,
        /// dst changes and a change notification goes out only when parsing produces a non-null
        /// result, and the parse status is returned either way. All other IDs go to the base
        /// manager.
        /// </summary>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            EResourceResult result;

            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                // The handler reports its status through result, and a null list means nothing is
                // written.
                List<TimeProgramData> timeProgram = _timeProgramHandler.CreateTimeProgram(value, out result);
                if (timeProgram != null)
                {
                    dst.TimeProgram = timeProgram;
                    base.NotifyPropertyChanged(dst, value.ID);
                }

                return UCResourceResult.Create(result);
            }
            else
            {
                switch (value.ID)
                {
                    // The switch compares against the private constant IDs. Each case runs the
                    // same validation that CheckSetValue runs, so a rejected table leaves dst
                    // unchanged and sends no notification.
                    case PROPERTYID_NEEDLESTROKETABLE:
                        {
                            EResourceResult rackNeedleStrokeResult;
                            List<NeedleStrokeRackData.RackNeedleStroke> rackNeedleStroke = CreateRackNeedleStrokeTable(value, out rackNeedleStrokeResult);
                            if (rackNeedleStroke != null)
                            {
                                dst.NeedleStrokeTable.NeedleStrokeData = rackNeedleStroke;
                                base.NotifyPropertyChanged(dst, value.ID);
                            }

                            return UCResourceResult.Create(rackNeedleStrokeResult);
                        }

                    // All four stack cases parse with the same rack-code list and differ only in
                    // which stack table of dst they write.
                    case PROPERTYID_STACKA_NEEDLESTROKETABLE:
                        {
                            EResourceResult stackNeedleStrokeResult;
                            List<NeedleStrokeStackData.StackNeedleStroke> stackNeedleStroke = CreateStackNeedleStrokeTable(value, out stackNeedleStrokeResult);
                            if (stackNeedleStroke != null)
                            {
                                dst.StackA_NeedleStrokeTable.NeedleStrokeData = stackNeedleStroke;
                                base.NotifyPropertyChanged(dst, value.ID);
                            }

                            return UCResourceResult.Create(stackNeedleStrokeResult);
                        }

                    case PROPERTYID_STACKB_NEEDLESTROKETABLE:
                        {
                            EResourceResult stackNeedleStrokeResult;
                            List<NeedleStrokeStackData.StackNeedleStroke> stackNeedleStroke = CreateStackNeedleStrokeTable(value, out stackNeedleStrokeResult);
                            if (stackNeedleStroke != null)
                            {
                                dst.StackB_NeedleStrokeTable.NeedleStrokeData = stackNeedleStroke;
                                base.NotifyPropertyChanged(dst, value.ID);
                            }

                            return UCResourceResult.Create(stackNeedleStrokeResult);
                        }

                    case PROPERTYID_STACKC_NEEDLESTROKETABLE:
                        {
                            EResourceResult stackNeedleStrokeResult;
                            List<NeedleStrokeStackData.StackNeedleStroke> stackNeedleStroke = CreateStackNeedleStrokeTable(value, out stackNeedleStrokeResult);
                            if (stackNeedleStroke != null)
                            {
                                dst.StackC_NeedleStrokeTable.NeedleStrokeData = stackNeedleStroke;
                                base.NotifyPropertyChanged(dst, value.ID);
                            }

                            return UCResourceResult.Create(stackNeedleStrokeResult);
                        }

                    case PROPERTYID_STACKD_NEEDLESTROKETABLE:
                        {
                            EResourceResult stackNeedleStrokeResult;
                            List<NeedleStrokeStackData.StackNeedleStroke> stackNeedleStroke = CreateStackNeedleStrokeTable(value, out stackNeedleStrokeResult);
                            if (stackNeedleStroke != null)
                            {
                                dst.StackD_NeedleStrokeTable.NeedleStrokeData = stackNeedleStroke;
                                base.NotifyPropertyChanged(dst, value.ID);
                            }

                            return UCResourceResult.Create(stackNeedleStrokeResult);
                        }
                }
            }

            return base.SetValue(dst, value);
        }

        /// <summary>
        /// Runs the same parsing as SetValue but discards the result, so a caller can test a value
        /// without changing dst. The dst argument is used only by the base fallback.
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            EResourceResult result;
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return UCResourceResult.Create(result);
            }
            else
            {
                switch (value.ID)
                {
                    case PROPERTYID_NEEDLESTROKETABLE:
                        {
                            EResourceResult rackNeedleStrokeResult;
                            CreateRackNeedleStrokeTable(value, out rackNeedleStrokeResult);
                            return UCResourceResult.Create(rackNeedleStrokeResult);
                        }

                    case PROPERTYID_STACKA_NEEDLESTROKETABLE:
                    case PROPERTYID_STACKB_NEEDLESTROKETABLE:
                    case PROPERTYID_STACKC_NEEDLESTROKETABLE:
                    case PROPERTYID_STACKD_NEEDLESTROKETABLE:
                        {
                            EResourceResult stackNeedleStrokeResult;
                            CreateStackNeedleStrokeTable(value, out stackNeedleStrokeResult);
                            return UCResourceResult.Create(stackNeedleStrokeResult);
                        }

                    // Other complex IDs are checked against their own description, bypassing the
                    // base dictionary.
                    default:
                        if (_descDictEx.ContainsKey(value.ID))
                        {
                            return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
                        }
                        break;
                }
            }

            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// Any complex ID counts as an available resource. The base manager decides for all other
        /// IDs.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            return base.CheckResource(id);
        }
        #endregion


        #region ### プライベートメソッド ###

        /// <summary>
        /// Builds the rack needle stroke table description from the "_0" rack code and stroke
        /// entries of the complex resource table. It records each allowed rack code with its
        /// per-code stroke description and builds a default table that has one row per code.
        /// Example: allowed codes 1 and 10 give stroke lookups under needleStrokeKey + "_1" and
        /// needleStrokeKey + "_A", since the suffix is written in hexadecimal, and a default table
        /// of two rows.
        /// </summary>
        private void CreateNeedleStrokeTableDesc()
        {
            string rackCodeKey = Properties.Resources.PropertyID_RackCode + "_0";
            string needleStrokeKey = Properties.Resources.PropertyID_NeedleStroke + "_0";
            IUCKeyIdentification rackCodeOrigin = _complexTypeDict[rackCodeKey];
            IUCKeyIdentification needleStrokeOrigin = _complexTypeDict[needleStrokeKey];
            IUCKeyValueCollection needleStrokeDefaultValue = UCProperties.CreateCollection();
            needleStrokeDefaultValue.ID = Properties.Resources.PropertyID_NeedleStrokeTable;

            // The rack code entry serves both as the list of allowed codes and as the factory for
            // default rack code values.
            IUCKeyIdentificationPossibleValuesInt rackCode = rackCodeOrigin as IUCKeyIdentificationPossibleValuesInt;
            IUCKeyIdentificationDefault rackCodeDefault = rackCodeOrigin as IUCKeyIdentificationDefault;
            List<int> needleStrokeDataIDsLocal = new List<int>();
            List<IUCKeyIdentification> needleStrokeDataValuesLocal = new List<IUCKeyIdentification>();

            for (int i = 0; i < rackCode.PossibleValues.Length; i++)
            {
                int possibleValue = rackCode.PossibleValues[i];
                string needleStrokeDataKey = needleStrokeKey + "_" + possibleValue.ToString("X");
                needleStrokeDataIDsLocal.Add(possibleValue);

                IUCKeyIdentification temp = _complexTypeDict[needleStrokeDataKey];
                needleStrokeDataValuesLocal.Add(temp);

                // Each default row starts from a fresh rack code default that is overwritten with
                // the current code, so the rows keep the order of PossibleValues.
                IUCKeyValueInt tempValue = rackCodeDefault.CreateDefaultValue() as IUCKeyValueInt;
                tempValue.Value = possibleValue;

                IUCKeyValue defaultValue = CreateNeedleStrokeDataDefaultValue(needleStrokeKey, tempValue);
                needleStrokeDefaultValue.Add(defaultValue);
            }

            // Validation in CreateRackNeedleStrokeTable and CreateRackNeedleStrokeData reads these
            // arrays, so they stay null until this method runs.
            _needleStrokeDataIDs = needleStrokeDataIDsLocal.ToArray();
            _needleStrokeDataValues = needleStrokeDataValuesLocal.ToArray();

            // Two levels of nesting: a row collection of rack code plus stroke, inside a table
            // collection that carries the default rows.
            IUCKeyIdentification[] descriptions1 = new IUCKeyIdentification[2] { rackCodeOrigin, needleStrokeOrigin };
            IUCKeyIdentification description1CollectioAllowEmpty = UCPropertyDescription.CreateCollection(Properties.Resources.PropertyID_NeedleStrokeData, Properties.Resources.PropertyName_NeedleStrokeData, descriptions1, null, eKeyIdentificationAccessModeTypes.ReadWrite);

            IUCKeyIdentification[] descriptions2 = new IUCKeyIdentification[1] { description1CollectioAllowEmpty };
            IUCKeyIdentification description2Collection = UCPropertyDescription.CreateCollection(Properties.Resources.PropertyID_NeedleStrokeTable, Properties.Resources.PropertyName_NeedleStrokeTable, descriptions2, needleStrokeDefaultValue,
                                                                                                 eKeyIdentificationAccessModeTypes.ReadWrite);

            _needleStrokeTableDesc = description2Collection;
            _descDictEx[_needleStrokeTableDesc.ID] = _needleStrokeTableDesc;
        }

        /// <summary>
        /// Same construction as CreateNeedleStrokeTableDesc but from the "_1" entries. One
        /// rack-code list, one set of stroke descriptions and one default collection are passed to
        /// all four stack tables, which differ only in ID and display name.
        /// </summary>
        private void CreateStackNeedleStrokeTableDesc()
        {
            string rackCodeKey = Properties.Resources.PropertyID_RackCode + "_1";
            string needleStrokeKey = Properties.Resources.PropertyID_NeedleStroke + "_1";
            IUCKeyIdentification rackCodeOrigin = _complexTypeDict[rackCodeKey];
            IUCKeyIdentification needleStrokeOrigin = _complexTypeDict[needleStrokeKey];

            string needleStrokeTable = Properties.Resources.PropertyID_NeedleStrokeTable;
            // Each stack table ID is the stack prefix followed by the rack table ID, which
            // GetValue depends on when it uses a substring test to pick out stack tables.
            string[] needleStrokeTablePropertyIDs = new string[]
            {
                Properties.Resources.PropertyID_StackA_Prefix + needleStrokeTable,
                Properties.Resources.PropertyID_StackB_Prefix + needleStrokeTable,
                Properties.Resources.PropertyID_StackC_Prefix + needleStrokeTable,
                Properties.Resources.PropertyID_StackD_Prefix + needleStrokeTable,
            };

            string needleStrokeTableName = Properties.Resources.PropertyName_NeedleStrokeTable;
            string[] needleStrokeTablePropertyNames = new string[]
            {
                Properties.Resources.PropertyName_StackA_Prefix + needleStrokeTableName,
                Properties.Resources.PropertyName_StackB_Prefix + needleStrokeTableName,
                Properties.Resources.PropertyName_StackC_Prefix + needleStrokeTableName,
                Properties.Resources.PropertyName_StackD_Prefix + needleStrokeTableName,
            };

            // The default collection takes the rack table ID even though it is attached to every
            // stack description.
            IUCKeyValueCollection needleStrokeDefaultValue = UCProperties.CreateCollection();
            needleStrokeDefaultValue.ID = Properties.Resources.PropertyID_NeedleStrokeTable;

            IUCKeyIdentificationPossibleValuesInt rackCode = rackCodeOrigin as IUCKeyIdentificationPossibleValuesInt;
            IUCKeyIdentificationDefault rackCodeDefault = rackCodeOrigin as IUCKeyIdentificationDefault;
            List<int> needleStrokeDataIDsLocal = new List<int>();
            List<IUCKeyIdentification> needleStrokeDataValuesLocal = new List<IUCKeyIdentification>();

            for (int i = 0; i < rackCode.PossibleValues.Length; i++)
            {
                int possibleValue = rackCode.PossibleValues[i];
                string needleStrokeDataKey = needleStrokeKey + "_" + possibleValue.ToString("X");
                needleStrokeDataIDsLocal.Add(possibleValue);

                IUCKeyIdentification temp = _complexTypeDict[needleStrokeDataKey];
                needleStrokeDataValuesLocal.Add(temp);

                IUCKeyValueInt tempValue = rackCodeDefault.CreateDefaultValue() as IUCKeyValueInt;
                tempValue.Value = possibleValue;

                IUCKeyValue defaultValue = CreateNeedleStrokeDataDefaultValue(needleStrokeKey, tempValue);
                needleStrokeDefaultValue.Add(defaultValue);
            }

            _stackNeedleStrokeDataIDs = needleStrokeDataIDsLocal.ToArray();
            _stackNeedleStrokeDataValues = needleStrokeDataValuesLocal.ToArray();

            // One description per entry of the ID array, in stack order A to D, each registered in
            // _descDictEx under its own ID.
            _stackNeedleStrokeTableDesc = new IUCKeyIdentification[needleStrokeTablePropertyIDs.Length];

            for (int i = 0; i < needleStrokeTablePropertyIDs.Length; i++)
            {
                IUCKeyIdentification[] descriptions1 = new IUCKeyIdentification[2] { rackCodeOrigin, needleStrokeOrigin };
                IUCKeyIdentification description1Collectio = UCPropertyDescription.CreateCollection(Properties.Resources.PropertyID_NeedleStrokeData, Properties.Resources.PropertyID_NeedleStrokeData, descriptions1, null, eKeyIdentificationAccessModeTypes.ReadWrite);

                IUCKeyIdentification[] descriptions2 = new IUCKeyIdentification[1] { description1Collectio };
                IUCKeyIdentification description2Collection = UCPropertyDescription.CreateCollection(needleStrokeTablePropertyIDs[i], needleStrokeTablePropertyNames[i],
                                                                                                     descriptions2, needleStrokeDefaultValue,
                                                                                                     eKeyIdentificationAccessModeTypes.ReadWrite);
                _stackNeedleStrokeTableDesc[i] = description2Collection;
                _descDictEx[_stackNeedleStrokeTableDesc[i].ID] = _stackNeedleStrokeTableDesc[i];
            }
        }

        /// <summary>
        /// Builds a single default row: a clone of the given rack code value followed by the
        /// default stroke for that code. The clone keeps each row independent of the caller's rack
        /// code object. The stroke description is found under key + "_" + the code in hexadecimal,
        /// so key "K" with code 11 reads "K_B".
        /// </summary>
        private IUCKeyValue CreateNeedleStrokeDataDefaultValue(string key, IUCKeyValueInt rackCode)
        {
            IUCKeyValueCollection needleStrokeData = UCProperties.CreateCollection();
            needleStrokeData.ID = Properties.Resources.PropertyID_NeedleStrokeData;

            IUCKeyValue rackCodeDefaultValue = (IUCKeyValue)((System.ICloneable)rackCode).Clone();

            string needleStrokeKey = key + "_" + rackCode.Value.ToString("X");
            IUCKeyValue needleStrokeDefaultValue = (_complexTypeDict[needleStrokeKey] as IUCKeyIdentificationDefault).CreateDefaultValue();

            needleStrokeData.Add(rackCodeDefaultValue);
            needleStrokeData.Add(needleStrokeDefaultValue);

            return needleStrokeData;
        }

        /// <summary>
        /// Starts from the description's default table and overlays the strokes stored in src. The
        /// MethodData property is read by reflection under the same name as id. Stored strokes are
        /// copied only when the stored list has as many rows as the default, and only into
        /// positions whose rack code matches. Example: defaults for codes 1 and 2 with stored
        /// (1,5),(2,7) give strokes 5 and 7, while stored (2,7),(1,5) leaves both defaults in
        /// place.
        /// </summary>
        private IUCKeyValue GetNeedleStrokeTableValue(MethodData src, string id)
        {
            // A description that supplies no default value gives null, which GetValue reports as
            // Unavailable.
            IUCKeyIdentificationDefault descriptions = _descDictEx[id] as IUCKeyIdentificationDefault;
            if (descriptions == null)
                return null;

            IUCKeyValueCollection result = descriptions.CreateDefaultValue() as IUCKeyValueCollection;
            NeedleStrokeRackData needleStrokeTable = null;

            // A missing property or one of another type leaves the table null, and the pure
            // defaults are returned.
            PropertyInfo property = src.GetType().GetProperty(id);
            if (property != null)
            {
                needleStrokeTable = property.GetValue(src, null) as NeedleStrokeRackData;
            }

            if (needleStrokeTable != null
                && needleStrokeTable.NeedleStrokeData != null
                && needleStrokeTable.NeedleStrokeData.Count == result.Entries.Length)
            {
                int count = needleStrokeTable.NeedleStrokeData.Count;
                for (int i = 0; i < count; i++)
                {
                    IUCKeyValueCollection childCollection = result.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeRackData.RackNeedleStroke data = needleStrokeTable.NeedleStrokeData[i];
                    if (data.RackCode == (childCollection.Entries[0] as IUCKeyValueInt).Value)
                    {
                        (childCollection.Entries[1] as IUCKeyValueInt).Value = data.NeedleStroke;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same as GetNeedleStrokeTableValue, for the stack tables, whose property name is the
        /// stack-prefixed ID. Overlay needs equal row counts and a positional rack code match.
        /// Otherwise the default strokes remain.
        /// </summary>
        private IUCKeyValue GetStackNeedleStrokeTableValue(MethodData src, string id)
        {
            IUCKeyIdentificationDefault descriptions = _descDictEx[id] as IUCKeyIdentificationDefault;
            if (descriptions == null)
                return null;

            IUCKeyValueCollection result = descriptions.CreateDefaultValue() as IUCKeyValueCollection;
            NeedleStrokeStackData needleStrokeTable = null;

            PropertyInfo property = src.GetType().GetProperty(id);
            if (property != null)
            {
                needleStrokeTable = property.GetValue(src, null) as NeedleStrokeStackData;
            }

            if (needleStrokeTable != null
                && needleStrokeTable.NeedleStrokeData != null
                && needleStrokeTable.NeedleStrokeData.Count == result.Entries.Length)
            {
                int count = needleStrokeTable.NeedleStrokeData.Count;
                for (int i = 0; i < count; i++)
                {
                    IUCKeyValueCollection childCollection = result.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeStackData.StackNeedleStroke data = needleStrokeTable.NeedleStrokeData[i];
                    if (data.RackCode == (childCollection.Entries[0] as IUCKeyValueInt).Value)
                    {
                        (childCollection.Entries[1] as IUCKeyValueInt).Value = data.NeedleStroke;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Parses a rack table key/value into rows and validates them. A non-collection gives
        /// Unavailable. Every entry must be a needle stroke row that parses. There must be exactly
        /// one row per allowed rack code, and every allowed code must appear. Row order is free
        /// here, even though GetNeedleStrokeTableValue only fills in stored strokes that sit in
        /// default order.
        /// </summary>
        private List<NeedleStrokeRackData.RackNeedleStroke> CreateRackNeedleStrokeTable(IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.Unavailable;
                return null;
            }

            bool isSuccess = true;
            // Overwritten by the row parser, so a failing row passes its own status on, which may
            // be Unavailable or a stroke-check result, not just InvalidValue.
            EResourceResult subResult = EResourceResult.InvalidValue;

            List<NeedleStrokeRackData.RackNeedleStroke> needleStrokeData = new List<NeedleStrokeRackData.RackNeedleStroke>();
            IUCKeyValue[] entries = collection.Entries;
            // Null entries leave an empty list, which then fails the count check below unless no
            // rack codes are allowed.
            if (entries != null)
            {
                foreach (IUCKeyValue child in entries)
                {
                    if (child == null || child.ID != Properties.Resources.PropertyID_NeedleStrokeData)
                    {
                        isSuccess = false;
                        subResult = EResourceResult.InvalidValue;
                        break;
                    }

                    NeedleStrokeRackData.RackNeedleStroke temp = CreateRackNeedleStrokeData(child, out subResult);
                    if (temp == null)
                    {
                        isSuccess = false;
                        break;
                    }

                    needleStrokeData.Add(temp);
                }
            }

            if (isSuccess == false)
            {
                result = subResult;
                return null;
            }

            // The count must match first, so that the coverage check below can only pass when each
            // allowed code maps to exactly one row.
            int idCount = _needleStrokeDataIDs.Length;
            if (needleStrokeData.Count != idCount)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }
            int duplicatedCount = 0;
            bool[] isDuplicated = new bool[idCount];
            // Marks each allowed code found among the rows and stops at the first one missing.
            // Example: allowed codes 1, 2, 3 with rows coded 1, 1, 3 find code 1 (count 1), then
            // miss code 2, so the loop stops with count 1 and the table is rejected.
            for (int i = 0; i < idCount; i++)
            {
                foreach (NeedleStrokeRackData.RackNeedleStroke data in needleStrokeData)
                {
                    if (data.RackCode == _needleStrokeDataIDs[i])
                    {
                        if (isDuplicated[i] == true) break;
                        isDuplicated[i] = true;
                        duplicatedCount++;
                        break;
                    }
                }

                if (i >= duplicatedCount) break;
            }

            // A count equal to the number of allowed codes means every code is present. With equal
            // sizes, no row can then be a duplicate.
            if (duplicatedCount != idCount)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            result = EResourceResult.OK;
            return needleStrokeData;
        }

        /// <summary>
        /// Stack version of CreateRackNeedleStrokeTable. It applies the same rules, but against the
        /// stack rack-code list built by CreateStackNeedleStrokeTableDesc: a collection of valid
        /// rows, one per allowed code, with every code present.
        /// </summary>
        private List<NeedleStrokeStackData.StackNeedleStroke> CreateStackNeedleStrokeTable(IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.Unavailable;
                return null;
            }

            bool isSuccess = true;
            EResourceResult subResult = EResourceResult.InvalidValue;

            List<NeedleStrokeStackData.StackNeedleStroke> needleStrokeData = new List<NeedleStrokeStackData.StackNeedleStroke>();
            IUCKeyValue[] entries = collection.Entries;
            if (entries != null)
            {
                foreach (IUCKeyValue child in entries)
                {
                    if (child == null || child.ID != Properties.Resources.PropertyID_NeedleStrokeData)
                    {
                        isSuccess = false;
                        subResult = EResourceResult.InvalidValue;
                        break;
                    }

                    NeedleStrokeStackData.StackNeedleStroke temp = CreateStackNeedleStrokeData(child, out subResult);
                    if (temp == null)
                    {
                        isSuccess = false;
                        break;
                    }

                    needleStrokeData.Add(temp);
                }
            }

            // The status of the failing row, or InvalidValue for a wrongly identified entry, is
            // returned as it is.
            if (isSuccess == false)
            {
                result = subResult;
                return null;
            }

            int idCount = _stackNeedleStrokeDataIDs.Length;
            if (needleStrokeData.Count != idCount)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }
            // Same early-stopping coverage scan as the rack version: the loop stops at the first
            // allowed stack code that no row carries.
            int duplicatedCount = 0;
            bool[] isDuplicated = new bool[idCount];
            for (int i = 0; i < idCount; i++)
            {
                foreach (NeedleStrokeStackData.StackNeedleStroke data in needleStrokeData)
                {
                    if (data.RackCode == _stackNeedleStrokeDataIDs[i])
                    {
                        if (isDuplicated[i] == true) break;
                        isDuplicated[i] = true;
                        duplicatedCount++;
                        break;
                    }
                }

                if (i >= duplicatedCount) break;
            }

            if (duplicatedCount != idCount)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            result = EResourceResult.OK;
            return needleStrokeData;
        }

        /// <summary>
        /// Parses one row: a collection of exactly two integer entries, rack code first and stroke
        /// second. The rack code must be one of the allowed codes, and the stroke must pass the
        /// check of that code's own description. A non-collection gives Unavailable, and any other
        /// shape gives InvalidValue.
        /// </summary>
        private NeedleStrokeRackData.RackNeedleStroke CreateRackNeedleStrokeData(IUCKeyValue value, out EResourceResult result)
        {
            result = EResourceResult.InvalidValue;

            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.Unavailable;
                return null;
            }

            IUCKeyValue[] childs = collection.Entries;

            if (childs == null || childs.Length != 2 ||
                childs[0] == null || childs[1] == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            IUCKeyValueInt rackCode = childs[0] as IUCKeyValueInt;
            IUCKeyValueInt needleStroke = childs[1] as IUCKeyValueInt;

            if (rackCode == null || needleStroke == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // Finding the code's index selects the parallel stroke description, so each rack code
            // can have its own stroke limits.
            int subResultIndex = -1;
            for (int i = 0; i < _needleStrokeDataIDs.Length; i++)
            {
                if (rackCode.Value == _needleStrokeDataIDs[i])
                {
                    subResultIndex = i;
                    break;
                }
            }

            if (subResultIndex < 0)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // On failure, result keeps the status that the description check reported.
            if (UCPropertyDescription.CheckSetValue(_needleStrokeDataValues[subResultIndex], needleStroke, out result) == false)
            {
                return null;
            }

            NeedleStrokeRackData.RackNeedleStroke data = new NeedleStrokeRackData.RackNeedleStroke();

            data.RackCode = rackCode.Value;
            data.NeedleStroke = needleStroke.Value;

            result = EResourceResult.OK;

            return data;
        }

        /// <summary>
        /// Stack version of CreateRackNeedleStrokeData. The rack code is looked up in the stack
        /// code list, and the stroke is checked against the stack per-code descriptions.
        /// </summary>
        private NeedleStrokeStackData.StackNeedleStroke CreateStackNeedleStrokeData(IUCKeyValue value, out EResourceResult result)
        {
            result = EResourceResult.InvalidValue;

            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.Unavailable;
                return null;
            }

            IUCKeyValue[] childs = collection.Entries;

            if (childs == null || childs.Length != 2 ||
                childs[0] == null || childs[1] == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            IUCKeyValueInt rackCode = childs[0] as IUCKeyValueInt;
            IUCKeyValueInt needleStroke = childs[1] as IUCKeyValueInt;

            if (rackCode == null || needleStroke == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // An unknown stack rack code is rejected as InvalidValue before any stroke check.
            int subResultIndex = -1;
            for (int i = 0; i < _stackNeedleStrokeDataIDs.Length; i++)
            {
                if (rackCode.Value == _stackNeedleStrokeDataIDs[i])
                {
                    subResultIndex = i;
                    break;
                }
            }

            if (subResultIndex < 0)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // The stroke is validated against the description at the same index as the matched
            // code.
            if (UCPropertyDescription.CheckSetValue(_stackNeedleStrokeDataValues[subResultIndex], needleStroke, out result) == false)
            {
                return null;
            }

            NeedleStrokeStackData.StackNeedleStroke data = new NeedleStrokeStackData.StackNeedleStroke();

            data.RackCode = rackCode.Value;
            data.NeedleStroke = needleStroke.Value;

            result = EResourceResult.OK;

            return data;
        }
        #endregion

        #region ### プロパティ ###
        /// <summary>
        /// Read when descriptions load and in the SIL30ACMP branches of SetPropertyValue. A change
        /// affects description choices only after descriptions are loaded again.
        /// </summary>
        public EnumSamplerType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Only consulted for SIL30AC, where it selects the direct or loop mode table.
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get { return _injectionType; }
            set { _injectionType = value; }
        }

        /// <summary>
        /// Selects the rack changer description table and controls whether stack needle stroke
        /// tables are built and copied.
        /// </summary>
        public bool UseRackChanger
        {
            get { return _rackChangerInstalled; }
            set { _rackChangerInstalled = value; }
        }

        /// <summary>
        /// Stored and returned as set. No other code shown in this class reads it.
        /// </summary>
        public double MaximumInjectionVolume
        {
            get { return _maximumInjectionVolume; }
            set { _maximumInjectionVolume = value; }
        }

        public double NeedleLoopVolume
        {
            get { return _needleLoopVolume; }
            set { _needleLoopVolume = value; }
        }

        /// <summary>
        /// For the SIL20 family it decides whether the rinse pump table loads. SIL30AC and
        /// SIL30ACMP load that table regardless.
        /// </summary>
        public bool RinsePumpOption
        {
            get { return _rinsePumpOption; }
            set { _rinsePumpOption = value; }
        }
        #endregion
    }
}
