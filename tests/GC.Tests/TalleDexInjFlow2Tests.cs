/*
 * Checks the injection-line flow model and its helper calculators against fixed expected values.
 * Most tests build an InjFlow2 through Line or SplitLine, which set the column, the injector and
 * the initial control values in that order. They then call Recalculate or one Change method and
 * read back pressures and flows. The remaining tests call the static FlowCalculator conversions,
 * the restrictor and heart-cut calculators and PressConvertor directly. Derived values are
 * compared with Near, while values that should pass through unchanged, such as set pressures,
 * zeros and clamped limits, are compared exactly.
 */
using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.InjFlow2;
using Xunit;

// Part 009: the injection flow calculation. Expected values come from the formulas worked out
// independently (30 m x 0.25 mm x 0.25 um column, He, 40 C, 101.325 kPa atmosphere).
public class TalleDexInjFlow2Tests
{
    /// <summary>
    /// Atmosphere in kPa, passed to every line and to each direct conversion except the
    /// zero-atmosphere round trip in ConversionLimits.
    /// </summary>
    const float Atm = 101.325f;
    /// <summary>
    /// The return value the Change methods are expected to give for a refused argument, as opposed
    /// to 0 or 1.
    /// </summary>
    const int EInvalidArg = -2147024809;

    /// <summary>
    /// Tolerance is a relative part plus a small absolute floor, so an expected 0 still gets some
    /// slack; for expected 100 and the default rel, anything in 100 ± 0.01001 passes.
    /// </summary>
    static void Near(double expected, double actual, double rel = 1e-4)
    {
        double tol = Math.Abs(expected) * rel + 1e-5;
        Assert.InRange(actual, expected - tol, expected + tol);
    }

    // One injection line as the GC2030 gas flow wrapper (105) sets it up.
    static InjFlow2 Line(Inj_ID inj, FlowUnitType unit, CARCtrlMode mode, float press = 0, float velocity = 0,
        float carFlow = 0, float purge = 3, SPLMode split = SPLMode.Split, float ratio = 20, float total = 0)
    {
        // Each setup call must return true, so a bad setup stops the test here rather than showing
        // up later as a wrong number. All line-based expectations assume this column unless a test
        // calls SetColumnInfo again.
        var flow = new InjFlow2();
        Assert.True(flow.SetColumnInfo(40, 30, 0.25f, 0.25f, (short)ColumnType.Capillary));
        Assert.True(flow.SetInjInfo((short)inj, (short)unit, (short)CarGasType.He, Atm));
        // InitialSetting takes mode, purge, column flow, pressure, velocity, split mode, ratio and
        // total in that order, so the helper's named arguments are reordered here.
        Assert.True(flow.InitialSetting((short)mode, purge, carFlow, press, velocity, (short)split, ratio, total));
        return flow;
    }

    static InjFlow2 SplitLine(CARCtrlMode mode, float press = 0, float velocity = 0, float carFlow = 0, float ratio = 20, float total = 0)
    {
        // Purge is fixed at 3 and the mode at Split, so every SplitLine total includes 3 of purge
        // flow.
        return Line(Inj_ID.SPL, FlowUnitType.AFC_PU, mode, press, velocity, carFlow, 3, SPLMode.Split, ratio, total);
    }

