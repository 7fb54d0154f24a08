/*
 * Gathers the ready-check settings into a single structure. It builds one sub-structure for each
 * module group from the GCModules configuration, plus an ExternalWait flag. The structure itself
 * is always created available under the fixed ID "ReadyCheck". CreateChanged rebuilds it from the
 * same configuration object.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    [IgnoreAuditEntryName]
    public class ReadyCheckModules : StructDataBase<ReadyCheckModules>
    {
        /// <summary>
        /// A fixed ID that does not come from any module or injection ID.
        /// </summary>
        public static readonly string DATA_ID = "ReadyCheck";

        private GCModules _modulesConfig;

        public ReadyCheckHeaters HeaterUnit { get; private set; }
        public ReadyCheckDets DetUnit { get; private set; }
        public ReadyCheckBaseline DetBaseline { get; private set; }
        public ReadyCheckInjFlows InjFlows { get; private set; }
        public ReadyCheckDetAPCs DetApcs { get; private set; }
        public ReadyCheckAPCAFT APCAFTs { get; private set; }
        public BoolData ExternalWait { get; private set; }

        public ReadyCheckModules(GCModules modulesConfig)
            : base(DATA_ID, MethodResource.ReadyCheckModules, true, false)
        {
            _modulesConfig = modulesConfig;

            this.Initialize();
        }

        // ※ 注意：　クラスの初期化は上記コンストラクタから呼び出せるようにしておくこと。責務を越えたinterfaceメソッドからのみで処理を呼び出す方法だと
        //           ファイル作成でのデフォルト値が取れないため、この初期化は必要
        private void Initialize()
        {
            var propertyNameGetter = new PropertyNameGetter();

            // The heater check receives the whole configuration. The other checks receive only the
            // detector, injection, APC or AFT collections they need, and APCAFTs receives both the
            // APC and the AFT collections.
            this.HeaterUnit = new ReadyCheckHeaters(_modulesConfig);
            this.DetUnit = new ReadyCheckDets(_modulesConfig.GCDets);
            this.DetBaseline = new ReadyCheckBaseline(_modulesConfig.GCDets);
            this.InjFlows = new ReadyCheckInjFlows(_modulesConfig.GCInjs);
            this.DetApcs = new ReadyCheckDetAPCs(_modulesConfig.GCDets);
            this.APCAFTs = new ReadyCheckAPCAFT(_modulesConfig.GCAPCs, _modulesConfig.GCAFTs);

            // The ID is just the property name, with no prefix from this structure's ID. The flag
            // defaults to false and is created available.
            this.ExternalWait = new BoolData(propertyNameGetter.GetName<BoolData>(() => ExternalWait), MethodResource.ExternalWait, 
                                                false, true, false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Rebuilds the structure from the stored configuration reference, so the copy gets the
            // same set of module checks.
            return base.CreateChangedWithParams(value, new object[] { _modulesConfig });
        }

    }
}
