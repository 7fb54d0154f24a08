/*
 * Builds an on/off group of advanced injector settings. The group is available only when an
 * injector configuration is given and reports HasAdvancedMethodSettings. Whether each child group
 * is available comes from the injector's unit type and its flow-controller type. A null
 * configuration falls back to Inj_ID.None and FlowUnitType.None, which makes every child
 * unavailable. CreateChanged passes the injector ID, configuration, pressure unit and on/off
 * condition back in to rebuild the group.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    [IgnoreAuditEntryName]
    public class InjAdvancedSettings
    : OnOffStructDataBase<InjAdvancedSettings>
    {
        /// <summary>
        /// The injector ID is put into the group ID, so an injector ID of "Inj1" gives
        /// "Inj1_Advanced".
        /// </summary>
        public static readonly string DATA_ID_FORMAT = "{0}_Advanced";

        private GCPressureUnitMax _gcUnit;
        private InjModuleConfig _injConfig;

        public InjHighPressInjectionSettings HPressInj { get; private set; }
        public InjCarGasSaverSettings CarGasSaver { get; private set; }
        public InjSplitterHoldSettings SplitterHold { get; private set; }
        public InjFanSettings Fan { get; private set; }
        public InjBackflushSettings BackFlush { get; private set; }
        public SplitRatioProgram SPLProgram { get; private set; }

        /// <summary>
        /// Each of the six child groups copies from its counterpart in the other settings object. A
        /// child added to this class must also be added here, or its values will not be copied.
        /// </summary>
        internal void UpdateByOtherID(InjAdvancedSettings injAdvancedSettings)
        {
            HPressInj.UpdateByOtherID(injAdvancedSettings.HPressInj);
            CarGasSaver.UpdateByOtherID(injAdvancedSettings.CarGasSaver);
            SplitterHold.UpdateByOtherID(injAdvancedSettings.SplitterHold);
            Fan.UpdateByOtherID(injAdvancedSettings.Fan);
            BackFlush.UpdateByOtherID(injAdvancedSettings.BackFlush);
            SPLProgram.UpdateByOtherID(injAdvancedSettings.SPLProgram);
        }

        private string _injID = string.Empty;

        public InjAdvancedSettings(
            string injID,
            InjModuleConfig injConfig,
            GCPressureUnitMax gcUnit,
            IOnOffCondition condition)
            : base(
            string.Format(DATA_ID_FORMAT, injID),
            MethodResource.InjAdvancedSettings,
            injConfig != null && injConfig.HasAdvancedMethodSettings(),
            false,
            condition)
        {
            _injID = injID;
            _injConfig = injConfig;
            _gcUnit = gcUnit;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var data = CreateChangedWithParams(
                value,
                _injID,
                _injConfig,
                _gcUnit,
                GetCondition());

            return data;
        }

        private void Initialize()
        {
            var injID = _injConfig != null ? _injConfig.UnitType.GetEnumValue() : Inj_ID.None;
            var flowType = _injConfig != null ? _injConfig.InjFlowCtrl.FlowType.GetEnumValue() : FlowUnitType.None;

            // High-pressure injection is allowed for SPL, PTV and WBI, and for OTHER only when the
            // flow controller is DAFC or DAMC.
            bool availableHPI =
                injID == Inj_ID.SPL || injID == Inj_ID.PTV ||
                injID == Inj_ID.WBI ||
                (injID == Inj_ID.OTHER && (flowType == FlowUnitType.DAFC || flowType == FlowUnitType.DAMC));

            HPressInj = new InjHighPressInjectionSettings(_injID, _gcUnit, availableHPI);

            // This uses the same rule as high-pressure injection except that WBI is left out, so a
            // WBI injector gets no carrier gas saver.
            bool avairableCGS =
                injID == Inj_ID.SPL || injID == Inj_ID.PTV ||
                (injID == Inj_ID.OTHER && (flowType == FlowUnitType.DAFC || flowType == FlowUnitType.DAMC));

            CarGasSaver = new InjCarGasSaverSettings(_injID, avairableCGS);

            // Splitter hold uses exactly the high-pressure injection rule.
            bool availableSPH = availableHPI;
            SplitterHold = new InjSplitterHoldSettings(_injID, availableSPH);

            // The fan is offered only for PTV and OCI injectors and does not depend on the flow
            // type.
            bool availableFE = injID == Inj_ID.PTV || injID == Inj_ID.OCI;
            Fan = new InjFanSettings(_injID, availableFE);

            bool availableBF = false;
            // Backflush is created unavailable in every case, but it still receives this group's
            // condition and the pressure unit.
            BackFlush = new InjBackflushSettings(_injID, availableBF, GetCondition(), _gcUnit);

            // This matches the high-pressure rule and also requires a flow controller. For
            // example, an SPL injector with FlowUnitType.None gets high-pressure injection but no
            // split ratio program.
            bool availableSPLP =
                flowType != FlowUnitType.None &&
                (
                injID == Inj_ID.SPL || injID == Inj_ID.PTV ||
                injID == Inj_ID.WBI ||
                (injID == Inj_ID.OTHER && (flowType == FlowUnitType.DAFC || flowType == FlowUnitType.DAMC))
                );

            SPLProgram = new SplitRatioProgram(_injID, availableSPLP);
        }
    }
}
