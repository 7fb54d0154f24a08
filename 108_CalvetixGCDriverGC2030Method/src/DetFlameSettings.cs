/*
 * Groups three flame detector switches (auto flame on, auto flame off and reignite) into one
 * structured setting under the fixed "DetFlame" ID. Each switch uses the shared true and false
 * display strings.
 */
using System.Linq.Expressions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class DetFlameSettings : StructDataBase<DetFlameSettings>
    {
        public static readonly string DATA_ID = "DetFlame";

        public BoolData AutoFlameOn { get; private set; }

        public BoolData AutoFlameOff { get; private set; }

        public BoolData Reignite { get; private set; }

        public DetFlameSettings() : base(DATA_ID, MethodResource.DetFlameSettings, true, false)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Each entry's ID comes from the getter, given a lambda that selects the property
            // being assigned.
            var getter = new PropertyNameGetter();
            AutoFlameOn = new BoolData(getter.GetName<BoolData>(() => AutoFlameOn), MethodResource.AutoFlameOn, true, true, false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            // AutoFlameOff differs from the other two only in its third flag argument, which is
            // true instead of false.
            AutoFlameOff = new BoolData(getter.GetName<BoolData>(() => AutoFlameOff), MethodResource.AutoFlameOff, true, true, true, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            Reignite = new BoolData(getter.GetName<BoolData>(() => Reignite), MethodResource.Reignite, true, true, false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
        }
    }
}
