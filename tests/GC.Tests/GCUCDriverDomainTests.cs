/*
 * Tests the domain layer that module drivers build on. It covers command objects that perform on a
 * device and serialise to XML, generic items that forward command XML to the host, config, method,
 * status and sequence data with their XML update and validation rules, combined and auto-config
 * containers, control exceptions and expected traces. Small recording classes implement the
 * device, provider and logger interfaces and keep what reached them, so each test asserts on those
 * lists after acting. Every test builds fresh objects and shares only the static format instance
 * and the helper methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>
/// Each fact builds its own objects, so the tests do not depend on run order.
/// </summary>
public class GCUCDriverDomainTests
{
    // ---- what a module driver hands the domain ----

    // Records log calls (level and message) as a module's logger would write them.
    private class Log : ILogger
    {
        /// <summary>
        /// Entries are kept in call order so a test can compare the sequence of levels. LogValue
        /// and the function enter and exit calls record nothing, so only messages and exceptions
        /// appear here.
        /// </summary>
        public readonly List<KeyValuePair<ELogLevel, string>> Entries = new List<KeyValuePair<ELogLevel, string>>();
        public void LogMessage(ELogLevel logLevel, string message) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        /// <summary>
        /// Only the message text is stored, not the exception, so a wrapped exception's text is
        /// checked on the exception object instead.
        /// </summary>
        public void LogException(ELogLevel logLevel, string message, Exception exception) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    // The device side of a command: keeps what it was asked to perform and answers OK.
    private class Device<T> : IGenericCommandPerformer<T>, IEnumCommandPerformer<ERamp>, INoArgCommandPerformer where T : class, IValueAbstruct
    {
        /// <summary>
        /// Holds one entry per Perform call, in call order. The bool test reuses one device for two
        /// valves, so messages from both land in this list.
        /// </summary>
        public readonly List<string> Performed = new List<string>();
        public object LastArgument;
        /// <summary>
        /// Shared by all three Perform overloads. It stores the argument (null for no-arg commands)
        /// and appends the command's invariant log message, so tests can match exact wording such
        /// as "Oven temperature 120.5 C performed.". It always answers success.
        /// </summary>
        private ICommandResult Done(CommandInfo info, object arg)
        {
            LastArgument = arg;
            Performed.Add(info.CreateInvaliantLogMessage());
            return new DefaultCommandResult("Done", info, true);
        }
        public ICommandResult Perform(CommandInfo commandInfo, T argument) { return Done(commandInfo, argument); }
        public ICommandResult Perform(CommandInfo commandInfo, ERamp argument) { return Done(commandInfo, argument); }
        /// <summary>
        /// The no-arg overload passes null, so LastArgument is overwritten with null by commands
        /// without an argument.
        /// </summary>
        public ICommandResult Perform(CommandInfo commandInfo) { return Done(commandInfo, null); }
    }

    /// <summary>
    /// Public because it is a type argument of the enum command and of the performer interface. The
    /// enum command reads these member names, Slow and Fast, from XML.
    /// </summary>
    public enum ERamp { Slow, Fast }

    /// <summary>
    /// Shared by every command built here. Its output is what the tests compare, for example
    /// &lt;OvenTemp&gt;120.5&lt;/OvenTemp&gt; or &lt;Start /&gt;.
    /// </summary>
    private static readonly DefaultCommandXMLFormat Format = new DefaultCommandXMLFormat();

    /// <summary>
    /// Builds the oven-temperature command used across tests: default 50, current value as given,
    /// range 0.5 to 400 in steps of 0.1, unit C. The range tests rely on these numbers: 400 and 0.5
    /// pass, while 400.1 and 120.55 fail.
    /// </summary>
    private static CommandDouble OvenTemp(IGenericCommandPerformer<DoubleValue> device, double value = 50)
    {
        return new CommandDouble("OvenTemp", "GC", "Oven temperature", "Oven temperature", 50, value, 0.5, 400, 0.1, "C", "C", device, Format);
    }

    // A command provider of a module: the commands its configuration offers.
    private class Provider : ICommandProvider
    {
        /// <summary>
        /// GetCommandCollection returns a new list, so a caller cannot change this one through it.
        /// </summary>
        public readonly List<ICommand> Commands = new List<ICommand>();
        /// <summary>
        /// Holds the last config XML pushed in. The first test uses it to check that the factory
        /// passes its own UpdateConfig call through.
        /// </summary>
        public string Config;
        public void UpdateConfig(string configXML) { Config = configXML; }
        public void UpdateConfig(IValueAbstruct configValue) { }
        public List<ICommand> GetCommandCollection() { return new List<ICommand>(Commands); }
    }

    // A module's method joined as the module drivers join theirs: data properties on MethodDataBase.
    public class OvenMethod : MethodDataBase<OvenMethod>
    {
        public DefaultConfigData Config { get; private set; }
        public DefaultRunTime HoldTime { get; private set; }
        public DefaultRunTime CoolTime { get; private set; }

        /// <summary>
        /// The base is given the method ID and the config ID "OvenConfig", and Config below carries
        /// that same ID. The run-time test shows that an OvenConfig element inside method XML does
        /// not override a config set through UpdateConfig.
        /// </summary>
        public OvenMethod() : base("OvenMethod", "Oven method", true, false, "OvenConfig")
        {
            Config = new DefaultConfigData("OvenConfig", "Oven config", true, false,
                new StringData("Column", "Column", "Rtx-1", true, false));
            // The default is 5 min, with a range of 0 to 100 in 0.1 steps. A sequence test sets
            // 500 to make a method invalid. The run-time test shows that the longer of HoldTime
            // and CoolTime becomes the method run time.
            HoldTime = new DefaultRunTime("HoldTime", "Hold time", 5, "min", 0, 100, 0.1, true, false);
            CoolTime = new DefaultRunTime("CoolTime", "Cool time", 2, "min", 0, 100, 0.1, true, false);
        }
    }

    private class Entry : IUCSequenceEntry
    {
        /// <summary>
        /// Tests set only MethodId, and an ID may repeat, as 1 does in the first sequence test.
        /// </summary>
        public int LineNumber { get; set; }
        public int Repetitions { get; set; }
        public int MethodId { get; set; }
        public int PretreatId { get; set; }
        public IUCInjectionInfo InjectionInfo { get; set; }
    }

    private class Sequence : IUCSequence
    {
        /// <summary>
        /// Left null; only the entries are set by the tests.
        /// </summary>
        public string SequenceID { get; set; }
        public IUCSequenceEntry[] SequenceEntries { get; set; }
    }

    /// <summary>
    /// Walks an ID path through nested data structs and reads the string at the end. For example,
    /// (method, "OvenConfig", "Column") picks the OvenConfig member, then its Column member. First
    /// throws if an ID is missing, and the casts throw if a step is not a struct or the end is not
    /// a string, so the test fails instead of passing silently.
    /// </summary>
    private static string Text(IIDDataStruct data, params string[] path)
    {
        IIDData item = data;
        foreach (string id in path)
        {
            item = ((IIDDataStruct)item).First(one => one.GetID() == id);
        }
        return ((IValueString)item.GetValue()).GetValue();
    }

    /// <summary>
    /// Builds XML in the shape the demo config accepts: a DemoConfig root with one DemoData
    /// element. ConfigXML("LIVE") gives
    /// &lt;DemoConfig&gt;&lt;DemoData&gt;LIVE&lt;/DemoData&gt;&lt;/DemoConfig&gt;.
    /// </summary>
    private static string ConfigXML(string demoData)
    {
        return "<DemoConfig><DemoData>" + demoData + "</DemoData></DemoConfig>";
    }

    // ---- jobs ----

    [Fact]
    public void TheGenericItemsOfAModuleSendTheirCommandsXmlToTheControlLayerWhenTheHostExecutesThem()
    {
        var device = new Device<DoubleValue>();
        var provider = new Provider();
        provider.Commands.Add(new CommandNoArg("Start", "GC", "Start", "Start", device, Format));
        provider.Commands.Add(OvenTemp(device, 120.5));
        // The factory wraps each command of the provider in a generic item. Its config update is
        // passed straight on to the provider, as the first assertion checks.
        var factory = new DefaultGenericItemFactory(new Log(), provider);
        factory.UpdateConfig("<GCZConfig/>");

        List<IUCGenericItem> items = factory.Create();
        var sent = new List<string>();
        // The cast assumes every created item is an action item. The handler is attached before
        // Execute so the XML sent by that call is caught.
        foreach (IUCGenericItemAction item in items)
        {
            ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml => sent.Add(XElement.Parse(xml).ToString(SaveOptions.DisableFormatting));
            item.Execute();
        }

        Assert.Equal("<GCZConfig/>", provider.Config);
        Assert.Equal(new[] { "Start", "OvenTemp" }, items.Select(one => one.ID));
        // A no-arg command sends an empty element, and the double command sends its value as text.
        // Parsing and reprinting without formatting removes whitespace differences before the
        // comparison.
        Assert.Equal(new[] { "<Start />", "<OvenTemp>120.5</OvenTemp>" }, sent);
    }

    [Fact]
    public void TheHostEditsACommandsArgumentAsTheArgsResourceAndExecutingSendsTheEditedValue()
    {
        // Wraps a command with the default value 50, so the 250.5 seen afterwards can only come
        // from the resource edit.
        var item = new ResourceArgGenericItemCommand(new Log(), OvenTemp(new Device<DoubleValue>()));
        string sent = null;
        ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml => sent = xml;

        IUCResources args;
        // "args" exposes the command argument as a resource keyed by the command ID. Setting
        // OvenTemp to 250.5 changes the value sent by the next Execute.
        item.GetResourceInterface("args", out args);
        Assert.Equal(EResourceResult.OK, args.SetResourceProperty(new UCKeyValueDouble("OvenTemp", 250.5)).ResourceResult);
        item.Execute();

        Assert.Equal("250.5", XElement.Parse(sent).Value);
        IUCResources none;
        // Any other resource name yields null.
        item.GetResourceInterface("system_check_report", out none);
        Assert.Null(none);
    }

    [Fact]
    public void ACommandChangedFromXmlIsPerformedWithItsValueAndLogsWhatWasDone()
    {
        var device = new Device<DoubleValue>();
        ICommand created;

        // Returns true and outputs a new command whose value, 120.5, is read from XML with a
        // matching root. Executing that command reaches the same device.
        Assert.True(OvenTemp(device).TryCreateChanged("<OvenTemp>120.5</OvenTemp>", out created));
        ICommandResult result = created.Execute();
        string message, invariant;
        // Builds both a localized and an invariant reject text from the reason. Only the invariant
        // one is checked; it follows the form "display value unit failed: reason.".
        created.GetRejectMessage("door open", "door open", out message, out invariant);

        Assert.True(result.IsOK());
        Assert.Equal(120.5, ((IValueDouble)device.LastArgument).GetValue());
        Assert.Equal(new[] { "Oven temperature 120.5 C performed." }, device.Performed);
        Assert.Equal("Oven temperature 120.5 C failed: door open.", invariant);
    }

    [Fact]
    public void ACombinedConfigurationTakesEachModulesNewConfigXmlAndValidatesAllModules()
    {
        // The creator gives a demo config whose DemoData default is DEMO.
        IConfigData gc = new DefaultConfigDataCreator().Create();
        var combined = new DefaultCombinedConfigData(new Dictionary<string, IConfigData> { { "GC", gc } });

        // CreateChanged returns a new combined config, and the original keeps DEMO, as the
        // assertion after next shows.
        ICombinedConfigData changed = combined.CreateChanged(new Dictionary<string, string> { { "GC", ConfigXML("LIVE") } });
        string message;

        Assert.Equal("LIVE", XElement.Parse(changed.GetConfigXML("GC")).Element("DemoData").Value);
        Assert.Equal("DEMO", XElement.Parse(combined.GetConfigXML("GC")).Element("DemoData").Value);
        Assert.True(changed.Validate(out message));
        Assert.Equal("GC", changed.GetCombinedConfigModuleInfoList().Single().ModuleDeviceID);
        // GetXml nests each module's config XML as text inside an element named by the module ID.
        // The result is therefore parsed twice: once for the combined document and once for the
        // inner module XML.
        Assert.Equal(ConfigXML("LIVE"), XElement.Parse(XElement.Parse(changed.GetXml()).Element("GC").Value).ToString(SaveOptions.DisableFormatting));
    }

    [Fact]
    public void AMethodTakesANewConfigurationAndKeepsItWhenANewMethodIsApplied()
    {
        IMethodData method = new DefaultMethodDataCreator().Create();

        // The config is updated first. The DemoConfig inside the method XML says OLD, yet the
        // config still reads LIVE afterwards, so UpdateMethod does not overwrite the
        // configuration.
        method.UpdateConfig(ConfigXML("LIVE"));
        method.UpdateMethod("<DemoMethod><DemoConfig><DemoData>OLD</DemoData></DemoConfig>"
            + "<DemoMethod_root><DemoData>NEW</DemoData></DemoMethod_root></DemoMethod>");

        Assert.Equal("LIVE", Text(method.GetConfig(), "DemoData"));
        Assert.Equal("NEW", Text(method, "DemoMethod_root", "DemoData"));
    }

    [Fact]
    public void AStatusTakesTheConfigurationAndTheStatusShownToTheUserAndItsDefaultKeepsTheCurrentConfiguration()
    {
        IStatusData status = new DefaultStatusDataCreator().Create();

        status.UpdateConfig(ConfigXML("LIVE"));
        // This status XML carries the current config and the status value RUN.
        status.UpdateForStatusUI("<DemoStatus>" + ConfigXML("LIVE") + "<DemoData>RUN</DemoData></DemoStatus>");
        // This XML lacks the DemoConfig element, and the assertions show the status still reads
        // RUN afterwards, so this update does not replace the status.
        status.UpdateForStatusUI("<DemoStatus><DemoData>IDLE</DemoData></DemoStatus>");

        Assert.Equal("LIVE", Text(status.GetConfig(), "DemoData"));
        Assert.Equal("RUN", Text(status, "DemoData"));
        // The default keeps DemoData at DEMO but carries the current LIVE config inside it.
        var byDefault = (IValueStruct)status.GetDefault();
        Assert.Equal("DEMO", ((IValueString)byDefault.First(one => one.GetID() == "DemoData")).GetValue());
        var config = (IValueStruct)byDefault.First(one => one.GetID() == "DemoConfig");
        Assert.Equal("LIVE", ((IValueString)config.Single()).GetValue());
    }

    [Fact]
    public void ASequenceIsValidWhenEveryMethodItNamesWasAddedAndIsValid()
    {
        // Method ID 1 is listed twice, yet GetMethods below yields one method per added ID, so two
        // methods in the order they were added.
        var sequence = new Sequence { SequenceEntries = new IUCSequenceEntry[] { new Entry { MethodId = 1 }, new Entry { MethodId = 2 }, new Entry { MethodId = 1 } } };
        var data = new DefaultSequenceData<OvenMethod>(sequence, new OvenMethod());

        // Only HoldTime is given, so the other members keep their defaults. Method 2 uses the
        // default XML, so its hold time is 5 min.
        data.AddMethod(1, "<OvenMethod><HoldTime>12.5</HoldTime></OvenMethod>");
        data.AddMethod(2, new OvenMethod().GetXmlValue());
        SequenceValidationResult result = data.Validate();

        Assert.Equal(ESequenceValidationResult.Success, result.GetResult());
        Assert.Empty(result.GetErrorMessages().Errors);
        Assert.Equal(new[] { 12.5, 5.0 }, data.GetMethods().Select(one => one.HoldTime.GetInMin()));
    }

    [Fact]
    public void CombinedAutoConfigResultsAndInfosRoundTripThroughTheirXml()
    {
        // The bool of each element is that module's using state, which the XML round trip must
        // keep.
        var data = new CombinedAutoConfigData("Combined", new List<CombinedAutoConfigDataElement> {
            new CombinedAutoConfigDataElement("GC", "<GCZ/>", true),
            new CombinedAutoConfigDataElement("HS20", "<HS/>", false) });
        var info = new CombinedAutoConfigInfo(new List<CombinedAutoConfigInfoElement> {
            new CombinedAutoConfigInfoElement("GC", true, "<Info/>"),
            new CombinedAutoConfigInfoElement("HS20", false, "<HSInfo/>") });

        // Both objects are rebuilt from their XML through the string constructors.
        var dataBack = new CombinedAutoConfigData(data.GetXML());
        var infoBack = new CombinedAutoConfigInfo(info.GetXML());

        Assert.Equal("<GCZ/>", dataBack.GetConfigXML("GC"));
        Assert.Equal("<HS/>", dataBack.GetConfigXML("HS20"));
        // Unknown module IDs give an empty string or false rather than throwing.
        Assert.Equal(string.Empty, dataBack.GetConfigXML("LC"));
        Assert.Equal("<HSInfo/>", infoBack.GetAutoConfigInfoXML("HS20"));
        Assert.True(infoBack.GetUsing("GC"));
        Assert.False(infoBack.GetUsing("HS20"));
        Assert.False(infoBack.GetUsing("LC"));
    }

    [Fact]
    public void AControlExceptionIsLoggedAtTheLevelItsActionCalls()
    {
        var log = new Log();
        var factory = new DefaultControlExceptionFactory(log);

        // Each action maps to a log level: abort sequence to Error, warning to Warn, information
        // to Info, audit trail to Debug. The final assertion checks these levels in call order.
        UCControlException plain = factory.Create(UCControlException.UCActions.LogAndAbortSequence, "no response");
        // With an inner exception, the message comes from the exception and the passed text is
        // left out.
        UCControlException wrapped = factory.Create(UCControlException.UCActions.LogWarningMessage, "ignored", new TimeoutException("timeout"));
        // A null message still logs an entry, at Info.
        factory.Create(UCControlException.UCActions.LogInformationMessage, null);
        factory.Create(UCControlException.UCActions.LogDataAuditTrailEntry, "audit");

        Assert.Equal("no response", plain.Message);
        Assert.Contains("timeout", wrapped.Message);
        Assert.DoesNotContain("ignored", wrapped.Message);
        Assert.Equal(new[] { ELogLevel.Error, ELogLevel.Warn, ELogLevel.Info, ELogLevel.Debug }, log.Entries.Select(one => one.Key).ToArray());
    }

    // ---- rules and error paths ----

    [Fact]
    public void ANumericArgumentMustLieInRangeOnTheStepGridCountedFromTheMinimum()
    {
        CommandDouble command = OvenTemp(new Device<DoubleValue>());

        // Both limits are inclusive: 400 and 0.5 pass, and 400.1 fails as out of range.
        Assert.True(command.Validate(new DoubleValue("OvenTemp", 400.0)).GetResult());
        Assert.True(command.Validate(new DoubleValue("OvenTemp", 0.5)).GetResult());
        Assert.False(command.Validate(new DoubleValue("OvenTemp", 400.1)).GetResult());
        // 120.55 lies inside the range but off the grid counted from the minimum: (120.55 - 0.5) /
        // 0.1 = 1200.5 steps, which is not a whole number. By contrast, (400 - 0.5) / 0.1 = 3995
        // is whole.
        Assert.False(command.Validate(new DoubleValue("OvenTemp", 120.55)).GetResult());
        // A value of the wrong type is rejected with its own message before any range check.
        IValidationResult wrongType = command.Validate(new StringValue("OvenTemp", "120"));
        Assert.False(wrongType.GetResult());
        Assert.Equal("The type of the value is not correct.", wrongType.GetMessage());
        Assert.Equal("0.5 to 400 in steps of 0.1", command.GetRangeInformation());
        // One decimal place follows from the step of 0.1.
        Assert.Equal(1, command.GetDecimalPlaces());
    }

    [Fact]
    public void ANumericArgumentIsShownWithTheDecimalsOfItsStepAndIsExposedAsDataWithItsLimits()
    {
        var device = new Device<DoubleValue>();
        // A step of 0.01 gives two decimal places, so 3.5 is shown as 3.50 in the log message.
        new CommandDouble("Flow", "GC", "Flow", "Flow", 1, 3.5, 0, 10, 0.01, "mL/min", "mL/min", device, Format).Execute();
        // CreateCurrentData exposes the command as data carrying the current value 80 and the same
        // limits, so 401 fails validation.
        var data = (DoubleData)OvenTemp(device, 80).CreateCurrentData();

        Assert.Equal("Flow 3.50 mL/min performed.", device.Performed.Single());
        Assert.False(data.Validate(new DoubleValue("OvenTemp", 401.0)).GetResult());
        Assert.Equal(80.0, ((IValueDouble)data.GetValue()).GetValue());
    }

    [Fact]
    public void CommandsThatCannotReadTheXmlSayFalseTypedOnesKeepAnUnchangedCopyAndTheOthersGiveNull()
    {
        var device = new Device<DoubleValue>();
        ICommand created;

        // A typed command whose ID does not match the XML root returns false but still outputs a
        // copy with its current value, 80.
        Assert.False(OvenTemp(device, 80).TryCreateChanged("<Flow>1.0</Flow>", out created));
        Assert.Equal("<OvenTemp>80</OvenTemp>", XElement.Parse(created.CreateXML()).ToString());
        // No-arg and enum commands output null on a mismatch, so callers must check for null
        // before using the result.
        Assert.False(new CommandNoArg("Start", "GC", "Start", "Start", device, Format).TryCreateChanged("<Stop/>", out created));
        Assert.Null(created);
        // Uses an empty display table and a null second table; this command serves only the
        // mismatch case.
        var ramp = new CommandEnum<ERamp>("Ramp", "GC", "Ramp", "Ramp", ERamp.Slow, device, Format, new Dictionary<ERamp, string>(), null);
        Assert.False(ramp.TryCreateChanged("<Speed>Fast</Speed>", out created));
        Assert.Null(created);
    }

    [Fact]
    public void AnEnumArgumentIsReadByMemberNameShownByItsTableOrNameAndAnUnknownNameKeepsTheValue()
    {
        var device = new Device<DoubleValue>();
        // The tables map only Fast, so Slow falls back to its member name, as the second performed
        // message shows.
        var ramp = new CommandEnum<ERamp>("Ramp", "GC", "Ramp", "Ramp", ERamp.Slow, device, Format,
            new Dictionary<ERamp, string> { { ERamp.Fast, "fast ramp" } }, new Dictionary<ERamp, string> { { ERamp.Fast, "fast ramp" } });
        ICommand fast, unknown;

        Assert.True(ramp.TryCreateChanged("<Ramp>Fast</Ramp>", out fast));
        // An unknown member name still returns true and keeps the current value Fast, as the XML
        // checked below shows.
        Assert.True(fast.TryCreateChanged("<Ramp>Ballistic</Ramp>", out unknown));
        fast.Execute();
        Assert.Equal(ERamp.Fast, device.LastArgument);
        // The original command still holds Slow after its changed copy was made.
        ramp.Execute();

        Assert.Equal("<Ramp>Fast</Ramp>", XElement.Parse(unknown.CreateXML()).ToString());
        Assert.Equal(new[] { "Ramp fast ramp performed.", "Ramp Slow performed." }, device.Performed);
    }

    [Fact]
    public void ABoolCommandKeepsItsOwnOnOffLabelsThroughEveryChange()
    {
        var device = new Device<BoolValue>();
        // The default is false, and the on/off labels are set after construction.
        var valve = new CommandBool("Valve1", "HS20", "Valve 1", "Valve 1", false, device, Format);
        valve.SetDisplayNameTable(new Dictionary<bool, string> { { true, "Open" }, { false, "Closed" } },
            new Dictionary<bool, string> { { true, "Open" }, { false, "Closed" } });
        ICommand open, same;

        Assert.True(valve.TryCreateChanged("<Valve1>true</Valve1>", out open));
        // A mismatched root returns false but outputs a copy that keeps the labels. That copy's
        // value, false, executes as Closed.
        Assert.False(valve.TryCreateChanged("<Valve2>true</Valve2>", out same));
        open.Execute();
        same.Execute();
        ((ICommandWithArg)open).CreateChangedByArg(new StringValue("Valve1", "x")).Execute();
        // Without a label table a bool shows On for true, as the last expected message shows.
        new CommandBool("Valve2", "HS20", "Valve 2", "Valve 2", true, device, Format).Execute();

        // The third message comes from CreateChangedByArg given a string value for a bool command.
        // The resulting command keeps true and logs Open.
        Assert.Equal(new[] { "Valve 1 Open performed.", "Valve 1 Closed performed.", "Valve 1 Open performed.", "Valve 2 On performed." }, device.Performed);
    }

    [Fact]
    public void MessagesUseTheArgumentOnlyWhenThereIsOneTheUnitOnlyWithAnArgumentAndAStateLogsOnlyItsName()
    {
        // The argument texts are empty, so messages leave out both the argument and the unit even
        // though a unit is given.
        var noArgument = new CommandInfo("Start", "Start", string.Empty, string.Empty, "C", "C");
        // The argument Split with an empty unit gives "Mode Split" with no trailing unit.
        var noUnit = new CommandInfo("Mode", "Mode", "Split", "Split", string.Empty, string.Empty);
        // A state logs its bare name without "performed.", yet its reject message still uses the
        // usual form.
        CommandInfo state = CommandInfo.CreateAsState("Ready", "Ready");

        Assert.Equal("Start performed.", noArgument.CreateLogMessage());
        Assert.Equal("Start failed: busy.", noArgument.CreateRejectMessage("busy"));
        Assert.Equal("Mode Split performed.", noUnit.CreateInvaliantLogMessage());
        Assert.Equal("Mode Split failed: busy.", noUnit.CreateInvaliantRejectMessage("busy"));
        Assert.Equal("Ready", state.CreateLogMessage());
        Assert.Equal("Ready", state.CreateInvaliantLogMessage());
        Assert.Equal("Ready failed: busy.", state.CreateRejectMessage("busy"));
    }

    [Fact]
    public void AnOkNgResponseRoundTripsThroughXmlAndAResponseWithoutSuccessIsInvalidAndFailed()
    {
        // A response taken from a successful result is serialised and read back.
        var stored = new CommandResponseOKNG(new DefaultCommandResult("Start", new CommandInfo("Start", "Start"), true, "x", "x").GetResponse().ToXML());
        // With no Success element the response is invalid and not successful, yet its error
        // message is still read.
        var broken = new CommandResponseOKNG("<Start><ErrorMessage>busy</ErrorMessage></Start>");
        // A Success element that is not a boolean keeps the response valid but counts as failure.
        var notBool = new CommandResponseOKNG("<Start><Success>yes</Success></Start>");

        Assert.True(stored.IsValid());
        Assert.True(stored.IsSuccess());
        Assert.Equal("Start", stored.GetID());
        Assert.Equal(string.Empty, stored.GetLocalizedMessage());
        Assert.False(broken.IsValid());
        Assert.False(broken.IsSuccess());
        Assert.Equal("busy", broken.GetLocalizedMessage());
        Assert.True(notBool.IsValid());
        Assert.False(notBool.IsSuccess());
    }

    [Fact]
    public void AConfigChangesOneMemberByItsIdOrAllMembersByAWholeStructAndAWholeStructMissingAMemberGivesNull()
    {
        var config = new DefaultConfigData("Oven", "Oven", true, false,
            new StringData("Column", "Column", "Rtx-1", true, false), new StringData("Liner", "Liner", "Split", true, false));

        // A value whose ID matches one member changes only that member, and the result is still a
        // DefaultConfigData.
        var oneMember = (IIDDataStruct)config.CreateChanged(new StringValue("Liner", "Splitless"));
        // A struct carrying the config's own ID replaces every member, and the extra member
        // "Extra" is ignored.
        var whole = (IIDDataStruct)config.CreateChanged(new StructValue("Oven", new List<IValueAbstruct> {
            new StringValue("Column", "Wax"), new StringValue("Liner", "Direct"), new StringValue("Extra", "x") }));

        Assert.IsType<DefaultConfigData>(oneMember);
        Assert.Equal(new[] { "Rtx-1", "Splitless" }, new[] { Text(oneMember, "Column"), Text(oneMember, "Liner") });
        Assert.Equal(new[] { "Wax", "Direct" }, new[] { Text(whole, "Column"), Text(whole, "Liner") });
        // A struct missing a member gives null, and so does a plain value that carries the
        // config's own ID.
        Assert.Null(config.CreateChanged(new StructValue("Oven", new List<IValueAbstruct> { new StringValue("Column", "Wax") })));
        Assert.Null(config.CreateChanged(new StringValue("Oven", "Wax")));
    }

    [Fact]
    public void ConfigXmlIsAcceptedByItsRootNameAndUnreadableXmlResolvesToTheDefault()
    {
        IConfigData config = new DefaultConfigDataCreator().Create();

        Assert.True(config.IsAcceptable(ConfigXML("LIVE")));
        Assert.False(config.IsAcceptable("<OtherConfig/>"));
        // XML that is not well formed throws from IsAcceptable rather than returning false.
        // GetXMLResolved returns the default for that same XML instead.
        Assert.Throws<System.Xml.XmlException>(() => config.IsAcceptable("<DemoConfig>"));
        Assert.Equal("LIVE", ((IValueString)((IValueStruct)config.GetXMLResolved(ConfigXML("LIVE"))).Single()).GetValue());
        Assert.True(config.GetXMLResolved("<DemoConfig>").AreSame(config.GetDefault()));
        Assert.Equal("Demo Configuration", config.GetDeviceName());
        Assert.Equal("DemoConfig", config.CreateConfigOptions().TabLabel);
    }

    [Fact]
    public void TwoConfigXmlsAreCompatibleOnlyWhenBothAreAcceptedAndResolveToTheSameValues()
    {
        IConfigData config = new DefaultConfigDataCreator().Create();
        var checker = new GeneralXMLCompatibilityChecker();

        // Whitespace and indentation differ, but the resolved values match, so the two are
        // compatible.
        Assert.True(checker.AreCompatible(config, ConfigXML("A"), "<DemoConfig>\n  <DemoData>A</DemoData>\n</DemoConfig>"));
        Assert.False(checker.AreCompatible(config, ConfigXML("A"), ConfigXML("B")));
        // A root the config does not accept is never compatible, even with the same data.
        Assert.False(checker.AreCompatible(config, "<Other><DemoData>A</DemoData></Other>", ConfigXML("A")));
        var method = new OvenMethod();
        Assert.True(checker.AreCompatible(method, method.GetXmlValue(), method.GetXmlValue()));
        // HoldTime 9 against the default 5 makes the two method XMLs incompatible.
        Assert.False(checker.AreCompatible(method, method.GetXmlValue(), "<OvenMethod><HoldTime>9</HoldTime></OvenMethod>"));
    }

    [Fact]
    public void ACombinedConfigKeepsTheOldConfigForMissingOrUnknownModulesAndReportsTheFirstInvalidOne()
    {
        // Temp has limits 0 to 100, and the last argument, 150, lies outside them. The combined
        // Validate below fails and reports a message for this set of modules.
        var limited = new DefaultConfigData("Oven", "Oven", true, false,
            new DoubleData("Temp", "Temp", 50, "C", 0, 100, 1, true, false, 150));
        var combined = new DefaultCombinedConfigData(new Dictionary<string, IConfigData> {
            { "GC", new DefaultConfigDataCreator().Create() }, { "Oven", limited } });

        // Only the unknown module LC is given, so every known module keeps its old XML and LC
        // stays unknown.
        ICombinedConfigData changed = combined.CreateChanged(new Dictionary<string, string> { { "LC", ConfigXML("x") } });
        string message;

        Assert.Equal(combined.GetXml(), changed.GetXml());
        Assert.Equal(string.Empty, changed.GetConfigXML("LC"));
        Assert.False(changed.Validate(out message));
        Assert.NotEmpty(message);
        // The tab label here is GC, the first module added.
        Assert.Equal("GC", changed.CreateConfigOptions().TabLabel);
        // A null dictionary gives the CombinedConfig label, and the parameterless constructor
        // gives an empty CombinedConfig root.
        Assert.Equal("CombinedConfig", new DefaultCombinedConfigData(null).CreateConfigOptions().TabLabel);
        Assert.Equal("<CombinedConfig />", XElement.Parse(new DefaultCombinedConfigData().GetXml()).ToString());
    }

    [Fact]
    public void AMethodsRunTimeIsItsLongestRunTimeMemberAndResolvingLeavesTheMethodUntouched()
    {
        var method = new OvenMethod();
        // The run time is the largest run-time member: max(12.5, 3) = 12.5 minutes.
        method.UpdateMethod("<OvenMethod><HoldTime>12.5</HoldTime><CoolTime>3</CoolTime></OvenMethod>");

        Assert.Equal(12.5, method.GetMethodRunTimeMin());
        Assert.Equal(12.5, method.GetDeviceMaxRunTime());
        Assert.True(method.IsAcceptable("<OvenMethod/>"));
        Assert.False(method.IsAcceptable("<GCZMethod/>"));
        method.UpdateConfig("<OvenConfig><Column>Wax</Column></OvenConfig>");
        // The OvenConfig inside this XML is not taken; the config set just before keeps Wax, while
        // HoldTime becomes 1.
        method.UpdateMethod("<OvenMethod><OvenConfig><Column>Rtx-5</Column></OvenConfig><HoldTime>1</HoldTime></OvenMethod>");
        Assert.Equal("Wax", Text(method, "OvenConfig", "Column"));
        Assert.Equal(1.0, method.HoldTime.GetInMin());
    }

    [Fact]
    public void ASequenceFailsForAMethodNeverAddedCautionsForAnInvalidOneAndIgnoresAddsWhileReadOnly()
    {
        var sequence = new Sequence { SequenceEntries = new IUCSequenceEntry[] { new Entry { MethodId = 1 }, new Entry { MethodId = 2 }, new Entry { MethodId = 3 } } };
        var data = new DefaultSequenceData<OvenMethod>(sequence, new OvenMethod());
        // HoldTime 500 is above the limit of 100, so method 1 is stored but invalid.
        data.AddMethod(1, "<OvenMethod><HoldTime>500</HoldTime></OvenMethod>");
        data.AddMethod(2, new OvenMethod().GetXmlValue());

        // While read-only, AddMethod has no effect, so method 3 is reported as not found.
        data.SetReadOnly(true);
        data.AddMethod(3, new OvenMethod().GetXmlValue());
        SequenceValidationResult result = data.Validate();

        // A missing method is fatal. An invalid one alone is recoverable, as the last Validate
        // shows once method 3 is added. The messages are sorted so their order does not matter.
        Assert.Equal(ESequenceValidationResult.FatalError, result.GetResult());
        Assert.Equal(new[] { "The method of ID 1 is not valid.", "The method of ID 3 was not found." },
            result.GetErrorMessages().Errors.Select(one => one.Reason).OrderBy(one => one));
        data.SetReadOnly(false);
        data.AddMethod(3, new OvenMethod().GetXmlValue());
        Assert.Equal(ESequenceValidationResult.RecoverableError, data.Validate().GetResult());
    }

    [Fact]
    public void AnAutoConfigEntryWithoutAReadableIsUsingIsUnusedWhileAnInfoEntryKeepsItsDefaults()
    {
        // GC has an IsUsing value that is not a boolean, and HS20 has no AutoConfigXML. The
        // expected XML shows both stored as unused with empty XML.
        var data = new CombinedAutoConfigData("<Combined><GC><IsUsing>maybe</IsUsing><AutoConfigXML>x</AutoConfigXML></GC>"
            + "<HS20><IsUsing>true</IsUsing></HS20></Combined>");
        // The info keeps its defaults: GC counts as using despite "maybe", and HS20's InfoXML is
        // read. The root name is replaced when written out.
        var info = new CombinedAutoConfigInfo("<Any><GC><Using>maybe</Using></GC><HS20><InfoXML>i</InfoXML></HS20></Any>");

        Assert.Equal(string.Empty, data.GetConfigXML("GC"));
        Assert.Equal("<Combined><GC><IsUsing>false</IsUsing><AutoConfigXML></AutoConfigXML></GC><HS20><IsUsing>false</IsUsing><AutoConfigXML></AutoConfigXML></HS20></Combined>",
            XElement.Parse(data.GetXML()).ToString(SaveOptions.DisableFormatting));
        Assert.True(info.GetUsing("GC"));
        Assert.Equal("i", info.GetAutoConfigInfoXML("HS20"));
        Assert.Equal("CombinedAutoConfigInfo", XElement.Parse(info.GetXML()).Name.LocalName);
    }

    [Fact]
    public void AnExpectedTraceGivesItsTimesInSecondsInTheOrderAdded()
    {
        var trace = new ExpectedTrace();
        // An empty trace is invalid until a point is added.
        Assert.False(trace.IsValid());
        trace.Add(1.5, 100);
        trace.Add(0.5, 50);

        Assert.True(trace.IsValid());
        // Times are added in minutes and returned in seconds, in the order added and not sorted:
        // 1.5 × 60 = 90 and 0.5 × 60 = 30.
        Assert.Equal(new[] { 90.0, 30.0 }, trace.GetTimeArraySec());
        Assert.Equal(new[] { 100.0, 50.0 }, trace.GetDataArray());
    }
}
