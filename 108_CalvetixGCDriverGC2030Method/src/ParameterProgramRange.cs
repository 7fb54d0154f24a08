/*
 * Wraps a program of steps, switched by an on/off condition, as a step collection plus a total
 * time computed from those steps. The constructor stores the default element, initial value, flow
 * control mode and enable value, then builds both members. CreateChanged rebuilds an instance from
 * those stored settings before applying the new value. UpdateByOtherID forwards the first
 * collection found in an incoming struct to the step collection.
 */
using System.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCAutoInjectorDomain;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ParameterProgramRange<T> : OnOffStructDataBase<ParameterProgramRange<T>>, IGCZProgramTotalTime
        where T : class,IParameterPGMDefaultElement, IMetaDataDependentValidate, IMetaDataDependentValueConvert
    {
        /// <summary>
        /// The template for new steps, and the source of the value, rate and hold time IDs used by
        /// the validator and the total time.
        /// </summary>
        private T _defaultElement;
        private IIDData _initialValue;
        private InjCarrierGasControlMode _flowCtrlMode;
        private CARCtrlMode _enableValue;

        public GCProgramDataRange<T> Elements { get; private set; }
        public TotalProgramTime TotalTime { get; private set; }

        public IIDDataCollection GetPGMElements()
        {
            return Elements;
        }

        public IIDData GetTotalTime()
        {
            return TotalTime;
        }
        public ParameterProgramRange(string id, string displayName, bool available, T defaultElement,
            IOnOffCondition condition, IIDData initialValue, InjCarrierGasControlMode flowCtrlMode, CARCtrlMode enableValue)
            : base(id, displayName, available, false, condition)
        {
            _defaultElement = defaultElement;
            _initialValue = initialValue;
            _flowCtrlMode = flowCtrlMode;
            _enableValue = enableValue;
            Initialize();
        }

        /// <summary>
        /// Short form: always on, with no flow control mode and the default CARCtrlMode.
        /// </summary>
        public ParameterProgramRange(string id, string displayName, bool available, T defaultElement, IIDData initialValue)
           : this(id, displayName, available, defaultElement, new AlwaysOnCondition(), initialValue, null, default(CARCtrlMode))
        {
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The initial value goes through its own CreateChanged with its current value before
            // being handed over. Update then applies the incoming value to the rebuilt instance.
            ParameterProgramRange<T> newIDData = new ParameterProgramRange<T>(GetID(), GetDisplayName(), IsAvailable(), _defaultElement, GetCondition(), _initialValue.CreateChanged(_initialValue.GetValue()), _flowCtrlMode, _enableValue);
            newIDData.Update(value);
            return newIDData;
        }

        private void Initialize()
        {
            // Member IDs are derived from this range's ID and each member's property name.
            var entryIDCreator = new EntryIDCreator(GetID());
            UnitStrings unitStrings = new UnitStrings();

            ProgramValidator validator = new ProgramValidator(_defaultElement.GetValueID(), _defaultElement.GetRateID());
            Elements = new GCProgramDataRange<T>(
              entryIDCreator.Create<GCProgramDataRange<T>>(() => this.Elements),
              MethodResource.ProgramElements, _defaultElement, GetCondition(), true, false, validator, _initialValue, new IIDData[] { });

            // TotalTime is handed the Elements instance, so Elements must be created first. It
            // also takes the hold time, value and rate IDs it needs to read the steps.
            TotalTime = new TotalProgramTime(
                entryIDCreator.Create<TotalProgramTime>(() => this.TotalTime),
                MethodResource.ProgramTotalTime, true, Elements, _defaultElement.GetHoldTimeID(), _defaultElement.GetValueID(), _defaultElement.GetRateID(), GetCondition(), _flowCtrlMode, _enableValue);
        }

        public EUpdateResult UpdateByOtherID(IValueAbstruct value)
        {
            IValueStruct structValue = value as IValueStruct;
            if (structValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            // Only the first collection member is used; any other members of the struct are
            // ignored.
            IValueCollection msp1Params = structValue.OfType<IValueCollection>().FirstOrDefault();
            if (msp1Params == null)
            {
                return EUpdateResult.InvalidType;
            }
            return Elements.UpdateByOtherID(msp1Params);
        }
    }
}
