/*
 * Manages the method parameters of a UV detector by exposing property descriptions, values and
 * validation for MethodData. Simple-type descriptions are chosen by model and recycle-valve
 * setting. Complex-type ones are chosen by keys suffixed with the current Lamp or WavelengthMode,
 * such as "Wavelength1_2". Lamp and WavelengthMode (set directly or through UpdateConfigProperty)
 * must therefore be right before LoadPropertyDescriptionComplexType runs, since that call fills
 * _descDictEx and the cached wavelength and sampling descriptions used by the value methods. Time
 * program properties are delegated to a handler. Cross-field checks run on clones, so the object
 * being checked is never modified.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

using Calvetix.LCDriver.CBM20A.UVD.ValDat;
using Calvetix.LCDriver.CBM20A.UVD.Resources;
using Calvetix.LCDriver.CBM20A.UVD.Properties;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// メソッドパラメータのプロパティ管理クラス。
    /// </summary>
	public class MethodPropertyManager : UCPropertiyManager<MethodData>
	{
        #region プロパティID

        /// <summary>
        /// Wavelength Mode プロパティID
        /// </summary>
        private const string PROPERTYID_WAVELENGTHMODE = "WavelengthMode";

        /// <summary>
        /// Lamp プロパティID
        /// </summary>
        private const string PROPERTYID_LAMP = "Lamp";

        /// <summary>
        /// SamplingRate プロパティID
        /// </summary>
        private const string PROPERTYID_SAMPLINGRATE = "SamplingRate";

        /// <summary>
        /// Wavelength1 プロパティ ID
        /// </summary>
        private const string PROPERTYID_WAVELENGTH1 = "Wavelength1";

        /// <summary>
        /// Wavelength2 プロパティ ID
        /// </summary>
        private const string PROPERTYID_WAVELENGTH2 = "Wavelength2";
        #endregion

        #region メンバ変数
        /// <summary>
        /// Selects which model-specific resource sets are loaded and which wavelength band rule
        /// applies when two wavelengths are used.
        /// </summary>
        EnumUvdType _model;
        EnumModulePort _port;

        /// <summary>
        /// When true, recycle valve descriptions are added during the simple-type description load.
        /// </summary>
        bool _useRecycleValve;
		/// <summary>
		/// Supplies the suffix for the Wavelength1/Wavelength2 complex keys picked by
		/// CreateWavelengthDesc.
		/// </summary>
		int _lamp;						// 現在の Lamp
        /// <summary>
        /// Supplies the suffix for the SamplingRate complex key picked by CreateSamplingRateDesc.
        /// </summary>
        int _wavelengthMode;            // 現在の WavelengthMode

        /// <summary>
		/// PPKeyIdentificationList に存在しない、Data Driven なリソースの Dictionary
		/// </summary>
		Dictionary<string, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// Descriptions for the current Lamp and WavelengthMode; null until the complex-type load
        /// picks them, and SetDefaultPropertyValue skips whichever is still null.
        /// </summary>
        IUCKeyIdentification _wavelength1Desc;
        IUCKeyIdentification _wavelength2Desc;
        IUCKeyIdentification _samplingPeriodDesc;

        /// <summary>
        /// Rebuilt on every complex-type load with the model and port current at that time, so
        /// later changes to Model or ModulePort reach it only after a reload.
        /// </summary>
        ITimeProgramHandler _timeProgramHandler;
        #endregion

        #region 初期化
        /// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodPropertyManager()
		{
			// Defaults give lamp and mode suffix "_1" for the complex keys until configuration
			// changes them.
			_model = EnumUvdType.SPD20A;
			_port = EnumModulePort.A;

			_useRecycleValve = false;
			_lamp = 1;
			_wavelengthMode = 1;

			_descDictEx = new Dictionary<string, IUCKeyIdentification>();

            // UVD TimeProgram 判定用オブジェクトの作成
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            // Built here as well so the value and check methods have a handler before any
            // description load.
            _timeProgramHandler = builder.CreateUvdTimeProgramDataHandler(_model, _port);
        }
        #endregion

        #region オーバーライド メソッド
        /// <summary>
        /// Copies Lamp or WavelengthMode from _dataSource into this manager and returns true for
        /// those two IDs, false for any other; the stored value only takes effect on the next
        /// complex-type load.
        /// </summary>
        protected override bool UpdateConfigProperty(string id)
        {
            switch (id)
            {
                case PROPERTYID_LAMP:
                    Lamp = _dataSource.Lamp;
                    break;
                
                case PROPERTYID_WAVELENGTHMODE:
                    WavelengthMode = _dataSource.WavelengthMode;
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
		/// Description の読み込み
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			#region 必要なリソースの取り出し

			// Shared strings and common method descriptions are always loaded; model and recycle
			// sets are added only when chosen below.
			ResourceManager rmNamedStrings = NamedStrings.ResourceManager;
			ResourceManager rmMethod = UvdMethod.ResourceManager;
			ResourceManager rmModelSpecific = null;
			ResourceManager rmRecycle = null;

			// Any model other than the two listed leaves the model-specific set null, so only
			// common descriptions load.
			switch (Model)
			{
				case EnumUvdType.SPD20A:
					rmModelSpecific = SPD20A_Method.ResourceManager;
					break;
				case EnumUvdType.SPD20AV:
					rmModelSpecific = SPD20AV_Method.ResourceManager;
					break;
			}

			if (UseRecycleValve)
			{
				rmRecycle = RecycleValve_Method.ResourceManager;
			}

			#endregion

			#region Description の読み込み

			// NamedStrings
            LoadNamedStrings(rmNamedStrings);

			// ComplexType しかないもの
            LoadDescriptions(rmMethod);

            // 機種固有
            if (rmModelSpecific != null)
            {
                LoadDescriptions(rmModelSpecific);
            }

            // リサイクルバルブ
            if (rmRecycle != null)
            {
                LoadDescriptions(rmRecycle);
            }

			#endregion
		}

        /// <summary>
		/// Description の読み込み・処理
		/// </summary>
		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			// Clearing first keeps descriptions picked for a previous Lamp or WavelengthMode from
			// staying visible after a reload.
			_descDictEx.Clear();

			_wavelength1Desc = null;
			_wavelength2Desc = null;
			_samplingPeriodDesc = null;

			#region 必要なリソースの取り出し

			ResourceManager rmMethodComplex = UvdMethod_Complex.ResourceManager;
			ResourceManager rmModelSpecificComplex = null;

			switch (Model)
			{
				case EnumUvdType.SPD20A:
					rmModelSpecificComplex = SPD20A_Method_Complex.ResourceManager;
					break;

				case EnumUvdType.SPD20AV:
					rmModelSpecificComplex = SPD20AV_Method_Complex.ResourceManager;
					break;
			}

			#endregion

			#region Description の読み込み

			// ComplexType しかないもの
            LoadComplexTypeDescriptions(rmMethodComplex);

            // 機種固有
            if (rmModelSpecificComplex != null)
            {
                LoadComplexTypeDescriptions(rmModelSpecificComplex);
            }

            // Complex 型なリソースの作成
            CreateWavelengthDesc();
            CreateSamplingRateDesc();

            // TimeProgram の初期化
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateUvdTimeProgramDataHandler(_model, _port);

            IUCKeyIdentification timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();
            // Stored by the description's own ID so GetDescription, GetDescriptions and
            // CheckResource all find the time program entry.
            _descDictEx[timeProgramDesc.ID] = timeProgramDesc;

			#endregion
		}
		#endregion

        #region メソッド
        /// <summary>
		/// 既定値を設定する
		/// </summary>
		/// <param name="dst">設定先オブジェクト</param>
		public override void SetDefaultPropertyValue(MethodData dst)
		{
			// Base defaults come first; the complex-typed defaults then fill Wavelength1,
			// Wavelength2 and SamplingRate from the currently selected descriptions.
			base.SetDefaultPropertyValue(dst);

			dst.Model = Model;

            if (_wavelength1Desc != null)
            {
                SetDefaultPropertySimpleType(_wavelength1Desc, dst);
            }

            if (_wavelength2Desc != null)
            {
                SetDefaultPropertySimpleType(_wavelength2Desc, dst);
            }

            if (_samplingPeriodDesc != null)
            {
                SetDefaultPropertySimpleType(_samplingPeriodDesc, dst);
            }
		}

		/// <summary>
		/// メソッドパラメータのデータをコピーする
		/// </summary>
		/// <param name="dst">コピー先オブジェクト</param>
		/// <param name="src">コピー元オブジェクト</param>
		public override void SetPropertyValue(MethodData dst, MethodData src)
		{
			// After the base copy, the complex-typed fields and the time program are assigned
			// explicitly from src.
			base.SetPropertyValue(dst, src);

            dst.Wavelength1 = src.Wavelength1;
            dst.Wavelength2 = src.Wavelength2;
            dst.SamplingRate = src.SamplingRate;
            dst.TimeProgram = src.TimeProgram;
		}

        #region 親クラスの処理を拡張
        #region Description
        /// <summary>
        /// Description の取得
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>Description</returns>
        public override IUCKeyIdentification GetDescription(string id)
		{
			// Null or empty IDs yield null; entries in _descDictEx win over base descriptions that
			// share the same ID.
			if (string.IsNullOrEmpty(id)) return null;

			IUCKeyIdentification retDesc;

			// _descDictEx から探す
			if (_descDictEx.TryGetValue(id, out retDesc)) return retDesc;

			// _descDictEx にない場合はベースクラスの方法で返す
			return base.GetDescription(id);
		}

		/// <summary>
		/// Category で指定された Description の配列を取得する。
		/// </summary>
		/// <param name="category">カテゴリー文字列</param>
		/// <returns>Descriptionの配列</returns>
		/// <remarks>
		/// _descDictEx に登録されたものを返す・・・のだが、
		/// Category の管理を config.xml で行っていると、
		/// Driver への Span 問題等により固定の値で返す必要があるため、
		/// _descDictEx 分は Category 引数を無視して、無条件ですべての Description を返す作りとなっている。
		/// </remarks>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// ベースクラスの方法で Id にて Description を取得する
			IUCKeyIdentification[] retIdsBase = base.GetDescriptions(category);

			// _descDictEx からリストアップ
			IUCKeyIdentification[] retIdsEx = new IUCKeyIdentification[_descDictEx.Count];
			// Every _descDictEx entry is appended after the base entries whatever the category, in
			// dictionary enumeration order; e.g. 3 base and 4 extra entries give 7 items, with the
			// extras at indexes 3 to 6.
			int nextIndex = 0;
			foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
			{
				retIdsEx[nextIndex] = pair.Value;
				nextIndex++;
			}

			// 戻り値用にまとめる
			IUCKeyIdentification[] retIds =
				new IUCKeyIdentification[retIdsBase.Length + retIdsEx.Length];

			retIdsBase.CopyTo(retIds, 0);
			retIdsEx.CopyTo(retIds, retIdsBase.Length);

			return retIds;
		}
		#endregion

		#region プロパティ値関係
		/// <summary>
		/// プロパティ値を取得する
		/// </summary>
		/// <param name="src">プロパティを取得するためのオブジェクト</param>
		/// <param name="ID">プロパティID</param>
		/// <param name="value">プロパティ値格納用変数</param>
		/// <returns>処理結果</returns>
		public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
		{
            // Time program IDs are answered first; a null value from the handler is reported as
            // Unavailable.
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if (value == null)
                {
                    return UCResourceResult.Unavailable;
                }

                return UCResourceResult.OK;
            }

            switch(ID)
            {
                case PROPERTYID_WAVELENGTH1:
                    // The value object comes from the current-lamp description's default, so its
                    // ID and limits follow that description; only its number is replaced with the
                    // value from src.
                    value = ((IUCKeyIdentificationDefault)_wavelength1Desc).CreateDefaultValue();
                    ((IUCKeyValueDouble)value).Value = src.Wavelength1;
                    return UCResourceResult.OK;

                case PROPERTYID_WAVELENGTH2:
                    value = ((IUCKeyIdentificationDefault)_wavelength2Desc).CreateDefaultValue();
                    ((IUCKeyValueDouble)value).Value = src.Wavelength2;
                    return UCResourceResult.OK;

                case PROPERTYID_SAMPLINGRATE:
                    // Sampling rate is an integer value, unlike the two wavelengths, which are
                    // doubles.
                    value = ((IUCKeyIdentificationDefault)_samplingPeriodDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)value).Value = src.SamplingRate;
                    return UCResourceResult.OK;

				default:
                    return base.GetValue(src, ID, out value);
            }
		}

		/// <summary>
		/// プロパティ値を設定する
		/// </summary>
		/// <param name="dst">プロパティを設定するためのオブジェクト</param>
		/// <param name="value">プロパティ値格納用オブジェクト</param>
		/// <returns>処理結果</returns>
		public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
		{
            // For time program IDs, dst changes and a notification is raised only when the handler
            // returns a list, but the handler's result code is returned either way.
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result;
                List<TimeProgramData> tp = _timeProgramHandler.CreateTimeProgram(value, out result);
                if (tp != null)
                {
                    dst.TimeProgram = tp;
                    NotifyPropertyChanged(dst, value.ID);
                }

                return UCResourceResult.Create(result);
            }

            switch (value.ID)
			{
                case PROPERTYID_WAVELENGTH1:
                    // No range or pairing check is done when setting; callers validate first with
                    // CheckSetValue or CheckSetValues.
                    dst.Wavelength1 = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);
                    break;

                case PROPERTYID_WAVELENGTH2:
                    dst.Wavelength2 = ((IUCKeyValueDouble)value).Value;
                    NotifyPropertyChanged(dst, value.ID);
                    break;

                case PROPERTYID_SAMPLINGRATE:
                    dst.SamplingRate = ((IUCKeyValueInt)value).Value;
                    NotifyPropertyChanged(dst, value.ID);
                    break;

                default:
                    return base.SetValue(dst, value);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// プロパティ値の妥当性を確認する
        /// </summary>
        /// <param name="dst">プロパティ値を確認するためのオブジェクト</param>
        /// <param name="values">プロパティ値が格納されたオブジェクトの配列</param>
        /// <param name="results">設定結果が格納される配列</param>
        /// <returns>設定結果がすべて正常の場合は true, それ以外の場合は false</returns>
        /// <remarks>
        /// 以下相関チェック
        /// ・WavelengthMode
        /// ・SamplingRate
        /// ・Lamp
        /// ・Wavelength1
        /// ・Wavelength2
        /// </remarks>
        public override bool CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // 載せ替え
            IUCKeyValue samplingRate = null;
            // Picks out the correlated IDs; if an ID appears twice, the last occurrence is
            // checked, and every occurrence receives that same result.
            IUCKeyValue wvMode = null;
            IUCKeyValue lamp = null;
            IUCKeyValue wv1 = null;
            IUCKeyValue wv2 = null;
            foreach (IUCKeyValue val in values)
            {
                switch (val.ID)
                {
                    case PROPERTYID_WAVELENGTHMODE:
                        wvMode = val;
                        break;

                    case PROPERTYID_SAMPLINGRATE:
                        samplingRate = val;
                        break;

                    case PROPERTYID_LAMP:
                        lamp = val;
                        break;

                    case PROPERTYID_WAVELENGTH1:
                        wv1 = val;
                        break;

                    case PROPERTYID_WAVELENGTH2:
                        wv2 = val;
                        break;
                }
            }
            
            // dst を上書きしないよう、clone
            MethodData dstClone = (MethodData)dst.Clone();

            // 実際にチェックしてみる
            IUCResourceResult wvModeResult = null;
            // Each of these is assigned whenever its ID is present, so the result loop below never
            // sees one unset for a present ID.
            IUCResourceResult smpResult = null;
            IUCResourceResult lampResult = null;
            IUCResourceResult wv1Result = null;
            IUCResourceResult wv2Result = null;

            // 現在の Option に依存
            // この状態で WaveLengthMode または SamplingRate を変更する場合、WaveLengthMode の変更を優先して Clone 反映を行う
            // その後、SamplingRate の変更チェックを実行
            // その際、もし制約に引っかかる場合は、設定値未変更でチェックリターン、制約に引っかからない場合は、設定値を反映して通過：としている

			if(samplingRate != null)
			{
                // With both mode and rate given, the mode is checked alone and applied to the
                // clone if valid, so the rate is then checked against the new mode's table; e.g.
                // mode 1 to 2 checks the rate against "SamplingRate_2".
                if(wvMode != null)
                {
                    wvModeResult = base.CheckSetValue(dst, wvMode);
                    if (wvModeResult.ResourceResult == EResourceResult.OK)
                    {
                        SetValue(dstClone, wvMode);
                    }

                    smpResult = CheckSetValue(dstClone, samplingRate);
                }
                else
                {
                    // The rate alone is checked against the mode already in dst.
                    smpResult = CheckSetValue(dst, samplingRate);
                }

                if (smpResult.ResourceResult == EResourceResult.OK)
                {
                    // An accepted rate is written to the clone so the lamp and wavelength checks
                    // that follow see it.
                    SetValue(dstClone, samplingRate);
                }
            }
            else
            {
                if (wvMode != null)
                {
                    // A mode change without a new rate is accepted only if the current sampling
                    // rate is also valid for the new mode; otherwise the mode is reported
                    // InvalidValue and not applied.
                    wvModeResult = base.CheckSetValue(dst, wvMode);
                    if (wvModeResult.ResourceResult == EResourceResult.OK)
                    {
                        // 一旦、このメソッドから変更対象パラメータ群の現在設定値を取得
                        IUCKeyValue currSamplingRate;
                        this.GetValue(dst, PROPERTYID_SAMPLINGRATE, out currSamplingRate);

                        // wvMode を Clone に入れ
                        MethodData newClone = (MethodData)dstClone.Clone();
                        SetValue(newClone, wvMode);

                        // 変更しようとしている wvMode 値で、SamplingRate が適合するか（制約に引っかからないか）チェック
                        if (CheckSetValue(newClone, currSamplingRate).ResourceResult != EResourceResult.OK)
                        {
                            // 現在の SamplingRate 値が、新Wavelength で動作させようとした場合に、整合性が取れない場合はインバリアント
                            wvModeResult = UCResourceResult.InvalidValue;
                        }

                        if (wvModeResult.ResourceResult == EResourceResult.OK)
                        {
                            SetValue(dstClone, wvMode);
                        }
                    }
                }
            }

            // 他の設定分も値格納用クローンに反映してから問題ないか最終確認
            // ・・・とはいっても、Wavelength1 と Lamp の処理は結構特殊
            if (lamp != null)
			{
				// Checked against the clone, which may already carry an accepted mode change.
				lampResult = base.CheckSetValue(dstClone, lamp);
				if (lampResult.ResourceResult == EResourceResult.OK)
				{
					// 一旦、値格納用クローンを置き
					MethodData lampClone = (MethodData)dstClone.Clone();
					SetValue(lampClone, lamp);

					// wavelength1 が両方を対象に入っていない場合は、
					// 現在の設定値を取得して、Lamp に見たチェック
					if (wv1 == null)
					{
						IUCKeyValue currWave1;
						// Only the range for the new lamp is checked here, not the pairing with
						// Wavelength2.
						this.GetValue(dst, PROPERTYID_WAVELENGTH1, out currWave1);

						// チェック対象の Complex Type 型リソースを取得
						string key = PROPERTYID_WAVELENGTH1 + "_" + lampClone.Lamp.ToString();

						// チェック
						if (UCPropertyDescription.CheckSetValue(_complexTypeDict[key], currWave1).ResourceResult != EResourceResult.OK)
						{
							// 現在の Wavelength1 値が、新 Lamp で動作させようとした場合に、整合性が取れない場合はインバリアント
							lampResult = UCResourceResult.InvalidValue;
						}
					}

					// WavelengthMode が 2 で、wavelength2 が両方を対象に入っていない場合は、
					// 現在の設定値を取得して、Lamp に見たチェック
					if (lampClone.WavelengthMode == 2 && wv2 == null)
					{
						IUCKeyValue currWave2;
						this.GetValue(dst, PROPERTYID_WAVELENGTH2, out currWave2);

						// チェック対象の Complex Type 型リソースを取得
						string key = PROPERTYID_WAVELENGTH2 + "_" + lampClone.Lamp.ToString();

						// チェック
						if (UCPropertyDescription.CheckSetValue(_complexTypeDict[key], currWave2).ResourceResult != EResourceResult.OK)
						{
							// 現在の Wavelength2 値が、新 Lamp で動作させようとした場合に、整合性が取れない場合はインバリアント
							lampResult = UCResourceResult.InvalidValue;
						}
					}

					if (lampResult.ResourceResult == EResourceResult.OK)
					{
						// An accepted lamp goes into the clone so wavelength keys below use the
						// new lamp.
						SetValue(dstClone, lamp);
					}
				}
			}

			// wavelength 格納用クローンを置き
			if (wv1 != null)
			{
				// With both wavelengths given, Wavelength1 gets only the range check for the
				// clone's lamp; Wavelength2 is then checked through CheckSetValue on a clone
				// holding the new Wavelength1, so band pairing compares the two new values.
				if (wv2 != null)
				{
					MethodData wvClone = (MethodData)dstClone.Clone();

					// チェック対象の Complex Type 型リソースを取得
					string key = PROPERTYID_WAVELENGTH1 + "_" + dstClone.Lamp.ToString();

					// チェック
					wv1Result = UCPropertyDescription.CheckSetValue(_complexTypeDict[key], wv1);
					if (wv1Result.ResourceResult == EResourceResult.OK)
					{
						SetValue(wvClone, wv1);
					}

					wv2Result = CheckSetValue(wvClone, wv2);
				}
				else
				{
					// A lone Wavelength1 goes through CheckSetValue, so it is paired against the
					// clone's existing Wavelength2.
					wv1Result = CheckSetValue(dstClone, wv1);
				}
			}
			else if (wv2 != null)
			{
				wv2Result = CheckSetValue(dstClone, wv2);
			}

			// 総合結果取得用
			bool ret = true;

			// 戻り値用 List
			List<IUCResourceResult> retResults = new List<IUCResourceResult>();

			// すべてのプロパティについて評価
			// 相関チェック対象のパラメータは、値格納用クローンにて確認した
			// 整合性確認結果を優先して提供する
			foreach (IUCKeyValue val in values)
			{
				// Results keep the order and count of values; correlated IDs reuse the results
				// computed above.
				IUCResourceResult currResult;
				switch (val.ID)
				{
					// WaveLenghMode
					case PROPERTYID_WAVELENGTHMODE:
						currResult = wvModeResult;
						break;

					// SamplingPeriod
					case PROPERTYID_SAMPLINGRATE:
						currResult = smpResult;
						break;
					
					// Lamp
					case PROPERTYID_LAMP:
						currResult = lampResult;
						break;
					
					// Wavelength1
					case PROPERTYID_WAVELENGTH1:
						currResult = wv1Result;
						break;
					
					// Wavelength2
					case PROPERTYID_WAVELENGTH2:
						currResult = wv2Result;
						break;

					default:
						// Uncorrelated IDs are checked one by one against the original dst, not
						// the clone.
						currResult = CheckSetValue(dst, val);
						break;
				}

				// 不適切な場合は false
				if (currResult.ResourceResult != EResourceResult.OK)
				{
					// Any failure makes the overall result false, but every value still gets its
					// own result.
					ret = false;
				}

				// 戻り値用配列に追加
				retResults.Add(currResult);
			}

            // 戻り値
            results = retResults.ToArray();
            return ret;
        }

		/// <summary>
		/// プロパティ値の妥当性を確認する
		/// </summary>
		/// <param name="dst">プロパティ値を確認するためのオブジェクト</param>
		/// <param name="value">プロパティ値が格納されたオブジェクト</param>
		/// <returns>処理結果</returns>
		public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
		{
            // A time program value is validated by building it and discarding the list; only the
            // result code is kept.
            if(_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult r;
                _timeProgramHandler.CreateTimeProgram(value, out r);
                return UCResourceResult.Create(r);
            }

			string key = value.ID;
            
            //
            // Wavelength1 と Wavelength2 については、現在の Lamp 設定を見て最終的なチェックを行っている
            //
            IUCResourceResult ret;
            IUCKeyValue samplingRate;
            MethodData newValues;
            string complexKey;
            switch (key)
            {
                case PROPERTYID_WAVELENGTHMODE:
					// A valid mode falls through to the sampling-rate recheck after the switch.
					ret = base.CheckSetValue(dst, value);
					if (ret.ResourceResult != EResourceResult.OK) return ret;

					break;
				
				case PROPERTYID_SAMPLINGRATE:
					// The rate is checked against the table for dst's mode; e.g. mode 2 uses key
					// "SamplingRate_2".
					string keySamplingRate = PROPERTYID_SAMPLINGRATE + "_" + dst.WavelengthMode.ToString();
					return UCPropertyDescription.CheckSetValue(_complexTypeDict[keySamplingRate], value);

				case PROPERTYID_LAMP:
					// A valid lamp is rejected if the current Wavelength1, or Wavelength2 when
					// mode is 2, would fail its full check, band pairing included, under the new
					// lamp.
					ret = base.CheckSetValue(dst, value);
					if (ret.ResourceResult == EResourceResult.OK)
					{
						// 適合しないような波長指定だったらインバリアント
						MethodData lampClone = (MethodData)dst.Clone();
						SetValue(lampClone, value);

						// チェック対象の Complex Type 型リソースを取得
						IUCKeyValue currWv1;
						this.GetValue(dst, PROPERTYID_WAVELENGTH1, out currWv1);
						if (this.CheckSetValue(lampClone, currWv1).ResourceResult != EResourceResult.OK)
						{
							// 現在の Wavelength1 値が、新 Lamp で動作させようとした場合に、整合性が取れない場合はインバリアント
							ret = UCResourceResult.InvalidValue;
						}

						if (lampClone.WavelengthMode == 2)
						{
							IUCKeyValue currWv2;
							// Reads from the clone, whose Wavelength2 still equals dst's because
							// only the lamp changed.
							this.GetValue(lampClone, PROPERTYID_WAVELENGTH2, out currWv2);
							if (this.CheckSetValue(lampClone, currWv2).ResourceResult != EResourceResult.OK)
							{
								// 現在の Wavelength2 値が、新 Lamp で動作させようとした場合に、整合性が取れない場合はインバリアント
								ret = UCResourceResult.InvalidValue;
							}
						}
					}
					return ret;

				case PROPERTYID_WAVELENGTH1:
				{
					// First the range for dst's lamp, e.g. lamp 2 uses "Wavelength1_2"; then, in
					// mode 2, both wavelengths must lie in the same band.
					complexKey = PROPERTYID_WAVELENGTH1 + "_" + dst.Lamp.ToString();
					ret = UCPropertyDescription.CheckSetValue(_complexTypeDict[complexKey], value);

					if (ret.ResourceResult == EResourceResult.OK && dst.WavelengthMode == 2)
					{
						// Values are truncated to int before comparing, so 370.9 counts as 370 and
						// falls in the lowest band.
						int wl1 = (int)((IUCKeyValueDouble)value).Value;
						int wl2 = (int)dst.Wavelength2;

						switch (Model)
						{
							// SPD20A bands are up to 370 and above 370; e.g. Wavelength2 254 with
							// Wavelength1 400 is invalid, while 280 passes.
							case EnumUvdType.SPD20A:
								if (wl2 <= 370)
								{
									if (wl1 > 370)
										ret = UCResourceResult.InvalidValue;
								}
								else
								{
									if (wl1 <= 370)
										ret = UCResourceResult.InvalidValue;
								}
								break;
							// SPD20AV bands are up to 370, 371 to 700 and above 700; e.g.
							// Wavelength2 500 with Wavelength1 800 is invalid.
							case EnumUvdType.SPD20AV:
								if (wl2 <= 370)
								{
									if (wl1 > 370)
										ret = UCResourceResult.InvalidValue;
								}
								else if (wl2 <= 700)
								{
									if (wl1 <= 370 || wl1 > 700)
										ret = UCResourceResult.InvalidValue;
								}
								else
								{
									if (wl1 <= 700)
										ret = UCResourceResult.InvalidValue;
								}
								break;
						}
					}

					return ret;
				}

				case PROPERTYID_WAVELENGTH2:
				{
					// Mirrors the Wavelength1 check, with the incoming value in the Wavelength2
					// role.
					complexKey = PROPERTYID_WAVELENGTH2 + "_" + dst.Lamp.ToString();
					ret = UCPropertyDescription.CheckSetValue(_complexTypeDict[complexKey], value);

					if (ret.ResourceResult == EResourceResult.OK && dst.WavelengthMode == 2)
					{
						int wl1 = (int)dst.Wavelength1;
						int wl2 = (int)((IUCKeyValueDouble)value).Value;

						switch (Model)
						{
							case EnumUvdType.SPD20A:
								if (wl1 <= 370)
								{
									if (wl2 > 370)
										ret = UCResourceResult.InvalidValue;
								}
								else
								{
									if (wl2 <= 370)
										ret = UCResourceResult.InvalidValue;
								}
								break;
							case EnumUvdType.SPD20AV:
								if (wl1 <= 370)
								{
									if (wl2 > 370)
										ret = UCResourceResult.InvalidValue;
								}
								else if (wl1 <= 700)
								{
									if (wl2 <= 370 || wl2 > 700)
										ret = UCResourceResult.InvalidValue;
								}
								else
								{
									if (wl2 <= 700)
										ret = UCResourceResult.InvalidValue;
								}
								break;
						}
					}
					return ret;
				}

				default:
					// Extra descriptions are checked directly against themselves; the time program
					// ID never reaches here because it returned earlier.
					if (_descDictEx.ContainsKey(value.ID))
					{
						return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
					}

					return base.CheckSetValue(dst, value);
            }

            // 変更後の WavelengthMode で、現在の SamplingRate が適合するかチェック
            this.GetValue(dst, PROPERTYID_SAMPLINGRATE, out samplingRate);
            newValues = (MethodData)dst.Clone();
            SetValue(newValues, value);
            ret = CheckSetValue(newValues, samplingRate);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return UCResourceResult.InvalidValue;
            }

            return UCResourceResult.OK;
		}

		/// <summary>
		/// リソースの有効性を確認
		/// </summary>
		/// <param name="id">プロパティIDの値</param>
		/// <returns>リソース値が対象機種にて設定可能な場合は OK, それ以外の場合は InvalidResource</returns>
		public override IUCResourceResult CheckResource(string id)
		{
			// IDs held in _descDictEx are always accepted; all others are left to the base rule.
			if (_descDictEx.ContainsKey(id))
			{
				return UCResourceResult.OK;
			}

			return base.CheckResource(id);
		}
        #endregion
        #endregion

        /// <summary>
        /// Picks the descriptions for the current lamp, e.g. lamp 2 gives keys ending "_2", and
        /// registers them by their own IDs; only these are exposed, while checks for other lamps
        /// look up _complexTypeDict directly.
        /// </summary>
        private void CreateWavelengthDesc()
		{
			string keyWavelength1 = Properties.Resources.PropertyID_Wavelength1 + "_" + Lamp.ToString();
			string keyWavelength2 = Properties.Resources.PropertyID_Wavelength2 + "_" + Lamp.ToString();

			_wavelength1Desc = _complexTypeDict[keyWavelength1];
			_wavelength2Desc = _complexTypeDict[keyWavelength2];

			_descDictEx[_wavelength1Desc.ID] = _wavelength1Desc;
			_descDictEx[_wavelength2Desc.ID] = _wavelength2Desc;
		}

		private void CreateSamplingRateDesc()
		{
			// e.g. WavelengthMode 2 picks the key ending "_2", registered under the description's
			// own ID.
			string keySamplingRate = Properties.Resources.PropertyID_SamplingRate + "_" + WavelengthMode.ToString();

			_samplingPeriodDesc = _complexTypeDict[keySamplingRate];

			_descDictEx[_samplingPeriodDesc.ID] = _samplingPeriodDesc;
		}
        #endregion

        #region プロパティ
        /// <summary>
        /// ユニットモデル
        /// </summary>
        public EnumUvdType Model
        {
            // Changing the model affects loading and band rules; loaded descriptions and the
            // handler update only on the next load.
            get { return _model; }
            set { _model = value; }
        }
       
        /// <summary>
        /// ユニットポート
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Recycle バルブを使用するかどうか
        /// </summary>
        public bool UseRecycleValve
        {
            get { return _useRecycleValve; }
            set { _useRecycleValve = value; }
        }

        /// <summary>
        /// 現在の Lamp の値
        /// </summary>
        public int Lamp
        {
            // Setting this does not reselect the wavelength descriptions; that happens on the next
            // complex-type load.
            get { return _lamp; }
            set { _lamp = value; }
        }

        /// <summary>
        /// 現在の WavelengthMode 値
        /// </summary>
        public int WavelengthMode
        {
            // Setting this does not reselect the sampling description; that happens on the next
            // complex-type load.
            get { return _wavelengthMode; }
            set { _wavelengthMode = value; }
        }
        #endregion
    }
}
