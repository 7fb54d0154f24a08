/*
 * Holds the property descriptions and values of a UV detector method record (MethodData) for a
 * generic property manager base class. Simple-type descriptions are loaded from resource sets
 * chosen by model and recycle-valve use. Complex-type descriptions are chosen by the current Lamp
 * and WavelengthMode: wavelength 1 and 2 by lamp, sampling rate by wavelength mode, plus a
 * time-program description. They are kept in a side dictionary that is consulted before the base.
 * Get/Set/Check calls route time-program and complex IDs here and everything else to the base.
 * Model, ModulePort, UseRecycleValve, Lamp and WavelengthMode must be set before the description
 * loads run, because those loads read them to pick resources and dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UVD.Resources;
using Calvetix.BELRARO.DataHelper;


namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// The wavelength and sampling-rate limits depend on other properties (lamp, wavelength mode,
    /// model), so the checks here validate values against a cloned working copy holding the other
    /// new values rather than one by one.
    /// </summary>
    public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        #region PropertyID

        /// <summary>
        /// These IDs are matched against IUCKeyValue.ID and IUCKeyValue lookups in every switch
        /// below; the complex-type lookup keys are built as one of these plus "_" plus a lamp or
        /// mode number.
        /// </summary>
        private const string PROPERTYID_WAVELENGTHMODE = "WavelengthMode";
        private const string PROPERTYID_LAMP = "Lamp";
        private const string PROPERTYID_SAMPLINGRATE = "SamplingRate";
        private const string PROPERTYID_WAVELENGTH1 = "Wavelength1";
        private const string PROPERTYID_WAVELENGTH2 = "Wavelength2";

        #endregion

        /// <summary>
        /// Picks the model-specific resource sets during loading, and also picks the
        /// dual-wavelength pairing rule in CheckSetValue, where it takes effect immediately without
        /// a reload.
        /// </summary>
        private EnumUvdType _model = EnumUvdType.SPD20A;

        /// <summary>
        /// Passed with the model to the time-program handler builder; a change only reaches the
        /// handler at the next complex-type load.
        /// </summary>
        private EnumModulePort _port = EnumModulePort.A;

        /// <summary>
        /// When true, LoadPropertyDescriptionSimpleType also loads the recycle-valve description
        /// set.
        /// </summary>
        private Boolean _useRecycleValve = false;

        /// <summary>
        /// Its number becomes the suffix of the keys used to select the lamp-specific wavelength
        /// descriptions in CreateWavelengthDesc.
        /// </summary>
        private Int32 _lamp = 1;

        /// <summary>
        /// Its number becomes the suffix of the sampling-rate description key; the value 2 also
        /// turns on the wavelength pairing checks.
        /// </summary>
        private Int32 _wavelengthMode = 1;

        /// <summary>
        /// Descriptions chosen for the current configuration, keyed by each description's own ID;
        /// it is cleared and rebuilt on each complex-type load and shadows the base in
        /// GetDescription, CheckSetValue and CheckResource.
        /// </summary>
        private Dictionary<String, IUCKeyIdentification> _descDictEx = new Dictionary<String, IUCKeyIdentification>();

        /// <summary>
        /// Stays null until LoadPropertyDescriptionComplexType runs; SetDefaultPropertyValue skips
        /// it while null.
        /// </summary>
        private IUCKeyIdentification _wavelength1Desc = null;

        private IUCKeyIdentification _wavelength2Desc = null;

        private IUCKeyIdentification _samplingPeriodDesc = null;

        /// <summary>
        /// Decides which IDs count as time-program properties and converts between key values and
        /// TimeProgram lists.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler = null;

        /// <summary>
        /// The handler is built here from the default model and port so that GetValue, SetValue and
        /// CheckSetValue can call IsTimeProgramProperty before any description load; the
        /// complex-type load replaces it.
        /// </summary>
        public MethodPropertyManager()
        {
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateUvdTimeProgramDataHandler(_model, _port);
        }

        /// <summary>
        /// Like the other configuration properties below, the setter only stores the value;
        /// descriptions chosen from it are refreshed only by the next load call.
        /// </summary>
        public EnumUvdType Model
        {
            get { return _model; }
            set { this._model = value; }
        }

        public EnumModulePort ModulePort
        {
            get { return _port; }
            set { this._port = value; }
        }

        public Boolean UseRecycleValve
        {
            get { return _useRecycleValve; }
            set { this._useRecycleValve = value; }
        }

        public Int32 Lamp
        {
            get { return _lamp; }
            set { this._lamp = value; }
        }

        public Int32 WavelengthMode
        {
            get { return _wavelengthMode; }
            set { this._wavelengthMode = value; }
        }



        /// <summary>
        /// Returns true only for the lamp and wavelength-mode IDs, after copying the value from the
        /// inherited _dataSource into this manager's configuration; every other ID returns false.
        /// </summary>
        protected override Boolean UpdateConfigProperty(String id)
        {
            //特定のプロパティIDだった時のみ
            switch (id)
            {
                case PROPERTYID_LAMP:
                    this.Lamp = _dataSource.Lamp;
                    return true;

                case PROPERTYID_WAVELENGTHMODE:
                    this.WavelengthMode = _dataSource.WavelengthMode;
                    return true;

                default:
                    return false;
            }

        }

        /// <summary>
        /// Loads named strings first, then the common method descriptions, then the set for the
        /// current model, then the recycle-valve set when enabled.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var nsResManager = Resources.NamedStrings.ResourceManager;

            var propDescResManager = ValDat.UvdMethod.ResourceManager;

            System.Resources.ResourceManager removableDescResManager = null;
            System.Resources.ResourceManager removableDescResManagerEx = null;

            // A model other than SPD20A or SPD20AV leaves the model-specific manager null, so only
            // the common set is loaded.
            switch (Model)
            {
                case EnumUvdType.SPD20A:
                    removableDescResManager = ValDat.SPD20A_Method.ResourceManager;
                    break;

                case EnumUvdType.SPD20AV:
                    removableDescResManager = ValDat.SPD20AV_Method.ResourceManager;
                    break;
            }

            if (this.UseRecycleValve == true)
            {
                removableDescResManagerEx = ValDat.RecycleValve_Method.ResourceManager;
            }
      

            LoadNamedStrings(nsResManager);

            LoadDescriptions(propDescResManager);

            if (removableDescResManager != null)
            {
                LoadDescriptions(removableDescResManager);
            }

            if(removableDescResManagerEx != null)
            {
                LoadDescriptions(removableDescResManagerEx);
            }
        }

        /// <summary>
        /// Rebuilds the complex-type selection for the current Model, Lamp, WavelengthMode and
        /// port, so it must run after those are set.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first keeps descriptions picked for a previous lamp or mode from surviving
            // in the side dictionary.
            _descDictEx.Clear();

            _wavelength1Desc = null;
            _wavelength2Desc = null;
            _samplingPeriodDesc = null;

            //複雑型はここで作る必要がある

            var compPropDescResManager = ValDat.UvdMethod_Complex.ResourceManager;

            System.Resources.ResourceManager removableCompPropDescResManager = null;

            switch (Model)
            {
                case EnumUvdType.SPD20A:
                    removableCompPropDescResManager = ValDat.SPD20A_Method_Complex.ResourceManager;
                    break;

                case EnumUvdType.SPD20AV:
                    removableCompPropDescResManager = ValDat.SPD20AV_Method_Complex.ResourceManager;
                    break;
            }

            // The common complex set is loaded before the model-specific one; the lookups in
            // CreateWavelengthDesc and CreateSamplingRateDesc need both loads done.
            LoadComplexTypeDescriptions(compPropDescResManager);

            if (removableCompPropDescResManager != null)
            {
                LoadComplexTypeDescriptions(removableCompPropDescResManager);
            }

            CreateWavelengthDesc();
            CreateSamplingRateDesc();

            // The handler is recreated so that it matches the current model and port, which may
            // differ from the constructor's defaults.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateUvdTimeProgramDataHandler(_model,_port);

            var timeDesc = _timeProgramHandler.CreateTimePropramDescription();

            // The time-program description is stored under its own ID, so GetDescription and
            // CheckResource find it alongside the wavelength and sampling-rate descriptions.
            this._descDictEx[timeDesc.ID] = timeDesc;
        }



        /// <summary>
        /// The base fills the simple-type defaults; the model is then stamped into the record, and
        /// each selected complex description writes its own default when it has been loaded.
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);

            dst.Model = Model;


            if(_wavelength1Desc != null)
            {
                SetDefaultPropertySimpleType(_wavelength1Desc, dst);
            }

            if(_wavelength2Desc != null)
            {
                SetDefaultPropertySimpleType(_wavelength2Desc, dst);
            }

            if(_samplingPeriodDesc != null)
            {
                SetDefaultPropertySimpleType(_samplingPeriodDesc, dst);
            }
        }

        /// <summary>
        /// The base copies the simple-type values; the complex-type fields are not covered by that
        /// copy, so they are assigned one by one here.
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);

            //複雑型属性の値の受け渡し
            dst.Wavelength1 = src.Wavelength1;
            dst.Wavelength2 = src.Wavelength2;
            dst.SamplingRate = src.SamplingRate;
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// Null or empty IDs give null. Otherwise a description selected for the current
        /// configuration wins over a base description with the same ID.
        /// </summary>
        public override IUCKeyIdentification GetDescription(String id)
        {
            if (String.IsNullOrEmpty(id) == true)
            {
                return null;
            }

            IUCKeyIdentification desc = null;

            if (_descDictEx.TryGetValue(id, out desc) == true)
            {
                return desc;
            }

            return base.GetDescription(id);

        }

        /// <summary>
        /// Every entry of the side dictionary is appended after the base result whatever the
        /// category is. For example, 10 base descriptions and 4 selected ones give an array of 14.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(String category)
        {
            var lib = base.GetDescriptions(category);

            IUCKeyIdentification[] ex = new IUCKeyIdentification[_descDictEx.Count];

            var index = 0;
            foreach (var kvp in _descDictEx)
            {
                ex[index] = kvp.Value;
                index++;
            }

            var ret = new IUCKeyIdentification[lib.Length + ex.Length];
            lib.CopyTo(ret, 0);
            ex.CopyTo(ret, lib.Length);
            return ret;
        }


        /// <summary>
        /// Time-program IDs are answered by the handler and report Unavailable when it yields no
        /// value. Wavelength and sampling-rate values are built from the selected description's
        /// default value, with the record's field written in. Any other ID goes to the base.
        /// </summary>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            if(_timeProgramHandler.IsTimeProgramProperty(ID) == true)
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if(value == null)
                {
                    return RCResourceResult.Unavailable;
                }

                return RCResourceResult.OK;
            }

            else
            {
                value = null;

                switch (ID)
                {
                    case PROPERTYID_WAVELENGTH1:
                        // The wavelengths are held as doubles and the sampling rate as an int, so
                        // the created value is cast to the matching key-value type before its
                        // Value is set.
                        value = ((IUCKeyIdentificationDefault)_wavelength1Desc).CreateDefaultValue();
                        ((IUCKeyValueDouble)value).Value = src.Wavelength1;

                        return RCResourceResult.OK;

                    case PROPERTYID_WAVELENGTH2:
                        value = ((IUCKeyIdentificationDefault)_wavelength2Desc).CreateDefaultValue();
                        ((IUCKeyValueDouble)value).Value = src.Wavelength2;

                        return RCResourceResult.OK;

                    case PROPERTYID_SAMPLINGRATE:
                        value = ((IUCKeyIdentificationDefault)_samplingPeriodDesc).CreateDefaultValue();
                        ((IUCKeyValueInt)value).Value = src.SamplingRate;

                        return RCResourceResult.OK;

                    default:
                        return base.GetValue(src, ID, out value);

                }
            }
        }


        /// <summary>
        /// Time-program values are turned into a TimeProgram list by the handler; the record and
        /// change notification are touched only when a list comes back, and the handler's result
        /// code is returned either way.
        /// </summary>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            EResourceResult result = default(EResourceResult);
            List<TimeProgramData> outData = null;

            if (_timeProgramHandler.IsTimeProgramProperty(value.ID) == true)
            {

                outData = _timeProgramHandler.CreateTimeProgram(value, out result);

                if(outData != null)
                {
                    dst.TimeProgram = outData;
                    NotifyPropertyChanged(dst,value.ID);
                }

                // When the handler returns null, dst keeps its old TimeProgram but the caller
                // still receives the handler's error code.
                return RCResourceResult.Create(result);
            
            }

            //複雑な型
            switch (value.ID)
            {
                // No range check happens here; the limits for these IDs are applied only by
                // CheckSetValue and CheckSetValues.
                case PROPERTYID_WAVELENGTH1:
                    dst.Wavelength1 = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);

                    return RCResourceResult.OK;

                case PROPERTYID_WAVELENGTH2:
                    dst.Wavelength2 = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);

                    return RCResourceResult.OK;

                case PROPERTYID_SAMPLINGRATE:
                    dst.SamplingRate = ((IUCKeyValueInt)value).Value;
                    NotifyPropertyChanged(dst, value.ID);

                    return RCResourceResult.OK;

                default:
                    return base.SetValue(dst, value);

            }
        }




        /// <summary>
        /// Checks a batch of values as if they were applied together. Results come back in the same
        /// order as values, and the return is false if any is not OK. Interdependent IDs are
        /// checked in a fixed order: wavelength mode and sampling rate, then lamp, then the
        /// wavelengths. A clone collects each value that passes, so later checks see earlier
        /// accepted values.
        /// </summary>
        public override Boolean CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            IUCKeyValue wmType = null;
            IUCKeyValue smType = null;
            IUCKeyValue lampType = null;
            IUCKeyValue wave1Type = null;
            IUCKeyValue wave2Type = null;


            IUCResourceResult wmTypeResult = null;
            IUCResourceResult smTypeResult = null;
            IUCResourceResult lampResult = null;
            IUCResourceResult wave1Result = null;
            IUCResourceResult wave2Result = null;

            // If an ID appears more than once, only its last value is checked, and every
            // occurrence later gets that one result.
            foreach (IUCKeyValue value in values)
            {
                switch(value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        wmType = value;
                        break;

                    case PROPERTYID_SAMPLINGRATE:
                        smType = value;
                        break;

                    case PROPERTYID_LAMP:
                        lampType = value;
                        break;

                    case PROPERTYID_WAVELENGTH1:
                        wave1Type = value;
                        break;

                    case PROPERTYID_WAVELENGTH2:
                        wave2Type = value;
                        break;
                }
            }

            // The clone keeps dst unchanged while accepted values are applied for the later
            // checks.
            MethodData temp = (MethodData)dst.Clone();

            #region Wavelength Mode
            // With a sampling rate in the batch, a new mode is checked by the base and applied to
            // the clone first, because the sampling-rate description is chosen by the mode of the
            // record it is checked against.
            if (smType != null)
            {
                if (wmType != null)
                {
                    wmTypeResult = base.CheckSetValue(dst, wmType);

                    if(wmTypeResult.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(temp, wmType);
                    }
                    
                    // This check runs even when the mode was rejected, in which case the clone
                    // still carries dst's mode.
                    smTypeResult = CheckSetValue(temp, smType);
                }
                else
                {
                    smTypeResult = CheckSetValue(dst, smType);
                }


                if (smTypeResult.ResourceResult == EResourceResult.OK)
                {
                    SetValue(temp, smType);
                }

            }
            else
            {
                // With only a mode in the batch, the current sampling rate must still be valid
                // under the new mode; otherwise the mode itself is reported as InvalidValue.
                if (wmType != null)
                {
                    wmTypeResult = base.CheckSetValue(dst, wmType);

                    if (wmTypeResult.ResourceResult == EResourceResult.OK)
                    {
                        //wmTypeをワークにセット
                        IUCKeyValue smTemp;
                        GetValue(dst, PROPERTYID_SAMPLINGRATE, out smTemp);

                        // A second clone is used so that the trial mode reaches temp only after
                        // the sampling-rate check has passed.
                        MethodData temp1 = (MethodData)temp.Clone();

                        SetValue(temp1, wmType);

                        IUCResourceResult smCheckResult = CheckSetValue(temp1, smTemp);

                        if(smCheckResult.ResourceResult != EResourceResult.OK)
                        {
                            wmTypeResult = RCResourceResult.InvalidValue;
                        }

                        if(wmTypeResult.ResourceResult == EResourceResult.OK)
                        {
                            SetValue(temp, wmType);

                        }

                    }
                                       
                }


            }
#endregion Wavelength Mode

            #region Lamp

            // Checked against temp, so a mode accepted earlier in this batch is already in place.
            if(lampType != null)
            {
                lampResult = base.CheckSetValue(temp, lampType);

                if(lampResult.ResourceResult == EResourceResult.OK)
                {
                    // Trial copy carrying the new lamp, used for the checks of the wavelengths
                    // that stay unchanged.
                    var lampTemp = (MethodData)temp.Clone();

                    SetValue(lampTemp, lampType);

                    //ランプが切り替わっているので、それにみあうPropertyDescriptionで波長のチェックをする必要がある

                    //ランプ切替時に波長も同時に指定されてきていればいいが
                    //とりあえず無理だったときにPropertyDescriptionのチェックを行う

                    if (wave1Type == null)
                    {
                        IUCKeyValue currentWaveValue;
                        // A wavelength not supplied in the batch keeps its current value, which
                        // must fit the range of the new lamp's description; checking the
                        // description directly skips the pairing rule.
                        GetValue(dst, PROPERTYID_WAVELENGTH1, out currentWaveValue);

                        // For example, a new lamp 2 selects the description under key
                        // "Wavelength1_2".
                        var newTypeKey = PROPERTYID_WAVELENGTH1 + "_" + lampTemp.Lamp.ToString();


                        IUCResourceResult currentWaveResult = Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[newTypeKey], currentWaveValue);

                        if (currentWaveResult.ResourceResult != EResourceResult.OK)
                        {
                            lampResult = RCResourceResult.InvalidValue;
                        }
                    }

                    // Wavelength 2 matters only in mode 2, taken from the trial copy so that a
                    // mode accepted in this batch counts.
                    if(lampTemp.WavelengthMode == 2 && wave2Type == null)
                    {
                        IUCKeyValue currentWaveValue;
                        GetValue(dst, PROPERTYID_WAVELENGTH2, out currentWaveValue);

                        var newTypeKey = PROPERTYID_WAVELENGTH2 + "_" + lampTemp.Lamp.ToString();

                        IUCResourceResult currentWaveResult = Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[newTypeKey], currentWaveValue);

                        if(currentWaveResult.ResourceResult != EResourceResult.OK)
                        {
                            lampResult = RCResourceResult.InvalidValue;
                        }
                    }


                    // The lamp reaches temp only if both its own check and the wavelength checks
                    // passed, so the wavelength section then uses the new lamp.
                    if(lampResult.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(temp, lampType);
                    }
                }


                
            }
            #endregion Lamp

            #region Wavelength1


            // When both wavelengths come together, wavelength 1 is range-checked on its own,
            // because CheckSetValue would pair it with the old wavelength 2. Wavelength 2 then
            // gets the full check against a copy holding the new wavelength 1, so the pairing rule
            // compares the two new values.
            if (wave1Type != null)
            {
                if (wave2Type != null)
                {
                    var wave1Temp = (MethodData)temp.Clone();

                    //Lampの状態で作りたい型のPropertyDescriptionがあるかかわる
                    var newTypeKey = PROPERTYID_WAVELENGTH1 + "_" + temp.Lamp.ToString();

                    //まず波長単体がただしいかどうかを判定
                    wave1Result = Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[newTypeKey], wave1Type);

                    if (wave1Result.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(wave1Temp, wave1Type);
                    }

                    // If wavelength 1 failed, this copy still holds the old wavelength 1 and
                    // wavelength 2 is paired with that.
                    wave2Result = CheckSetValue(wave1Temp, wave2Type);
                }
                else
                {
                    // Alone, wavelength 1 gets the full check, including pairing with temp's
                    // current wavelength 2.
                    wave1Result = CheckSetValue(temp, wave1Type);
                }
            }

            #endregion Wavelength1

            #region Wavelength2

            else if (wave2Type != null)
            {
                // Alone, wavelength 2 is checked with the lamp and mode already in temp.
                wave2Result = CheckSetValue(temp, wave2Type);
            }

            #endregion Wavelength2


            // Results are gathered in the order of the input. IDs outside the five handled above
            // are each checked alone against dst.
            Boolean resultOK = true;
            List<IUCResourceResult> resultList = new List<IUCResourceResult>();

            IUCResourceResult currentResult;
            foreach (IUCKeyValue value in values)
            {

                switch(value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        currentResult = wmTypeResult;
                        break;

                    case PROPERTYID_SAMPLINGRATE:
                        currentResult = smTypeResult;
                        break;

                    case PROPERTYID_LAMP:
                        currentResult = lampResult;
                        break;

                    case PROPERTYID_WAVELENGTH1:
                        currentResult = wave1Result;
                        break;

                    case PROPERTYID_WAVELENGTH2:
                        currentResult = wave2Result;
                        break;

                    default:
                        currentResult = CheckSetValue(dst, value);
                        break;
                }

                if(currentResult.ResourceResult != EResourceResult.OK)
                {
                    resultOK = false;
                }

                resultList.Add(currentResult);
            }

            results = resultList.ToArray();
            return resultOK;

        }




        /// <summary>
        /// Checks one value against the state of dst without changing dst. Mode, lamp and
        /// wavelength checks also consider the dependent properties.
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {

            EResourceResult result = default(EResourceResult);

            // For time-program IDs a program is built only to obtain its result code; the built
            // list is discarded.
            if(_timeProgramHandler.IsTimeProgramProperty(value.ID) == true)
            {
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return RCResourceResult.Create(result);
            }

            IUCResourceResult wmResult;
            IUCKeyValue smValue;
            MethodData smTemp;
            IUCResourceResult smResult;

            IUCKeyValue waveValue;
            String checkKeyStr;

            switch (value.ID)
            {

                // A mode is accepted only if the base accepts it and the record's current sampling
                // rate is still valid under the new mode, tested by a recursive check on a clone
                // holding the new mode.
                case PROPERTYID_WAVELENGTHMODE:
                    wmResult = base.CheckSetValue(dst, value);
                    if (wmResult.ResourceResult != EResourceResult.OK)
                    {
                        return wmResult;
                    }
                    else
                    {
                        //サンプリングレートをみないとダメ
                        GetValue(dst, PROPERTYID_SAMPLINGRATE, out smValue); 
                        smTemp = (MethodData)dst.Clone();
                        SetValue(smTemp, value);

                        smResult = CheckSetValue(smTemp, smValue);

                        if (smResult.ResourceResult != EResourceResult.OK)
                        {
                            return RCResourceResult.InvalidValue;
                        }   
                        else
                        {
                            return RCResourceResult.OK;
                        }
                    }
                    

                // The description is chosen by dst's mode; for example, mode 2 checks against key
                // "SamplingRate_2".
                case PROPERTYID_SAMPLINGRATE:
                    checkKeyStr = PROPERTYID_SAMPLINGRATE + "_" + dst.WavelengthMode.ToString();
                    return Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[checkKeyStr], value);

                // A lamp that the base accepts is still rejected if the current wavelength 1, or
                // in mode 2 also wavelength 2, fails the recursive check on a clone with the new
                // lamp. That recursive check includes the range of the new lamp and the pairing
                // rule.
                case PROPERTYID_LAMP:
                    
                    wmResult = base.CheckSetValue(dst, value);


                    if(wmResult.ResourceResult == EResourceResult.OK)
                    {
                        var lampTemp = (MethodData)dst.Clone();
                        SetValue(lampTemp, value);

                        GetValue(dst, PROPERTYID_WAVELENGTH1, out waveValue);

                        //波長もランプが切り替わったときの値でチェックしなければならない
                        //波長１　のＩＤで帰ってきた型を波長１＿切り替え後のランプ番号　で作る

                        smResult = CheckSetValue(lampTemp, waveValue);

                        if(smResult.ResourceResult != EResourceResult.OK)
                        {
                            wmResult = RCResourceResult.InvalidValue;
                        }


                        if(lampTemp.WavelengthMode == 2)
                        {
                            GetValue(lampTemp, PROPERTYID_WAVELENGTH2, out waveValue);
                            smResult = CheckSetValue(lampTemp, waveValue);


                            if(smResult.ResourceResult != EResourceResult.OK)
                            {
                                wmResult = RCResourceResult.InvalidValue;
                            }

                        }

                    }


                    return wmResult;

                // The range comes from the description for dst's lamp. In mode 2 the new
                // wavelength 1 must also lie in the same band as dst's wavelength 2, and the bands
                // depend on the model.
                case PROPERTYID_WAVELENGTH1:
                    //波長同士の干渉があるのでSingleではチェックできない
                    //モード
                    //ランプ

                    checkKeyStr = PROPERTYID_WAVELENGTH1 + "_" + dst.Lamp.ToString();
                    wmResult = Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[checkKeyStr], value);

                    if(wmResult.ResourceResult == EResourceResult.OK)
                    {
                        if(dst.WavelengthMode == 2)
                        {
                            // Both values are cast to Int32, which truncates toward zero, so 370.9
                            // counts as 370 and falls in the lower band.
                            Int32 wavelength1 = (Int32)((IUCKeyValueDouble)value).Value;
                            Int32 wavelength2 = (Int32)dst.Wavelength2;



                            // SPD20A has two bands, up to 370 and above 370. For example,
                            // wavelength 2 = 254 with wavelength 1 = 400 is InvalidValue, while
                            // 254 with 280 passes. Other models get no pairing check.
                            switch (_model)
                            {
                                case EnumUvdType.SPD20A:
                                    if (wavelength2 <= 370)
                                    {
                                        if(wavelength1 <= 370)
                                        {

                                        }
                                        else
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }

                                    }
                                    else
                                    {
                                        if(wavelength1 > 370)
                                        {

                                        }
                                        else
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }


                                    }
                                    break;

                                // SPD20AV has three bands: up to 370, 371 to 700, and above 700.
                                // For example, wavelength 2 = 500 allows wavelength 1 = 650 but
                                // rejects 720.
                                case EnumUvdType.SPD20AV:

                                    if (wavelength2 <= 370)
                                    {
                                        if(wavelength1 > 370)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }

                                    }
                                    else if (wavelength2 <= 700)
                                    {
                                        if (wavelength1 <= 370 || wavelength1 > 700)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }
                                    else
                                    {
                                        if(wavelength1 <= 700)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }

                                    break;
                            }


                        }

                    }

                    return wmResult;


                // Mirrors the wavelength 1 case: the range comes from dst's lamp, and in mode 2
                // the band of the new wavelength 2 must match the band of dst's wavelength 1.
                case PROPERTYID_WAVELENGTH2:
                    checkKeyStr = PROPERTYID_WAVELENGTH2 + "_" + dst.Lamp.ToString();
                    wmResult = Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_complexTypeDict[checkKeyStr], value);


                    if(wmResult.ResourceResult == EResourceResult.OK)
                    {
                        if(dst.WavelengthMode == 2)
                        {
                            Int32 wavelength1 = (Int32)dst.Wavelength1;
                            Int32 wavelength2 = (Int32)((IUCKeyValueDouble)value).Value;

                            switch (_model)
                            {
                                // SPD20A: if wavelength 1 = 300, then wavelength 2 = 400 is
                                // InvalidValue.
                                case EnumUvdType.SPD20A:

                                    if(wavelength1 <= 370)
                                    {
                                        if(wavelength2 <= 370)
                                        {

                                        }
                                        else
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }
                                    else
                                    {
                                        if (wavelength2 <= 370)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }

                                    break;

                                // SPD20AV: if wavelength 1 = 800, any wavelength 2 up to 700 is
                                // InvalidValue.
                                case EnumUvdType.SPD20AV:

                                    if (wavelength1 <= 370)
                                    {
                                        if(wavelength2 > 370)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }
                                    else if (wavelength1 <= 700)
                                    {
                                        if(wavelength2 <= 370 || wavelength2 > 700)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }
                                    else
                                    {
                                        if(wavelength2 <= 700)
                                        {
                                            wmResult = RCResourceResult.InvalidValue;
                                        }
                                    }


                                    break;

                            }
                        }


                    }


                    return wmResult;


                // Other IDs use the selected description when there is one, otherwise the base
                // check.
                default:
                    if (_descDictEx.ContainsKey(value.ID) == true)
                    {
                        return Calvetix.BELRARO.DataHelper.RCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
                    }
                    else
                    {
                        return base.CheckSetValue(dst, value);
                    }
            }
        }

        /// <summary>
        /// IDs in the side dictionary count as available without asking the base.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id) == true)
            {
                return RCResourceResult.OK;
            }
            else
            {
                return base.CheckResource(id);
            }
        }

        #region privateMethod

        /// <summary>
        /// Picks the wavelength descriptions for the current Lamp and registers them under their
        /// own IDs. GetDescription and CheckSetValue's default path then see only the range of the
        /// current lamp.
        /// </summary>
        private void CreateWavelengthDesc()
        {
            var wave1StrID = Properties.Resources.PropertyID_Wavelength1 + "_" + Lamp.ToString();
            var wave2StrID = Properties.Resources.PropertyID_Wavelength2 + "_" + Lamp.ToString();

            _wavelength1Desc = _complexTypeDict[wave1StrID];
            _wavelength2Desc = _complexTypeDict[wave2StrID];

            _descDictEx[_wavelength1Desc.ID] = _wavelength1Desc;
            _descDictEx[_wavelength2Desc.ID] = _wavelength2Desc;


        }

        /// <summary>
        /// Picks the sampling-rate description for the current WavelengthMode. For example, mode 1
        /// uses the key built from the resource ID and "_1".
        /// </summary>
        private void CreateSamplingRateDesc()
        {
            var smStrID = Properties.Resources.PropertyID_SamplingRate + "_" + WavelengthMode.ToString();

            _samplingPeriodDesc = _complexTypeDict[smStrID];

            _descDictEx[_samplingPeriodDesc.ID] = _samplingPeriodDesc;
        }


        #endregion privateMethod
    }
}
