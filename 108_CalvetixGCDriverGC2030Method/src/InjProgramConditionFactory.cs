using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Parameter program condition judgement class
    /// </summary>
    public class InjProgramConditionFactory
    {
        /// <summary>
        /// Inject ID
        /// </summary>
        private Inj_ID _injType;
        /// <summary>
        /// FlowUnit type
        /// </summary>
        private FlowUnitType _flowUnitType;
        /// <summary>
        /// Injection PortNo
        /// </summary>
        private InjNo _injPortNo;
        /// <summary>
        /// Injection heater port
        /// </summary>
        private HeaterPort _injHeaterPortNo;
        /// <summary>
        /// Injection dual mode
        /// </summary>
        private DualMode _injDualMode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="injType">Inject ID</param>
        /// <param name="flowUnitType">FlowUnit type</param>
        /// <param name="injPortNo">Injection PortNo</param>
        /// <param name="injHeaterPortNo">Injection heater port</param>
        /// <param name="injDualMode">Injection dual mode</param>
        public InjProgramConditionFactory(Inj_ID injType, FlowUnitType flowUnitType, InjNo injPortNo, HeaterPort injHeaterPortNo, DualMode injDualMode)
        {
            _injType = injType;
            _flowUnitType = flowUnitType;
            _injPortNo = injPortNo;
            _injHeaterPortNo = injHeaterPortNo;
            _injDualMode = injDualMode;
        }

        #region Pressure parameter setting enalbled check

        /// <summary>
        /// SINJ/DAFC check
        /// </summary>
        private bool IsSINJorDAFC()
        {
            // AUX counts here only when its flow unit is DAFC.
            return _injType == Inj_ID.SINJ ||
                  (_injType == Inj_ID.OTHER && _flowUnitType == FlowUnitType.DAFC);
        }

        /// <summary>
        /// InjectID + FlowDetail mode combination check
        /// </summary>
        private bool IsValidInjWithAFC()
        {
            // Both an injector and a flow unit are needed before any flow or pressure parameter
            // can be enabled.
            return _injType != Inj_ID.None && _flowUnitType != FlowUnitType.None;
        }

        /// <summary>
        /// Return whether Pressure parameter can be set.
        /// </summary>
        /// <returns></returns>
        public bool IsPressureEnabled()
        {
            return IsValidInjWithAFC() && IsSINJorDAFC() == false;
        }

        /// <summary>
        /// Return condition instance for parameter program
        /// </summary>
        /// <param name="flowCtrlModeDataID"></param>
        /// <returns></returns>
        public IOnOffCondition GetPressPGMCondition(string flowCtrlModeDataID)
        {
            if (IsPressureEnabled() == false)
            {
                return new AlwaysOffcondition();
            }
            // Pressure is programmable only while the flow control mode is pressure; the mode is
            // read from the entry with the given ID.
            return new EnumOnOffCondition<CARCtrlMode>(flowCtrlModeDataID, mode => (mode == CARCtrlMode.Press));
        }
        #endregion

        #region Linear Velocity parameter setting enalbled check
        /// <summary>
        /// Return whether Linear Velocity parameter can be set.
        /// </summary>
        /// <returns></returns>
        public bool IsLVelocityEnabled()
        {
            return IsValidInjWithAFC() && IsSINJorDAFC() == false;
        }

        /// <summary>
        /// Return condition instance for parameter program
        /// </summary>
        /// <param name="flowCtrlModeDataID"></param>
        /// <returns></returns>
        public IOnOffCondition GetLVelocityPGMCondition(string flowCtrlModeDataID)
        {
            if (IsLVelocityEnabled() == false)
            {
                return new AlwaysOffcondition();
            }
            return new EnumOnOffCondition<CARCtrlMode>(flowCtrlModeDataID, mode => (mode == CARCtrlMode.LinerVel));
        }
        #endregion

        /// <summary>
        /// Check whether Column flow parameter setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>
        public bool IsColumnFlowEnabled()
        {
            if (IsValidInjWithAFC() == false)
            {
                return false;
            }

            // SINJ and AUX with DAFC allow column flow only in independent or single dual mode.
            if (IsSINJorDAFC() == true)
            {
                // SINJ(DFC)
                return (_injDualMode == DualMode.Dual || _injDualMode == DualMode.SingleL);
            }

            return true;
        }

        /// <summary>
        /// parameter setting condition for Column flow
        /// </summary>
        /// <returns>condition for parameter program</returns>
        public IOnOffCondition GetColumnFlowPGMCondition(string flowCtrlModeDataID)
        {
            if (IsValidInjWithAFC() == false)
            {
                return new AlwaysOffcondition();
            }

            if (IsSINJorDAFC() == true)
            {
                // SINJ(DFC)
                if (_injDualMode == DualMode.Dual || _injDualMode == DualMode.SingleL)
                {
                    return new AlwaysOnCondition();
                }

                return new AlwaysOffcondition();
            }

            // This branch is never reached, because the SINJ-or-DAFC check above already covers
            // AUX with DAFC.
            if (_injType == Inj_ID.OTHER && _flowUnitType == FlowUnitType.DAFC)
            {
                return new AlwaysOnCondition();
            }

            return new EnumOnOffCondition<CARCtrlMode>(flowCtrlModeDataID, mode => (mode == CARCtrlMode.ColmnFlow));
        }

        #region Makeup flow parameter setting enalbled check
        /// <summary>
        /// Check whether Makeup flow parameter setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>
        public bool IsFlowEnabled()
        {
            return IsValidInjWithAFC() && (IsSINJorDAFC() == false);
        }

        /// <summary>
        /// Returns the program setting condition for the Makeup flow.
        /// </summary>
        /// <returns>Setting conditions for parameter program</returns>
        public bool IsFlowPGMEnabled()
        {
            return IsFlowEnabled();
        }

        /// <summary>
        /// Return condition instance for parameter program
        /// </summary>
        /// <param name="flowCtrlModeDataID"></param>
        /// <returns></returns>
        public IOnOffCondition GetFlowPGMCondition(string flowCtrlModeDataID)
        {
            if (IsValidInjWithAFC() && IsSINJorDAFC() == false)
            {
                // DB3 and PTV injectors never get a makeup flow program, even when the mode is
                // makeup.
                if (_injType == Inj_ID.WBI || _injType == Inj_ID.PTV)
                {
                    // DB3 / PTV : always off condition
                    return new AlwaysOffcondition();
                }
                return new EnumOnOffCondition<CARCtrlMode>(flowCtrlModeDataID, mode => (mode == CARCtrlMode.Flow));
            }
            return new AlwaysOffcondition();
        }
        #endregion

        #region Purge flow parameter setting enalbled check

        /// <summary>
        /// Check whether Purge flow parameter setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>
        public bool IsPurgeFlowEnabled()
        {
            return IsValidInjWithAFC() && IsSINJorDAFC() == false;
        }

        /// <summary>
        /// Returns the program setting condition for the Purge flow.
        /// </summary>
        /// <returns>Setting conditions for parameter program</returns>
        public IOnOffCondition GetPurgeFlowPGMCondition()
        {
            if (IsPurgeFlowEnabled() == false)
            {
                return new AlwaysOffcondition();
            }
            return new AlwaysOnCondition();
        }
        #endregion

        #region Temperature parameter setting enalbled check
        /// <summary>
        /// Check whether Temperature parameter setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>
        public bool IsTempEnabled()
        {
            return _injHeaterPortNo != HeaterPort.None && _injType != Inj_ID.OTHER;
        }

        /// <summary>
        /// Check whether Temperature parameter program setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>
        public bool IsTempPGMEnabled()
        {
            // Temperature programming needs heater port 1 or 2 and a PTV or OCI injector; any
            // other port, including no heater, turns it off.
            if (_injHeaterPortNo == HeaterPort.None)
            {
                return false;
            }

            if (_injHeaterPortNo != HeaterPort.INJ1 && _injHeaterPortNo != HeaterPort.INJ2)
            {
                return false;
            }

            if (_injType == Inj_ID.PTV || _injType == Inj_ID.OCI)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the program setting condition for the Temperature.
        /// </summary>
        /// <returns>Setting conditions for parameter program</returns>
        public IOnOffCondition GetTempPGMCondition()
        {
            if (IsTempPGMEnabled() == false)
            {
                return new AlwaysOffcondition();
            }
            return new AlwaysOnCondition();
        }
        #endregion

        #region Reference flow parameter setting enalbled check
        /// <summary>
        /// Check whether Reference flow parameter setting can be performed.
        /// </summary>
        /// <returns>True if possible to setting</returns>

        public bool IsRefFlowEnabled()
        {
            // Reference flow applies only to SINJ or AUX with DAFC, in independent or reference
            // dual mode; this is the reverse of the pressure, velocity and makeup checks.
            return IsSINJorDAFC() && (_injDualMode == DualMode.Dual || _injDualMode == DualMode.SingleR);
        }

        /// <summary>
        /// Returns the program setting condition for the Reference flow.
        /// </summary>
        /// <returns>Setting conditions for parameter program</returns>
        public IOnOffCondition GetRefFlowPGMCondition()
        {
            if (IsRefFlowEnabled() == false)
            {
                return new AlwaysOffcondition();
            }
            return new AlwaysOnCondition();
        }
        #endregion
    }
}
