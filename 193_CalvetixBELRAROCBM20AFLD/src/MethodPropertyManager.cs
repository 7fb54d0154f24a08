/*
 * Supplies property descriptions (limits and defaults) for MethodData and routes reading, writing
 * and validation of its properties. It adds two entries the base tables lack: a sampling rate
 * description chosen by wavelength mode, and a time program description built by a handler for the
 * module port. LoadPropertyDescriptionSimpleType and LoadPropertyDescriptionComplexType fill the
 * tables from resources. The extra entries live in _descDictEx, which GetDescription,
 * GetDescriptions, CheckSetValue and CheckResource consult. Because the allowed sampling rates
 * depend on the wavelength mode, CheckSetValue and CheckSetValues try a new mode against the
 * sampling rate on clones only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Resources;
using Calvetix.BELRARO.CBM20A.FLD.ValDat;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using KeyValueInterfaces = Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        private EnumFldType _model;
        private EnumModulePort _port;
        private bool _cellTemperatureControlInstalled;
        private int _wavelengthMode;
        /// <summary>
        /// Extra descriptions keyed by their own ID: the sampling rate variant picked by
        /// CreateSamplingRateDesc and the time program description. They take precedence over the
        /// base tables in GetDescription and CheckSetValue and are rebuilt on each complex-type
        /// load.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        // 機器状態によって標準プロパティから変更されるもの
        private IUCKeyIdentification _samplingPeriodDesc;
        /// <summary>
        /// The constructor creates this for port A, and each complex-type load recreates it with
        /// the current ModulePort. A port change therefore reaches time program handling only after
        /// descriptions are reloaded.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

        private const string PROPERTYID_WAVELENGTHMODE = "WavelengthMode";
        private const string PROPERTYID_SAMPLINGRATE = "SamplingRate";

        /// <summary>
        /// Defaults to model RF20A, port A, no cell temperature control and the
        /// ExWavelengthEmWavelength mode until callers change the properties.
        /// </summary>
        public MethodPropertyManager()
        {
            _model = EnumFldType.RF20A;
            _port = EnumModulePort.A;
            _cellTemperatureControlInstalled = false;
            _wavelengthMode = (int)EnumWavelengthMode.ExWavelengthEmWavelength;

            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateFldTimeProgramDataHandler(_port);
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// Copies a changed wavelength mode from the data source into WavelengthMode, which decides
        /// the sampling rate table CreateSamplingRateDesc picks at the next complex-type load.
        /// Other ids return false.
        /// </summary>
        protected override bool UpdateConfigProperty(string id)
        {
            if (id.Equals(PROPERTYID_WAVELENGTHMODE))
            {
                WavelengthMode = _dataSource.WavelengthMode;
                return true;
            }
            return false;
        }

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedStrManager = Resources.NamedStrings.ResourceManager;
            ResourceManager descManager = FldMethod.ResourceManager;
            ResourceManager cellTempDescManager = null;

            // Cell temperature descriptions are loaded only when the option is installed.
            if (CellTemperatureControlInstalled)
            {
                cellTempDescManager = CellTemp_Method.ResourceManager;
            }

            LoadNamedStrings(namedStrManager);
            LoadDescriptions(descManager);

            if (cellTempDescManager != null)
            {
                LoadDescriptions(cellTempDescManager);
            }
        }

        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Cleared first so entries from a previous load, such as the sampling rate variant for
            // an earlier wavelength mode, do not remain.
            _descDictEx.Clear();
            _samplingPeriodDesc = null;

            ResourceManager descManager = FldMethod_Complex.ResourceManager;
            LoadComplexTypeDescriptions(descManager);
            CreateSamplingRateDesc();

            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateFldTimeProgramDataHandler(_port);
            IUCKeyIdentification timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();
            // Stored under the description's own ID, replacing any earlier entry with that ID.
            _descDictEx[timeProgramDesc.ID] = timeProgramDesc;
        }

        /// <summary>
        /// The sampling rate default comes from the chosen description. This step is skipped while
        /// _samplingPeriodDesc is still null, that is, before complex descriptions are loaded.
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);

            dst.Model = this.Model;

            if (_samplingPeriodDesc != null)
            {
                SetDefaultPropertySimpleType(_samplingPeriodDesc, dst);
            }
        }

        /// <summary>
        /// SamplingRate and TimeProgram are copied here explicitly. TimeProgram is copied by
        /// reference, so both objects then share one list.
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);

            dst.SamplingRate = src.SamplingRate;
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// A null or empty id returns null before any lookup. An extra description with the same ID
        /// hides the base one.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification desc;
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }
            return base.GetDescription(id);
        }

        /// <summary>
        /// The extra descriptions are appended after the base results for every category, not only
        /// the one asked for. For example, 5 base results and 2 extras give an array of 7.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] descriptions = base.GetDescriptions(category);
            IUCKeyIdentification[] descriptionsEx
                = new IUCKeyIdentification[_descDictEx.Count];

            int counter = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> pair
                        in _descDictEx)
            {
                descriptionsEx[counter] = pair.Value;
                counter++;
            }
            IUCKeyIdentification[] ret = new IUCKeyIdentification[descriptions.Length
                                                                    + descriptionsEx.Length];
            descriptions.CopyTo(ret, 0);
            descriptionsEx.CopyTo(ret, descriptions.Length);
            return ret;
        }

        /// <summary>
        /// Time program values come from the handler, with Unavailable when it produces none. The
        /// sampling rate is returned as a new default value of the chosen description with its
        /// Value replaced by src.SamplingRate. This needs _samplingPeriodDesc to be set by a
        /// complex-type load.
        /// </summary>
        public override IUCResourceResult GetValue(MethodData src
                                                    , string ID
                                                    , out KeyValueInterfaces.IUCKeyValue value)
        {
            if (this._timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = this._timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if (value == null)
                {
                    return RCResourceResult.Unavailable;
                }
                return RCResourceResult.OK;
            }

            if (ID.Equals(Properties.Resources.PropertyID_SamplingRate))
            {
                value = ((IUCKeyIdentificationDefault)_samplingPeriodDesc)
                    .CreateDefaultValue();
                ((KeyValueInterfaces.IUCKeyValueInt)value).Value
                        = src.SamplingRate;
                return RCResourceResult.OK;
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// A time program value is turned into a new list. dst is changed and notified only when a
        /// list is produced, but the handler's result is returned either way.
        /// </summary>
        public override IUCResourceResult SetValue(MethodData dst
                                                    , KeyValueInterfaces.IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result = default(EResourceResult);
                List<TimeProgramData> setTimeProgram =
                    _timeProgramHandler.CreateTimeProgram(value, out result);

                if (setTimeProgram != null)
                {
                    dst.TimeProgram = setTimeProgram;

                    NotifyPropertyChanged(dst, value.ID);
                }
                return RCResourceResult.Create(result);
            }
            switch (value.ID)
            {
                case PROPERTYID_SAMPLINGRATE:
                    {
                        // Stored as given; the range for the current wavelength mode is enforced
                        // only in CheckSetValue and CheckSetValues.
                        dst.SamplingRate
                            = ((KeyValueInterfaces.IUCKeyValueInt)value).Value;
                        NotifyPropertyChanged(dst, value.ID);
                    } return RCResourceResult.OK;
                default:
                    break;
            }
            return base.SetValue(dst, value);
        }

        /// <summary>
        /// Validates a batch in which wavelength mode and sampling rate depend on each other; every
        /// other value is checked alone against dst. If the mode or rate appears more than once,
        /// the last copy is checked and every copy gets that result. Returns one result per input
        /// in input order, and true only when all are OK. No SetValue call here targets dst.
        /// </summary>
        public override bool CheckSetValues(MethodData dst
                                            , KeyValueInterfaces.IUCKeyValue[] values
                                            , out IUCResourceResult[] results)
        {
            KeyValueInterfaces.IUCKeyValue custLengthValue = null;
            KeyValueInterfaces.IUCKeyValue custSpeedValue = null;
            foreach (KeyValueInterfaces.IUCKeyValue value in values)
            {
                switch (value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        custLengthValue = value;
                        break;
                    case PROPERTYID_SAMPLINGRATE:
                        custSpeedValue = value;
                        break;
                    default:
                        break;
                }
            }

            // Trial settings go only to this clone and to clone2 below, so later checks see the
            // new mode while dst keeps its values.
            MethodData clone = (MethodData)dst.Clone();
            // 作用順序を考慮し一時的に設定を試す
            IUCResourceResult dataResult = null;
            IUCResourceResult speedResult = null;
            // When both are given, the mode is checked alone and, if valid, applied to the clone.
            // The rate is then checked against the table of the new mode; switching to mode 1
            // checks the rate against the table with index 1, not dst's current one. speedResult
            // holds the mode result and dataResult the rate result.
            if (custSpeedValue != null)
            {
                if (custLengthValue != null)
                {
                    speedResult = base.CheckSetValue(dst, custLengthValue);
                    if (speedResult.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(clone, custLengthValue);
                    }
                    dataResult = CheckSetValue(clone, custSpeedValue);
                }
                else
                {
                    dataResult = CheckSetValue(dst, custSpeedValue);
                }

                if (dataResult.ResourceResult == EResourceResult.OK)
                {
                    SetValue(clone, custSpeedValue);
                }
            }
            else if (custLengthValue != null)
            {
                // When only the mode is given, dst's existing sampling rate must also pass under
                // the new mode, tried on clone2. If it fails, the mode gets InvalidValue.
                speedResult = base.CheckSetValue(dst, custLengthValue);
                if (speedResult.ResourceResult == EResourceResult.OK)
                {
                    KeyValueInterfaces.IUCKeyValue currentSpeedValue;
                    GetValue(dst, PROPERTYID_SAMPLINGRATE, out currentSpeedValue);

                    MethodData clone2 = (MethodData)clone.Clone();
                    SetValue(clone2, custLengthValue);
                    IUCResourceResult nowSpeedResult =
                                        CheckSetValue(clone2, currentSpeedValue);
                    if (nowSpeedResult.ResourceResult != EResourceResult.OK)
                    {
                        speedResult = RCResourceResult.InvalidValue;
                    }
                    if (speedResult.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(clone, custLengthValue);
                    }
                }
            }

            // With neither value present, speedResult and dataResult stay null, but they are read
            // only for the ids that set them.
            bool isAllSetValue = true;
            List<IUCResourceResult> resultList = new List<IUCResourceResult>();
            foreach (KeyValueInterfaces.IUCKeyValue value in values)
            {
                IUCResourceResult resultTemp;
                switch (value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        resultTemp = speedResult;
                        break;
                    case PROPERTYID_SAMPLINGRATE:
                        resultTemp = dataResult;
                        break;
                    default:
                        resultTemp = CheckSetValue(dst, value);
                        break;
                }
                if (resultTemp.ResourceResult != EResourceResult.OK)
                {
                    isAllSetValue = false;
                }
                resultList.Add(resultTemp);
            }
            results = resultList.ToArray();
            return isAllSetValue;
        }

        /// <summary>
        /// The time program is built only to obtain the handler's result and is then discarded.
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst
                                                    , KeyValueInterfaces.IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result = default(EResourceResult);
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return RCResourceResult.Create(result);
            }
            switch (value.ID)
            {
                // A new wavelength mode passes only if the base check accepts it and dst's current
                // sampling rate also passes on a clone switched to that mode. Otherwise it gets
                // InvalidValue, so a mode change cannot leave an out-of-range rate behind.
                case PROPERTYID_WAVELENGTHMODE:
                    {
                        IUCResourceResult result = base.CheckSetValue(dst, value);
                        if (result.ResourceResult != EResourceResult.OK)
                        {
                            return result;
                        }

                        KeyValueInterfaces.IUCKeyValue currentSpeedValue;
                        GetValue(dst, PROPERTYID_SAMPLINGRATE, out currentSpeedValue);
                        MethodData clone = (MethodData)dst.Clone();
                        SetValue(clone, value);
                        result = CheckSetValue(clone, currentSpeedValue);
                        if (result.ResourceResult != EResourceResult.OK)
                        {
                            return RCResourceResult.InvalidValue;
                        }
                    } return RCResourceResult.OK;
                // Picks the rate table by dst's wavelength mode, capping the index at 2. Mode 0
                // uses the key ending "_0", and modes 2, 3 and above all use the key ending "_2".
                // A key not present makes the dictionary indexer throw KeyNotFoundException.
                case PROPERTYID_SAMPLINGRATE:
                    {
                        int index = dst.WavelengthMode;
                        if (index > 2)
                        {
                            index = 2;
                        }
                        string descId = Properties.Resources.PropertyID_SamplingRate
                                            + "_" + index.ToString();
                        return RCPropertyDescription
                                .CheckSetValue(this._complexTypeDict[descId]
                                                , value);
                    }
                default:
                    break;
            }
            // Remaining ids found among the extra descriptions are checked against those
            // descriptions; all others go to the base check.
            if (_descDictEx.ContainsKey(value.ID))
            {
                return RCPropertyDescription
                        .CheckSetValue(this._descDictEx[value.ID]
                                        , value);
            }
            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// The extra descriptions count as available resources even though the base tables do not
        /// hold them.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        /// <summary>
        /// Picks the sampling rate description for the current wavelength mode, capped at index 2:
        /// mode 1 gives the key ending "_1", mode 4 the one ending "_2". It registers that
        /// description in _descDictEx under its own ID. A missing key makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private void CreateSamplingRateDesc()
        {
            int index = this._wavelengthMode;
            if (index > 2)
            {
                index = 2;
            }
            string descId = Properties.Resources.PropertyID_SamplingRate
                                + "_" + index.ToString();
            this._samplingPeriodDesc
                        = this._complexTypeDict[descId];
            _descDictEx[_samplingPeriodDesc.ID]
                        = _samplingPeriodDesc;
        }


        /// <summary>
        /// SetDefaultPropertyValue copies this into each MethodData.
        /// </summary>
        public EnumFldType Model
        {
            get { return _model; }
            set
            {
                _model = value;
            }
        }
        /// <summary>
        /// Read when complex descriptions are loaded, to build the time program handler for this
        /// port.
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _port; }
            set
            {
                _port = value;
            }
        }
        /// <summary>
        /// Read by LoadPropertyDescriptionSimpleType, so set it before descriptions are loaded.
        /// </summary>
        public bool CellTemperatureControlInstalled
        {
            get { return this._cellTemperatureControlInstalled; }
            set
            {
                this._cellTemperatureControlInstalled = value;
            }
        }
        /// <summary>
        /// Read by CreateSamplingRateDesc and updated by UpdateConfigProperty. A change selects a
        /// new sampling rate table only at the next complex-type load.
        /// </summary>
        public int WavelengthMode
        {
            get { return this._wavelengthMode; }
            set { this._wavelengthMode = value; }
        }
    }
}