    // Job: a split line in pressure control gives column velocity, column flow, split flow and
    // total flow from the inlet pressure.
    [Fact]
    public void PressureControlledSplitLineGivesTheFlowsOfItsFormulas()
    {
        var flow = SplitLine(CARCtrlMode.Press, press: 100);

        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.AccordingToControlMode));

        Near(30.757447, flow.CarrierVelocity);
        Near(1.329602, flow.CarrierFlow);
        // Split flow is ratio times column flow: 20 x 1.329602 = 26.592040. Total adds column and
        // purge: 1.329602 + 26.592040 + 3 = 30.921642.
        Near(26.592040, flow.SplitFlow);
        Near(30.921642, flow.TotalFlow);
        Near(20, flow.ActualSplitRatio);
        // Compared exactly because in pressure control the set value must come back unchanged.
        Assert.Equal(100f, flow.CarrierPress);
    }

    // Velocity and column-flow control hold their own value and solve the inlet pressure back
    // (the cubic for velocity, the square root for flow).
    [Theory]
    [InlineData(CARCtrlMode.LinerVel)]
    [InlineData(CARCtrlMode.ColmnFlow)]
    public void EachControlModeHoldsItsValueAndSolvesThePressure(CARCtrlMode mode)
    {
        // The held values are outputs of the pressure-control test, so solving back must land on
        // 100 kPa.
        var flow = mode == CARCtrlMode.LinerVel
            ? SplitLine(mode, velocity: 30.757447f)
            : SplitLine(mode, carFlow: 1.329602f);

        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.AccordingToControlMode));

        Near(100, flow.CarrierPress);
        Near(30.757447, flow.CarrierVelocity);
        Near(1.329602, flow.CarrierFlow);
    }

    // Total-flow control computes nothing on the column; only purge and total flow are tied, with
    // or without a split.
    [Theory]
    [InlineData(SPLMode.Split)]
    [InlineData(SPLMode.Direct)]
    public void FlowControlTiesOnlyPurgeAndTotalFlow(SPLMode split)
    {
        var flow = Line(Inj_ID.SPL, FlowUnitType.AFC_PU, CARCtrlMode.Flow, carFlow: 1, purge: 3, split: split, total: 10);

        // Notcalculated is the expected result here, not a failure, since flow control derives no
        // column value.
        Assert.Equal(CalcResult.Notcalculated, flow.Recalculate(CalculateMode.AccordingToControlMode));
        // Purge 12 forces the total to 12, then total 5 forces the purge to 5, while column flow
        // keeps its set value of 1.
        Assert.Equal(0, flow.ChangePurgeFlow(12, true));
        Assert.Equal(12f, flow.TotalFlow);
        Assert.Equal(0, flow.ChangeTotalFlow(5, true));
        Assert.Equal(5f, flow.PurgeFlow);
        Assert.Equal(1f, flow.CarrierFlow);
    }

    [Fact]
    public void TotalFlowOnASplitInjectorGoesToTheSplit()
    {
        var flow = SplitLine(CARCtrlMode.ColmnFlow, carFlow: 1);

        // Total 50 minus purge 3 minus column flow 1 leaves a split of 46, and a ratio of 46 / 1 =
        // 46.
        Assert.Equal(0, flow.ChangeTotalFlow(50, true));

        Assert.Equal(1f, flow.CarrierFlow);
        Near(46, flow.SplitFlow);
        Near(46, flow.SplitRatio);
        Near(50, flow.TotalFlow);

        // a total below purge + carrier takes the carrier down first
        Assert.Equal(0, flow.ChangeTotalFlow(3.5f, true));
        // Purge 3 plus column 1 exceeds 3.5, so the split goes to 0 and column flow takes the
        // remaining 0.5.
        Near(0.5, flow.CarrierFlow);
        Assert.Equal(0f, flow.SplitFlow);
        Near(3.5, flow.TotalFlow);
    }

    // Without a split everything but the purge goes to the column, and the total never drops
    // below the purge flow.
    [Fact]
    public void TotalFlowOnANonSplitInjectorGoesToTheColumn()
    {
        // A WBI line with the AFC_WBI unit is the injector without split flow.
        var flow = Line(Inj_ID.WBI, FlowUnitType.AFC_WBI, CARCtrlMode.ColmnFlow, carFlow: 1, purge: 3);

        // Total 5 minus purge 3 gives column flow 2, and ColmnFlow control then solves pressure
        // and velocity from that flow.
        Assert.Equal(0, flow.ChangeTotalFlow(5, true));
        Near(2, flow.CarrierFlow);
        Assert.Equal(0f, flow.SplitFlow);
        Near(134.877577, flow.CarrierPress);
        Near(40.821732, flow.CarrierVelocity);

        // A total of 2 is below purge 3, so column flow goes to 0 and the total is raised to the
        // purge value.
        Assert.Equal(0, flow.ChangeTotalFlow(2, true));
        Assert.Equal(0f, flow.CarrierFlow);
        Assert.Equal(3f, flow.TotalFlow);
    }

    // A split ratio of -1 takes the split from the total flow and reports the ratio it comes to.
    [Fact]
    public void SplitRatioMinusOneTakesTheSplitFromTheTotalFlow()
    {
        var flow = SplitLine(CARCtrlMode.Press, press: 100, ratio: -1, total: 30);

        // Recalculated with PressCarrier rather than AccordingToControlMode.
        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.PressCarrier));

        // 30 - 3 purge - 1.329602 column = 25.670398 split, and 25.670398 / 1.329602 gives an
        // ActualSplitRatio of about 19.306829.
        Near(25.670398, flow.SplitFlow);
        Near(19.306829, flow.ActualSplitRatio);
        Near(30, flow.TotalFlow);
    }

    [Fact]
    public void SplitRatioNeedsASplitInjectorAndAtLeastMinusOne()
    {
        var wbi = Line(Inj_ID.WBI, FlowUnitType.AFC_WBI, CARCtrlMode.ColmnFlow, carFlow: 1);
        // On a non-split injector the ratio change returns Failed cast to int, not the
        // invalid-argument code.
        Assert.Equal((int)CalcResult.Failed, wbi.ChangeSplitRatio(10, true));

        var spl = SplitLine(CARCtrlMode.ColmnFlow, carFlow: 1.5f);
        // -2 is below the lowest accepted value of -1.
        Assert.Equal(EInvalidArg, spl.ChangeSplitRatio(-2, true));
        Assert.Equal(0, spl.ChangeSplitRatio(10, true));
        // 10 x 1.5 = 15 split, and 15 + 1.5 + 3 purge = 19.5 total.
        Near(15, spl.SplitFlow);
        Near(19.5, spl.TotalFlow);
    }

    // Direct injection has no split flow; a split mode set without recalculation still counts at
    // the next recalculation.
    [Fact]
    public void DirectModeHasNoSplitFlow()
    {
        var flow = SplitLine(CARCtrlMode.Press, press: 100);

        // Passing false is expected to return 1 and to leave the work to the next Recalculate
        // call.
        Assert.Equal(1, flow.ChangeSplitMode((short)SPLMode.Direct, false));
        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.AccordingToControlMode));

        Assert.Equal(0f, flow.SplitFlow);
        // The total is column flow plus purge only: 1.329602 + 3.
        Near(4.329602, flow.TotalFlow);
    }

    [Fact]
    public void LinesThatCannotBeCalculatedAreRefused()
    {
        // A fresh object with nothing set fails outright rather than reporting Notcalculated.
        Assert.Equal(CalcResult.Failed, new InjFlow2().Recalculate(CalculateMode.AccordingToControlMode));

        var flowOnly = Line(Inj_ID.FLCN_ONLY, FlowUnitType.None, CARCtrlMode.Press, press: 100);
        // A flow-only injector without a flow unit is not calculated. With the AFC_PU unit it
        // gives the same split flow as a split line.
        Assert.Equal(CalcResult.Notcalculated, flowOnly.Recalculate(CalculateMode.AccordingToControlMode));

        var flowOnlyWithSplitUnit = Line(Inj_ID.FLCN_ONLY, FlowUnitType.AFC_PU, CARCtrlMode.Press, press: 100);
        Assert.Equal(CalcResult.Calculated, flowOnlyWithSplitUnit.Recalculate(CalculateMode.AccordingToControlMode));
        Near(26.592040, flowOnlyWithSplitUnit.SplitFlow);

        var unknownColumn = SplitLine(CARCtrlMode.Press, press: 100);
        // SetColumnInfo accepts column type 7, yet Recalculate then reports Notcalculated.
        Assert.True(unknownColumn.SetColumnInfo(40, 30, 0.25f, 0.25f, 7));
        Assert.Equal(CalcResult.Notcalculated, unknownColumn.Recalculate(CalculateMode.AccordingToControlMode));
    }

    // The values before a run recalculate the carrier by the control mode.
    [Fact]
    public void InitialMethodRecalculatesTheCarrierByTheControlMode()
    {
        var flow = SplitLine(CARCtrlMode.Press, press: 100);

        // For this pressure-controlled line, ForInitialMethod gives the same carrier values as
        // AccordingToControlMode.
        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.ForInitialMethod));

        Near(30.757447, flow.CarrierVelocity);
        Near(1.329602, flow.CarrierFlow);
    }

    [Fact]
    public void SettingsOutOfRangeAreRejected()
    {
        var flow = new InjFlow2();
        // Each of these returns false: no injector, gas ID 4, negative atmosphere, zero column
        // length and negative purge.
        Assert.False(flow.SetInjInfo((short)Inj_ID.None, (short)FlowUnitType.AFC_PU, (short)CarGasType.He, Atm));
        Assert.False(flow.SetInjInfo((short)Inj_ID.SPL, (short)FlowUnitType.AFC_PU, 4, Atm));
        Assert.False(flow.SetInjInfo((short)Inj_ID.SPL, (short)FlowUnitType.AFC_PU, (short)CarGasType.He, -1));
        Assert.False(flow.SetColumnInfo(40, 0, 0.25f, 0.25f, 0));
        Assert.False(flow.InitialSetting((short)CARCtrlMode.Press, -1, 0, 100, 0, 0, 20, 0));

        var line = SplitLine(CARCtrlMode.Press, press: 100);
        // Negative purge and negative pressure are refused, and column temperatures of 451 and
        // -100 fall outside the accepted range.
        Assert.Equal(EInvalidArg, line.ChangePurgeFlow(-1, true));
        Assert.Equal(EInvalidArg, line.ChangeCarrierPress(-1, true));
        Assert.Equal(EInvalidArg, line.ChangeColumnTemp(451, true));
        Assert.Equal(EInvalidArg, line.ChangeColumnTemp(-100, true));
        // Setting the pressure the line already has returns 1 rather than 0.
        Assert.Equal(1, line.ChangeCarrierPress(100, true));
    }

    // Oven temperature changes the viscosity; only pressure-derived modes recalculate.
    [Fact]
    public void ColumnTemperatureRecalculatesUnlessFlowControlled()
    {
        var press = SplitLine(CARCtrlMode.Press, press: 100);
        // At 100 C and the same 100 kPa, column flow falls from 1.329602 to 0.995684.
        Assert.Equal(0, press.ChangeColumnTemp(100, true));
        Near(0.995684, press.CarrierFlow);
        Near(27.448241, press.CarrierVelocity);

        var flowMode = Line(Inj_ID.SPL, FlowUnitType.AFC_PU, CARCtrlMode.Flow, press: 100, carFlow: 1);
        // In flow control the temperature change returns 1, and the set column flow stays at
        // exactly 1.
        Assert.Equal(1, flowMode.ChangeColumnTemp(100, true));
        Assert.Equal(1f, flowMode.CarrierFlow);
    }

    // The outlet pressure Px lowers the pressure drop; with no sound carrier value to start from,
    // a velocity-controlled line keeps its old Px.
    [Fact]
    public void OutletPressureLowersTheFlow()
    {
        var press = SplitLine(CARCtrlMode.Press, press: 100);
        // An outlet pressure of 20 lowers column flow at 100 kPa from 1.329602 to 1.133973.
        Assert.Equal(0, press.ChangePx(20, true));
        Near(1.133973, press.CarrierFlow);
        Near(24.989307, press.CarrierVelocity);

        // With carFlow -1, ChangePx returns 1 and Px stays at 0.
        var velocity = SplitLine(CARCtrlMode.LinerVel, velocity: 30, carFlow: -1);
        Assert.Equal(1, velocity.ChangePx(20, true));
        Assert.Equal(0f, velocity.Px);
    }

    // In backflush the pressure stays and the column values follow the new carrier gas.
    [Fact]
    public void BackflushRecalculatesFromPressureOnGasChange()
    {
        var flow = Line(Inj_ID.SPL, FlowUnitType.AFC_PU, CARCtrlMode.Flow, press: 100);
        // Set before the gas change so recalculation starts from pressure even though the line is
        // in flow control.
        flow.IsBackFlush = true;

        Assert.Equal(0, flow.ChangeGasType((short)CarGasType.N2, true));

        // N2 at the same 100 kPa gives column flow 1.471262, against 1.329602 for He.
        Near(1.471262, flow.CarrierFlow);
        Near(34.034434, flow.CarrierVelocity);
    }

    [Fact]
    public void CorrectionLengthCountsAsColumnLength()
    {
        var flow = Line(Inj_ID.SPL, FlowUnitType.AFC_PU, CARCtrlMode.Press, press: 100);
        Assert.True(flow.SetColumnInfo(40, 20, 0.25f, 0.25f, (short)ColumnType.Capillary));
        // A 20 m column plus 10 of correction length gives the same flow as the 30 m column in the
        // first test.
        flow.ColumnCorrectLength = 10;

        Assert.Equal(CalcResult.Calculated, flow.Recalculate(CalculateMode.AccordingToControlMode));

        Near(1.329602, flow.CarrierFlow);
    }

    // Velocity and flow solve back to the pressure they came from, also with an outlet pressure.
    [Fact]
    public void ConversionsInvertEachOther()
    {
        // Both forward conversions start from 150 kPa with 20 as the last argument. Each inverse
        // must return 150, and U_to_V and V_to_U are checked against the forward results.
        double u = FlowCalculator.P_to_U(150, Atm, 30, 0.25, 0.25, 40, 0, 20);
        double v = FlowCalculator.P_to_V(150, Atm, 30, 0.25, 0.25, 40, 0, 20);

        Near(150, FlowCalculator.U_to_P(u, Atm, 30, 0.25, 0.25, 40, 0, 20));
        Near(150, FlowCalculator.V_to_P(v, Atm, 30, 0.25, 0.25, 40, 0, 20));
        Near(v, FlowCalculator.U_to_V(u, Atm, 30, 0.25, 0.25, 40, 0, 20));
        Near(u, FlowCalculator.V_to_U(v, Atm, 30, 0.25, 0.25, 40, 0, 20));
    }

    [Fact]
    public void ConversionLimits()
    {
        // P_to_V gives -1 for zero length or a seventh argument of 9. P_to_U gives 0 for zero
        // diameter, or when the pressure equals the last argument. U_to_P gives 0 for a negative
        // velocity.
        Assert.Equal(-1, FlowCalculator.P_to_V(100, Atm, 0, 0.25, 0.25, 40, 0, 0));
        Assert.Equal(-1, FlowCalculator.P_to_V(100, Atm, 30, 0.25, 0.25, 40, 9, 0));
        Assert.Equal(0, FlowCalculator.P_to_U(100, Atm, 30, 0, 0.25, 40, 0, 0));
        Assert.Equal(0, FlowCalculator.P_to_U(50, Atm, 30, 0.25, 0.25, 40, 0, 50));
        Assert.Equal(0, FlowCalculator.U_to_P(-1, Atm, 30, 0.25, 0.25, 40, 0, 0));
        // An atmosphere of 0 still round-trips to 150.
        Near(150, FlowCalculator.V_to_P(FlowCalculator.P_to_V(150, 0, 30, 0.25, 0.25, 40, 0, 0), 0, 30, 0.25, 0.25, 40, 0, 0));
    }

    // Gas IDs are the carrier gas types: hydrogen is the least viscous, argon the most.
    [Fact]
    public void ViscosityFollowsTheCarrierGasType()
    {
        // The second argument is temperature; ID 4 gives 0, the same gas ID SetInjInfo refuses.
        Func<CarGasType, double> visco = gas => FlowCalculator.GetViscCoefficient((short)gas, 40);

        Assert.True(visco(CarGasType.H2) < visco(CarGasType.N2));
        Assert.True(visco(CarGasType.N2) < visco(CarGasType.He));
        Assert.True(visco(CarGasType.He) < visco(CarGasType.Ar));
        Near(22.794581, FlowCalculator.GetViscCoefficient((short)CarGasType.He, 100));
        Assert.Equal(0, FlowCalculator.GetViscCoefficient(4, 40));
    }

    // Restrictors in parallel share the flow by their conductance d^4/L, and add to the column
    // as the length of column bore with the same resistance.
    [Fact]
    public void ParallelRestrictorsShareTheColumnFlow()
    {
        var calc = new NonAPCFlowCalculator();
        // A zero length is refused.
        Assert.False(calc.SetColumnInfo(0, 0.25f, 0.25f));
        Assert.True(calc.SetColumnInfo(30, 0.25f, 0.25f));
        // Two restrictors of lengths 1 and 2 with equal diameter have conductances in ratio 2:1,
        // so column flow 3 splits into 2 and 1.
        calc.SetRestrictInfo(new System.Collections.Generic.List<float> { 1, 2 }, new System.Collections.Generic.List<float> { 0.1f, 0.1f });
        calc.ColFlow = 3;

        Near(2, calc.CalcRestrictFlow(1));
        Near(1, calc.CalcRestrictFlow(2));
        // Channels count from 1, and channel 0 gives 0.
        Assert.Equal(0f, calc.CalcRestrictFlow(0));
        Near(25.833958, calc.CalcColumnCorrectionLength());
    }

    // Heart cut: the share of column-1 flow that passes restrictor 1 into column 2.
    static HeartCutFlowCalculator HeartCut(float carrier, float apc)
    {
        var calc = new HeartCutFlowCalculator();
        Assert.True(calc.Set1stColumnInfo(30, 0.25f, 0.25f));
        Assert.True(calc.Set2ndColumnInfo(30, 0.25f, 0.25f));
        // Arrays are read at ch - 1 because restrictor channels run from 1 to 4.
        float[] length = { 0.04f, 0.08f, 0.04f, 0.5f };
        float[] diameter = { 0.17f, 0.103f, 0.28f, 0.15f };
        for (short ch = 1; ch <= 4; ch++)
            Assert.True(calc.SetRestrictInfo(ch, length[ch - 1], diameter[ch - 1]));
        // Of these settings, only CarrierPress and APCPress vary between tests.
        calc.CarrierPress = carrier;
        calc.APCPress = apc;
        calc.OvenTemp = 40;
        calc.RoomTemp = 25;
        calc.AtmPress = Atm;
        calc.GasType = (short)CarGasType.He;
        return calc;
    }

    [Fact]
    public void HeartCutRecoveryIsRestrictorFlowOverColumnFlow()
    {
        var calc = HeartCut(200, 100);

        Assert.Equal(CalcResult.Calculated, calc.Recalculate());

        Near(51.749328, calc.Recovery);
    }

    [Fact]
    public void HeartCutRecoveryIsKeptWithinPercentAndNeedsTubes()
    {
        // APC 180 is clamped to a recovery of exactly 100. APC 210, above the carrier's 200, gives
        // 0 rather than a negative share.
        var high = HeartCut(200, 180);
        Assert.Equal(CalcResult.Calculated, high.Recalculate());
        Assert.Equal(100f, high.Recovery);

        var reverse = HeartCut(200, 210);
        Assert.Equal(CalcResult.Calculated, reverse.Recalculate());
        Assert.Equal(0f, reverse.Recovery);

        // Without tube data Recalculate fails.
        Assert.Equal(CalcResult.Failed, new HeartCutFlowCalculator().Recalculate());
    }

    [Fact]
    public void HeartCutRejectsOutOfRangeInputs()
    {
        var calc = HeartCut(200, 100);

        // Channels 0 and 5 are outside 1 to 4.
        Assert.False(calc.SetRestrictInfo(0, 1, 0.1f));
        Assert.False(calc.SetRestrictInfo(5, 1, 0.1f));
        Assert.False(calc.Set1stColumnInfo(0, 0.25f, 0.25f));
        Assert.False(calc.Set2ndColumnInfo(30, 0.25f, -1));
        // A negative carrier pressure is ignored, so 200 stays and recovery matches the first
        // heart-cut test.
        calc.CarrierPress = -1;
        Assert.Equal(200f, calc.CarrierPress);
        Assert.Equal(CalcResult.Calculated, calc.Recalculate());
        Near(51.749328, calc.Recovery);
    }

    [Fact]
    public void PressureUnitsConvertThroughKilopascal()
    {
        // 100 kPa is 1 bar, so the psi and kgf results for 100 kPa and 1 bar agree. The later
        // calls convert each pair there and back to the starting value.
        Near(1, PressConvertor.kPa_to_bar(100));
        Near(14.503768, PressConvertor.kPa_to_psi(100));
        Near(1.019716, PressConvertor.kPa_to_kgf(100));
        Near(14.503768, PressConvertor.bar_to_psi(1));
        Near(1.019716, PressConvertor.psi_to_kgf(14.503768));
        Near(1, PressConvertor.kgf_to_bar(1.019716));
        Near(100, PressConvertor.psi_to_kPa(PressConvertor.kPa_to_psi(100)));
        Near(1, PressConvertor.psi_to_bar(PressConvertor.bar_to_psi(1)));
        Near(1, PressConvertor.kgf_to_psi(PressConvertor.psi_to_kgf(1)));
        Near(1, PressConvertor.bar_to_kgf(PressConvertor.kgf_to_bar(1)));
        Near(100, PressConvertor.kgf_to_kPa(PressConvertor.kPa_to_kgf(100)));
        Near(100, PressConvertor.bar_to_kPa(1));
    }
}
