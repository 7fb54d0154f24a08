/*
 * Defines the always-available auto-zero group under the fixed ID "AutoZero", holding a single
 * true/false setting.
 */
using System.Linq.Expressions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class AutozeroSettings : StructDataBase<AutozeroSettings>
    {
        public static readonly string DATA_ID = "AutoZero";

        public BoolData ZeroAfterReady { get; private set; }

        public AutozeroSettings() : base(DATA_ID, MethodResource.AutoZero, true, false)
        {
            Initialize();
        }

        private void Initialize()
        {
            PropertyNameGetter name = new PropertyNameGetter();

            // The child's ID comes from PropertyNameGetter applied to the ZeroAfterReady lambda,
            // not from an ID built on the parent's ID.
            ZeroAfterReady = new BoolData(
                name.GetName<BoolData>(() => ZeroAfterReady),
                MethodResource.AutoZeroAfterReady,
                true,
                true,
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);
        }
    }
}
