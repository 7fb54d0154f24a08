/*
 * Defines the baseline-drift ready-check group under the fixed ID "DriftReady", with one
 * true/false flag for each of four detectors. The group is available when the detector
 * configuration's ExistUsing() returns true. Each flag is available according to its own
 * detector's IsUsing(). Each label is built by putting the detector's configured name into a
 * shared format string. The detector configuration is kept so that CreateChanged can rebuild the
 * group from it.
 */
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ReadyCheckBaseline : StructDataBase<ReadyCheckBaseline>
    {
        public static readonly string DATA_ID = "DriftReady";

        GCDetModules _detsConfig;

        public BoolData Drift1Ready { get; private set; }
        public BoolData Drift2Ready { get; private set; }
        public BoolData Drift3Ready { get; private set; }
        public BoolData Drift4Ready { get; private set; }

        /// <summary>
        /// The base call reads detsConfig to decide the group's availability before the field is
        /// assigned, so the argument must already be set up when it is passed.
        /// </summary>
        public ReadyCheckBaseline(
            GCDetModules detsConfig)
            : base(DATA_ID, MethodResource.ReadyCheckBaselineDrift,
            detsConfig.ExistUsing(),
            false)
        {
            _detsConfig = detsConfig;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var data = CreateChangedWithParams(
                value,
                _detsConfig);

            return data;
        }

        private void Initialize()
        {
            PropertyNameGetter name = new PropertyNameGetter();

            // Det1
            string det1Label = string.Format(MethodResource.ReadyCheckFormat, ((StringData)_detsConfig.Det1.Name).GetStringValue());
            Drift1Ready = new BoolData(
                name.GetName<BoolData>(() => Drift1Ready),
                det1Label,
                false,
                _detsConfig.Det1.IsUsing(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            // Det2
            string det2Label = string.Format(MethodResource.ReadyCheckFormat, ((StringData)_detsConfig.Det2.Name).GetStringValue());
            Drift2Ready = new BoolData(
                name.GetName<BoolData>(() => Drift2Ready),
                det2Label,
                false,
                _detsConfig.Det2.IsUsing(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            // Det3
            string det3Label = string.Format(MethodResource.ReadyCheckFormat, ((StringData)_detsConfig.Det3.Name).GetStringValue());
            Drift3Ready = new BoolData(
                name.GetName<BoolData>(() => Drift3Ready),
                det3Label,
                false,
                _detsConfig.Det3.IsUsing(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            // Det4
            string det4Label = string.Format(MethodResource.ReadyCheckFormat, ((StringData)_detsConfig.Det4.Name).GetStringValue());
            Drift4Ready = new BoolData(
                name.GetName<BoolData>(() => Drift4Ready),
                det4Label,
                false,
                _detsConfig.Det4.IsUsing(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

        }
    }
}
