/*
 * Supplies property descriptions and value access for method data (gradient conditions and time
 * program) on a system controller, choosing its resource sets by model and installed devices.
 * Simple-type descriptions come from named strings plus a model-specific set and optional
 * auto-purge sets. Complex-type descriptions come from a complex resource set plus one
 * time-program description kept in a local dictionary. Get, set and check calls send time-program
 * IDs to a time program handler and other IDs to the base manager, with the local dictionary
 * consulted before the base. The handler is built from Model and the pump A flag at construction
 * and again on complex load, so Model and InstalledDevice should be set before loading.
 * MethodResources binds MethodData to this manager and adds nothing.
 */
using System.Collections.Generic;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.SystemController.Resources;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// グラジエント条件/タイムプログラムデータの資源マネージャクラスです。
    /// </summary>
    public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        /// <summary>
        /// The constructor reads this default when it builds the handler, so that handler reflects
        /// CBM20A until LoadPropertyDescriptionComplexType rebuilds it from the current Model.
        /// </summary>
        private EnumSysconType _model = EnumSysconType.CBM20A;
        private PumpMode _pumpOperationMode = PumpMode.BGE;
        /// <summary>
        /// The installed flags on this object decide which auto-purge resource sets load and how
        /// the handler is built. Replacing it through InstalledDevice affects only later loads.
        /// </summary>
        private ConfigData.DeviceInfo _installedDevice = new ConfigData.DeviceInfo();
        /// <summary>
        /// 複合型プロパティのDictionary
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        //// Program Data Operation
        private ITimeProgramHandler _timeProgramHandler;
        /// <summary>
        /// MethodPropertyManagerクラスのコンストラクタです。
        /// </summary>
        public MethodPropertyManager()
        {
            var timeProgramHandlerBuilder = TimeProgramHandler.GetBuilder();
            // Building the handler here lets the Get, Set and Check overrides dereference it even
            // before any description load, though it reflects the default Model and DeviceInfo.
            _timeProgramHandler = timeProgramHandlerBuilder.CreateSysconTimeProgramDataHandler(_model, _installedDevice.PumpA_Installed);

            // Starts empty. LoadPropertyDescriptionComplexType fills it, and lookups check it
            // before the base.
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// 単純型プロパティの記述をロードするメソッドです。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var namedStringsManager = NamedStrings.ResourceManager;
            ResourceManager valDatRM = null;

            // Only the two listed models map to a resource set. Any other model leaves valDatRM
            // null, and the null check below then skips the model-specific descriptions.
            switch (Model)
            {
                case EnumSysconType.CBM20A:
                    valDatRM = ValDat.CBM20A_Method.ResourceManager;
                    break;
                case EnumSysconType.CBM20Alite:
                    valDatRM = ValDat.CBM20Alite_Method.ResourceManager;
                    break;
            }

            ResourceManager autoWashExecuteRM = null;
            ResourceManager autoPurgeARM = null;
            ResourceManager autoPurgeBRM = null;
            ResourceManager autoPurgeCRM = null;
            ResourceManager autoPurgeDRM = null;
            ResourceManager autoPurgePumpRM = null;
            ResourceManager autoPurgeOvenRM = null;
            ResourceManager autoPurgeWarmupRM = null;

            // Every auto-purge set needs a sampler. Example: sampler installed, direct injection
            // off, only pump B, oven flag on: the wash-execute, pump and oven sets load, and no
            // per-pump A–D or warmup set loads.
            if (IsIntalledSampler)
            {
                autoWashExecuteRM = ValDat.AutoPurgeExecute_Method.ResourceManager;
                // The per-pump A–D sets and the warmup set load only with direct injection. The
                // common pump set below needs just one installed pump.
                if (IsSamplerInjectionTypeDirect)
                {
                    if (IsInstalledPumpA) autoPurgeARM = ValDat.AutoPurgeA_Method.ResourceManager;
                    if (IsInstalledPumpB) autoPurgeBRM = ValDat.AutoPurgeB_Method.ResourceManager;
                    if (IsInstalledPumpC) autoPurgeCRM = ValDat.AutoPurgeC_Method.ResourceManager;
                    if (IsInstalledPumpD) autoPurgeDRM = ValDat.AutoPurgeD_Method.ResourceManager;
                    if (IsInstalledPumpA || IsInstalledPumpB || IsInstalledPumpC || IsInstalledPumpD)
                        autoPurgeWarmupRM = ValDat.AutoPurgeWarmup_Method.ResourceManager;
                }
                if (IsInstalledPumpA || IsInstalledPumpB || IsInstalledPumpC || IsInstalledPumpD)
                    autoPurgePumpRM = ValDat.AutoPurgePump_Method.ResourceManager;
                if (IsIntalledOven) autoPurgeOvenRM = ValDat.AutoPurgeOven_Method.ResourceManager;
            }

            // Named strings load first, then descriptions in a fixed order: model set, wash
            // execute, warmup, pumps A–D, pump, oven. Sets left null are skipped.
            LoadNamedStrings(namedStringsManager);
            if (valDatRM != null)
            {
                LoadDescriptions(valDatRM);
            }
            if (autoWashExecuteRM != null) LoadDescriptions(autoWashExecuteRM);
            if (autoPurgeWarmupRM != null) LoadDescriptions(autoPurgeWarmupRM);
            if (autoPurgeARM != null) LoadDescriptions(autoPurgeARM);
            if (autoPurgeBRM != null) LoadDescriptions(autoPurgeBRM);
            if (autoPurgeCRM != null) LoadDescriptions(autoPurgeCRM);
            if (autoPurgeDRM != null) LoadDescriptions(autoPurgeDRM);
            if (autoPurgePumpRM != null) LoadDescriptions(autoPurgePumpRM);
            if (autoPurgeOvenRM != null) LoadDescriptions(autoPurgeOvenRM);
        }

        /// <summary>
        /// 複合型プロパティの記述をロードするメソッドです。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first means a reload drops the previous time-program description rather
            // than keeping a stale entry beside the new one.
            _descDictEx.Clear();

            var complexTypeRM = ValDat.SysconMethod_Complex.ResourceManager;

            // Complex型プロパティ
            LoadComplexTypeDescriptions(complexTypeRM);
            // The handler is rebuilt so it matches the Model and pump A flag current at load time,
            // which may differ from the defaults used in the constructor.
            var timeProgramHandlerBuilder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = timeProgramHandlerBuilder.CreateSysconTimeProgramDataHandler(_model, _installedDevice.PumpA_Installed);
            IUCKeyIdentification desc = _timeProgramHandler.CreateTimePropramDescription();
            // Indexer assignment stores the description under its own ID and overwrites, rather
            // than throws, if that ID is already present.
            _descDictEx[desc.ID] = desc;
        }

        /// <summary>
        /// プロパティ値を初期化を行います。
        /// </summary>
        /// <param name="dst">値の初期化対象オブジェクト</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            // Model is stamped after the base defaults, so new data always carries the manager's
            // current model.
            dst.Model = Model;
        }

        /// <summary>
        /// プロパティ値を複製を行います。
        /// </summary>
        /// <param name="dst">複製データ格納オブジェクト</param>
        /// <param name="src">複製データ参照オブジェクト</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // The time program is set apart from the base property copy, by assigning the source's
            // TimeProgram to the destination.
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// キー記述インタフェースを取得します。
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>キー記述インタフェース</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // Returns early for null or empty IDs. Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification desc;
            // Local entries take precedence, so an ID present both here and in the base resolves
            // to the local description.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// カテゴリー用のキー記述インタフェースを取得します。
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <returns>キー記述インタフェース</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // All local entries are appended whatever the category. Example: base returns 3 for
            // the category and the dictionary holds 1, giving 4, with the local one last.
            var ret = base.GetDescriptions(category);
            var retEx = new IUCKeyIdentification[_descDictEx.Count];
            var index = 0;
            foreach (var pair in _descDictEx)
            {
                retEx[index] = pair.Value;
                index++;
            }
            IUCKeyIdentification[] merged = new IUCKeyIdentification[ret.Length + retEx.Length];
            ret.CopyTo(merged, 0);
            retEx.CopyTo(merged, ret.Length);
            return merged;
        }

        /// <summary>
        /// プロパティ値を取得します。
        /// </summary>
        /// <param name="src">プロパティ値取得対象オブジェクト</param>
        /// <param name="ID">プロパティID</param>
        /// <param name="value">キー値インタフェース</param>
        /// <returns>リソース操作結果</returns>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // Time-program IDs are answered by the handler from src.TimeProgram. A null value maps
            // to Unavailable, otherwise OK.
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                return (value == null) ? RCResourceResult.Unavailable : RCResourceResult.OK;
            }
            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// プロパティ値を設定する
        /// </summary>
        /// <param name="dst">プロパティ値を設定するオブジェクト</param>
        /// <param name="value">設定するプロパティ値</param>
        /// <returns>リソース操作結果</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            EResourceResult result;
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                // Program Data
                var newPrograms = _timeProgramHandler.CreateTimeProgram(value, out result);
                // dst is changed, and the change notified, only when the handler produced a
                // program. The handler's result is returned either way, so a failed build leaves
                // dst untouched.
                if (newPrograms != null)
                {
                    dst.TimeProgram = newPrograms;
                    NotifyPropertyChanged(dst, value.ID);
                }
                return RCResourceResult.Create(result);
            }
            else
            {
                return base.SetValue(dst, value);
            }
        }

        /// <summary>
        /// プロパティ値の設定可否をチェックする
        /// </summary>
        /// <param name="dst">カレントのメソッドデータ格納オブジェクト</param>
        /// <param name="value">チェック対象のプロパティ値</param>
        /// <returns>リソース操作結果</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            EResourceResult result;
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                // Program Data
                var newPrograms = _timeProgramHandler.CreateTimeProgram(value, out result);
                return RCResourceResult.Create(result);
            }
            // Other local descriptions are checked against their own description. The time-program
            // ID never reaches here because it returns above.
            if (_descDictEx.ContainsKey(value.ID))
            {
                return RCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
            }
            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// プロパティIDの有無のチェックを行います。
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>存在するプロパティID</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // Local IDs report OK without consulting the base. Others fall through to the base
            // check.
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        #region Property
        /// <summary>
        /// 装置の形式を取得または設定します。
        /// </summary>
        public EnumSysconType Model { get => _model; set => _model = value; }
        /// <summary>
        /// ポンプの動作モードを取得または設定します。
        /// </summary>
        public PumpMode PumpOperationMode { get => this._pumpOperationMode; set => this._pumpOperationMode = value; }
        /// <summary>
        /// インストールされているオプション装置を取得または設定します。
        /// </summary>
        public ConfigData.DeviceInfo InstalledDevice { get => this._installedDevice; set => this._installedDevice = value; }

        #endregion Property

        /// <summary>
        /// 自動パージ
        /// </summary>
        public bool IsSamplerInjectionTypeDirect { get; set; }

        /// <summary>
        /// The sampler flag comes from the installed device, unlike IsSamplerInjectionTypeDirect
        /// and IsIntalledOven, which are independent settable flags. All three should be set before
        /// LoadPropertyDescriptionSimpleType runs.
        /// </summary>
        private bool IsIntalledSampler { get => _installedDevice.Sampler_Installed; }
        /// <summary>
        /// オーブンがインストールされているか
        /// </summary>
        public bool IsIntalledOven { get; set; }

        /// <summary>
        /// Pump A がインストールされているか
        /// </summary>
        private bool IsInstalledPumpA { get => _installedDevice.PumpA_Installed; }
        /// <summary>
        /// Pump B がインストールされているか
        /// </summary>
        private bool IsInstalledPumpB { get => _installedDevice.PumpB_Installed; }
        /// <summary>
        /// Pump C がインストールされているか
        /// </summary>
        private bool IsInstalledPumpC { get => _installedDevice.PumpC_Installed; }
        /// <summary>
        /// Pump D がインストールされているか
        /// </summary>
        private bool IsInstalledPumpD { get => _installedDevice.PumpD_Installed; }
    }

    /// <summary>
    /// グラジエント条件/タイムプログラムデータの資源クラスです。
    /// </summary>
    internal class MethodResources : RCResources<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// MethodResourcesクラスのコンストラクタです。
        /// </summary>
        public MethodResources()
        {
        }
    }
}
