/*
 * Groups two AFTMethod settings, one per line, built from the configuration's AFT, APC and
 * injector modules. The constructor stores the configuration and both flow control mode IDs, then
 * builds the pair. CreateChanged reuses those stored values, so a changed copy is built from the
 * same configuration. InitializeBy, SendBy and UpdateBy act only on members that report themselves
 * available. SendBy and UpdateBy also route each member to the instrument AFT found by its port
 * number.
 */
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Method AFT L1,L2
    /// </summary>
    public class GCAFTsMethod : StructDataBase<GCAFTsMethod>
    {
        /// <summary>
        /// Kept after construction because CreateChanged passes it, with both mode IDs, into every
        /// changed copy.
        /// </summary>
        private GCZConfigData _gczConfigData;
        private string _flowControlModeID_L1;
        private string _flowControlModeID_L2;

        /// AFT1,AFT2
        public AFTMethod AFT1Method { get; private set; }
        public AFTMethod AFT2Method { get; private set; }

        public GCAFTsMethod(GCZConfigData gczConfigData, string flowControlModeID_L1, string flowControlModeID_L2)
            : base(DATA_ID, MethodResource.AFTsMethod, true, false)
        {
            _gczConfigData = gczConfigData;
            _flowControlModeID_L1 = flowControlModeID_L1;
            _flowControlModeID_L2 = flowControlModeID_L2;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _gczConfigData, _flowControlModeID_L1, _flowControlModeID_L2);
        }

        public void Initialize()
        {
            var aftL1 = _gczConfigData.Modules.GCAFTs.GetAFTConfig(ELineNo.Line1);
            // An AFT's unit type comes from the APC config selected by its APCPort. A line with no
            // AFT config, or with no APC config for that port, gets FlowUnitType.None.
            var apcConfig1 = aftL1 == null ? null : _gczConfigData.Modules.GCAPCs.GetAPCConfig(aftL1.APCPort.GetEnumValue());
            FlowUnitType unitTypeL1 = (apcConfig1 == null) ? FlowUnitType.None : apcConfig1.UnitType.GetEnumValue();

            var aftL2 = _gczConfigData.Modules.GCAFTs.GetAFTConfig(ELineNo.Line2);
            var apcConfig2 = aftL2 == null ? null : _gczConfigData.Modules.GCAPCs.GetAPCConfig(aftL2.APCPort.GetEnumValue());
            FlowUnitType unitTypeL2 = (apcConfig2 == null) ? FlowUnitType.None : apcConfig2.UnitType.GetEnumValue();

            var injL1 = _gczConfigData.Modules.GCInjs.GetInjConfig(ELineNo.Line1);
            var injL2 = _gczConfigData.Modules.GCInjs.GetInjConfig(ELineNo.Line2);

            var getter = new PropertyNameGetter();
            // Each member's ID is the property name read from the expression, and its display name
            // fills the format with 1 or 2. Both members share the pressure maximum and the GCCRG
            // setting.
            AFT1Method = new AFTMethod(getter.GetName<AFTMethod>(() => this.AFT1Method),
                string.Format(MethodResource.AFTMethod_Format, 1),
                aftL1, injL1, _gczConfigData.GCGeneral.PressUnitMax, _flowControlModeID_L1, _gczConfigData.GCConfig.GCCRG, unitTypeL1);

            AFT2Method = new AFTMethod(getter.GetName<AFTMethod>(() => this.AFT2Method),
                string.Format(MethodResource.AFTMethod_Format, 2),
                aftL2, injL2, _gczConfigData.GCGeneral.PressUnitMax, _flowControlModeID_L2, _gczConfigData.GCConfig.GCCRG, unitTypeL2);
        }

        public void InitializeBy(IValueProvider valueProvider)
        {
            // Members are matched by the line they report, not by property. A line without a
            // matching available member is skipped.
            AFTMethod aftL1Method = GetMembers<AFTMethod>().FirstOrDefault(one => one.GetLineNo() == ELineNo.Line1);
            if (aftL1Method != null && aftL1Method.IsAvailable())
            {
                aftL1Method.InitializeBy(valueProvider);
            }

            AFTMethod aftL2Method = GetMembers<AFTMethod>().FirstOrDefault(one => one.GetLineNo() == ELineNo.Line2);
            if (aftL2Method != null && aftL2Method.IsAvailable())
            {
                aftL2Method.InitializeBy(valueProvider);
            }
        }


        internal void SendBy(Calvetix.TalleDex.DALTENIX.GCDevice.Z.CBMObjZ gczCtrl)
        {
            foreach (AFTMethod aftMethod in this.OfType<AFTMethod>())
            {
                if (aftMethod.IsAvailable())
                {
                    // The instrument AFT is looked up by the method's port. When the controller
                    // returns none for that port, the method is not sent.
                    IGCZInstrumentAFT aft = gczCtrl.GetIGCAFT(aftMethod.GetPortNo());
                    if (aft != null)
                    {
                        aftMethod.SendBy(aft);
                    }
                }
            }
        }

        internal void UpdateBy(Calvetix.TalleDex.DALTENIX.GCDevice.Z.CBMObjZ gczCtrl)
        {
            // Same availability filter and port lookup as SendBy, but each method's UpdateBy is
            // given the instrument AFT.
            foreach (AFTMethod aftMethod in this.OfType<AFTMethod>())
            {
                if (aftMethod.IsAvailable())
                {
                    IGCZInstrumentAFT aft = gczCtrl.GetIGCAFT(aftMethod.GetPortNo());
                    if (aft != null)
                    {
                        aftMethod.UpdateBy(aft);
                    }
                }
            }
        }

        /// <summary>
        /// Passed to the base constructor as this struct's ID. Being static, it is set before any
        /// instance is built.
        /// </summary>
        public static readonly string DATA_ID = "AFTsMethod";
    }
}
