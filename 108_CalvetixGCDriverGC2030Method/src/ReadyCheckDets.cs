/*
 * Builds detector ready-check settings for four detectors from the detector module configuration.
 * The group's availability comes from whether the configuration reports any ready-check detector.
 * Each of the four boolean entries is labelled with its detector's configured name and receives
 * that detector's own ready-check flag. CreateChanged rebuilds the whole group from the same
 * configuration.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Linq.Expressions;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ReadyCheckDets : StructDataBase<ReadyCheckDets>
    {
        public static readonly string DATA_ID = "DetsReady";

        private GCDetModules _detsConfig = null;

        public BoolData Det1Ready { get; private set; } = null;
        public BoolData Det2Ready { get; private set; } = null;
        public BoolData Det3Ready { get; private set; } = null;
        public BoolData Det4Ready { get; private set; } = null;

        /// <summary>
        /// ExistReadyCheckDet is called before the field is assigned, so a null configuration
        /// throws here before Initialize runs.
        /// </summary>
        public ReadyCheckDets(GCDetModules detsConfig)
            : base(DATA_ID, MethodResource.DetectorReadyCheck, detsConfig.ExistReadyCheckDet(),false)
        {
            _detsConfig = detsConfig;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Rebuilds from the same detector configuration, so labels and flags are recomputed
            // from it.
            return CreateChangedWithParams(value,_detsConfig);
        }

        private void Initialize()
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            // The label inserts the detector's configured name into the ready-check format string,
            // so renaming a detector changes this label.
            string dispName1 = string.Format(MethodResource.ReadyCheckFormat, _detsConfig.Det1.Name.GetStringValue());

            // Every entry is created with the same fixed arguments; only the ID, label and the
            // detector's ready-check flag differ.
            Det1Ready = new BoolData(
                nameGetter.GetName<BoolData>(() => Det1Ready),
                dispName1,
                true,
                _detsConfig.Det1.HasDetReadyCheck(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);


            string dispName2 = string.Format(MethodResource.ReadyCheckFormat, _detsConfig.Det2.Name.GetStringValue());

            Det2Ready = new BoolData(
                nameGetter.GetName<BoolData>(() => Det2Ready),
                dispName2,
                true,
                _detsConfig.Det2.HasDetReadyCheck(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            string dispName3 = string.Format(MethodResource.ReadyCheckFormat, _detsConfig.Det3.Name.GetStringValue());
            Det3Ready = new BoolData(
                nameGetter.GetName<BoolData>(() => Det3Ready),
                dispName3,
                true,
                _detsConfig.Det3.HasDetReadyCheck(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            // All four detectors are read unconditionally, so Det1 to Det4 must all be present in
            // the configuration even when a detector has no ready check.
            string dispName4 = string.Format(MethodResource.ReadyCheckFormat, _detsConfig.Det4.Name.GetStringValue());
            Det4Ready = new BoolData(
                nameGetter.GetName<BoolData>(() => Det4Ready),
                dispName4,
                true,
                _detsConfig.Det4.HasDetReadyCheck(),
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);
        }
    }
}
