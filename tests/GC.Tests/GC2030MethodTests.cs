/*
 * Builds GC2030 methods from hand-made configurations and checks how they behave. The tests cover
 * the units a configuration makes available, limits checked on single values and on the whole
 * method, oven-program timing and run time, XML round trips, and the mapping of external key-value
 * IDs to internal ones. Each test builds its own configuration through Configured, so no method
 * state is shared between tests. Validation either runs on the whole method or goes through
 * IsValid and RelatedValues for one value against its metadata.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// Part 108: the GC2030 method (injectors, columns, oven, detectors, autosamplers, time program)
// built for a configuration, validated, written and read as the method XML, and addressed by
// key-value IDs through the method value ID converter.
[Collection("GC2030 configuration")]
public class GC2030MethodTests
{
    // ---- a GC as the configuration leaves it: one line, split injector, FID, AOC-20i ----

    private static GCZConfigData Configured(bool onPort2 = false, bool inj2CRG = false)
    {
        // Every setting below is written into the config tree first, and UpdateMetaData is called
        // only at the end. The method built from this configuration then sees a single line with a
        // split injector, an FID and an AOC-20i.
        var config = new GCZConfigData();
        config.GCInfo.UnitType.UpdateByEnum(EGCZModel.GC2030);
        config.GCConfig.GCCRG.EnableInj2CRG.UpdateByBoolValue(inj2CRG);

        // onPort2 moves the same line-1 injector from Inj1 to Inj2. The heater port follows it, so
        // only the physical port changes while the line stays Line1.
        var inj = onPort2 ? config.Modules.GCInjs.Inj2 : config.Modules.GCInjs.Inj1;
        inj.LineNo.UpdateByEnum(ELineNo.Line1);
        inj.Name.UpdateByStringValue("SPL1");
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Heater.Port.UpdateByEnum(onPort2 ? HeaterPort.INJ2 : HeaterPort.INJ1);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.SPL);
        inj.InjFlowCtrl.FlowType.UpdateByEnum(FlowUnitType.AFC_PU);
        inj.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);

        var det = config.Modules.GCDets.Det1;
        det.LineNo.UpdateByEnum(ELineNo.Line1);
        det.Name.UpdateByStringValue("FID1");
        det.UnitType.UpdateByEnum(Det_ID.FID);
        det.Flow.APCType.UpdateByEnum(FlowUnitType.DAPC_FID);
        det.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);

        var aoc = config.Modules.GCAutoSamplers.AOC20i;
        aoc.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
        aoc.LineNo.UpdateByEnum(ELineNo.Line1);

        // Refreshes the metadata after all settings are in place, so limits that depend on them,
        // such as the CRG-dependent injector range, use the final values.
        config.UpdateMetaData();
        return config;
    }

    private static GCZConfigData ConfiguredOnPort2(bool inj2CRG = false)
    {
        return Configured(true, inj2CRG);
    }

    private static bool IsValid(IIDData data, double value)
    {
        // Wraps the candidate number in a DoubleValue carrying the data's own ID, asks the data's
        // validator, and keeps only the pass or fail flag.
        return data.Validate(new DoubleValue(data.GetID(), value)).GetResult();
    }

    private static List<IValueAbstruct> RelatedValues(GCZMethodData method, IMetaDataDependent dependent)
    {
        var searcher = new DataSearchService();
        // Looks up each ID the dependent value declares in the method tree and collects the
        // current values. The Validate overload that takes them can then apply limits that depend
        // on other settings, such as a column's MaxTemp or UseCRG.
        return dependent.GetRelatedIDs().Select(id => searcher.Find(method, id).GetValue()).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void AMethodIsBuiltForItsConfigurationValidatedAndReadBackFromItsXml()
    {
        // The constructor takes the configuration, and each unit method is available only when the
        // configuration has that unit. That is why Inj2Method is not available here.
        var method = new GCZMethodData(Configured());
        Assert.True(method.InjsMethod.Inj1Method.IsAvailable());
        Assert.False(method.InjsMethod.Inj2Method.IsAvailable());
        Assert.True(method.ColumnsMethod.Column1.IsAvailable());
        Assert.True(method.DetsMethod.Det1Method.IsAvailable());

        method.InjsMethod.Inj1Method.Temp.UpdateByDoubleValue(250);
        method.ColumnsMethod.Column1.Length.UpdateByDoubleValue(30);
        var oven = method.OvenMethod.TempProgram;
        // A row is built from rate, final temperature and hold time, and must be added to Elements
        // to become part of the program.
        oven.Elements.Add(oven.Elements.CreateNewRow(10f, 150f, 2f));
        Assert.True(method.Validate().GetResult());

        string xml = method.GetXmlValue();
        // The length written as 30.0 comes out in the XML as the text "30" under its own
        // Column1_Length element.
        Assert.Equal("30", XElement.Parse(xml).Descendants("Column1_Length").Single().Value);

        // Reading starts from a default method, and the configuration is read back out of the same
        // XML, which the injector type check below relies on.
        var loaded = (GCZMethodData)new GCZMethodData().CreateChangedByXML(xml);

        // AreSame compares the whole value trees, so every setting survived the round trip, not
        // just the ones checked afterwards.
        Assert.True(loaded.GetValue().AreSame(method.GetValue()));
        Assert.Equal(Inj_ID.SPL, loaded.ConfigData.Modules.GCInjs.Inj1.UnitType.GetEnumValue());
        Assert.Equal(250, loaded.InjsMethod.Inj1Method.Temp.GetDoubleValue());
        // 25 to 150 at 10 per minute, then held 2 minutes.
        Assert.Equal(14.5, loaded.OvenMethod.TempProgram.TotalTime.GetDoubleValue());
        Assert.True(loaded.Validate().GetResult());
    }

    [Fact]
    public void TheIDConverterAddressesAnInjectorByItsPortWhateverLineItIsOn()
    {
        // Port 2's injector sits on line 1, so its method is Inj1Method inside.
        var method = new GCZMethodData(ConfiguredOnPort2());
        var converter = new GCZMethodValueIDConverter(method);
        Assert.Equal("Inj1Method_Temp", converter.ToInternal("Inj2Method_Temp"));
        Assert.Equal("Inj2Method_Temp", converter.ToExternal("Inj1Method_Temp"));

        var resources = new UCResources(converter, method);
        // Setting through UCResources passes the external ID through the converter before the
        // value lands in the method.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueDouble("Inj2Method_Temp", 230.0)).ResourceResult);
        Assert.Equal(230.0, method.InjsMethod.Inj1Method.Temp.GetDoubleValue());

        IUCKeyValue read;
        // Reading translates the ID back, so the caller sees the port-based name it asked for.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Inj2Method_Temp", out read).ResourceResult);
        Assert.Equal("Inj2Method_Temp", read.ID);
        Assert.Equal(230.0, ((IUCKeyValueDouble)read).Value);

        // 500 is above the 450 limit, so the set is refused and the earlier 230 stays in place.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new UCKeyValueDouble("Inj2Method_Temp", 500.0)).ResourceResult);
        Assert.Equal(230.0, method.InjsMethod.Inj1Method.Temp.GetDoubleValue());
    }

    // ---- limits the method checks ----

    [Fact]
    public void InjectorTemperatureGoesBelowZeroOnlyOnPort2WithItsCRG()
    {
        var port1 = new GCZMethodData(Configured()).InjsMethod.Inj1Method.Temp;
        // The upper limit of 450 is inclusive, so 450 passes and 450.1 fails. Without the port-2
        // CRG the lower limit is 0, so -1 fails.
        Assert.True(IsValid(port1, 450));
        Assert.False(IsValid(port1, 450.1));
        Assert.False(IsValid(port1, -1));

        Assert.False(IsValid(new GCZMethodData(ConfiguredOnPort2(false)).InjsMethod.Inj1Method.Temp, -99));
        // The same -99 fails on port 2 when the CRG is disabled and passes only when EnableInj2CRG
        // is set.
        Assert.True(IsValid(new GCZMethodData(ConfiguredOnPort2(true)).InjsMethod.Inj1Method.Temp, -99));
    }

    [Fact]
    public void AnOvenProgramMovesTheWayItsRatesSayAndSetsTheRunTime()
    {
        var method = new GCZMethodData(Configured());
        var rows = method.OvenMethod.TempProgram.Elements;
        rows.Add(rows.CreateNewRow(10f, 150f, 2f));
        // The second row has a negative rate, so it cools from 150 to 100 at 20 per minute. That
        // takes 50 / 20 = 2.5 minutes, plus a 1-minute hold.
        rows.Add(rows.CreateNewRow(-20f, 100f, 1f));
        Assert.True(method.Validate().GetResult());
        // 12.5 + 2 up, 2.5 + 1 down.
        Assert.Equal(18.0, method.OvenMethod.TempProgram.TotalTime.GetDoubleValue());

        // The run lasts as long as the longest of the programs and the detector end (60 min)...
        Assert.Equal(60.0, method.GetMethodRunTimeMin());
        // ...unless the oven program is linked to the acquisition time.
        method.OvenMethod.TempProgram.LinkToAcq.UpdateByBoolValue(true);
        // Once linked to acquisition, the 18-minute oven program alone sets the run time.
        Assert.Equal(18.0, method.GetMethodRunTimeMin());

        // The program is at 100 at this point, so a positive rate towards 90 cannot reach its
        // target, and the whole method fails with the program message.
        rows.Add(rows.CreateNewRow(10f, 90f, 1f));
        var result = method.Validate();
        Assert.False(result.GetResult());
        Assert.Equal("The program is not valid.", result.GetMessage());

        // A zero rate must keep the temperature.
        var flat = new GCZMethodData(Configured());
        var flatRows = flat.OvenMethod.TempProgram.Elements;
        // The program starts at 25, so a zero rate to 25 holds the temperature and is valid. A
        // zero rate to 120 would need a change it cannot make.
        flatRows.Add(flatRows.CreateNewRow(0f, 25f, 1f));
        Assert.True(flat.Validate().GetResult());
        flatRows.Add(flatRows.CreateNewRow(0f, 120f, 1f));
        Assert.False(flat.Validate().GetResult());
    }

    [Fact]
    public void TheDetectorDelayCannotPassTheAcquisitionEnd()
    {
        var method = new GCZMethodData(Configured());
        var acq = method.DetsMethod.Det1Method.AcqInfo;
        // A 70-minute delay is past the default 60-minute acquisition end. The message quotes the
        // allowed range, 0.00 to 60.00.
        acq.DelayTime.UpdateByDoubleValue(70);

        var result = method.Validate();
        Assert.False(result.GetResult());
        Assert.Contains("0.00 to 60.00", result.GetMessage());

        // Moving the end to 80 widens the range, so the same 70-minute delay now passes.
        acq.EndTime.UpdateByDoubleValue(80);
        Assert.True(method.Validate().GetResult());
    }

    [Fact]
    public void TheOvenTemperatureIsCappedByTheCoolestColumnAndGoesBelowZeroWithCRG()
    {
        var method = new GCZMethodData(Configured());
        var oven = method.OvenMethod.Temp;
        // The column's MaxTemp of 325 becomes the oven's upper limit. 325 passes and 325.1 fails.
        method.ColumnsMethod.Column1.MaxTemp.UpdateByDoubleValue(325);

        var related = RelatedValues(method, oven);
        Assert.True(oven.Validate(related, new DoubleValue(oven.GetID(), 325)).GetResult());
        Assert.False(oven.Validate(related, new DoubleValue(oven.GetID(), 325.1)).GetResult());
        Assert.False(oven.Validate(related, new DoubleValue(oven.GetID(), -50)).GetResult());

        method.OvenMethod.UseCRG.UpdateByBoolValue(true);
        // The related values are gathered again after UseCRG is set. With the CRG in use, -50
        // passes, where it failed before.
        Assert.True(oven.Validate(RelatedValues(method, oven), new DoubleValue(oven.GetID(), -50)).GetResult());
    }

    [Fact]
    public void ATimeProgramArgumentIsLimitedByItsCommand()
    {
        var config = ConfiguredOnPort2(true);
        // A time-program line is built straight from the configuration's modules, relays and CRG
        // settings. The argument limits it offers therefore depend on that configuration, here
        // port 2 with its CRG.
        var line = new TimeProgramElement("TP", config.Modules, config.GCConfig.Relays, config.GCConfig.GCCRG, false);
        // Only the named commands of type TimeProgramNamedString carry a code, and For searches
        // those.
        var commands = line.Command.GetNamedValues().OfType<TimeProgramNamedString>().ToList();

        IIDMetaData For(WSTimeProgramCode code)
        {
            var command = commands.First(one => one.GetCode() == code);
            // Picks the first command with the given code and asks the argument for its metadata,
            // given that command as the selected value. The limits therefore come from the
            // command, not from the argument itself.
            return line.Arg.GetMetaData(new List<IValueAbstruct> { new StringValue(line.Command.GetID(), command.GetValue()) });
        }

        var relay = For(WSTimeProgramCode.Relay91);
        // For relay 91 the argument passes at 1 and fails at 2.
        Assert.True(relay.Validate(new DoubleValue(line.Arg.GetID(), 1)).GetResult());
        Assert.False(relay.Validate(new DoubleValue(line.Arg.GetID(), 2)).GetResult());

        // Injector heater on port 2 with its CRG: -99 to 450.
        var injTemp = For(WSTimeProgramCode.InjTemperature);
        Assert.True(injTemp.Validate(new DoubleValue(line.Arg.GetID(), -99)).GetResult());
        Assert.False(injTemp.Validate(new DoubleValue(line.Arg.GetID(), 450.1)).GetResult());

        // Stop gets its own metadata type rather than a numeric range.
        Assert.IsType<TimeProgramStopData>(For(WSTimeProgramCode.Stop));
        // A command string that matches no command gives no metadata at all.
        Assert.Null(line.Arg.GetMetaData(new List<IValueAbstruct> { new StringValue(line.Command.GetID(), "Inj9__None") }));
    }

    [Fact]
    public void TheVialRangeFollowsTheAutoInjectorAndItsTurret()
    {
        var config = Configured();
        var method = new GCZMethodData(config);
        Assert.Equal(15, ((GCVialInfo)method.GetVialInfo(ELineNo.Line1)).GetMaxNo());

        method.AOCsMethod.AOC1Method.Advanced.Use3SolventVials.UpdateByEnum(AOCSolventVialNum.Vial_3);
        Assert.Equal(11, ((GCVialInfo)method.GetVialInfo(ELineNo.Line1)).GetMaxNo());

        config.Modules.GCAutoSamplers.AOC20i.RackType.UpdateByEnum(AOCTurretType.Long);
        // The turret type is a configuration setting, so a new method is built from the changed
        // configuration, and its range drops to 6.
        var longTurret = new GCZMethodData(config);
        Assert.Equal(6, ((GCVialInfo)longTurret.GetVialInfo(ELineNo.Line1)).GetMaxNo());

        string error;
        // Vial 12 is above the 11 allowed once three solvent vials are used.
        Assert.False(method.GetVialInfo(ELineNo.Line1).Validate("12", out error));
        // Line 2 does not exist on this GC: no autosampler, so any vial passes.
        Assert.True(method.GetVialInfo(ELineNo.Line2).Validate("999", out error));
    }

    [Fact]
    public void AChangedCopyOfAnOvenProgramLeavesTheMethodItCameFromAlone()
    {
        var method = new GCZMethodData(Configured());
        method.OvenMethod.Temp.UpdateByDoubleValue(50);
        var other = new GCZMethodData(Configured());
        other.OvenMethod.Temp.UpdateByDoubleValue(120);

        var rows = method.OvenMethod.TempProgram.Elements;
        // CreateChanged returns a new set of rows holding the other method's rows. The check below
        // shows the source method's oven temperature stays at 50 rather than taking the other's
        // 120.
        var copy = rows.CreateChanged(other.OvenMethod.TempProgram.Elements.GetValue());

        Assert.True(copy.GetValue().AreSame(other.OvenMethod.TempProgram.Elements.GetValue()));
        Assert.Equal(50, method.OvenMethod.Temp.GetDoubleValue());
        // Changing the whole temperature program the same way also leaves the method's own oven
        // temperature at 50.
        method.OvenMethod.TempProgram.CreateChanged(other.OvenMethod.TempProgram.GetValue());
        Assert.Equal(50, method.OvenMethod.Temp.GetDoubleValue());
    }

    // ---- reading method XML ----

    [Fact]
    public void MethodXmlThatCannotBeReadGivesTheCurrentMethodAndAnotherConfigurationRebuildsIt()
    {
        var method = new GCZMethodData(Configured());
        method.InjsMethod.Inj1Method.Temp.UpdateByDoubleValue(222);

        // Both an empty string and unreadable XML give back a method equal to the current one,
        // including its 222.
        Assert.True(method.CreateChangedByXML("").GetValue().AreSame(method.GetValue()));
        Assert.True(method.CreateChangedByXML("<GCZMethod><broken>").GetValue().AreSame(method.GetValue()));

        // A method saved for a GC with its injector on port 2 brings that configuration along.
        var other = new GCZMethodData(ConfiguredOnPort2());
        // XML from the port-2 configuration rebuilds the method for that configuration. Inj1Method
        // then reports Inj2, and the temperature is the other method's default of 25, not 222.
        var loaded = (GCZMethodData)method.CreateChangedByXML(other.GetXmlValue());
        Assert.Equal(InjNo.Inj2, loaded.InjsMethod.Inj1Method.GetInjNo());
        Assert.Equal(25, loaded.InjsMethod.Inj1Method.Temp.GetDoubleValue());

        // Update with the other method's values changes this method's configuration in the same
        // way.
        method.Update(other.GetValue());
        Assert.Equal(InjNo.Inj2, method.InjsMethod.Inj1Method.GetInjNo());
    }

    [Fact]
    public void IDsTheConverterCannotPlacePassThroughUnchanged()
    {
        var converter = new GCZMethodValueIDConverter(new GCZMethodData(Configured()));

        // Names whose unit number is not a known port, such as InjX, Inj3 or an AFT unit, come
        // back unchanged, and so does a bare unit name with no field. Oven and AOC IDs also pass
        // through unchanged in the external direction.
        Assert.Equal("InjXMethod_Temp", converter.ToInternal("InjXMethod_Temp"));
        Assert.Equal("Inj3Method_Temp", converter.ToInternal("Inj3Method_Temp"));
        Assert.Equal("AFT1Method_BF", converter.ToInternal("AFT1Method_BF"));
        Assert.Equal("Inj1Method", converter.ToInternal("Inj1Method"));
        Assert.Equal("Oven_Temp", converter.ToExternal("Oven_Temp"));
        Assert.Equal("AOC1Method_InjMode", converter.ToExternal("AOC1Method_InjMode"));
    }
}
