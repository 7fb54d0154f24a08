/*
 * Manages the FLD method properties for the UC layer. It loads simple descriptions from resources,
 * adding the cell temperature set only when that feature is installed, and then loads the complex
 * descriptions. An extra dictionary holds the sampling-rate description for the current wavelength
 * mode and the time program description; GetDescription, GetDescriptions and CheckResource consult
 * it alongside the base. The valid sampling rates depend on the wavelength mode, with modes above
 * 2 sharing the "_2" description. For that reason, checks on WavelengthMode and SamplingRate
 * validate one against the other on cloned MethodData. Time program properties are routed to an
 * ITimeProgramHandler built for the module port.
 */
using System;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.FLD.ValDat;
using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// Method のプロパティ管理
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>分析機種</summary>
        private EnumFldType _model = EnumFldType.RF20A;

        /// <summary>モジュールポート</summary>
        private EnumModulePort _port = EnumModulePort.A;

        /// <summary>カラムオーブン温度設定機能</summary>
        private Boolean _cellTemperatureControlInstalled = false;


        /// <summary>
        /// Wavelength mode that selects which SamplingRate_n description is used. It defaults to 1.
        /// </summary>
        private int _wavelengthMode = 1;
        private const String PROPERTYID_WAVELENGTHMODE = "WavelengthMode";
        private const String PROPERTYID_SAMPLINGRATE = "SamplingRate";

        /// <summary>
        /// Descriptions kept outside the base dictionaries, keyed by their own ID: the current
        /// sampling-rate description and the time program description. The dictionary is rebuilt on
        /// each complex-description load.
        /// </summary>
        private Dictionary<String, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// Method ファイルユーザ設定データ
        /// </summary>
        private IUCKeyIdentification _samplingPeriodDesc;
        /// <summary>
        /// Rebuilt in LoadPropertyDescriptionComplexType, so a ModulePort change reaches the
        /// handler only after descriptions are reloaded.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

         /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodPropertyManager()
        {
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            // _port still has its initializer value A here, because properties cannot be set
            // before the constructor runs.
            _timeProgramHandler = builder.CreateFldTimeProgramDataHandler(_port);
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        protected override Boolean UpdateConfigProperty(String id)
        {
            if (id.Equals(PROPERTYID_WAVELENGTHMODE))
            {
                // Copies the data source's mode into this manager, so the next complex load picks
                // the matching sampling-rate description.
                this.WavelengthMode = _dataSource.WavelengthMode;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 単純値のプロパティInfo作成
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nsMgr = NamedStrings.ResourceManager;
            ResourceManager descMgr = FldMethod.ResourceManager;

            ResourceManager ccDescMgr = null;
            // When the feature is not installed, only the NamedStrings and FldMethod resources are
            // loaded.
            if (CellTemperatureControlInstalled == true)
            {
                ccDescMgr = CellTemp_Method.ResourceManager;
            }

            base.LoadNamedStrings(nsMgr);
            base.LoadDescriptions(descMgr);
            if (ccDescMgr != null)
            {
                base.LoadDescriptions(ccDescMgr);
            }
        }

        /// <summary>
        /// 複合型のプロパティ情報作成
        /// </summary>
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // Clearing first keeps a reload from leaving behind a sampling-rate description for a
            // previous mode.
            _descDictEx.Clear();
            _samplingPeriodDesc = null;

            ResourceManager descMgr = FldMethod_Complex.ResourceManager;
            base.LoadComplexTypeDescriptions(descMgr);

            // Must follow LoadComplexTypeDescriptions, because it looks up _complexTypeDict.
            CreateSamplingRateDesc();

            // The handler is recreated with the current _port so the time program description
            // matches the port.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateFldTimeProgramDataHandler(_port);
            IUCKeyIdentification timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();

            _descDictEx[timeProgramDesc.ID] = timeProgramDesc;
        }

        /// <summary>
        /// メソッドのデフォルト値を設定します。
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);

            dst.Model = Model;

            // This is null until complex descriptions have been loaded; in that case only the base
            // defaults apply.
            if (_samplingPeriodDesc != null)
            {
                SetDefaultPropertySimpleType(_samplingPeriodDesc, dst);
            }
        }

        /// <summary>
        /// メソッドを設定します。
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);

            // SamplingRate and TimeProgram are copied explicitly in addition to whatever the base
            // copies.
            dst.SamplingRate = src.SamplingRate;
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// プロパティ情報取得
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;

            IUCKeyIdentification result;
            // Extra descriptions take priority over a base description with the same ID.
            if (_descDictEx.TryGetValue(id, out result))
            {
                return result;
            }

            return base.GetDescription(id);
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] descs = base.GetDescriptions(category);
            // The extra descriptions are appended whatever category is asked for. Their order
            // follows the dictionary's enumeration.
            IUCKeyIdentification[] descsEx = new IUCKeyIdentification[_descDictEx.Count];
            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> desc in _descDictEx)
            {
                descsEx[index] = desc.Value;
                index++;
            }

            // マージする
            IUCKeyIdentification[] result = new IUCKeyIdentification[descs.Length + descsEx.Length];
            descs.CopyTo(result, 0);
            descsEx.CopyTo(result, descs.Length);

            return result;
        }

        /// <summary>
        /// パラメータ値を取得する。
        /// </summary>
        /// <param name="ID">プロパティ名（文字列）</param>
        /// <param name="value">参照： 値</param>
        /// <returns>パラメータ値</returns>
        /// <remarks>
        /// プロパティ情報の属性が複合型のプロパティは、専用の値で取得される。
        /// </remarks>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // The handler converts the stored time program; a null result is reported as
            // Unavailable.
            if (_timeProgramHandler.IsTimeProgramProperty(ID) == true)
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
            else if (ID.Equals(Properties.Resources.PropertyID_SamplingRate))
            {
                // Builds a value from the current mode's sampling-rate description and fills it
                // with src.SamplingRate. This requires complex descriptions to be loaded first.
                value = (_samplingPeriodDesc as IUCKeyIdentificationDefault).CreateDefaultValue();
                (value as IUCKeyValueInt).Value = src.SamplingRate;
                return UCResourceResult.OK;
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// パラメータ値を設定する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>実行結果</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // The time program is replaced and change notification sent only when the handler
            // returns a list. The handler's result code is returned in either case.
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID) == true)
            {
                EResourceResult result;
                List<TimeProgramData> timeProgram = _timeProgramHandler.CreateTimeProgram(value, out result);

                if (timeProgram != null)
                {
                    dst.TimeProgram = timeProgram;

                    this.NotifyPropertyChanged(dst, value.ID);
                }

                return UCResourceResult.Create(result);
            }

            switch (value.ID)
            {
                // The rate is stored without checking here; range checks happen in CheckSetValue.
                case PROPERTYID_SAMPLINGRATE:
                    dst.SamplingRate = (value as IUCKeyValueInt).Value;

                    this.NotifyPropertyChanged(dst, value.ID);
                    return UCResourceResult.OK;
            }

            return base.SetValue(dst, value);
        }

        /// <summary>
        /// パラメータ値を設定できるかを判定する。
        /// </summary>
        /// <param name="values"> 設定値リスト</param>
        /// <param name="results">実行結果</param>
        /// <returns>設定できるか</returns>
        public override Boolean CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // The mode and the rate are first picked out of the batch so they can be validated
            // against each other. Every other value is checked on its own.
            IUCKeyValue typeValue  = null;
            IUCKeyValue periodValue = null;

            IUCResourceResult typeResult = null;
            IUCResourceResult periodResult = null;

            // 波長モードとサンプリング周期を抽出する
            foreach (IUCKeyValue value in values)
            {
                switch (value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        typeValue = value;
                        break;

                    case PROPERTYID_SAMPLINGRATE:
                        periodValue = value;
                        break;
                }
            }

            // サンプリング周期をチェックする
            MethodData newMethod = (MethodData)dst.Clone();
            // When a rate comes in, it is checked against the mode it will end up with. For
            // example, with mode 1 and a batch setting mode 3 and rate R, R is checked against
            // SamplingRate_2 on a clone.
            if (periodValue != null)
            {
                // 波長モードと一緒に変更された場合は、新しい波長モードを設定してから判定する。
                if (typeValue != null)
                {
                    // Uses the base check, so the new mode is not tested against the old rate,
                    // which this batch replaces.
                    typeResult = base.CheckSetValue(dst, typeValue);
                    if (typeResult.ResourceResult == EResourceResult.OK)
                    {
                        this.SetValue(newMethod, typeValue);
                    }

                    // If the new mode fails its check, newMethod keeps the old mode, so the rate
                    // is checked against the old mode.
                    periodResult = CheckSetValue(newMethod, periodValue);
                }
                else
                {
                    periodResult = CheckSetValue(dst, periodValue);
                }

                if (periodResult.ResourceResult == EResourceResult.OK)
                {
                    this.SetValue(newMethod, periodValue);
                }
            }
            else if (typeValue != null)
            {
                // With only a mode in the batch, the current rate must still be valid under the
                // new mode; otherwise the mode is reported as InvalidValue.
                typeResult = base.CheckSetValue(dst, typeValue);
                if (typeResult.ResourceResult == EResourceResult.OK)
                {
                    IUCKeyValue period;
                    this.GetValue(dst, PROPERTYID_SAMPLINGRATE, out period);

                    // 波長モードが変わったときはサンプリング周期をチェックする
                    MethodData newMethodEx = (MethodData)newMethod.Clone();

                    this.SetValue(newMethodEx, typeValue);
                    if (CheckSetValue(newMethodEx, period).ResourceResult != EResourceResult.OK)
                    {
                        typeResult = UCResourceResult.InvalidValue;
                    }
                    
                    if (typeResult.ResourceResult == EResourceResult.OK)
                    {
                        this.SetValue(newMethod, typeValue);
                    }
                }
            }

            // 値の個別チェック
            Boolean result = true;
            List<IUCResourceResult> results2 = new List<IUCResourceResult>();
            // Produces one result per input value, in input order. Any result other than OK makes
            // the method return false.
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult r;

                switch (value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        r = typeResult;
                        break;

                    case PROPERTYID_SAMPLINGRATE:
                        r = periodResult;
                        break;

                    default:
                        r = CheckSetValue(dst, value);
                        break;
                }

                if (r.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }

                results2.Add(r);
            }

            results = results2.ToArray();

            return result;
        }

        /// <summary>
        /// パラメータ値を設定できるかを判定する。
        /// </summary>
        /// <param name="value">パラメータ値</param>
        /// <returns>実行結果</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            // The time program is built only for its result code; the list is discarded.
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID) == true)
            {
                EResourceResult result;
                _timeProgramHandler.CreateTimeProgram(value, out result);

                return UCResourceResult.Create(result);
            }
            else
            {
                switch (value.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        // 波長モードの確認
                        IUCResourceResult r = base.CheckSetValue(dst, value);
                        if (r.ResourceResult != EResourceResult.OK)
                        {
                            return r;
                        }

                        // サンプリング周期
                        IUCKeyValue period;
                        // The current rate is read through GetValue, which needs
                        // _samplingPeriodDesc to be loaded.
                        this.GetValue(dst, PROPERTYID_SAMPLINGRATE, out period);

                        // 指定されたモードにする。(サンプリング周期は検証するまで変更しない。)
                        MethodData newMethod = (MethodData)dst.Clone();

                        this.SetValue(newMethod, value);
                        // This recursive call reaches the SamplingRate case with the clone's new
                        // mode.
                        if (CheckSetValue(newMethod, period).ResourceResult != EResourceResult.OK)
                        {
                            return UCResourceResult.InvalidValue;
                        }

                        return UCResourceResult.OK;

                    case PROPERTYID_SAMPLINGRATE:
                        // 波長モードごとにコードが異なる
                        int type = dst.WavelengthMode;
                        // Modes above 2 are clamped, so mode 3 uses "SamplingRate_2" and mode 1
                        // uses "SamplingRate_1".
                        if (type > 2)
                        {
                            type = 2;
                        }

                        String idEx = PROPERTYID_SAMPLINGRATE + "_" + type;

                        return UCPropertyDescription.CheckSetValue(_complexTypeDict[idEx], value);
                }

                // This covers the time program description and any other extra entries.
                if (_descDictEx.ContainsKey(value.ID))
                {
                    return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
                }

                return base.CheckSetValue(dst, value);
            }
        }

        /// <summary>
        /// プロパティの値の取得ができるかを判定する。
        /// </summary>
        /// <param name="id">プロパティ名（文字列）</param>
        /// <returns>取得できるか</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // IDs in the extra dictionary are always reported as available.
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        /// <summary>
        /// Uses this manager's WavelengthMode rather than the data's, with the same clamp to 2. The
        /// description is stored under its own ID, so GetDescription returns it for that ID.
        /// </summary>
        private void CreateSamplingRateDesc()
        {
            int type = WavelengthMode;
            if (type > 2)
            {
                type = 2;
            }
            String idEx = Properties.Resources.PropertyID_SamplingRate + "_" + type;
            _samplingPeriodDesc = _complexTypeDict[idEx];
            _descDictEx[_samplingPeriodDesc.ID] = _samplingPeriodDesc;
        }


        /// <summary>
        /// 分析機種
        /// </summary>
        public EnumFldType Model
        {
            // Written into every default method by SetDefaultPropertyValue.
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// モジュールポート
        /// </summary>
        public EnumModulePort ModulePort
        {
            // Read whenever the time program handler is built.
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// 温度制御モードを使用するかどうか
        /// 
        /// true  ... 温度制御モードを使用する
        /// false ... 温度制御モードを使用しない
        /// </summary>
        public Boolean CellTemperatureControlInstalled
        {
            // Read in LoadPropertyDescriptionSimpleType to decide whether the cell temperature
            // descriptions are loaded.
            get { return _cellTemperatureControlInstalled; }
            set { _cellTemperatureControlInstalled = value; }
        }

        /// <summary>
        /// 選択する波長モード
        /// </summary>
        public int WavelengthMode
        {
            // Updated from the data source by UpdateConfigProperty, and read when the
            // sampling-rate description is chosen.
            get { return _wavelengthMode; }
            set { _wavelengthMode = value; }
        }
    }
}
