/*
 * Manages the editable properties of a MethodData method. It loads the simple property
 * descriptions for each model, then adds variant descriptions whose ranges depend on the lamp and
 * the wavelength mode, and it validates and applies values. The manager's Model, Lamp,
 * WavelengthMode and RecycleValveInstalled settings must be set before the description loaders
 * run, because they choose which resource tables are read and which variants become active in
 * _descDictEx. GetValue and SetValue handle Wavelength1, Wavelength2 and SamplingPeriod directly
 * and pass other IDs to the base class. CheckSetValue validates one value together with the values
 * that depend on it. CheckSetValues stages a batch on clones in a fixed order, so each value is
 * checked against the values accepted before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        #region Fields
        private const string PROPERTYID_WAVELENGTHMODE = "WavelengthMode";
        private const string PROPERTYID_LAMP = "Lamp";
        private const string PROPERTYID_SAMPLINGPERIOD = "SamplingPeriod";
        private const string PROPERTYID_WAVELENGTH1 = "Wavelength1";
        private const string PROPERTYID_WAVELENGTH2 = "Wavelength2";
        /// <summary>
        /// Threshold for pairing the two wavelengths in dual mode: Wavelength1 and Wavelength2 must
        /// both be at most this value or both above it, compared after truncation to int. For
        /// example, 254 with 400 is rejected, while 380 with 400 passes.
        /// </summary>
        private const int MAX_WAVELENGTH_USING_CH2 = 370;
        private const int DEFAULT_LAMP = 1;
        private const int DEFAULT_WAVELENGTHMODE = 1;
        /// <summary>
        /// Only this wavelength mode turns on the dual-mode pairing rule and the recheck of the
        /// current Wavelength2 when the lamp changes.
        /// </summary>
        private const int WAVELENGTHMODE_DUAL = 2;
        
        /// <summary>
        /// LC2030/2040の判定の用途で使用します。
        /// ユーザー選択可能なプロパティ内容を制御する場合は、このフィールドで行うと良い
        /// </summary>
        private EnumIntegratedLCModel _model = EnumIntegratedLCModel.LC2030;//LC20xx用
        
        /// <summary>
        /// 拡張プロパティディスクリプション。
        /// 複合型(Complex マーク)かつ、Default値を変更する場合はコレクションからGetした
        /// ディスクリプションを使用すると初期値が変更されたとみなされて影響がでるため、
        /// このディスクリプションは使用しない。
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        //複合プロパティディスクリプションキャッシュ
        private IUCKeyIdentification _wavelength1Desc;
        /// <summary>
        /// These are the active variant descriptions chosen by CreateWavelengthDesc and
        /// CreateSamplingPeriodDesc. They stay null until LoadPropertyDescriptionComplexType has
        /// run, and GetValue needs them to be set, so that load must come first.
        /// </summary>
        private IUCKeyIdentification _wavelength2Desc;
        //複合プロパティにてサポートされないプロパティディスクリプションキャッシュ。(後々_Descに合体する)
        private IUCKeyIdentification _samplingPeriodDesc;

        //複合プロパティにて使用するプロパティのキャッシュ用。新規に使うときにここを使えばおｋ
        private int _lamp;
        /// <summary>
        /// The manager-side lamp and wavelength mode only choose which variant descriptions become
        /// active when complex descriptions load. Validation instead reads LampValue and
        /// WavelengthMode from the MethodData being checked.
        /// </summary>
        private int _wavelengthMode;
        /// <summary>
        /// When true, LoadPropertyDescriptionSimpleType also loads the recycle valve method table
        /// after the model table.
        /// </summary>
        private bool _recycleValveInstalled;
        #endregion

        #region Constructor
        /// <summary>
        /// With these defaults the first complex load selects the variants whose keys end in _1,
        /// for both the wavelengths and the sampling period.
        /// </summary>
        public MethodPropertyManager()
        {
            _recycleValveInstalled = false;
            _lamp = DEFAULT_LAMP;
            _wavelengthMode = DEFAULT_WAVELENGTHMODE;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }
        #endregion
        #region public
        //Description
        //複合プロパティ以外のプロパティを登録する。
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager namedStrings = Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager descResourceManager = null;
            System.Resources.ResourceManager descResourceManagerAdd = null;
            // The listed LC2040 models, with or without Plus, read the LC2040 UV method table. The
            // listed LC2030 models and any value not listed read the LC2030 table.
            switch (_model)
            {
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                    descResourceManager = ValDat.LC2030_UvdMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                    descResourceManager = ValDat.LC2040_UvdMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    descResourceManager = ValDat.LC2030_UvdMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    descResourceManager = ValDat.LC2040_UvdMethod.ResourceManager;
                    break;
                default:
                    descResourceManager = ValDat.LC2030_UvdMethod.ResourceManager;
                    break;
            }
            //リサイクルValve対応
            if (RecycleValveInstalled)
            {
                descResourceManagerAdd = ValDat.RecycleValve_Method.ResourceManager;
            }
            // Named strings load first, then the model table, then the recycle valve table if one
            // was chosen.
            LoadNamedStrings(namedStrings);
            LoadDescriptions(descResourceManager);
            if(descResourceManagerAdd != null)
                LoadDescriptions(descResourceManagerAdd);
        }

        //Description
        //複合型のプロパティを登録する。
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            //有効化しているプロパティをクリアする
            _descDictEx.Clear();
            // Resetting here means a reload after Lamp or WavelengthMode changes leaves only the
            // newly chosen variants active, not those from the previous settings.
            _wavelength1Desc = null;
            _wavelength2Desc = null;
            _samplingPeriodDesc = null;

            //_complexTypeDictとは Dictionary<string, IUCKeyIdentification>
            //複合型プロパティリスト
            System.Resources.ResourceManager complexResourceManager = ValDat.UvdMethod_Complex.ResourceManager;
            // Fills _complexTypeDict with the variant descriptions, keyed as property ID,
            // underscore and lamp or mode value. The lookups below and in CheckSetValue index it
            // with keys of that shape.
            LoadComplexTypeDescriptions(complexResourceManager);

            // The wavelength variants come from Lamp and the sampling period variant from
            // WavelengthMode. Each combined key must exist in the table; for example, Lamp 2 needs
            // wavelength entries ending in _2.
            CreateWavelengthDesc();
            CreateSamplingPeriodDesc();
        }

        //Description
        //「規定値に戻す」機能で設定される値。
        //基本的に「プロパティが変更された時点での使用できる値」
        //です。つまりここを設定していないとき、規定値に戻ります。
        //(代替仕様がない場合に処理が入ります)
        //
        //Leaveから呼ばれるSetPropertyValueメソッドからこのメソッドがよばれても
        //問題ないように実装してください。
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            // The defaults carry the manager's Model, which also decided which simple description
            // table was loaded.
            dst.Model = _model;
            // Variant defaults are applied only for the variants that are currently active, and
            // are skipped before complex descriptions have loaded.
            if (_wavelength1Desc != null)
            {
                base.SetDefaultPropertySimpleType(_wavelength1Desc, dst);
            }
            if (_wavelength2Desc != null)
            {
                base.SetDefaultPropertySimpleType(_wavelength2Desc, dst);
            }
            if (_samplingPeriodDesc != null)
            {
                base.SetDefaultPropertySimpleType(_samplingPeriodDesc, dst);
            }
        }

        //Description
        //合算線予備登録用仕様。一般は必要ない。
        // PropertyGridでプロパティの値が変更されたり、ProperitesAdvisorで値を変更したとき、
        // プロパティExtraInformation  linkedPropertyNameで登録されているプロパティを
        // この実装で同時に変更します。
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            // The three variant-backed values and the time program are assigned explicitly after
            // the base handling, so dst matches src for them.
            base.SetPropertyValue(dst, src);
            dst.Wavelength1 = src.Wavelength1;
            dst.Wavelength2 = src.Wavelength2;
            dst.SamplingPeriod = src.SamplingPeriod;

            //TimePGM(ただ同値をセットしているだけでUI上の変化はない)
            dst.TimeProgram = src.TimeProgram;
        }

        //Description
        //ディスクリプション 拡張分
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty ID returns null without consulting either table.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }
            IUCKeyIdentification desc;
            // An active variant takes precedence over a base description with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }
            else
            {
                return base.GetDescription(id);
            }
        }

        //Description
        //ディスクリプション 拡張分
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Base descriptions for the category come first, followed by every active variant. The
            // variants are appended whatever category is asked for.
            IUCKeyIdentification[] baseDescriptions = base.GetDescriptions(category);
            IUCKeyIdentification[] extendedDescriptions = new IUCKeyIdentification[_descDictEx.Count];
            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
            {
                extendedDescriptions[index] = pair.Value;
                index++;
            }
            IUCKeyIdentification[] descriptions = new IUCKeyIdentification[baseDescriptions.Length + extendedDescriptions.Length];
            baseDescriptions.CopyTo(descriptions, 0);
            extendedDescriptions.CopyTo(descriptions, baseDescriptions.Length);
            return descriptions;
        }

        //Value
        //GetValue 拡張分
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            switch (ID)
            {
                case PROPERTYID_WAVELENGTH1:
                    // A new value is built from the active variant description, and only its Value
                    // is then overwritten from the data. This requires the complex descriptions to
                    // be loaded.
                    value = ((IUCKeyIdentificationDefault)_wavelength1Desc).CreateDefaultValue();
                    ((IUCKeyValueDouble)value).Value = src.Wavelength1;
                    return UCResourceResult.OK;

                case PROPERTYID_WAVELENGTH2:
                    value = ((IUCKeyIdentificationDefault)_wavelength2Desc).CreateDefaultValue();
                    ((IUCKeyValueDouble)value).Value = src.Wavelength2;
                    return UCResourceResult.OK;

                case PROPERTYID_SAMPLINGPERIOD:
                    value = ((IUCKeyIdentificationDefault)_samplingPeriodDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)value).Value = src.SamplingPeriod;
                    return UCResourceResult.OK;
                default:
                    return base.GetValue(src, ID, out value);
            }
        }

        //Value
        //SetValue 拡張分
        //UI上での変化を戻す場合は、IUCKeyValue引数は、base.SetValue(dst, value)の戻り値を
        //返して、且つイベントを起こしてください。
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // No range check happens here. CheckSetValue and CheckSetValues use this same method
            // on staged clones, so a clone reflects exactly what a real set would produce.
            switch (value.ID)
            {
                case PROPERTYID_WAVELENGTH1:
                    dst.Wavelength1 = ((IUCKeyValueDouble)value).Value;
                    base.NotifyPropertyChanged(dst, value.ID); //直接代入でプロパティ値を設定するときは、PropertyChanged()を発行してください。
                    return UCResourceResult.OK;

                case PROPERTYID_WAVELENGTH2:
                    dst.Wavelength2 = ((IUCKeyValueDouble)value).Value;
                    base.NotifyPropertyChanged(dst, value.ID); //直接代入でプロパティ値を設定するときは、PropertyChanged()を発行してください。
                    return UCResourceResult.OK;

                case PROPERTYID_SAMPLINGPERIOD:
                    dst.SamplingPeriod = ((IUCKeyValueInt)value).Value;
                    base.NotifyPropertyChanged(dst, value.ID); //直接代入でプロパティ値を設定するときは、PropertyChanged()を発行してください。
                    return UCResourceResult.OK;
                default:
                    return base.SetValue(dst, value);
            }
        }

        //Value
        //複数のプロパティを一括で変更する場合。
        public override bool CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            //いかのプロパティが来たら、設定の代替仕様を実装する
            IUCKeyValue oSamplingRate = null;       //ID = SamplingPeriod 
            IUCKeyValue oWavelengthMode = null;     //ID = WavelengthMode
            IUCKeyValue oLamp = null;               //ID = Lamp
            IUCKeyValue oWavelength1 = null;        //ID = Wavelength1
            IUCKeyValue oWavelength2 = null;        //ID = Wavelength2
            IUCResourceResult oSamplingRateResult = null;
            IUCResourceResult oWavelengthModeResult = null;
            IUCResourceResult oLampResult = null;
            IUCResourceResult oWavelength1Result = null;
            IUCResourceResult oWavelength2Result = null;
            // The five interdependent IDs are picked out of the batch. If an ID appears more than
            // once, the last occurrence is the one checked, and every duplicate later reports that
            // one result.
            foreach (IUCKeyValue val in values)
            {
                if (val.ID == PROPERTYID_WAVELENGTHMODE)
                {
                    oWavelengthMode = val;
                }
                else if (val.ID == PROPERTYID_SAMPLINGPERIOD)
                {
                    oSamplingRate = val;
                }
                else if (val.ID == PROPERTYID_LAMP)
                {
                    oLamp = val;
                }
                else if (val.ID == PROPERTYID_WAVELENGTH1)
                {
                    oWavelength1 = val;
                }
                else if (val.ID == PROPERTYID_WAVELENGTH2)
                {
                    oWavelength2 = val;
                }
            }
            // Accepted values are applied to this clone in the order wavelength mode, sampling
            // period, lamp, wavelengths. Each later check therefore sees the changes accepted
            // before it, and dst is not assigned here.
            MethodData buffer = (MethodData)dst.Clone();
            if (oSamplingRate != null)
            {
                // When both mode and period arrive, the mode gets only the base check, because the
                // current period it would otherwise be tested against is being replaced. The new
                // period is then checked against the range for the staged mode; for example, a
                // change from mode 1 to 2 checks the period against the SamplingPeriod_2 variant.
                if (oWavelengthMode != null)
                {
                    oWavelengthModeResult = base.CheckSetValue(dst, oWavelengthMode);
                    if (oWavelengthModeResult.ResourceResult == EResourceResult.OK)
                        SetValue(buffer, oWavelengthMode);
                    oSamplingRateResult = CheckSetValue(buffer, oSamplingRate);
                }
                else
                {
                    // Without a new mode, the period is checked against the current mode of dst.
                    oSamplingRateResult = CheckSetValue(dst, oSamplingRate);
                }
                if (oSamplingRateResult.ResourceResult == EResourceResult.OK)
                    SetValue(buffer, oSamplingRate);
            }
            else //oSamoplingRateがnullのとき
            {
                // When only the mode changes, it is accepted only if the current sampling period
                // also fits the range for the new mode. Otherwise the mode is reported as
                // InvalidValue and is not staged.
                if (oWavelengthMode != null)
                {
                    oWavelengthModeResult = base.CheckSetValue(dst, oWavelengthMode);
                    if (oWavelengthModeResult.ResourceResult == EResourceResult.OK)
                    {
                        IUCKeyValue oScrSamplingRate;
                        MethodData buf = (MethodData)buffer.Clone();
                        GetValue(dst, PROPERTYID_SAMPLINGPERIOD, out oScrSamplingRate);
                        SetValue(buf, oWavelengthMode);
                        if (CheckSetValue(buf, oScrSamplingRate).ResourceResult != EResourceResult.OK)
                        {
                            oWavelengthModeResult = UCResourceResult.InvalidValue;
                        }
                        if (oWavelengthModeResult.ResourceResult == EResourceResult.OK)
                            SetValue(buffer, oWavelengthMode);
                    }
                }
            }
            if (oLamp != null)
            {
                // The lamp is checked against buffer, so a mode accepted above already counts.
                oLampResult = base.CheckSetValue(buffer, oLamp);
                if (oLampResult.ResourceResult == EResourceResult.OK)
                {
                    MethodData buf = (MethodData)buffer.Clone();
                    SetValue(buf, oLamp);
                    // If the batch has no new Wavelength1, the current one must fit the range of
                    // the staged lamp's Wavelength1 variant (key built from buf.LampValue); a new
                    // Wavelength1 is checked later instead. Only the range is tested here, not the
                    // dual-mode pairing.
                    if (oWavelength1 == null)
                    {
                        IUCKeyValue oScrWavelength1;
                        GetValue(dst, PROPERTYID_WAVELENGTH1, out oScrWavelength1);
                        if (UCPropertyDescription.CheckSetValue(_complexTypeDict[PROPERTYID_WAVELENGTH1 + "_" + buf.LampValue], //ID
                            oScrWavelength1).ResourceResult != EResourceResult.OK)
                        {
                            oLampResult = UCResourceResult.InvalidValue;
                        }
                    }
                    // This uses the staged mode, so a batch that switches to dual mode also
                    // rechecks the current Wavelength2 against the new lamp.
                    if (buf.WavelengthMode == WAVELENGTHMODE_DUAL)
                    {
                        if (oWavelength2 == null)
                        {
                            IUCKeyValue oScrWavelength2;
                            GetValue(dst, PROPERTYID_WAVELENGTH2, out oScrWavelength2);
                            if (UCPropertyDescription.CheckSetValue(_complexTypeDict[PROPERTYID_WAVELENGTH2 + "_" + buf.LampValue], //ID
                                oScrWavelength2).ResourceResult != EResourceResult.OK)
                            {
                                oLampResult = UCResourceResult.InvalidValue;
                            }
                        }
                    }
                    if (oLampResult.ResourceResult == EResourceResult.OK)
                        SetValue(buffer, oLamp);
                }
            }
            if (oWavelength1 != null)
            {
                if (oWavelength2 != null)
                {
                    // With both wavelengths present, Wavelength1 gets only the lamp range check.
                    // Wavelength2 then gets the full check against a clone holding the new
                    // Wavelength1, so a pair that crosses the threshold together passes: going
                    // from 254 and 280 to 400 and 450 compares 450 with 400 and succeeds.
                    MethodData buf = (MethodData)buffer.Clone();
                    oWavelength1Result = UCPropertyDescription.CheckSetValue(_complexTypeDict[PROPERTYID_WAVELENGTH1 + "_" + buffer.LampValue], //ID
                        oWavelength1);
                    if (oWavelength1Result.ResourceResult == EResourceResult.OK)
                        SetValue(buf, oWavelength1);
                    oWavelength2Result = CheckSetValue(buf, oWavelength2);
                }
                else
                {
                    // A single wavelength gets the full check, including the dual-mode pairing
                    // against the other channel's value in buffer.
                    oWavelength1Result = CheckSetValue(buffer, oWavelength1);
                }
            }
            else if (oWavelength2 != null)
            {
                oWavelength2Result = CheckSetValue(buffer, oWavelength2);
            }

            bool ret = true;
            List<IUCResourceResult> list = new List<IUCResourceResult>();
            // The results keep the length and order of values, and any result that is not OK makes
            // the method return false.
            foreach (IUCKeyValue val in values)
            {
                IUCResourceResult result;
                switch (val.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        result = oWavelengthModeResult;
                        break;
                    case PROPERTYID_SAMPLINGPERIOD:
                        result = oSamplingRateResult;
                        break;
                    case PROPERTYID_LAMP:
                        result = oLampResult;
                        break;
                    case PROPERTYID_WAVELENGTH1:
                        result = oWavelength1Result;
                        break;
                    case PROPERTYID_WAVELENGTH2:
                        result = oWavelength2Result;
                        break;
                    default:
                        // IDs outside the five interdependent ones are checked on their own
                        // against the original dst, not the staged buffer.
                        result = CheckSetValue(dst, val);
                        break;
                }
                if (result.ResourceResult != EResourceResult.OK)
                {
                    ret = false;
                }
                list.Add(result);
            }
            results = list.ToArray();
            return ret;
        }

        //Value
        //CheckSetValue 拡張分
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            string id = value.ID;
            string complexKey;
            IUCResourceResult result;
            switch (id)
            {
                // A mode that passes the base check leaves the switch, so the code after it can
                // recheck the current sampling period under the new mode.
                case PROPERTYID_WAVELENGTHMODE:
                    result = base.CheckSetValue(dst, value);
                    if (result.ResourceResult != EResourceResult.OK)
                    {
                        return result;
                    }
                    break;
                case PROPERTYID_SAMPLINGPERIOD:
                    // The allowed period range depends on the data's mode; for example, mode 2
                    // selects the SamplingPeriod_2 description.
                    complexKey = PROPERTYID_SAMPLINGPERIOD + "_" + dst.WavelengthMode;
                    return UCPropertyDescription.CheckSetValue(_complexTypeDict[complexKey], value); //string SamplingPeriod_
                case PROPERTYID_LAMP:
                    {
                        // A lamp that passes the base check is staged on a clone. The current
                        // wavelengths are then rechecked through this method, so both the new
                        // lamp's ranges and the dual-mode pairing apply, and any failure turns the
                        // lamp result into InvalidValue.
                        IUCResourceResult complexCheck = base.CheckSetValue(dst, value);
                        if (complexCheck.ResourceResult == EResourceResult.OK)
                        {
                            IUCKeyValue oWave1;
                            IUCKeyValue oWave2;
                            MethodData buf = (MethodData)dst.Clone();
                            SetValue(buf, value); //例えば、波長モードなどを
                            GetValue(dst, PROPERTYID_WAVELENGTH1, out oWave1);
                            if (CheckSetValue(buf, oWave1).ResourceResult != EResourceResult.OK)
                            {
                                complexCheck = UCResourceResult.InvalidValue;
                            }
                            if (buf.WavelengthMode == WAVELENGTHMODE_DUAL)
                            {
                                GetValue(buf, PROPERTYID_WAVELENGTH2, out oWave2);
                                if (CheckSetValue(buf, oWave2).ResourceResult != EResourceResult.OK)
                                {
                                    complexCheck = UCResourceResult.InvalidValue;
                                }
                            }
                        }
                        return complexCheck;
                    }
                case PROPERTYID_WAVELENGTH1:
                    // The range comes from the variant for the data's LampValue, not from the
                    // manager's Lamp.
                    complexKey = PROPERTYID_WAVELENGTH1 + "_" + dst.LampValue;
                    IUCResourceResult wave1Res = UCPropertyDescription.CheckSetValue(_complexTypeDict[complexKey], value); //string PropertyID_Wavelength1_
                    if (wave1Res.ResourceResult == EResourceResult.OK && dst.WavelengthMode == WAVELENGTHMODE_DUAL)
                    {
                        // Both values are truncated to int before the threshold test, so 370.9
                        // counts as 370 and stays on the lower side.
                        int val = (int)((IUCKeyValueDouble)value).Value;
                        int wave2 = (int)dst.Wavelength2;
                        // The value is rejected when the two channels fall on different sides of
                        // the threshold: with Wavelength2 at 254, a Wavelength1 of 400 fails and
                        // 300 passes.
                        if ((wave2 <= MAX_WAVELENGTH_USING_CH2 &&
                            (val > MAX_WAVELENGTH_USING_CH2)) ||
                            (wave2 > MAX_WAVELENGTH_USING_CH2 &&
                            (val <= MAX_WAVELENGTH_USING_CH2)))
                        {
                            wave1Res = UCResourceResult.InvalidValue;
                        }
                    }
                    return wave1Res;
                case PROPERTYID_WAVELENGTH2:
                    complexKey = PROPERTYID_WAVELENGTH2 + "_" + dst.LampValue;
                    IUCResourceResult wave2Res = UCPropertyDescription.CheckSetValue(_complexTypeDict[complexKey], value); //string PropertyID_Wavelength2_
                    if (wave2Res.ResourceResult == EResourceResult.OK && dst.WavelengthMode == WAVELENGTHMODE_DUAL)
                    {
                        int val1 = (int)dst.Wavelength1;
                        int val2 = (int)((IUCKeyValueDouble)value).Value;
                        if ((val1 <= MAX_WAVELENGTH_USING_CH2 &&
                            (val2 > MAX_WAVELENGTH_USING_CH2)) ||
                            (val1 > MAX_WAVELENGTH_USING_CH2 &&
                            (val2 <= MAX_WAVELENGTH_USING_CH2)))
                        {
                            wave2Res = UCResourceResult.InvalidValue;
                        }
                    }
                    return wave2Res;
                default:
                    // Other IDs use the active variant description with that ID if there is one,
                    // and the base check otherwise.
                    if (_descDictEx.ContainsKey(value.ID))
                    {
                        return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
                    }
                    else
                    {
                        return base.CheckSetValue(dst, value);
                    }
            }
            // Only a WavelengthMode value that passed the base check gets here. The current period
            // is read from dst, the mode is staged on a clone, and the period is rechecked there;
            // any failure reports the mode as InvalidValue.
            IUCKeyValue presetVal;
            GetValue(dst, PROPERTYID_SAMPLINGPERIOD, out presetVal);
            MethodData buffer = (MethodData)dst.Clone();
            SetValue(buffer, value); //例えば、データ取り込み速度などをチェックしてから変更する。
            result = CheckSetValue(buffer, presetVal);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return UCResourceResult.InvalidValue;
            }
            return UCResourceResult.OK;
        }

        #endregion

        #region Private
        /// <summary>
        /// Lampを見て、波長の複合プロパティを作成しなおす
        /// </summary>
        private void CreateWavelengthDesc()
        {
            // Keys combine the resource property ID, an underscore and Lamp. The chosen variants
            // are registered in _descDictEx under their own IDs, replacing any earlier entry with
            // the same ID.
            string wave1 = Properties.Resources.PropertyID_Wavelength1 + "_" + Lamp;
            string wave2 = Properties.Resources.PropertyID_Wavelength2 + "_" + Lamp;
            _wavelength1Desc = _complexTypeDict[wave1];
            _wavelength2Desc = _complexTypeDict[wave2];
            _descDictEx[_wavelength1Desc.ID] = _wavelength1Desc;
            _descDictEx[_wavelength2Desc.ID] = _wavelength2Desc;
        }

        private void CreateSamplingPeriodDesc()
        {
            // Same pattern keyed by WavelengthMode, so mode 2 selects the period variant ending in
            // _2.
            string samplingPeriod = Properties.Resources.PropertyID_SamplingPeriod + "_" + WavelengthMode;
            _samplingPeriodDesc = _complexTypeDict[samplingPeriod];
            _descDictEx[_samplingPeriodDesc.ID] = _samplingPeriodDesc;
        }
        #endregion

        #region Propertyies
        /// <summary>
        /// Model is read when simple descriptions load and is copied into the defaults by
        /// SetDefaultPropertyValue.
        /// </summary>
        public EnumIntegratedLCModel Model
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

        /// <summary>
        /// 複合プロパティ等で内部的に使用する場合にセットする値。
        /// このクラスをプロパティグリッドにバインドして使用する場合は、セットしないでください。
        /// </summary>
        public int Lamp
        {
            get
            {
                return _lamp;
            }
            // A new lamp changes the active wavelength variants only after
            // LoadPropertyDescriptionComplexType runs again.
            set
            {
                _lamp = value;
            }
        }

        /// <summary>
        /// 複合プロパティ等で内部的に使用する場合にセットする値。
        /// このクラスをプロパティグリッドにバインドして使用する場合は、セットしないでください。
        /// </summary>
        public int WavelengthMode
        {
            get
            {
                return _wavelengthMode;
            }
            // A new mode changes the active sampling period variant only after
            // LoadPropertyDescriptionComplexType runs again.
            set
            {
                _wavelengthMode = value;
            }
        }

        /// <summary>
        /// リサイクルバルブインストールの有無
        /// </summary>
        public bool RecycleValveInstalled
        {
            get
            {
                return _recycleValveInstalled;
            }
            // Only LoadPropertyDescriptionSimpleType reads this, so set it before the simple
            // descriptions load.
            set
            {
                _recycleValveInstalled = value;
            }
        } 

        #endregion
    } 
}
