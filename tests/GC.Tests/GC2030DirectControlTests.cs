/*
 * Tests command composition and execution against a demo instrument opened on the demo port.
 * Configured builds one configuration, OpenDemo writes it to the instrument, and Provider binds a
 * GCZCommandProvider to both. Xml creates the XML the UI would send, and Perform passes it to the
 * first command in the collection that accepts it, as the module does. GC2030DemoSystemCheck runs
 * one full system check in its constructor, and GC2030DirectControlSystemCheckTests shares that
 * run as a class fixture. Both test classes are in the same xUnit collection, so they do not run
 * in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// Part 104: GC2030 direct control. GCZCommandProvider composes the commands from the
// configuration; the UI writes a command's XML, the GC2030 module picks the command that takes
// that XML from the provider's collection and executes it on the GC (145's demo instrument here).
[Collection("GC2030 configuration")]
public class GC2030DirectControlTests
{
    // ---- a GC as the configuration leaves it, the demo instrument, and the module's way in ----

    internal static GCZConfigData Configured(Det_ID detType = Det_ID.FID, FlowUnitType detFlow = FlowUnitType.DAPC_FID)
    {
        var config = new GCZConfigData();
        config.GCInfo.UnitType.UpdateByEnum(EGCZModel.GC2030);

        var inj = config.Modules.GCInjs.Inj1;
        inj.LineNo.UpdateByEnum(ELineNo.Line1);
        inj.Name.UpdateByStringValue("SPL1");
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Heater.Port.UpdateByEnum(HeaterPort.INJ1);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.SPL);
        inj.InjFlowCtrl.FlowType.UpdateByEnum(FlowUnitType.AFC_PU);
        inj.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);

        var det = config.Modules.GCDets.Det1;
        det.LineNo.UpdateByEnum(ELineNo.Line1);
        det.Name.UpdateByStringValue("DET1");
        det.UnitType.UpdateByEnum(detType);
        det.Heater.Port.UpdateByEnum(HeaterPort.DET1);
        det.Heater.UnitType.UpdateByEnum(HeaterType.FID);
        det.Flow.APCType.UpdateByEnum(detFlow);
        det.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);

        var heater = config.Modules.GCHeaters.HeaterAUX3;
        heater.Name.UpdateByStringValue("AUX3");
        heater.Purpose.UpdateByEnum(HeaterUseType.AddHeater);
        heater.UnitType.UpdateByEnum(HeaterType.OTHER);
        heater.Port.UpdateByEnum(HeaterPort.AUX3);
        heater.Use.UpdateByBoolValue(true);

        var apc = config.Modules.GCAPCs.APCFlow1;
        apc.Name.UpdateByStringValue("APC1");
        apc.ForUse.UpdateByEnum(AddFlowUseType.AddFlow);
        apc.UnitType.UpdateByEnum(FlowUnitType.AUX_APC1);
        apc.Port.UpdateByEnum(FlowPort_General.AUX_APC1);
        apc.ControlMode.UpdateByEnum(AuxAPCControlMode.Press);
        apc.Use.UpdateByBoolValue(true);

        // The metadata is recomputed once all items are set. A case that edits the returned
        // configuration later calls UpdateMetaData again when it needs the derived data, as the
        // cryogenic PTV case does.
        config.UpdateMetaData();
        return config;
    }

    internal static CBMObjZ OpenDemo(GCZConfigData config)
    {
        // The caller owns the open port and must call ClosePort; every case here does so in a
        // finally block.
        CBMObjZ gc = new CBMObjZ();
        gc.OpenPort("DALTENIXDEMO", HWConnectType.HwEthernet, "localhost", true);
        GCZConfig found;
        // AutoConfig has to run before SetConfig. What it finds is discarded, and so are the
        // differences SetConfig reports; only the configuration written afterwards matters.
        gc.AutoConfig(Unit_ID.GCZ, out found);
        DifferentConfigFlags diff;
        gc.SetConfig(config.CreateNCBM3Config(), out diff);
        return gc;
    }

    internal static GCZCommandProvider Provider(GCZConfigData config, CBMObjZ gc)
    {
        // As the GC2030 control interface does after connecting.
        var provider = new GCZCommandProvider();
        // The instrument is set before the configuration. A provider without it still offers
        // commands, but its device commands fail, as the no-instrument case shows.
        provider.SetGCZCtrl(gc);
        provider.UpdateConfig(config.GetXmlValue());
        return provider;
    }

    private static List<string> IDs(GCZCommandProvider provider)
    {
        return provider.GetCommandCollection().Select(c => c.GetID()).ToList();
    }

    internal static ICommand Find(GCZCommandProvider provider, string id)
    {
        // Single throws when no command, or more than one, has this ID, so a command that is not
        // offered fails the test at this point.
        return provider.GetCommandCollection().Single(c => c.GetID() == id);
    }

    // The XML the UI sends: the offered command, changed to the value the user entered.
    internal static string Xml(GCZCommandProvider provider, string id, IValueAbstruct arg = null)
    {
        ICommand command = Find(provider, id);
        // Passing an argument to a command that is not an ICommandWithArg throws
        // InvalidCastException.
        return arg == null ? command.CreateXML() : ((ICommandWithArg)command).CreateChangedByArg(arg).CreateXML();
    }

    // As the module performs a control XML: the first command of the collection that takes it runs.
    internal static ICommandResult Perform(GCZCommandProvider provider, string xml)
    {
        // Collection order decides which command runs when several would accept the XML. If none
        // accepts it, null is returned, and one case asserts exactly that.
        foreach (ICommand command in provider.GetCommandCollection())
        {
            ICommand changed;
            if (command.TryCreateChanged(xml, out changed))
            {
                return changed.Execute();
            }
        }
        return null;
    }

    internal static void WaitFor(Func<bool> condition, int seconds = 10)
    {
        // The condition is polled every 100 ms, up to seconds × 10 times, for example 100 polls
        // for the default 10 seconds. The final assert makes a timeout fail the test instead of
        // passing silently.
        for (int i = 0; i < seconds * 10 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }

    internal static SystemCheckStatus CheckState(CBMObjZ gc)
    {
        SystemCheckStatus status;
        SystemCheckProcessing processing;
        int percent;
        // Only the status is used; the processing step and the percentage are discarded.
        gc.GetSystemCheckStatus(out status, out processing, out percent);
        return status;
    }

    /// <summary>
    /// This control interface records every call in order, so the connect and disconnect cases can
    /// check the sequence. Init is the result returned by initialization, and no resources are
    /// handed out.
    /// </summary>
    private sealed class ControlIF : IGCZCallIFCommandHandler
    {
        public InitializationResult Init = new InitializationResult();
        public readonly List<string> Calls = new List<string>();

        public InitializationResult PerformInitialization() { Calls.Add("init"); return Init; }
        public void PerformTermination() { Calls.Add("term"); }
        public void LogMessage(ELogErrorCodes code, string message, string messageEN) { Calls.Add(code + ":" + messageEN); }
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = null; }
    }

    // ---- jobs ----

    [Fact]
    public void HeaterSetpointsAndSwitchesReachTheGC()
    {
        GCZConfigData config = Configured();
        CBMObjZ gc = OpenDemo(config);
        try
        {
            GCZCommandProvider provider = Provider(config, gc);

            // The oven setpoint is sent as a double and read back from the instrument as a float.
            Assert.True(Perform(provider, Xml(provider, "SetTemp_Oven", new DoubleValue("SetTemp_Oven", 80.0))).IsOK());
            Assert.Equal(80.0f, gc.GetIGCColumnOven().GetTemperature());
            // The value is written in direct mode, which is left again afterwards.
            Assert.False(((IDirectMode)gc.GetIGCColumnOven()).IsDirect());

            Assert.True(Perform(provider, Xml(provider, "SetTemp_Inj1", new DoubleValue("SetTemp_Inj1", 250.0))).IsOK());
            Assert.Equal(250.0f, gc.GetIGCInjection(InjNo.Inj1).GetHeaterTemperature());

            // The add-on heater on AUX3 is addressed by its port number.
            Assert.True(Perform(provider, Xml(provider, "SetTemp_AddHeater6", new DoubleValue("SetTemp_AddHeater6", 120.0))).IsOK());
            Assert.Equal(120.0f, gc.GetIGCHeater(HeaterPort.AUX3).GetTemperature());
            Assert.True(Perform(provider, Xml(provider, "TempOnOff_AddHeater6", new BoolValue("TempOnOff_AddHeater6", false))).IsOK());
            Assert.False(gc.GetIGCHeater(HeaterPort.AUX3).IsHeaterOn());
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void GasFlowsAreSwitchedAndSetOnTheGC()
    {
        GCZConfigData config = Configured();
        CBMObjZ gc = OpenDemo(config);
        try
        {
            GCZCommandProvider provider = Provider(config, gc);
            var fid = (IGCZInstrumentDetectorH2Flow)gc.GetIGCDetector(DetNo.Det1);

            Assert.True(Perform(provider, Xml(provider, "H2OnOff_Det1", new BoolValue("H2OnOff_Det1", false))).IsOK());
            Assert.False(fid.IsH2OnOff());
            Assert.True(Perform(provider, Xml(provider, "SetH2Flow_Det1", new DoubleValue("SetH2Flow_Det1", 32.0))).IsOK());
            Assert.Equal(32.0f, fid.GetH2Flow());
            // The flow command's unit text is the one UnitStrings gives for mL/min.
            Assert.Equal(new UnitStrings().Get(UnitStrings.Eid.Unit_mL_min), ((ICommandDouble)Find(provider, "SetH2Flow_Det1")).GetUnit());

            Assert.True(Perform(provider, Xml(provider, "CarrierGasOnOff_Inj1", new BoolValue("CarrierGasOnOff_Inj1", false))).IsOK());
            Assert.False(gc.GetIGCInjection(InjNo.Inj1).IsCarrierFlowOnOff());

            // The additional flow line on APC1 runs under pressure control.
            Assert.True(Perform(provider, Xml(provider, "PressureOfOff_AddFlow1", new BoolValue("PressureOfOff_AddFlow1", false))).IsOK());
            Assert.False(gc.GetIGCAPCFlow(FlowPort_General.AUX_APC1).IsControlOnOff());
            Assert.True(Perform(provider, Xml(provider, "SetPressure_AddFlow1", new DoubleValue("SetPressure_AddFlow1", 150.0))).IsOK());
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void RelaysAreSwitchedOnTheGC()
    {
        GCZConfigData config = Configured();
        var relay3 = config.GCConfig.Relays.Relay3;
        // The relay 3 trigger is set to Event91, and PRGAC is enabled. Relay 91 is offered only
        // when both hold, as the relay offering case shows.
        relay3.Trigger.Update(new StringValue(relay3.Trigger.GetID(), ERelay3OutTrigger.Event91.ToString()));
        config.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(true);
        CBMObjZ gc = OpenDemo(config);
        try
        {
            GCZCommandProvider provider = Provider(config, gc);

            // The GC takes the relay number as an event, negative to close the relay (or move the
            // valve to position A) and positive to open it.
            Assert.True(Perform(provider, Xml(provider, "Relay_Event91", new StringValue("Relay_Event91", "CloseOrPtA"))).IsOK());
            // The instrument's EVNT value is read back as a short: -91 for closing relay 91 and 3
            // for opening relay 3.
            Assert.Equal(-91, gc.GetValue<short>("EVNT"));
            Assert.True(Perform(provider, Xml(provider, "Relay_Event3", new StringValue("Relay_Event3", "OpenOrPtB"))).IsOK());
            Assert.Equal(3, gc.GetValue<short>("EVNT"));
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void ZeroAdjustmentRunsOnTheGCAtAnyTime()
    {
        GCZConfigData config = Configured();
        CBMObjZ gc = OpenDemo(config);
        try
        {
            GCZCommandProvider provider = Provider(config, gc);
            // Soft switch, system on and the STAR command start an analysis. Waiting for Run makes
            // sure the zero adjustment below really happens during an analysis.
            gc.SoftSwitchOn();
            gc.SystemOn();
            gc.ExecuteCommand("STAR");
            WaitFor(() => gc.MonitGCStatus() == GCStatus.Run);

            // Zero adjustment may run during an analysis and without operating rights.
            ICommand zero = Find(provider, "ZeroPointAdjustment_Det1");
            Assert.IsAssignableFrom<ICommandAnytime>(zero);
            Assert.IsAssignableFrom<ICommandNoPrivileges>(zero);
            Assert.True(Perform(provider, Xml(provider, "ZeroPointAdjustment_Det1")).IsOK());
            Assert.True(Perform(provider, Xml(provider, "FreeZeroPointAdjustment_Det1")).IsOK());
        }
        finally
        {
            gc.ClosePort();
        }
    }

    /// <summary>
    /// The last row has an FID with no detector flow unit, so the gas commands must disappear
    /// together with the matching status items.
    /// </summary>
    [Theory]
    [InlineData(Det_ID.FID, FlowUnitType.DAPC_FID)]
    [InlineData(Det_ID.FPD, FlowUnitType.DAPC_FPD)]
    [InlineData(Det_ID.TCD_L, FlowUnitType.DAPC_TCD)]
    [InlineData(Det_ID.BID, FlowUnitType.DAPC_BID)]
    [InlineData(Det_ID.ECD, FlowUnitType.DAPC_ECD)]
    [InlineData(Det_ID.FID, FlowUnitType.None)]
    public void DetectorCommandsPairWithTheStatusTheDetectorReports(Det_ID type, FlowUnitType flow)
    {
        GCZConfigData config = Configured(type, flow);
        var provider = new GCZCommandProvider();
        // The command list needs only the configuration, so no instrument is opened for these
        // cases.
        provider.UpdateConfig(config.GetXmlValue());
        List<string> ids = IDs(provider);
        var status = new GCZStatusData();
        status.UpdateConfig(config.GetXmlValue());
        DetStatus det = status.DetsStatus.Det1Status;

        // Each gas command is offered exactly when the detector's matching status item is
        // available. A switch is therefore never offered for a gas whose state the status cannot
        // show, and never left out for one it can show.
        Assert.Equal(det.IsFlameOn.IsAvailable(), ids.Contains("FlameOnOff_Det1"));
        Assert.Equal(det.IsMakeupOn.IsAvailable(), ids.Contains("MakeupGasOnOff_Det1"));
        Assert.Equal(det.IsMakeupOn.IsAvailable(), ids.Contains("SetMakeupGasFlow_Det1"));
        Assert.Equal(det.IsH2On.IsAvailable(), ids.Contains("H2OnOff_Det1"));
        Assert.Equal(det.IsAirOn.IsAvailable(), ids.Contains("SetAirFlow_Det1"));
        Assert.Equal(det.IsReferenceOn.IsAvailable(), ids.Contains("ReferenceGasFlowOnOff_Det1"));
        Assert.Equal(det.IsDischargeOn.IsAvailable(), ids.Contains("SetDischargeGasFlow_Det1"));
        Assert.Equal(det.IsPlasmaOn.IsAvailable(), ids.Contains("PlasmaOnOff_Det1"));
        Assert.Equal(det.IsECDGasOn.IsAvailable(), ids.Contains("ECDGasFlowOnOff_Det1"));
        Assert.Equal(det.IsPowerControlOn.IsAvailable(), ids.Contains("PowerControlOnOff_Det1"));
        // Every fitted detector can be switched and zero adjusted.
        Assert.Contains("UnitOnOff_Det1", ids);
        Assert.Contains("ZeroPointAdjustment_Det1", ids);
    }

    [Fact]
    public void TemperatureRangesFollowInjectorTypeAndCryogenicCooling()
    {
        GCZConfigData plain = Configured();
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(plain.GetXmlValue());
        var spl = (ICommandDouble)Find(provider, "SetTemp_Inj1");
        // For a split injector the accepted range is 0 to 450 with both ends included: 450.0
        // passes, while 450.1 and -1.0 fail.
        Assert.True(spl.Validate(new DoubleValue("SetTemp_Inj1", 450.0)).GetResult());
        Assert.False(spl.Validate(new DoubleValue("SetTemp_Inj1", 450.1)).GetResult());
        Assert.False(spl.Validate(new DoubleValue("SetTemp_Inj1", -1.0)).GetResult());
        Assert.DoesNotContain("ResetConsumables_OvenCRG", IDs(provider));

        // A PTV on the INJ2 heater with cryogenic cooling reaches from -99 to 510 C and gets a coolant reset.
        GCZConfigData cooled = Configured();
        var inj = cooled.Modules.GCInjs.Inj1;
        inj.UnitType.UpdateByEnum(Inj_ID.PTV);
        inj.Heater.Port.UpdateByEnum(HeaterPort.INJ2);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.PTV);
        cooled.GCConfig.GCCRG.EnableInj2CRG.UpdateByBoolValue(true);
        cooled.GCConfig.GCCRG.EnableOvenCRG.UpdateByBoolValue(true);
        cooled.UpdateMetaData();
        // The same provider is updated in place. Find searches the rebuilt collection, so the
        // cases below see the PTV command and not the split one.
        provider.UpdateConfig(cooled.GetXmlValue());
        var ptv = (ICommandDouble)Find(provider, "SetTemp_Inj1");
        Assert.True(ptv.Validate(new DoubleValue("SetTemp_Inj1", -99.0)).GetResult());
        Assert.True(ptv.Validate(new DoubleValue("SetTemp_Inj1", 510.0)).GetResult());
        Assert.Contains("ResetConsumables_InjCRG1", IDs(provider));
        var oven = (ICommandDouble)Find(provider, "SetTemp_Oven");
        Assert.True(oven.Validate(new DoubleValue("SetTemp_Oven", -99.0)).GetResult());
        Assert.Contains("ResetConsumables_OvenCRG", IDs(provider));
    }

    [Fact]
    public void RelaysAreOfferedAsTheConfigurationOpensThemWithTheirOwnLabels()
    {
        GCZConfigData config = Configured();
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(config.GetXmlValue());
        // Without PRGAC no relay command is offered.
        Assert.DoesNotContain(IDs(provider), id => id.StartsWith("Relay_"));

        config.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(true);
        provider.UpdateConfig(config.GetXmlValue());
        List<string> relays = IDs(provider).Where(id => id.StartsWith("Relay_")).ToList();
        // PRGAC opens relays 1-8 and 93/94; 91 and 92 also need their relay output trigger.
        Assert.Equal(10, relays.Count);
        Assert.Contains("Relay_Event94", relays);
        Assert.DoesNotContain("Relay_Event91", relays);
        Assert.IsAssignableFrom<ICommandGCZRelay>(Find(provider, "Relay_Event1"));

        // Relays 91-94 read on/off, valve events 1-16 read as positions A/B.
        string onOff, position, unused;
        // The labels come in the second out parameter of GetMessage; the first is ignored.
        Find(provider, "Relay_Event94").GetMessage(out unused, out onOff);
        Find(provider, "Relay_Event1").GetMessage(out unused, out position);
        var relayLabels = new GCZRelayStatusResourceProvider(EGCRelayType.OnOff);
        var valveLabels = new GCZRelayStatusResourceProvider(EGCRelayType.PtAPtB);
        Assert.Contains(relayLabels.GetInvariant("RelayStatus", "CloseOrPtA"), onOff);
        Assert.Contains(valveLabels.GetInvariant("RelayStatus", "CloseOrPtA"), position);
        Assert.NotEqual(relayLabels.GetInvariant("RelayStatus", "CloseOrPtA"), valveLabels.GetInvariant("RelayStatus", "CloseOrPtA"));
    }

    [Fact]
    public void WithoutAGCCommandsFailWithAMessageInsteadOfThrowing()
    {
        // The provider is never given an instrument, so the commands are composed but have nothing
        // to act on.
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(Configured().GetXmlValue());

        // A device action without a GC fails with the command's name in the message.
        ICommandResult on = Perform(provider, Xml(provider, "SystemOn"));
        Assert.False(on.IsOK());
        Assert.Contains("SystemOn", on.GetErrorMessage(true));
        Assert.False(Perform(provider, Xml(provider, "SetTemp_Oven", new DoubleValue("SetTemp_Oven", 50.0))).IsOK());

        // The system check commands know they have no GC and say so.
        string notConfigured = Perform(provider, Xml(provider, SystemCheckStopCommand.ID_SYSTEMCHK_STOP)).GetErrorMessage(true);
        Assert.Equal("Not configured.", notConfigured);
        Assert.Equal(notConfigured, Perform(provider, Xml(provider, SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID)).GetErrorMessage(true));
        Assert.Equal(notConfigured, Perform(provider, Xml(provider, SystemCheckResultRequest.ID_SYSTEMCHECK_REQ_RESULT)).GetErrorMessage(true));

        // A control XML for no offered command is not taken by any of them.
        Assert.Null(Perform(provider, new GCZCommandXMLFormat("Standard").CreateXML("SetTemp_Det9")));
    }

    [Fact]
    public void ConnectAndDisconnectGoThroughTheControlInterface()
    {
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(Configured().GetXmlValue());
        // The connect command as offered has no control interface, so executing it fails.
        var connect = (ICommandCallControlIF)Find(provider, ConnectCommand.COMMAND_ID);
        Assert.False(connect.Execute().IsOK());

        var controlIF = new ControlIF();
        // CreateChanged returns a new command bound to the handler and leaves the offered one
        // unbound, which is why it can be used again below with another handler.
        Assert.True(connect.CreateChanged(controlIF).Execute().IsOK());
        Assert.Equal(new[] { "init", ELogErrorCodes.eLogInformationMessage + ":Connected to GC2030." }, controlIF.Calls);

        // A failed initialization fails the command with its own texts and logs nothing.
        var refusing = new ControlIF { Init = new InitializationResult(ELogErrorCodes.eLogWarningMessage, "Kein GC", "No GC") };
        ICommandResult failed = connect.CreateChanged(refusing).Execute();
        Assert.False(failed.IsOK());
        Assert.Equal("No GC", failed.GetErrorMessage(true));
        Assert.Equal(new[] { "init" }, refusing.Calls);

        var disconnect = (ICommandCallControlIF)Find(provider, DisconnectCommand.COMMAND_ID);
        ICommand copied;
        // A command copied from the bound one by TryCreateChanged keeps its handler. Skip(2)
        // passes over the two calls recorded when connecting.
        Assert.True(disconnect.CreateChanged(controlIF).TryCreateChanged(disconnect.CreateXML(), out copied));
        Assert.True(copied.Execute().IsOK());
        Assert.Equal(new[] { "term", ELogErrorCodes.eLogInformationMessage + ":Disconnected from GC2030." }, controlIF.Calls.Skip(2));
    }

    [Fact]
    public void TheDeviceListOffersTheDemoGC()
    {
        GCZConfigData config = Configured();
        // With the demo flag set, the device list includes the demo instrument, whose serial
        // number is DemoMode.
        config.CommunicationSettings.Demo.UpdateByBoolValue(true);
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(config.GetXmlValue());
        ICommandResult result = Perform(provider, Xml(provider, GCZCommandProvider.ID_SYSTEM_GETDEVICELIST));
        Assert.True(result.IsOK());
        Assert.Contains("<SerialNo>DemoMode</SerialNo>", ((ICommandResponseData)result.GetResponse()).GetDataXML());
    }
}

// The system check job of part 104, run once on the demo GC: performed with the items the user
// chose, followed until the GC has finished, and its result requested and turned into the report.
public sealed class GC2030DemoSystemCheck
{
    /// <summary>
    /// xUnit builds this fixture once for the test class that uses it, so its readonly fields hold
    /// the results of one system check run that all of that class's cases share.
    /// </summary>
    public readonly GCZConfigData Config = GC2030DirectControlTests.Configured();
    public readonly ICommandResult Started;
    public readonly SystemCheckStatus StateAfterStart;
    public readonly ICommandResult Requested;
    public readonly SystemCheckResult Raw;
    public readonly string RequestCommandXml;

    public GC2030DemoSystemCheck()
    {
        CBMObjZ gc = GC2030DirectControlTests.OpenDemo(Config);
        try
        {
            GCZCommandProvider provider = GC2030DirectControlTests.Provider(Config, gc);
            // The user leaves the consumables out of this check.
            var perform = (SystemCheckPerformCommand)GC2030DirectControlTests.Find(provider, SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID);
            // GetArgClone returns a copy, so switching items off here does not change the command.
            // The changed arguments reach the command only through the XML built below.
            SystemCheckArgData args = perform.GetArgClone();
            foreach (BoolData item in new BoolData[] { args.CheckConsumables, args.CheckConsumablesLCD, args.CheckConsumablesFan, args.CheckConsumablesSeptum,
                args.CheckConsumablesInsert, args.CheckConsumablesCRG, args.CheckConsumablesAOCSyringe })
            {
                item.UpdateByBoolValue(false);
            }
            Started = GC2030DirectControlTests.Perform(provider, GC2030DirectControlTests.Xml(provider, SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID, args.GetValue()));
            // The state is read right after the start, when it is expected to be Executing.
            StateAfterStart = GC2030DirectControlTests.CheckState(gc);
            // The check is given up to 40 seconds to reach Finished before the constructor fails.
            GC2030DirectControlTests.WaitFor(() => GC2030DirectControlTests.CheckState(gc) == SystemCheckStatus.Finished, 40);

            RequestCommandXml = GC2030DirectControlTests.Xml(provider, SystemCheckResultRequest.ID_SYSTEMCHECK_REQ_RESULT);
            Requested = GC2030DirectControlTests.Perform(provider, RequestCommandXml);
            // The raw result is read straight from the instrument so the report-table cases can
            // compare against it.
            gc.GetSystemCheckResult(out Raw);
        }
        finally
        {
            gc.ClosePort();
        }
    }
}

/// <summary>
/// Sharing a collection name with the direct control tests keeps these cases from running at the
/// same time as those, which also open the demo instrument.
/// </summary>
[Collection("GC2030 configuration")]
public class GC2030DirectControlSystemCheckTests : IClassFixture<GC2030DemoSystemCheck>
{
    private readonly GC2030DemoSystemCheck _check;

    public GC2030DirectControlSystemCheckTests(GC2030DemoSystemCheck check)
    {
        _check = check;
    }

    private static Dictionary<string, string> Cells(ExtSysCheckReportTable table, int row)
    {
        // Each row becomes a map from item ID to value, so the cases can compare a whole row with
        // one dictionary.
        return table.GetRows()[row].GetItemCollection().ToDictionary(kv => kv.GetID(), kv => kv.GetValue());
    }

    // ---- job ----

    [Fact]
    public void SystemCheckRunsOnTheGCAndReportsItsResult()
    {
        Assert.True(_check.Started.IsOK());
        Assert.Equal(SystemCheckStatus.Executing, _check.StateAfterStart);
        Assert.True(_check.Requested.IsOK());

        var response = (ResultRequestResponse)_check.Requested.GetResponse();
        Assert.True(response.Isvalid());
        Assert.Equal(EExtSysCheckOverallResult.Passed, response.GetReport().GetOverallResult());
        // Consumables left out give no rows; the GC's own checks are all there.
        string reportXml = response.GetReportXML();
        Assert.DoesNotContain("Septum_Inj1", reportXml);
        Assert.Contains("DC_DC5V", reportXml);
        Assert.Contains("HeatSensorUsedTime_Column", reportXml);
        Assert.Contains("FlowControlOfAPC_Apc18", reportXml);

        // The response travels as XML and the requesting command reads it back.
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(_check.Config.GetXmlValue());
        ICommandResponse parsed;
        var request = (ICommandResponseProvider)GC2030DirectControlTests.Find(provider, SystemCheckResultRequest.ID_SYSTEMCHECK_REQ_RESULT);
        Assert.True(request.TryParseResponse(response.ToXML(), out parsed));
        Assert.True(((ResultRequestResponse)parsed).Isvalid());
        Assert.Equal(EExtSysCheckOverallResult.Passed, ((ResultRequestResponse)parsed).GetReport().GetOverallResult());
        // The report is stamped with the time it is written: compare it without the stamp.
        string stamp = @"\d+/\d+/\d+ \d+:\d+:\d+";
        Assert.Equal(Regex.Replace(reportXml, stamp, ""), Regex.Replace(((ResultRequestResponse)parsed).GetReportXML(), stamp, ""));
    }

    // ---- rules the job rests on ----

    [Fact]
    public void ReportTablesKeepCheckedItemsInTheLayoutOfTheirType()
    {
        var creator = new SystemCheckReportTableCreator(_check.Config, _check.Raw);

        // Result only: the row ID and the verdict.
        ExtSysCheckReportTable cpu = creator.CreateExtTable("CPU", ESystemCheckTableType.OnlyResult, ESystemCheckResultItemID.CPURegister, ESystemCheckResultItemID.RTCRegister);
        // The OnlyResult layout gives exactly two cells, the row ID and the verdict.
        Assert.Equal(new Dictionary<string, string> { { "RowID", "CPU_CPU" }, { "RowResult", "Passed" } }, Cells(cpu, 0));
        Assert.Equal("CPU_RTC", Cells(cpu, 1)["RowID"]);

        // No threshold: the reading, here with two decimals.
        ExtSysCheckReportTable dc = creator.CreateExtTable("DC", ESystemCheckTableType.NoThreshold, "F2", ESystemCheckResultItemID.DC_15V);
        // This class does not set the invariant culture, so the expected reading is formatted with
        // the same ToString("F2") call and matches under any culture.
        Assert.Equal(new Dictionary<string, string> { { "RowID", "DC_DCm15V" }, { "RowResult", "Passed" }, { "RowCurrent", (-15f).ToString("F2") } }, Cells(dc, 0));

        // The full layout is the default: reading, threshold and the reading as a share of it.
        SystemCheckResultItem sensor = _check.Raw.GetResultItem(ESystemCheckResultItemID.INJ1TempSensor);
        Dictionary<string, string> full = Cells(creator.CreateExtTable("HeatSensor", ESystemCheckResultItemID.INJ1TempSensor), 0);
        Assert.Equal("HeatSensor_HeaterInj1", full["RowID"]);
        Assert.Equal(sensor.Threashold.ToString(), full["RowThreshold"]);
        // The rate is actual × 100 / threshold, formatted with no decimals, plus a percent sign.
        // For example, a reading of 30 against a threshold of 120 gives "25%".
        Assert.Equal((sensor.ActualValue * 100 / sensor.Threashold).ToString("F0") + "%", full["RowRate"]);

        // Items not checked give no rows, and a table without rows is left out.
        Assert.Null(creator.CreateExtTable("Septum", ESystemCheckResultItemID.CAR1Septum, ESystemCheckResultItemID.CAR2Septum));
        Assert.Null(creator.CreateExtTable("None", ESystemCheckResultItemID.NotDefined));
    }

    [Fact]
    public void AResultWithoutVerdictOrReportIsNotTakenAsPassed()
    {
        // A result the GC has not judged yet cannot be judged by the report either.
        var undecided = new ResultRequestResponse("R", true, _check.Config, new SystemCheckResult());
        Assert.Equal(EExtSysCheckOverallResult.Impossible, undecided.GetReport().GetOverallResult());

        // A response that lost its report is invalid.
        var broken = new ResultRequestResponse(new CommandResponseOKNG("R", true).Create().ToString());
        Assert.False(broken.Isvalid());
    }

    [Fact]
    public void RowIDsNameTheCheckedPartOfTheGC()
    {
        // Det1 is a BID and Det2 is an FID, so the two detectors' makeup checks get different row
        // IDs.
        GCZConfigData config = GC2030DirectControlTests.Configured(Det_ID.BID, FlowUnitType.DAPC_BID);
        config.Modules.GCDets.Det2.UnitType.UpdateByEnum(Det_ID.FID);
        // The makeup check is named after what the detector's makeup line carries.
        Assert.Equal("FlowControlOfBID_Det1", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.DET1MakeupControl, config));
        Assert.Equal("FlowControlOfMakeup_Det2", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.DET2MakeupControl, config));
        Assert.Equal("FlowControlOfH2_Det1", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.DET1H2Control, config));
        Assert.Equal("FlowROMonAPC_APC4to6", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.AuxAPC4_6FlowControllerRom, config));
        Assert.Equal("CRG_Column", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.OvenCRG, config));
        Assert.Equal("CRG_Inj2", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.INJ2CRG, config));
        Assert.Equal("HeatSensor_SateOven", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.SateTempSensor, config));
        Assert.Equal("HeatSensorUsedTime_SateOven", SystemCheckRowIDCreator.ToHeatSensorUsedTimeRowID(ESystemCheckResultItemID.SateTempSensor));
        // Items without their own key keep their name.
        Assert.Equal("ROM", SystemCheckRowIDCreator.ToRowID(ESystemCheckResultItemID.ROM, config));
        Assert.Equal("CPURegister", SystemCheckRowIDCreator.ToHeatSensorUsedTimeRowID(ESystemCheckResultItemID.CPURegister));
    }

    [Fact]
    public void ReportsAreMergedIntoOneViewerReport()
    {
        string report = ((ResultRequestResponse)_check.Requested.GetResponse()).GetReportXML();
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(_check.Config.GetXmlValue());
        var merge = (SystemCheckMergeCommand)GC2030DirectControlTests.Find(provider, SystemCheckMergeCommand.SYTEMCHECK_MERGE_ID);
        SystemCheckMergeReportArg arg = merge.GetArgClone();
        // A report that does not parse is passed over.
        arg.Reports.Update(new CollectionValue("ReportList", new StringValue("Report", string.Empty),
            new List<IValueAbstruct> { new StringValue("Report", report), new StringValue("Report", "not xml") }));
        arg.Performer.UpdateByStringValue("Operator");

        ICommandResult result = GC2030DirectControlTests.Perform(provider, GC2030DirectControlTests.Xml(provider, SystemCheckMergeCommand.SYTEMCHECK_MERGE_ID, arg.GetValue()));
        Assert.True(result.IsOK());
        string merged = ((MergeReportResponse)result.GetResponse()).GetReportXML();
        Assert.Contains("Operator", merged);
        Assert.Contains("DC_DC5V", merged);

        // Nothing to merge gives an empty report.
        Assert.Equal(string.Empty, new SystemCheckMergeReportArg("kPa").CreateMerged());
    }

    [Fact]
    public void StoppingASystemCheckEndsItOnTheGC()
    {
        GCZConfigData config = GC2030DirectControlTests.Configured();
        CBMObjZ gc = GC2030DirectControlTests.OpenDemo(config);
        try
        {
            GCZCommandProvider provider = GC2030DirectControlTests.Provider(config, gc);
            // The check is started with the arguments as offered and stopped at once; the
            // instrument then reports Stopped.
            Assert.True(GC2030DirectControlTests.Perform(provider, GC2030DirectControlTests.Xml(provider, SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID)).IsOK());
            ICommand stop = GC2030DirectControlTests.Find(provider, SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
            Assert.IsAssignableFrom<ISystemCheckStopCommand>(stop);
            Assert.True(GC2030DirectControlTests.Perform(provider, stop.CreateXML()).IsOK());
            Assert.Equal(SystemCheckStatus.Stopped, GC2030DirectControlTests.CheckState(gc));
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void TheSilentSystemCheckTakesItsItemsFromTheResources()
    {
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(_check.Config.GetXmlValue());
        var silent = (SystemCheckSilentPerformCommand)GC2030DirectControlTests.Find(provider, SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID);
        Assert.True(silent.IsSilent());
        // The silent command reads its items from the resources registered under "SystemCheck".
        Assert.Equal("SystemCheck", silent.GetResourceIdentifer());

        // The resources hold the items under the silent command's own IDs.
        var stored = new SystemCheckArgData(SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID);
        stored.CheckGC.UpdateByBoolValue(false);
        stored.CheckDetROM.UpdateByBoolValue(false);
        var changed = (SystemCheckPerformCommand)silent.CreateChangedByResources(new UCResources(new DefaultValueConverter(), stored));
        Assert.True(changed.IsSilent());
        Assert.False(changed.GetArgClone().CheckGC.GetBoolValue());
        Assert.False(changed.GetArgClone().CheckDetROM.GetBoolValue());
        Assert.True(changed.GetArgClone().CheckConsumables.GetBoolValue());

        // Resources that know none of the items leave the command as it was.
        var unrelated = new SystemCheckArgData("Other");
        unrelated.CheckGC.UpdateByBoolValue(false);
        var unchanged = (SystemCheckPerformCommand)silent.CreateChangedByResources(new UCResources(new DefaultValueConverter(), unrelated));
        Assert.True(unchanged.GetArgClone().CheckGC.GetBoolValue());
    }
}
