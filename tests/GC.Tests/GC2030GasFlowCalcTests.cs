using System;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Xunit;

// Part 105: the GC2030 gas flow calculation. GC2GasFlowCalc feeds a method's column, oven
// temperature, carrier gas and setpoints into 009's InjFlow2 (and a BID's discharge gas flow
// through 008's instrument tool); GasFlowCalcValueProvider carries method edits into it and the
// results back out. Expected numbers are the carrier formulas (P->U, P->V, V->P, U->P) worked
// out by hand for a 30 m x 0.25 mm x 0.25 um column at 101.325 kPa atmosphere.
[Collection("GC2030 configuration")]
public class GC2030GasFlowCalcTests
{
    // ---- a GC as the configuration leaves it: split injector on an AFC, one detector ----

    private static GCZConfigData Configured(CarGasType gas = CarGasType.He, Det_ID detector = Det_ID.FID, bool twoLines = false)
    {
        var config = new GCZConfigData();
        config.GCInfo.UnitType.UpdateByEnum(EGCZModel.GC2030);
        AddInjector(config.Modules.GCInjs.Inj1, ELineNo.Line1, HeaterPort.INJ1, CARPort.Car1, gas);
        if (twoLines)
        {
            AddInjector(config.Modules.GCInjs.Inj2, ELineNo.Line2, HeaterPort.INJ2, CARPort.Car2, gas);
            config.Modules.NumberOfLines.UpdateByIntValue(2);
        }

        var det = config.Modules.GCDets.Det1;
        det.LineNo.UpdateByEnum(ELineNo.Line1);
        det.Name.UpdateByStringValue("DET1");
        det.UnitType.UpdateByEnum(detector);
        det.Flow.APCType.UpdateByEnum(detector == Det_ID.BID ? FlowUnitType.DAPC_BID : FlowUnitType.DAPC_FID);
        det.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);

