/*
 * Runs HS-10 commands end to end. Each test takes a command from HS10CommandProvider's collection
 * by ID and has it write its XML, changed by an argument when one is given. The command in the
 * collection that accepts that XML is then run, and the test checks the outcome on an HS10Ctrl in
 * demo mode or on a loopback TCP server that records every request frame. The constructor starts
 * that server and writes its port into the connection settings file, so non-demo controllers send
 * their frames to it. Dispose releases the controllers, deletes the file and stops the server, in
 * that order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// HS-10 direct control: commands of HS10CommandProvider, written as XML by the UI, picked from the
// provider's collection by that XML (as the HS-10 module's PerformControl does) and performed on
// an HS10Ctrl in demo mode or on an HS-10 stand-in on 127.0.0.1.
[Collection("GC NLog configuration")]
public class GCDriverHS10DirectControlTests : IDisposable
{
    /// <summary>
    /// Request frame codes, matched against the first ushort of each frame the server reads; tests
    /// use them to program replies or refusals and to pick received payloads.
    /// </summary>
    private const ushort GetDeviceList = 1, Connect = 2, ResetCounter = 12, SetHeaterTargetValue = 10, StartSystemCheck = 31;

    // A plain HS-10 on 127.0.0.1: it reads the controller's frames (code, 0, length, payload),
    // keeps them, and answers done (result 0 plus Replies' values) unless the code is refused.
    private sealed class HS10StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port; Port reads the chosen one back after
        /// Start, and the test constructor writes it into the settings file.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Every frame read, as (code, payload), in arrival order across all connections; Received
        /// filters it by code.
        /// </summary>
        public readonly ConcurrentQueue<KeyValuePair<ushort, byte[]>> Requests = new ConcurrentQueue<KeyValuePair<ushort, byte[]>>();
        /// <summary>
        /// Extra reply bytes per code, appended after the 4-byte result 0; a code without an entry
        /// is answered with the result alone.
        /// </summary>
        public readonly ConcurrentDictionary<ushort, byte[]> Replies = new ConcurrentDictionary<ushort, byte[]>();
        /// <summary>
        /// Codes answered with a failing result and no values; only the key's presence is checked,
        /// the bool itself is never read.
        /// </summary>
        public readonly ConcurrentDictionary<ushort, bool> Refused = new ConcurrentDictionary<ushort, bool>();

        public HS10StandIn()
        {
            _listener.Start();
            // A background thread, so a blocked AcceptSocket does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Payloads of every frame received with this code, in arrival order; an empty array when
        /// none came.
        /// </summary>
        public byte[][] Received(ushort code)
        {
            return Requests.Where(r => r.Key == code).Select(r => r.Value).ToArray();
        }

        /// <summary>
        /// Serves one connection at a time, reading frames until the client closes or a read fails,
        /// then accepts the next; it returns once Stop makes AcceptSocket throw.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                Socket client;
                try
                {
                    client = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        var stream = new NetworkStream(client);
                        var reader = new BinaryReader(stream);
                        while (true)
                        {
                            ushort code = reader.ReadUInt16();
                            // The second header word is read and dropped; the reply always writes
                            // 0 there.
                            reader.ReadUInt16();
                            // The length is a uint32 followed by that many payload bytes; at end
                            // of stream ReadBytes returns fewer, and the next ReadUInt16 then
                            // throws and ends the connection.
                            byte[] payload = reader.ReadBytes((int)reader.ReadUInt32());
                            Requests.Enqueue(new KeyValuePair<ushort, byte[]>(code, payload));
                            byte[] values;
                            // The body starts with a 4-byte int result: a refused code gets only
                            // the fixed failing value, any other code gets 0 followed by its
                            // Replies bytes, e.g. GetDeviceList in the device-list test gets 0,
                            // then the count 2 and two strings.
                            byte[] body = Refused.ContainsKey(code) ? BitConverter.GetBytes(unchecked((int)0x80004005))
                                : BitConverter.GetBytes(0).Concat(Replies.TryGetValue(code, out values) ? values : new byte[0]).ToArray();
                            // The reply frame repeats the request layout: same code, a 0 word, the
                            // body length as uint32, then the body, all little-endian as
                            // BinaryWriter writes.
                            var frame = new BinaryWriter(stream);
                            frame.Write(code);
                            frame.Write((ushort)0);
                            frame.Write((uint)body.Length);
                            frame.Write(body);
                        }
                    }
                    catch (Exception)
                    {
                        // The controller hung up.
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending AcceptSocket throw, which ends Serve.
            _listener.Stop();
        }
    }

    private readonly HS10StandIn _device = new HS10StandIn();
    /// <summary>
    /// The file lands in the directory of the HS10Ctrl assembly under a fixed name, so each test
    /// writes over and later deletes the same file.
    /// </summary>
    private readonly string _settingsFile =
        Path.Combine(Path.GetDirectoryName(typeof(HS10Ctrl).Assembly.Location), "Calvetix.HS10Driver.ConnectionSettings.xml");
    /// <summary>
    /// Every HS10Ctrl that ProviderOn creates, kept so Dispose can release them before the file and
    /// the server go.
    /// </summary>
    private readonly List<HS10Ctrl> _controllers = new List<HS10Ctrl>();

    public GCDriverHS10DirectControlTests()
    {
        File.WriteAllText(_settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + _device.Port +
            "</PortNo></ConnectionSettings>");
    }

    public void Dispose()
    {
        // Controllers are disposed first, while the server still listens; only then is the file
        // deleted and the listener stopped.
        _controllers.ForEach(c => c.Dispose());
        File.Delete(_settingsFile);
        _device.Dispose();
    }

    /// <summary>
    /// Connects a new HS10Ctrl under the serial HS10-0001, in demo mode or through the settings
    /// file to the server, asserts the connect succeeded and hands the controller to a new
    /// provider. Providers built without this helper have no controller at all.
    /// </summary>
    private HS10CommandProvider ProviderOn(bool demo, out HS10Ctrl ctrl)
    {
        ctrl = new HS10Ctrl();
        _controllers.Add(ctrl);
        Assert.True(ctrl.Connect("HS10-0001", new HS10DemoConfigData(demo)));
        var provider = new HS10CommandProvider();
        provider.SetHS10Ctrl(ctrl);
        return provider;
    }

    // The UI's part: the command of that ID, with its argument changed when one is given, as XML.
    private static string Xml(HS10CommandProvider provider, string id, IValueAbstruct arg = null)
    {
        // Single throws if the ID is missing or appears twice, so a renamed or duplicated command
        // fails the test here.
        ICommand command = provider.GetCommandCollection().Single(c => c.GetID() == id);
        // With an argument the command must implement ICommandWithArg; the XML comes from the
        // changed copy, not from the command in the collection.
        return arg == null ? command.CreateXML() : ((ICommandWithArg)command).CreateChangedByArg(arg).CreateXML();
    }

    // The module's part: the first command of the collection that takes the XML performs it.
    private static ICommandResult Perform(HS10CommandProvider provider, string xml)
    {
        // Collection order decides which command wins when more than one accepts the XML; null
        // comes back when none does, and the caller's IsOK call then throws.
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

    /// <summary>
    /// Builds a system-check result in the layout FromBytes reads: a ushort 1, the total result as
    /// a short, then for each row a ushort 1, the row result as a short and two uints. Rows are
    /// flat triples, e.g. (Fail, 1500u, 1000u); the values must be boxed uint, because unboxing an
    /// int as uint throws.
    /// </summary>
    private static byte[] SystemCheckResult(HS10SystemCheckResult.Results total, params object[] rows)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write((ushort)1);
        writer.Write((short)total);
        for (int i = 0; i < rows.Length; i += 3)
        {
            writer.Write((ushort)1);
            writer.Write((short)(HS10SystemCheckResult.Results)rows[i]);
            writer.Write((uint)rows[i + 1]);
            writer.Write((uint)rows[i + 2]);
        }
        return stream.ToArray();
    }

    /// <summary>
    /// Maps each row of the report's only section and only table to its item values, keyed by the
    /// first value, the counter name; a repeated name makes ToDictionary throw.
    /// </summary>
    private static Dictionary<string, string[]> Rows(ExtSysCheckReport report)
    {
        return report.GetSectionCollection().Single().GetTables().Single().GetRows()
            .Select(r => r.GetItemCollection().Select(kv => kv.GetValue()).ToArray()).ToDictionary(v => v[0]);
    }

    [Fact]
    public void HeaterIsSwitchedOnAndOffOnTheDemoHS10()
    {
        HS10Ctrl ctrl;
        HS10CommandProvider provider = ProviderOn(true, out ctrl);
        HeaterState state;

        // The demo controller keeps the heater state, so IsHeaterOn reads back what the command
        // set; switching on and then off checks both directions.
        Assert.True(Perform(provider, Xml(provider, "HeaterOn", new BoolValue("HeaterOn", true))).IsOK());
        ctrl.IsHeaterOn(out state);
        Assert.Equal(HeaterState.On, state);

        Assert.True(Perform(provider, Xml(provider, "HeaterOn", new BoolValue("HeaterOn", false))).IsOK());
        ctrl.IsHeaterOn(out state);
        Assert.Equal(HeaterState.Off, state);
    }

    [Fact]
    public void SampleLineTemperatureIsSetOnTheValveHeaterOnly()
    {
        HS10Ctrl ctrl;
        HS10CommandProvider provider = ProviderOn(true, out ctrl);

        // The sample line value must reach the valve heater and the transfer line value the
        // transfer heater; the oven setting staying 0 shows that neither command touched it.
        Assert.True(Perform(provider, Xml(provider, "SetSampleLineTemp", new DoubleValue("SetSampleLineTemp", 150))).IsOK());
        Assert.True(Perform(provider, Xml(provider, "SetTransferLineTemp", new DoubleValue("SetTransferLineTemp", 160))).IsOK());

        HS10Status status;
        ctrl.GetStatus(out status);
        Assert.Equal(150d, status.ValveHeaterStatus.SettingValue);
        Assert.Equal(160d, status.TransferHeaterStatus.SettingValue);
        Assert.Equal(0d, status.OvenHeaterStatus.SettingValue);
    }

    [Fact]
    public void ConsumablesCountersAreResetEachByItsOwnCounterID()
    {
        HS10Ctrl ctrl;
        // The controller is not in demo mode, so each reset reaches the server as a ResetCounter
        // frame whose payload starts with the counter ID as a ushort.
        HS10CommandProvider provider = ProviderOn(false, out ctrl);

        foreach (string id in new[] { "ResetConsumables_V1", "ResetConsumables_Needle", "ResetConsumables_Loop" })
        {
            Assert.True(Perform(provider, Xml(provider, id)).IsOK());
        }

        // Three commands must give exactly three frames, in the order they were performed.
        Assert.Equal(new[] { (ushort)CounterID.V1, (ushort)CounterID.Needle, (ushort)CounterID.SampleLoop },
            _device.Received(ResetCounter).Select(p => BitConverter.ToUInt16(p, 0)));
    }

    [Fact]
    public void SystemCheckRunsOnTheDemoHS10AndItsResultComesBackAsAReport()
    {
        HS10Ctrl ctrl;
        HS10CommandProvider provider = ProviderOn(true, out ctrl);
        // The system info and a needle threshold of 2000 feed the report: the needle row then
        // reads 0 of 2000, shown as 0%, and the serial shows up in the report XML.
        provider.UpdateSystemCheckSystemInfo("HS10-0001", "1.00");
        ctrl.SetCounterThreshold(CounterID.Needle, 2000);

        ICommandResult started = Perform(provider, Xml(provider, "SystemCheck_Perform"));
        Assert.True(started.IsOK());
        HS10SystemCheckStatus status;
        ctrl.GetSystemCheckStatus(out status);
        // In demo mode the check has already finished when Perform returns, so the result can be
        // requested at once.
        Assert.Equal(HS10SystemCheckStatus.ExecStates.Finished, status.State);

        ICommandResult result = Perform(provider, Xml(provider, "SystemCheck_RequestResult"));
        Assert.True(result.IsOK());
        ICommandResponse parsed;
        var request = (ICommandResponseProvider)provider.GetCommandCollection().Single(c => c.GetID() == "SystemCheck_RequestResult");
        // The response is written as XML and parsed back by the request command itself, the way
        // the UI receives it.
        Assert.True(request.TryParseResponse(result.GetResponse().ToXML(), out parsed));
        var response = (ResultRequestResponse)parsed;
        Assert.True(response.Isvalid());
        Assert.Equal(EExtSysCheckOverallResult.Passed, response.GetReport().GetOverallResult());
        Assert.Equal(new[] { "NeedleCount", "Passed", "0", "2000", "0%" }, Rows(response.GetReport())["NeedleCount"]);
        Assert.Contains("HS10-0001", response.GetReportXML());
    }

    [Fact]
    public void DeviceListIsAnsweredWithTheSerialNumbersTheLinkReports()
    {
        var listed = new MemoryStream();
        var writer = new BinaryWriter(listed);
        // Reply values: an int count of 2, then two length-prefixed strings as BinaryWriter writes
        // them.
        writer.Write(2);
        writer.Write("HS10-0001");
        writer.Write("HS10-0002");
        _device.Replies[GetDeviceList] = listed.ToArray();
        // No controller is set, yet the serials in the response come from the server's reply.
        var provider = new HS10CommandProvider();

        ICommandResult result = Perform(provider, Xml(provider, "GetDeviceList"));

        Assert.True(result.IsOK());
        string xml = result.GetResponse().ToXML();
        Assert.Contains("HS10-0001", xml);
        Assert.Contains("HS10-0002", xml);
    }

    [Fact]
    public void ConnectDisconnectAndSystemCheckReadyAreLeftToTheModule()
    {
        var provider = new HS10CommandProvider();
        // Each of these IDs must be picked as a command that names a control-interface function
        // for the module, and it succeeds without any controller.
        var functions = new Dictionary<string, EControlIFFunction>
        {
            { "Connect", EControlIFFunction.InitializeDevice },
            { "Disconnect", EControlIFFunction.TerminateDevice },
            { "SetSystemCheckReady", EControlIFFunction.ResetSystemCheckCounter },
        };
        foreach (var function in functions)
        {
            ICommand picked = provider.GetCommandCollection().Select(c =>
            {
                ICommand changed;
                // The XML is rebuilt for every candidate; the first command that accepts it is the
                // one checked.
                return c.TryCreateChanged(Xml(provider, function.Key), out changed) ? changed : null;
            }).First(c => c != null);

            Assert.Equal(function.Value, ((ICommandCallControlIF)picked).GetFunctionName());
            Assert.True(picked.Execute().IsOK());
        }
    }

    [Fact]
    public void CommandsWithoutAControllerReportNotConfigured()
    {
        // There is no SetHS10Ctrl call, so every device command must return a failed result with
        // the same message instead of throwing.
        var provider = new HS10CommandProvider();
        var deviceCommands = new[] { "HeaterOn", "SetOvenTemp", "SetSampleLineTemp", "SetTransferLineTemp", "TurnTray", "ClearError",
            "SystemCheck_Perform", "_DoSystemCheck", "SystemCheck_Stop", "SystemCheck_RequestResult",
            "ResetConsumables_V1", "ResetConsumables_Needle", "ResetConsumables_Loop" };

        foreach (string id in deviceCommands)
        {
            ICommandResult result = Perform(provider, Xml(provider, id));
            Assert.False(result.IsOK(), id);
            // Passing true asks for the full message; both the text and the trailing period are
            // compared exactly.
            Assert.Equal("Not configured.", result.GetErrorMessage(true));
        }
    }

    [Fact]
    public void ARefusedCommandIsReportedWithItsName()
    {
        HS10Ctrl ctrl;
        HS10CommandProvider provider = ProviderOn(false, out ctrl);
        // Only the presence of these keys matters; from now on both codes get the failing result.
        _device.Refused[ResetCounter] = true;
        _device.Refused[SetHeaterTargetValue] = true;

        ICommandResult reset = Perform(provider, Xml(provider, "ResetConsumables_Needle"));
        ICommandResult temp = Perform(provider, Xml(provider, "SetOvenTemp", new DoubleValue("SetOvenTemp", 100)));

        Assert.False(reset.IsOK());
        // The message begins with the command's display name and a newline; the rest of the
        // message is not checked.
        Assert.StartsWith("Function name:Reset needle counter" + "\n", reset.GetErrorMessage(true));
        Assert.False(temp.IsOK());
        Assert.StartsWith("Function name:Oven temperature", temp.GetErrorMessage(true));
    }

    [Fact]
    public void SystemCheckConsumablesFlagComesFromTheCommandXMLOrFromTheSystemCheckResource()
    {
        HS10Ctrl ctrl;
        HS10CommandProvider provider = ProviderOn(false, out ctrl);
        var perform = (SystemCheckPerformCommand)provider.GetCommandCollection().Single(c => c.GetID() == "SystemCheck_Perform");
        // CreateChanged(false) leaves out the consumables checks. Each StartSystemCheck payload is
        // read as five shorts from byte 4, so this first check gives 1,0,0,0,0.
        Assert.True(Perform(provider, perform.CreateChanged(false).CreateXML()).IsOK());

        var resourceData = new HS10SystemCheckResourceData();
        IUCResources resources = resourceData.GetResources(HS10SystemCheckResourceData.ID);
        IUCKeyValue flag;
        // The consumables flag is read from the resource, switched off and written back, so the
        // silent command built from those resources also gives 1,0,0,0,0.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(SystemCheckArgData.ID_SYSTEMCHK_CONSUMABLES, out flag).ResourceResult);
        ((IUCKeyValueBool)flag).Value = false;
        resources.SetResourceProperty(flag);
        var silent = (SystemCheckSilentPerformCommand)provider.GetCommandCollection().Single(c => c.GetID() == "_DoSystemCheck");
        Assert.True(((ICommand)silent.CreateChangedByResources(resources)).Execute().IsOK());

        // Resources without the flag leave the command as it was: a silent check of everything.
        IUCResources other = new Calvetix.GCDriver.HS10Config.HS10ConfigData().GetResources("config");
        var unchanged = (ICommand)silent.CreateChangedByResources(other);
        Assert.Equal("_DoSystemCheck", unchanged.GetID());
        // This third check, with nothing switched off, gives 1,0,1,1,1.
        Assert.True(unchanged.Execute().IsOK());

        // Settings: 1, 0, then the V1, needle and loop-unit flags.
        Assert.Equal(new[] { "1,0,0,0,0", "1,0,0,0,0", "1,0,1,1,1" }, _device.Received(StartSystemCheck)
            .Select(p => string.Join(",", Enumerable.Range(0, 5).Select(i => BitConverter.ToInt16(p, 4 + 2 * i)))));
    }

    [Theory]
    [InlineData(HS10SystemCheckResult.Results.Fail, EExtSysCheckOverallResult.Failed)]
    [InlineData(HS10SystemCheckResult.Results.NotSelected, EExtSysCheckOverallResult.NoCheck)]
    [InlineData(HS10SystemCheckResult.Results.NotChecked, EExtSysCheckOverallResult.Impossible)]
    public void ResultReportListsOnlyJudgedCountersWithTheirShareOfTheThreshold(HS10SystemCheckResult.Results total, EExtSysCheckOverallResult overall)
    {
        // Three rows: a failing one at 1500 of 1000, a passing one at 749 of 1000 and a
        // not-selected one. The total result alone decides the overall result, as each InlineData
        // pairs them.
        HS10SystemCheckResult raw = HS10SystemCheckResult.FromBytes(SystemCheckResult(total,
            HS10SystemCheckResult.Results.Fail, 1500u, 1000u,
            HS10SystemCheckResult.Results.Pass, 749u, 1000u,
            HS10SystemCheckResult.Results.NotSelected, 10u, 100u));
        var config = new Calvetix.GCDriver.HS10Config.HS10ConfigData();

        var response = new ResultRequestResponse("SystemCheck_RequestResult", true, config, raw);

        Assert.Equal(overall, response.GetReport().GetOverallResult());
        Dictionary<string, string[]> rows = Rows(response.GetReport());
        // The not-selected row is left out of the report; only the two judged counters remain.
        Assert.Equal(new[] { "SwitchingValveCount", "NeedleCount" }, rows.Keys);
        // 1500 of 1000 is shown as 150%.
        Assert.Equal(new[] { "SwitchingValveCount", "Failed", "1500", "1000", "150%" }, rows["SwitchingValveCount"]);
        // 749 of 1000 is 74.9%, shown as 74%, so the share is cut down, not rounded.
        Assert.Equal("74%", rows["NeedleCount"][4]);

        // A threshold of 0 gives no share: the column stays empty, and no division error is
        // raised.
        raw = HS10SystemCheckResult.FromBytes(SystemCheckResult(total, HS10SystemCheckResult.Results.Pass, 5u, 0u,
            HS10SystemCheckResult.Results.NotChecked, 0u, 0u, HS10SystemCheckResult.Results.NotChecked, 0u, 0u));
        Assert.Equal(string.Empty, Rows(new ResultRequestResponse("x", true, config, raw).GetReport())["SwitchingValveCount"][4]);
    }

    [Fact]
    public void AResultResponseWithoutAReportIsNotValid()
    {
        // A plain OK response carries no report; it still parses and keeps its ID, but it is
        // reported as not valid.
        var request = new SystemCheckReqResultCommand();
        string xml = new CommandResponseOKNG("SystemCheck_RequestResult", true).ToXML();

        ICommandResponse parsed;
        Assert.True(request.TryParseResponse(xml, out parsed));

        Assert.False(((ResultRequestResponse)parsed).Isvalid());
        Assert.Equal("SystemCheck_RequestResult", parsed.GetID());
    }
}
