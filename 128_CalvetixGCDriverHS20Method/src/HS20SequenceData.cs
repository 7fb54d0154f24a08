/*
 * Checks one sequence of injection entries against this module's rules. It reports whether the
 * injector locations belong to this module or are mixed with others, and whether each entry's vial
 * and volume fit the method chosen for it. AddMethod stores method settings XML by method ID, and
 * Validate resolves each entry's method from that table. If the ID is missing, or its XML does not
 * yield HS20MethodData, Validate falls back to the default method data. With a null sequence every
 * check passes and AddMethod does nothing, and after SetReadOnly(true) AddMethod calls are
 * ignored, so methods must be added first.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using System.Linq;

namespace Calvetix.GCDriver.HS20Method
{
    public class HS20SequenceData : ISequenceData
    {
        /// <summary>
        /// Tolerance for a zero volume: Validate treats any injection volume at or below this value
        /// as zero.
        /// </summary>
        public static readonly double VOLUME_EPSILON = 0.00001;

        //  ファイルログ
        ILogger _logger;

        //  パラメータ類
        HS20MethodData _defaultMethodData;

        //  有効なパラメータ
        Dictionary<int, string> _idMethodTable = new Dictionary<int, string>();
        /// <summary>
        /// Stays null when the second constructor is used; each public check then returns success
        /// without touching it.
        /// </summary>
        IUCSequence _sequence;
        bool _isReadonly;

        //	コンストラクタ
        public HS20SequenceData(IUCSequence sequence,
							HS20MethodData defaultMethod,
							ILogger logger)
        {
            //	代入
            _sequence = sequence;
            // A null default method is replaced by new HS20MethodData(true), so later GetConfig
            // and CreateChangedByXML calls always have an object.
            _defaultMethodData = defaultMethod ?? new HS20MethodData(true);
            _logger = logger;
        }

        public HS20SequenceData(HS20MethodData defaultMethod,
			ILogger logger)
        {
            //	代入
            _sequence = null;
            _defaultMethodData = defaultMethod ?? new HS20MethodData(true);
            _logger = logger;
        }


        /// <summary>
        /// 注入位置がすべてこのモジュールのものかを判定
        /// </summary>
        public bool IsAllInjectLocationForThis()
        {
            // With no sequence, or a sequence without injectors, nothing can fail and the result
            // is true.
            if (_sequence == null) return true;
            foreach (IUCSequenceEntry entry in _sequence.SequenceEntries)
            {
                foreach (IUCInjectorType injector in entry.InjectionInfo.Injectors)
                {
                    // The ID is built from this module's ID, the configured device name and the
                    // injector type, and its validity decides whether that location belongs to
                    // this module.
                    HSSInjectorID id = new HSSInjectorID(
                        HS20ConfigData.MODULE_ID,
                        _defaultMethodData.GetConfig().GetDeviceName(),
                        injector.InjectorTypeID);
                    if (!id.IsValid())
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 注入位置がすべてこのモジュールのものに対応しているかを判定
        /// </summary>
        public bool IsAllInjectLocationAcceptable()
        {
            // The first injector sets the reference kind and every later injector must match it.
            // For example, valid, valid, invalid returns false at the third. All invalid returns
            // true here, although IsAllInjectLocationForThis would return false.
            bool first = true;
            bool isThis = false;
            if (_sequence == null) return true;
            foreach (IUCSequenceEntry entry in _sequence.SequenceEntries)
            {
                foreach (IUCInjectorType injector in entry.InjectionInfo.Injectors)
                {
                    HSSInjectorID id = new HSSInjectorID(
                        HS20ConfigData.MODULE_ID,
                        _defaultMethodData.GetConfig().GetDeviceName(),
                        injector.InjectorTypeID);

                    if (first)
                    {
                        first = false;
                        isThis = id.IsValid();
                    }
                    else
                    {
                        if (isThis != id.IsValid())
                        {
                            return false;      // HS20とその他注入開始位置を混在させてはいけない。
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 読み取り専用に設定します。
        /// </summary>
        /// <param name="isReadonly"> 読み取り専用の場合はtrue。</param>
        public void SetReadOnly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }


        /// <summary>
        /// メソッドを追加します。
        /// </summary>
        /// <param name="idMethod">メソッドID。</param>
        /// <param name="xmlMethodSettings">メソッドデータ。</param>
        public void AddMethod(int idMethod, string xmlMethodSettings)
        {
            if (_isReadonly || _sequence == null) return;
            // Dictionary.Add throws ArgumentException if the same method ID is added twice.
            _idMethodTable.Add(idMethod, xmlMethodSettings);
        }


        /// <summary>
        /// メソッドIDを使用して、メソッドを取得します。
        /// </summary>
        /// <param name="methodId">メソッドID。</param>
        /// <returns>メソッドデータ。</returns>
        private HS20MethodData GetInjectorMethod(int methodId)
        {
            if (!_idMethodTable.ContainsKey(methodId))
            {
                _logger.LogMessage(ELogLevel.Warn,
                    "No Method:" + methodId);
                return _defaultMethodData;
            }
            // Applies the stored XML on top of the default method; the cast yields null when the
            // produced object is not HS20MethodData.
            HS20MethodData methodObj =
                _defaultMethodData.CreateChangedByXML(_idMethodTable[methodId]) as HS20MethodData;
            if (methodObj == null)
            {
                _logger.LogMessage(ELogLevel.Warn,
                        "Not a corresponding Method: " + _idMethodTable[methodId]);
                return _defaultMethodData;
            }
            return methodObj;
        }


        /// <summary>
        /// シーケンス情報を検証し、検証結果を返します。
        /// </summary>
        public SequenceValidationResult Validate()
        {
            if (_sequence == null)
            { return new SequenceValidationResult(); }

            //	オプション設定取得用
            HS20OptionalSettings settings = new HS20OptionalSettings();

            //  シーケンスからドライバ指定パラメータを取得
            IUCSequenceEntry[] entries = _sequence.SequenceEntries.ToArray();
            // Stops at the first failure, so a fatal result never carries more than one error.
            foreach (IUCSequenceEntry entry in entries)
            {
                HS20MethodData methodObj =
                    GetInjectorMethod(entry.MethodId);

                foreach (IUCInjectorType injector in entry.InjectionInfo.Injectors)
                {
					// If no vial info can be created, the injector is skipped entirely, including
					// the module check and the volume checks below.
					IVialInfo vialInfo = methodObj.CreateVialInfo(injector.InjectorTypeID);
					if (vialInfo == null)
					{
						_logger.LogMessage(ELogLevel.Warn, "Could not create vialinfo: " + injector.InjectorTypeID);
						continue;
					}
					string vial = injector.Injection.InjectionVial;
					string err;
					if (!vialInfo.Validate(vial, out err))
					{
						// Invalid vial number specification
						UCSequenceErrors errs = new UCSequenceErrors();
						errs.Add(new UCSequenceError(err));
						return new SequenceValidationResult(
							ESequenceValidationResult.FatalError,
							errs);
					}

					// This module check runs after the vial check, so a bad vial is reported
					// before a location that does not belong here.
					HSSInjectorID HSInjectorID = new HSSInjectorID(HS20ConfigData.MODULE_ID, _defaultMethodData.GetConfig().GetDeviceName(), injector.InjectorTypeID);
					if (!HSInjectorID.IsValid())
					{
						// Not HS
						UCSequenceErrors errs = new UCSequenceErrors();
						errs.Add(new UCSequenceError(MethodResource.SequenceValidateError_NotHS20));
						return new SequenceValidationResult(
							ESequenceValidationResult.FatalError,
							errs);
					}

					// Fatal Error for Volume 0 
					if (injector.Injection.InjectionVolume <= VOLUME_EPSILON &&
						injector.Injection.VolumeSpecified)
					{
						// A zero volume is fatal only when it was explicitly specified and the
						// sequence has more than one entry or this entry repeats. For example, a
						// single entry with Repetitions 1 and volume 0 passes, while the same
						// injector in a two-entry sequence fails.
						if (1 < entries.Length || 1 < entry.Repetitions)
						{
							UCSequenceErrors errs = new UCSequenceErrors();
							errs.Add(new UCSequenceError(MethodResource.SequenceValidateError_VolumeZero));
							return new SequenceValidationResult(
								ESequenceValidationResult.FatalError,
								errs);
						}
					}

					// The settings object is created once per Validate call, and SkipVolumeCheck
					// decides for every injector whether the method's volume limits are checked.
					if (!settings.SkipVolumeCheck)
                    {
						IVolumeInfo volumeInfo = methodObj.CreateVolumeInfo(injector.InjectorTypeID);
						if (volumeInfo == null)
						{
							_logger.LogMessage(ELogLevel.Warn, "Could not create volumeinfo: " + injector.InjectorTypeID);
							// This continue skips only the volume check of this injector; later
							// injectors and entries are still validated.
							continue;
						}

						string errVolume;
						// The volume is checked together with the vial string, because the limits
						// may depend on the vial.
						if (!volumeInfo.Validate(
							injector.Injection.InjectionVolume, vial, out errVolume))
						{
							// Invalid injection volume specification
							UCSequenceErrors errs = new UCSequenceErrors();
							errs.Add(new UCSequenceError(errVolume));
							return new SequenceValidationResult(
								ESequenceValidationResult.FatalError,
								errs);
						}
					}
				}
            }
            // Valid
            return new SequenceValidationResult();
        }
    }
}