        config.UpdateMetaData();
        return config;
    }

    private static void AddInjector(InjModuleConfig inj, ELineNo line, HeaterPort heater, CARPort port, CarGasType gas)
    {
        inj.LineNo.UpdateByEnum(line);
        inj.Name.UpdateByStringValue("SPL" + (int)line);
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Heater.Port.UpdateByEnum(heater);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.SPL);
        inj.InjFlowCtrl.FlowType.UpdateByEnum(FlowUnitType.AFC_PU);
        inj.InjFlowCtrl.FlowPort.UpdateByEnum(port);
        ((EnumDataSimple<CarGasType>)inj.CarrierGasType).UpdateByEnum(gas);
    }

    // Oven 50 C; every line: 30 m x 0.25 mm x 0.25 um, pressure control at 100 kPa, split 20, purge 3.
    private static GCZMethodData Method(GCZConfigData config)
    {
        var method = new GCZMethodData(config);
        method.OvenMethod.Temp.UpdateByDoubleValue(50);
        foreach (ELineNo line in new[] { ELineNo.Line1, ELineNo.Line2 })
        {
            GCLineModuleMethodData lineMethod = method.GetLineMethodData(line);
            if (!lineMethod.Inj.IsAvailable())
            {
                continue;
            }
            lineMethod.Column.Length.UpdateByDoubleValue(30);
            lineMethod.Column.Diameter.UpdateByDoubleValue(0.25);
            lineMethod.Column.Thickness.UpdateByDoubleValue(0.25);
            lineMethod.Inj.InjMode.UpdateByEnum(SPLMode.Split);
            var carrier = lineMethod.Inj.CarrierGas;
            carrier.FlowCtrlMode.UpdateByEnum(CARCtrlMode.Press);
            carrier.Pressure.UpdateByDoubleValue(100);
            carrier.PurgeFlow.UpdateByDoubleValue(3);
            carrier.SplitRatio.UpdateByDoubleValue(20);
        }
        return method;
    }

    private static GCZMethodData Method(CarGasType gas = CarGasType.He, Det_ID detector = Det_ID.FID)
    {
        return Method(Configured(gas, detector));
    }

    private static float Get(GC2GasFlowCalc calc, GasFlowParamID id, short line = 1)
    {
        float value;
        Assert.True(calc.GetParameter(line, id, out value, false, 0.001f));
        return value;
    }

    private static double Read(IValueProvider provider, IIDData data)
    {
        return ((IValueDouble)provider.CreateUpdated(data.GetValue())).GetValue();
    }

    private static IValueAbstruct Double(IIDData data, double value)
    {
        return new DoubleValue(data.GetID(), value);
    }

    // ---- jobs ----

    [Fact]
    public void TheLinesColumnAndCarrierGasGiveTheVelocityAndFlowsOfTheCarrierFormulas()
    {
        // As the driver does before a download: velocity per line from the method.
        var helium = new GC2GasFlowCalc(Method(CarGasType.He));
        Assert.Equal(100f, Get(helium, GasFlowParamID.ID_CARRIERPRESS));
        Assert.Equal(30.145543, Get(helium, GasFlowParamID.ID_VELOCITY), 3);
        Assert.Equal(1.262805, Get(helium, GasFlowParamID.ID_COLUMNFLOW), 4);
        // Split flow is 20 x column flow; total adds the column and purge flows.
        Assert.Equal(25.256098, Get(helium, GasFlowParamID.ID_SPLITFLOW), 3);
        Assert.Equal(29.518903, Get(helium, GasFlowParamID.ID_TOTALFLOW), 3);

        // Nitrogen's viscosity gives other values for the same column and pressure.
        var nitrogen = new GC2GasFlowCalc(Method(CarGasType.N2));
        Assert.Equal(33.231726, Get(nitrogen, GasFlowParamID.ID_VELOCITY), 3);
        Assert.Equal(1.392086, Get(nitrogen, GasFlowParamID.ID_COLUMNFLOW), 4);
    }

    [Fact]
    public void AGasFlowAdjustedMethodCarriesTheCalculatedVelocityAndFlows()
    {
        // As the process interface adjusts a method: the default provider re-rooted on it.
        GCZMethodData method = Method();
        IValueProvider provider = new DefaultValueProviderFactory().Create().CreateChanged(method);
        method.InitializeBy(provider);

        var carrier = method.InjsMethod.Inj1Method.CarrierGas;
        Assert.Equal(100, carrier.Pressure.GetDoubleValue(), 3);
        Assert.Equal(30.1, carrier.LinearVelocity.GetDoubleValue(), 1);
        Assert.Equal(1.26, carrier.ColumnFlow.GetDoubleValue(), 2);
        Assert.Equal(29.5, carrier.TotalFlow.GetDoubleValue(), 1);
    }

    [Fact]
    public void AnEditedSetpointRecalculatesTheOtherValuesOfItsLine()
    {
        GCZMethodData method = Method();
        var provider = new GasFlowCalcValueProvider(method);
        var carrier = method.InjsMethod.Inj1Method.CarrierGas;

        var related = provider.Update(Double(carrier.Pressure, 150));

        Assert.Contains(carrier.ColumnFlow.GetID(), related);
        Assert.Contains(carrier.LinearVelocity.GetID(), related);
        Assert.Contains(method.ColumnsMethod.Column1.Length.GetID(), related);
        Assert.DoesNotContain(carrier.Pressure.GetID(), related);
        Assert.Equal(44.198361, Read(provider, carrier.LinearVelocity), 3);
        Assert.Equal(2.207144, Read(provider, carrier.ColumnFlow), 4);
    }

    [Fact]
    public void ABIDsDischargeGasFlowSetsTheColumnOutletPressureThroughTheInstrumentTool()
    {
        // A BID on the line: its discharge gas flow (default 50 mL/min) becomes the outlet
        // pressure 50 / 3.633 = 13.763 kPa, so less carrier passes at the same inlet pressure.
        GCZMethodData method = Method(detector: Det_ID.BID);
        var provider = new GasFlowCalcValueProvider(method);
        var carrier = method.InjsMethod.Inj1Method.CarrierGas;
        Assert.Equal((short)PxMode.PX_BID, new GC2GasFlowCalc(method).GetPxMode(1));
        Assert.Equal(26.291747, Read(provider, carrier.LinearVelocity), 3);
        Assert.Equal(1.138530, Read(provider, carrier.ColumnFlow), 4);

        // 36.33 mL/min gives 10 kPa at the outlet.
        provider.Update(Double(method.DetsMethod.Det1Method.DischGasFlow, 36.33));
        Assert.Equal(27.362527, Read(provider, carrier.LinearVelocity), 3);
    }

    // ---- rules: setpoints, column, oven and atmosphere ----

    [Fact]
    public void EachSetpointHoldsItsOwnQuantityAndTheOthersFollowTheFormulas()
    {
        var calc = new GC2GasFlowCalc(Method());

        calc.ChangeParameter(1, GasFlowParamID.ID_VELOCITY, 40f, true);
        Assert.Equal(40f, Get(calc, GasFlowParamID.ID_VELOCITY));
        Assert.Equal(134.843114, Get(calc, GasFlowParamID.ID_CARRIERPRESS), 2);
        Assert.Equal(1.898844, Get(calc, GasFlowParamID.ID_COLUMNFLOW), 3);

        calc.ChangeParameter(1, GasFlowParamID.ID_COLUMNFLOW, 2f, true);
        Assert.Equal(2f, Get(calc, GasFlowParamID.ID_COLUMNFLOW));
        Assert.Equal(139.921204, Get(calc, GasFlowParamID.ID_CARRIERPRESS), 2);
        Assert.Equal(41.412110, Get(calc, GasFlowParamID.ID_VELOCITY), 3);

        // A split ratio setpoint moves the split and total flows only.
        calc.ChangeParameter(1, GasFlowParamID.ID_SPLITRATIO, 50f, true);
        Assert.Equal(100f, Get(calc, GasFlowParamID.ID_SPLITFLOW), 3);
        Assert.Equal(105f, Get(calc, GasFlowParamID.ID_TOTALFLOW), 3);
        Assert.Equal(2f, Get(calc, GasFlowParamID.ID_COLUMNFLOW));
    }

    [Fact]
    public void TheOvenTemperatureReachesEveryLineAndAColumnChangeOnlyItsOwn()
    {
        var calc = new GC2GasFlowCalc(Method(Configured(twoLines: true)));
        Assert.Equal(30.145543, Get(calc, GasFlowParamID.ID_VELOCITY, 2), 3);

        calc.ChangeParameter(1, GasFlowParamID.ID_COLUMNTEMP, 100f, true);
        Assert.Equal(27.448241, Get(calc, GasFlowParamID.ID_VELOCITY, 1), 3);
        Assert.Equal(27.448241, Get(calc, GasFlowParamID.ID_VELOCITY, 2), 3);

        // Half the length at 100 C, 100 kPa: velocity doubles to 54.896, flow to 1.99137.
        calc.ChangeParameter(1, GasFlowParamID.ID_COLUMN_LENGTH, 15f, true);
        Assert.Equal(54.896481, Get(calc, GasFlowParamID.ID_VELOCITY, 1), 3);
        Assert.Equal(1.991367, Get(calc, GasFlowParamID.ID_COLUMNFLOW, 1), 4);
        Assert.Equal(27.448241, Get(calc, GasFlowParamID.ID_VELOCITY, 2), 3);
    }

    [Fact]
    public void AtmosphericPressureIsTakenOnlyForAllLinesAtOnce()
    {
        var calc = new GC2GasFlowCalc(Method());

        calc.ChangeParameter(1, GasFlowParamID.ID_ATMPRESS, 90f, true);
        Assert.Equal(30.145543, Get(calc, GasFlowParamID.ID_VELOCITY), 3);

        calc.ChangeParameter(-1, GasFlowParamID.ID_ATMPRESS, 90f, true);
        Assert.Equal(29.968411, Get(calc, GasFlowParamID.ID_VELOCITY), 3);
        Assert.Equal(1.168298, Get(calc, GasFlowParamID.ID_COLUMNFLOW), 4);
    }

    [Fact]
    public void TheControlModeDecidesWhatHoldsWhenTheOvenTemperatureChanges()
    {
        GCZMethodData method = Method();
        var provider = new GasFlowCalcValueProvider(method);
        var carrier = method.InjsMethod.Inj1Method.CarrierGas;
        var velocityMode = new StringValue(carrier.FlowCtrlMode.GetID(), CARCtrlMode.LinerVel.ToString());

        // An unknown mode name is ignored: pressure still holds at 100 kPa.
        provider.Update(new StringValue(carrier.FlowCtrlMode.GetID(), "NoSuchMode"));
        provider.Update(Double(method.OvenMethod.Temp, 100));
        Assert.Equal(100, Read(provider, carrier.Pressure), 3);
        Assert.Equal(27.448241, Read(provider, carrier.LinearVelocity), 3);

        // Under velocity control the velocity holds and the pressure is solved for it.
        provider.Update(velocityMode);
        Assert.Equal(CARCtrlMode.LinerVel.ToString(), ((IValueString)provider.CreateUpdated(carrier.FlowCtrlMode.GetValue())).GetValue());
        provider.Update(Double(method.OvenMethod.Temp, 50));
        Assert.Equal(27.448241, Read(provider, carrier.LinearVelocity), 3);
        Assert.Equal(90.652776, Read(provider, carrier.Pressure), 2);
    }

    [Fact]
    public void AnAFTOnAnAPCPortPutsItsAPCPressureAtTheColumnOutletAndBackflushes()
    {
        var config = Configured();
        var aft = config.Modules.GCAFTs.AFT1;
        aft.LineNo.UpdateByEnum(ELineNo.Line1);
        aft.UnitType.UpdateByEnum(AFTType.BackFlash);
        aft.APCPort.UpdateByEnum(FlowPort_General.AUX_APC1);
        aft.Restrictors.Restrictor1.Length.UpdateByDoubleValue(1.0);
        aft.Restrictors.Restrictor1.InnerDiameter.UpdateByDoubleValue(0.1);
        config.UpdateMetaData();
        GCZMethodData method = Method(config);
        AFTMethod aftMethod = method.GetLineMethodData(ELineNo.Line1).AFT;
        var calc = new GC2GasFlowCalc(method);

        // The APC pressure (default 40 kPa) is the column outlet pressure.
        Assert.Equal((short)PxMode.PX_AFT, calc.GetPxMode(1));
        Assert.Equal(1, calc.GetRestrictNum(1));
        Assert.Equal(40f, Get(calc, GasFlowParamID.ID_AFT_APCPRESS));
        Assert.Equal(18.555893, Get(calc, GasFlowParamID.ID_VELOCITY), 3);
        Assert.Equal(0.857823, Get(calc, GasFlowParamID.ID_COLUMNFLOW), 4);

        // Backflush: 20 kPa at the inlet against 150 kPa at the APC drives the column backwards;
        // the dead time is the column length over that speed, in minutes.
        float velocityBF = Get(calc, GasFlowParamID.ID_AFT_BFVELOCITY);
        Assert.True(velocityBF < 0);
        Assert.True(Get(calc, GasFlowParamID.ID_AFT_BFFLOW) < 0);
        Assert.Equal(30 * 100 / -velocityBF / 60, Get(calc, GasFlowParamID.ID_AFT_DEADTIME), 4);

        // The back-flush outputs are read from the calculator only: an edit is ignored.
        var provider = new GasFlowCalcValueProvider(method);
        provider.Update(Double(aftMethod.BackFlush.DeadTimeBF, 99));
        Assert.Equal(30 * 100 / -velocityBF / 60, Read(provider, aftMethod.BackFlush.DeadTimeBF), 4);
    }

    // ---- rules: what the calculator refuses ----

    [Fact]
    public void LinesStepsAndIDsOutsideTheCalculatorAreRefused()
    {
        var calc = new GC2GasFlowCalc(Method());
        float value;

        Assert.False(calc.GetParameter(2, GasFlowParamID.ID_VELOCITY, out value, false, 0.1f));
        Assert.Equal(0f, value);
        Assert.False(calc.GetParameter(3, GasFlowParamID.ID_VELOCITY, out value, false, 0.1f));
        Assert.False(calc.GetParameter(1, GasFlowParamID.ID_VELOCITY, out value, false, 0f));
        Assert.Equal(0f, value);
        Assert.False(calc.GetParameter(1, GasFlowParamID.ID_DISCHARGEDGASFLOW, out value, false, 0.1f));

        Assert.Equal("Line is incorrect.", Assert.Throws<InvalidOperationException>(
            () => calc.ChangeParameter(3, GasFlowParamID.ID_CARRIERPRESS, 150f, true)).Message);
        Assert.Equal("Line is not exist.", Assert.Throws<InvalidOperationException>(
            () => calc.ChangeParameter(2, GasFlowParamID.ID_CARRIERPRESS, 150f, true)).Message);
        Assert.Equal(100f, Get(calc, GasFlowParamID.ID_CARRIERPRESS));
    }

    [Fact]
    public void DecimalAdjustmentRoundsToTheStepHalfAwayFromZero()
    {
        var calc = new GC2GasFlowCalc(Method());
        float value;
        Assert.True(calc.GetParameter(1, GasFlowParamID.ID_VELOCITY, out value, true, 0.1f));
        Assert.Equal(30.1f, value);
        Assert.True(calc.GetParameter(1, GasFlowParamID.ID_VELOCITY, out value, true, 0.01f));
        Assert.Equal(30.15f, value);

        float negative = -1.25f;
        calc.RoundValue(ref negative, 0.1f);
        Assert.Equal(-1.3f, negative);
        float tiny = 1.2345f;
        calc.RoundValue(ref tiny, 0f);
        Assert.Equal(1.2345f, tiny);
    }

    [Fact]
    public void TheValueProviderAnswersOnlyForTheValuesItTracks()
    {
        GCZMethodData method = Method();
        var provider = new GasFlowCalcValueProvider(method);
        var carrier = method.InjsMethod.Inj1Method.CarrierGas;

        var untracked = new DoubleValue("Inj1Method_Temp", 250);
        Assert.Empty(provider.Update(untracked));
        Assert.Same(untracked, provider.CreateUpdated(untracked));
        Assert.DoesNotContain(method.InjsMethod.Inj2Method.CarrierGas.Pressure.GetID(), provider.GetAllRelatedIDList());

        // A value of the wrong kind for a tracked ID leaves the calculation as it was.
        provider.Update(new StringValue(carrier.Pressure.GetID(), "150"));
        Assert.Equal(30.145543, Read(provider, carrier.LinearVelocity), 3);

        // A whole method re-roots the provider on that method.
        GCZMethodData nitrogen = Method(CarGasType.N2);
        IValueProvider changed = provider.CreateChanged(nitrogen);
        Assert.Equal(33.231726, Read(changed, nitrogen.InjsMethod.Inj1Method.CarrierGas.LinearVelocity), 3);
    }
}
