/*
 * Lists the display kinds a system check result can take, in groups: consumables and device state,
 * detector checks, flow ROM, A/D and flow control checks, detector flows, baseline noise and
 * drift, and further flow groups.
 */
using System;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システム診断の結果の表示形式
    /// </summary>
    public enum ESystemCheckResultType
    {
        LCDAndFan,                    // LCD及び冷却ファン

        Septum,
        Insert,
        SeptumR,
        InsertR,
				CRG,
        HeatSensor,
        HeatSensorUsedTime,   // 消耗品交換要求
        DC,
        Environment,
        PrimePressure,
        CPU,
        
        DetROM,
        DetAD,
        DetADReferenceVoltage,
        DetHighVoltage,
        DetIgnitePulse,
        DetIgniteAction,
        DetIgniteActionR,
        ECDCell,

        CarrierGasFlow,

        FlowROMonInj,
        FlowROMonDet,
        FlowROMonAPC,

        FlowADonInj,
        FlowADonDet,
        FlowADonAPC,

        FlowControlOfCarrier,
        FlowControlOfPurge,
        FlowControlOfMakeup,
        FlowControlOfECDGas,
        FlowControlOfH2,
        FlowControlOfBID,
        FlowControlOfAir,
        FlowControlOfAPC,

        DetFlowMakeup,
        DetFlowH2,
        DetFlowAir,

        BaseLineNoise,
        BaseLineDrift,

        FlowROMonAMC,
        FlowADonAMC,
        FlowControlOfAMC,
        FlowROMonAMCLR,
        FlowADonAMCLR,
        FlowControlOfAMCLR,

        FlowROMonDetR,
        FlowADonDetR,
        FlowControlOfMakeupR,
        FlowControlOfH2R,
        FlowControlOfAirR,
        DetFlowMakeupR,
        DetFlowH2R,
        DetFlowAirR,

        /// <summary>
        /// No values are assigned explicitly, so each member's number is its position. Inserting a
        /// member before the end shifts every later number.
        /// </summary>
        AOCSyringe,
        OverHeat
    }
}
