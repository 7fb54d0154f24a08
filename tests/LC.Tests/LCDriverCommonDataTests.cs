/*
 * Tests for the LC driver's common data classes. Most tests build an object, write it with the
 * XmlSerializer its type exposes, read it back and compare field by field. A second group feeds
 * hand-written XML to the same serializers to pin down what happens with missing elements, null
 * objects, foreign roots, bad enum text and mismatched property kinds. The last group checks rules
 * the classes keep themselves: report flags, settings parsing, cloning, default array sizes,
 * attribute bits, pressure and time conversion, and address validation. Every serializer test goes
 * through the private Write, Read and RoundTrip helpers, so all XML passes through in-memory
 * strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Serializers.ApplicationSystemCheckReport;
using Xunit;

/// <summary>
/// Holds no fields, so every test builds its own objects.
/// </summary>
public class LCDriverCommonDataTests
{
    // ---- jobs: each data class goes to its XML and back through its own serializer ----

    [Fact]
    public void AutoPurgeMethodSettingsSurviveTheirXml()
    {
        // The scalars differ from one another and the arrays differ element by element. A field
        // written under the wrong element name, or an array read back reordered, therefore fails
        // an assertion.
        var src = new AutoPurgeMethodData
        {
            PumpOperationMode = EnumPumpMode.LPGE, PurgeLine = new[] { 1, 0, 1, 1 }, PurgeTime = new[] { 3, 4, 5, 6 },
            PurgeSampler = true, SamplerRinseType = 2, SamplerRinsingPortSolution = 3, SamplerPurgeTime = new[] { 1.5, 2.5, 3.5, 4.5 },
            InitConc = true, InitConcTime = 7, WaitTime = 8, Flow = 1.1, FlowD = 4.4, OvenOnAfterPurge = true,
            RIDetectorB_ExecutePurge = true, RIDetectorB_PurgeTime = 10, FlowC_RIDPurge = 0.3, RIDBModeLargeScale = true,
        };

        // Serializer is reached through the type name, so it is a static member, and RoundTrip
        // hands that one instance to both the write and the read.
        var back = RoundTrip(AutoPurgeMethodData.Serializer, src);

        Assert.Equal(EnumPumpMode.LPGE, back.PumpOperationMode);
        Assert.Equal(src.PurgeLine, back.PurgeLine);
        Assert.Equal(src.PurgeTime, back.PurgeTime);
        Assert.Equal(src.SamplerPurgeTime, back.SamplerPurgeTime);
        Assert.True(back.PurgeSampler && back.InitConc && back.OvenOnAfterPurge && back.RIDetectorB_ExecutePurge && back.RIDBModeLargeScale);
        // These two flags are never set on the source, so the test expects them to come back false
        // rather than picking up a neighbouring value.
        Assert.False(back.PumpOnAfterPurge || back.RIDetectorA_ExecutePurge);
        // Packing the integers into one array gives a single assertion whose failure message shows
        // all five values side by side.
        Assert.Equal(new[] { 2, 3, 7, 8, 10 }, new[] { back.SamplerRinseType, back.SamplerRinsingPortSolution, back.InitConcTime, back.WaitTime, back.RIDetectorB_PurgeTime });
        Assert.Equal(new[] { 1.1, 4.4, 0.3 }, new[] { back.Flow, back.FlowD, back.FlowC_RIDPurge });
    }

    [Fact]
    public void AutoPurgeProgressSurvivesItsXml()
    {
        var src = new AutoPurgeStatusData { Progress = 42, RemainTime = 1.5, TotalTime = 9.25 };
        // Each status member named here appears once, and XmlSerializer writes enum values by
        // name, so every one of these names has to survive as text.
        src.LineStatus = new[] { EnumAutoPurgeStatus.None, EnumAutoPurgeStatus.Wait, EnumAutoPurgeStatus.Purging, EnumAutoPurgeStatus.Done, EnumAutoPurgeStatus.Cancel };
        src.LineProgress = new[] { 0, 10, 50, 100, 30 };
        // The sampler and RI arrays get two entries each, and the round trip has to return exactly
        // the lengths the source holds.
        src.SamplerStatus = new[] { EnumAutoPurgeStatus.Done, EnumAutoPurgeStatus.Purging };
        src.RIDetectorPurgeStatus = new[] { EnumAutoPurgeStatus.Wait, EnumAutoPurgeStatus.Cancel };
        src.RIDetectorPurgeProgress = new[] { 60, 70 };

        var back = RoundTrip(AutoPurgeStatusData.Serializer, src);

        Assert.Equal(new[] { 42.0, 1.5, 9.25 }, new[] { back.Progress, back.RemainTime, back.TotalTime });
        Assert.Equal(src.LineStatus, back.LineStatus);
        Assert.Equal(src.LineProgress, back.LineProgress);
        Assert.Equal(src.SamplerStatus, back.SamplerStatus);
        Assert.Equal(src.RIDetectorPurgeStatus, back.RIDetectorPurgeStatus);
        Assert.Equal(src.RIDetectorPurgeProgress, back.RIDetectorPurgeProgress);
    }

    [Fact]
    public void AResourceRequestKeepsEachPropertyWithItsKind()
    {
        // Properties travel as a PropertyBase array plus a parallel array of EnumPropertyType
        // naming each entry's kind, and both have to come back in the same order.
        var back = RoundTrip(ResourceRequest.Serializer, new ResourceRequest
        {
            ResourceID = "method",
            PropertyValue = Props(),
            PropertyTypes = new[] { EnumPropertyType.PropertyInt, EnumPropertyType.PropertyDouble, EnumPropertyType.PropertyString, EnumPropertyType.PropertyBool },
        });

        Assert.Equal("method", back.ResourceID);
        AssertProps(back.PropertyValue, back.PropertyTypes);
    }

    [Fact]
    public void AResourceResponseKeepsItsResultsAndProperties()
    {
        var back = RoundTrip(ResourceResponse.Serializer, new ResourceResponse
        {
            ResourceID = "status",
            Result = new[] { new ResultData { ResourceResult = "OK", ResultString = "done" }, new ResultData { ResourceResult = "InvalidValue" } },
            PropertyValue = Props(),
            PropertyTypes = new[] { EnumPropertyType.PropertyInt, EnumPropertyType.PropertyDouble, EnumPropertyType.PropertyString, EnumPropertyType.PropertyBool },
        });

        Assert.Equal("status", back.ResourceID);
        Assert.Equal(new[] { "OK", "InvalidValue" }, back.Result.Select(r => r.ResourceResult));
        // The second result never sets ResultString, so the test expects null back, not an empty
        // string.
        Assert.Equal(new[] { "done", null }, back.Result.Select(r => r.ResultString));
        AssertProps(back.PropertyValue, back.PropertyTypes);
    }

    [Fact]
    public void AResultOnItsOwnSurvivesItsXml()
    {
        // ResultData is also written as a root of its own, not only nested inside a response.
        var back = RoundTrip(ResultData.Serializer, new ResultData { ResourceResult = "UnknownID", ResultString = "no such id" });

        Assert.Equal("UnknownID", back.ResourceResult);
        Assert.Equal("no such id", back.ResultString);
    }

    [Fact]
    public void ControlRequestsAndResponsesCarryCommandAndDataText()
    {
        // Both data strings hold XML markup characters, which the writer has to escape and the
        // reader restore, so the text must return unchanged.
        var request = RoundTrip(ControlRequest.Serializer, new ControlRequest { Command = "Purge", Data = "<a & b>" });
        var response = RoundTrip(ControlResponse.Serializer, new ControlResponse { Command = "Purge", Data = "done & ok" });

        Assert.Equal(new[] { "Purge", "<a & b>" }, new[] { request.Command, request.Data });
        Assert.Equal(new[] { "Purge", "done & ok" }, new[] { response.Command, response.Data });
    }

    [Fact]
    public void ASystemCheckReportKeepsSummaryUnitResultsAndEachLog()
    {
        var unit = new SystemCheckResult
        {
            Info = new SystemCheckResultInfo { Model = "Pump", SerialNumber = "SN1", ROMVersion = "1.02", UnitID = "2", LinkAddress = "3", DateChecked = "d" },
            CheckItems = new[] { new SystemCheckResultItem { Key = "k", Name = "Leak", ResultValue = "0.1", CriterionValue = "0.5", Percentage = "20", Result = "Pass" } },
            WavelengthCheckData = new WavelengthCheckData { Title = "D2", Unit = "nm", WavelengthCheckItems = new[] { new WavelengthCheckItem { Name = "656", ResultValue = "656.1", Graph = "g" } } },
            WavelengthCheckDataList = new[] { new WavelengthCheckData { Title = "Hg", Unit = "nm" } },
            FlowCellInfo = new[] { new SystemCheckResultInfoItem { Key = "cell", Name = "Cell", Value = "10mm" } },
            ValidationLog = Log("v"), MaintenanceLog = Log("m"), OperationLog = Log("o"), ErrorLog = Log("e"),
        };
        // The second unit is left empty to check that unset nested arrays stay null after the
        // round trip instead of becoming empty arrays.
        var src = new SystemCheckReportData { CheckResults = new[] { unit, new SystemCheckResult() } };
        // CheckSummary is dereferenced straight after construction, so the constructor has to
        // create it.
        src.CheckSummary.SystemName = "LC";
        // The assertion at 127 expects "Pass", so RESULT_PASS has to hold that text.
        src.CheckSummary.Result = SystemCheckSummary.RESULT_PASS;

        var back = RoundTrip(SystemCheckReportData.Serializer, src);

        Assert.Equal("LC", back.CheckSummary.SystemName);
        Assert.Equal("Pass", back.CheckSummary.Result);
        // Both units come back, including the empty one.
        Assert.Equal(2, back.CheckResults.Length);
        var r = back.CheckResults[0];
        Assert.Equal(new[] { "Pump", "SN1", "1.02" }, new[] { r.Info.Model, r.Info.SerialNumber, r.Info.ROMVersion });
        Assert.Equal(new[] { "Leak", "0.5", "Pass" }, new[] { r.CheckItems[0].Name, r.CheckItems[0].CriterionValue, r.CheckItems[0].Result });
        Assert.Equal("656.1", r.WavelengthCheckData.WavelengthCheckItems[0].ResultValue);
        Assert.Equal("Hg", r.WavelengthCheckDataList[0].Title);
        Assert.Equal("10mm", r.FlowCellInfo[0].Value);
        // Each log carries a different message, so a log written under another log's element name
        // is caught by its position here.
        Assert.Equal(new[] { "v", "m", "o", "e" }, new[] { r.ValidationLog, r.MaintenanceLog, r.OperationLog, r.ErrorLog }.Select(l => l[0].Message));
        Assert.Null(back.CheckResults[1].CheckItems);
    }

    [Fact]
    public void ASystemCheckTimeTableSurvivesItsXml()
    {
        var back = RoundTrip(SystemCheckTimeTable.Serializer, new SystemCheckTimeTable
        {
            Components = new[] { new SystemCheckComponent { Name = "Pump", EstimatedTime = 30 }, new SystemCheckComponent { Name = "Oven", EstimatedTime = 45 } },
        });

        Assert.Equal(new[] { "Pump", "Oven" }, back.Components.Select(c => c.Name));
        Assert.Equal(new[] { 30, 45 }, back.Components.Select(c => c.EstimatedTime));
    }

    [Fact]
    public void SystemCheckProgressSurvivesItsXml()
    {
        var back = RoundTrip(SystemCheckProgress.Serializer, new SystemCheckProgress { CurrentStep = 3, CurrentElapsed = 120 });

        Assert.Equal(3, back.CurrentStep);
        Assert.Equal(120, back.CurrentElapsed);
    }

    [Fact]
    public void ASystemCheckRequestSurvivesItsXml()
    {
        var method = new SystemCheckMethodData { WaveLengthCheck = true };
        var back = RoundTrip(SystemCheckRequest.Serializer, new SystemCheckRequest
        {
            CheckMode = method.GetCheckMode().ToString(),
            ReportType = (int)method.GetFlagSystemCheckReportType(),
        });

        Assert.Equal("StrictCheck", back.CheckMode);
        Assert.Equal(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck | FlagSystemCheckReportType.Detail
            | FlagSystemCheckReportType.Log | FlagSystemCheckReportType.WaveCheck, (FlagSystemCheckReportType)back.ReportType);
    }

    [Fact]
    public void AnApplicationSystemCheckReportKeepsTheControllersXmlAsText()
    {
        // Unlike the other types, this one is written through a separately constructed serializer
        // object rather than a static member.
        var back = RoundTrip(new ApplicationSystemCheckReportSerializer(), new ApplicationSystemCheckReport
        {
            SystemInfo = new SystemInfo { ComputerName = "pc", InstrumentName = "LC1", Performer = "me", DriverVersion = "2.0" },
            CheckSummary = new ApplicationSystemCheckSummary { DateChecked = "2024-01-02", Result = "Fail" },
            CBMResult = new CBMResult { XML = "<SystemCheckReport a=\"1\">x &amp; y</SystemCheckReport>" },
        });

        Assert.Equal(new[] { "pc", "LC1", "me", "2.0" }, new[] { back.SystemInfo.ComputerName, back.SystemInfo.InstrumentName, back.SystemInfo.Performer, back.SystemInfo.DriverVersion });
        Assert.Equal("Fail", back.CheckSummary.Result);
        // The embedded controller report is a plain string. Its own escaped ampersand and quotes
        // are escaped again on write and come back character for character, not parsed as nested
        // XML.
        Assert.Equal("<SystemCheckReport a=\"1\">x &amp; y</SystemCheckReport>", back.CBMResult.XML);
    }

    [Fact]
    public void AnAutoConfigurationKeepsItsModulesAndBinaryParameters()
    {
        var src = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "192.168.200.99", Type = "LAN" },
            ComponentID = EnumComponentID.SYSCON, ID = 5, Mode = EnumSolventDeliveryMode.BGEx2, FastLC = true,
            PressureUnit = EnumPressureUnit.Unit_bar, InjectionType = AutoConfigData.INJECTION_LOOP, IsInstalledRID = true,
            Configurations = new[] { new CbmConfigData { CH = 200, ID = 40000, Port = 65535, SubID = 33000, Name = "Pump", Data = 0xFFFFFFF0, CbmData = 7 } },
            Option = new byte[] { 1, 2, 255 }, EnvPar = new byte[] { 0, 16 },
            AuxEnv = new[] { new CbmParamData { Command = "ATTR", Value = "1" } },
        };

        var back = RoundTrip(AutoConfigData.Serializer, src);

        Assert.Equal("192.168.200.99", back.ConnectionInfo.Address);
        // The enums are boxed into object arrays so that one assertion covers three different enum
        // types.
        Assert.Equal(new object[] { EnumComponentID.SYSCON, EnumSolventDeliveryMode.BGEx2, EnumPressureUnit.Unit_bar }, new object[] { back.ComponentID, back.Mode, back.PressureUnit });
        // IsInstalledPDA is never set, so it has to default to false.
        Assert.True(back.FastLC && back.IsInstalledRID && !back.IsInstalledPDA);
        Assert.Equal(AutoConfigData.INJECTION_LOOP, back.InjectionType);
        var c = back.Configurations.Single();
        // The casts are needed because boxed values compare equal only when their types match.
        // Each number sits near its field's limit: 200 needs an unsigned byte, 40000 and 33000
        // exceed the signed 16-bit range, 65535 is the ushort maximum, and 0xFFFFFFF0 sets the top
        // bit of a uint.
        Assert.Equal(new object[] { (byte)200, (ushort)40000, (ushort)65535, (ushort)33000, 0xFFFFFFF0u, 7u }, new object[] { c.CH, c.ID, c.Port, c.SubID, c.Data, c.CbmData });
        // The byte arrays include 0 and 255, so both ends of the byte range have to survive the
        // XML encoding.
        Assert.Equal(src.Option, back.Option);
        Assert.Equal(src.EnvPar, back.EnvPar);
        Assert.Equal("ATTR", back.AuxEnv.Single().Command);
    }

    [Fact]
    public void OptionalSettingsSurviveTheirXml()
    {
        var back = RoundTrip(OptionalSettingsType.Serializer, new OptionalSettingsType
        {
            SupportedPressureUnitTypes = new[] { EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_psi },
            ConnectActionEnabled = true, AuxRangeSettingsEnabled = false, ReportMode = EnumReportMode.ShowHidden,
            StyleName = "Plain", ConnectionKey = "key", MethodVolumeEnabled = true, TimeProgramUIVisible = false,
        });

        Assert.Equal(new[] { EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_psi }, back.SupportedPressureUnitTypes);
        Assert.True(back.ConnectActionEnabled && back.MethodVolumeEnabled);
        Assert.False(back.AuxRangeSettingsEnabled || back.TimeProgramUIVisible);
        Assert.Equal(EnumReportMode.ShowHidden, back.ReportMode);
        Assert.Equal(new[] { "Plain", "key" }, new[] { back.StyleName, back.ConnectionKey });
    }

    // ---- rules the serializers rest on ----

    [Fact]
    public void ElementsLeftOutOfTheXmlKeepTheConstructorDefaults()
    {
        var settings = Read<OptionalSettingsType>(OptionalSettingsType.Serializer,
            "<OptionalSettings><SupportedPressureUnitTypes /><ReportMode>ShowHidden</ReportMode></OptionalSettings>");
        // The elements come out of order and include one the class does not know. The reader is
        // expected to accept both and fill only WaitTime and PumpOperationMode.
        var method = Read<AutoPurgeMethodData>(AutoPurgeMethodData.Serializer,
            "<AutoPurgeMethod><WaitTime>5</WaitTime><PumpOperationMode>TGE</PumpOperationMode><Unknown>1</Unknown></AutoPurgeMethod>");

        Assert.Equal(EnumReportMode.ShowHidden, settings.ReportMode);
        Assert.Equal(4, settings.SupportedPressureUnitTypes.Length);
        Assert.True(settings.MethodStopTimeEnabled && settings.AuxRangeSettingsEnabled);
        // Elements absent from the XML keep what the constructor set, as the default style name
        // and the two true flags show.
        Assert.Equal("CalvetixModern", settings.StyleName);
        Assert.Equal(5, method.WaitTime);
        Assert.Equal(EnumPumpMode.TGE, method.PumpOperationMode);
        // Both arrays keep their constructor length of four because no element replaced them.
        Assert.Equal(4, method.PurgeLine.Length);
        Assert.Equal(4, method.SamplerPurgeTime.Length);
    }

    [Fact]
    public void ANullObjectIsWrittenAsANilRootAndReadBackAsNull()
    {
        // Writing null produces a root element marked nil, and reading that element returns null
        // rather than an object with defaults.
        Assert.Null(Read<AutoPurgeStatusData>(AutoPurgeStatusData.Serializer, Write(AutoPurgeStatusData.Serializer, null)));
        Assert.Null(Read<ResourceRequest>(ResourceRequest.Serializer, Write(ResourceRequest.Serializer, null)));
        Assert.Null(Read<AutoPurgeMethodData>(AutoPurgeMethodData.Serializer, Write(AutoPurgeMethodData.Serializer, null)));
    }

    [Fact]
    public void AForeignRootIsRefused()
    {
        // CanDeserialize compares the root element's name and namespace. A different name is
        // refused, and so is the right name in another namespace.
        Assert.False(AutoPurgeMethodData.Serializer.CanDeserialize(XmlReader.Create(new StringReader("<AutoPurgeStatus />"))));
        Assert.False(ResourceRequest.Serializer.CanDeserialize(XmlReader.Create(new StringReader("<ResourceRequest xmlns=\"urn:x\" />"))));
        Assert.True(ResourceRequest.Serializer.CanDeserialize(XmlReader.Create(new StringReader("<ResourceRequest />"))));
        // Deserialize throws InvalidOperationException on a foreign root, the exception type
        // XmlSerializer uses for read errors.
        Assert.Throws<InvalidOperationException>(() => Read<AutoPurgeMethodData>(AutoPurgeMethodData.Serializer, "<AutoPurgeStatus />"));
        Assert.Throws<InvalidOperationException>(() => Read<ResourceRequest>(ResourceRequest.Serializer, "<ResourceResponse />"));
    }

    [Fact]
    public void EnumTextOrValuesOutsideTheEnumAreErrors()
    {
        // "iso" is not a member name of EnumPumpMode, and enum text is matched by name, so the
        // read fails.
        Assert.Throws<InvalidOperationException>(() => Read<AutoPurgeMethodData>(AutoPurgeMethodData.Serializer,
            "<AutoPurgeMethod><PumpOperationMode>iso</PumpOperationMode></AutoPurgeMethod>"));
        Assert.Throws<InvalidOperationException>(() => Read<AutoPurgeStatusData>(AutoPurgeStatusData.Serializer,
            "<AutoPurgeStatus><LineStatus><EnumAutoPurgeStatus>Running</EnumAutoPurgeStatus></LineStatus></AutoPurgeStatus>"));
        var status = new AutoPurgeStatusData();
        // A value that matches no member has no name to write, so the serializer refuses it on the
        // way out as well.
        status.LineStatus[0] = (EnumAutoPurgeStatus)7;
        Assert.Throws<InvalidOperationException>(() => Write(AutoPurgeStatusData.Serializer, status));
    }

    [Fact]
    public void PropertyKindsMustMatchTheirValues()
    {
        // Four values are paired with a single kind. Writing throws, so the parallel arrays are
        // checked against each other.
        var tooFewKinds = new ResourceRequest { PropertyValue = Props(), PropertyTypes = new[] { EnumPropertyType.PropertyInt } };
        // The kind says bool while the value is an int property, and that mismatch must also stop
        // the write.
        var wrongKind = new ResourceRequest { PropertyValue = new PropertyBase[] { new PropertyInt { ID = "a" } }, PropertyTypes = new[] { EnumPropertyType.PropertyBool } };

        Assert.Throws<InvalidOperationException>(() => Write(ResourceRequest.Serializer, tooFewKinds));
        Assert.Throws<InvalidOperationException>(() => Write(ResourceRequest.Serializer, wrongKind));
        // Reading an int property whose value is 1.5 fails, because 1.5 is not an integer.
        Assert.Throws<InvalidOperationException>(() => Read<ResourceRequest>(ResourceRequest.Serializer,
            "<ResourceRequest><PropertyInt><ID>a</ID><Value>1.5</Value></PropertyInt></ResourceRequest>"));
    }

    // ---- rules of the data classes ----

    [Fact]
    public void SystemCheckReportFlagsFollowTheOutputOptions()
    {
        var defaults = new SystemCheckMethodData();
        // OutputDetail is true here, yet only Consume is expected. The detail flag therefore also
        // depends on unit output being on.
        var noUnits = new SystemCheckMethodData { OutputLC = false, OutputDetail = true, OutputLogs = false };

        Assert.Equal(EnumSystemCheckMode.Check, defaults.GetCheckMode());
        Assert.Equal(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck | FlagSystemCheckReportType.Detail | FlagSystemCheckReportType.Log,
            defaults.GetFlagSystemCheckReportType());
        Assert.Equal(FlagSystemCheckReportType.Consume, noUnits.GetFlagSystemCheckReportType());
        // A fresh request holds the text "NoCheck", distinct from the Check mode that a default
        // method yields.
        Assert.Equal("NoCheck", new SystemCheckRequest().CheckMode);
    }

    [Fact]
    public void SystemCheckSettingsAreSavedAndLoadedAndABrokenSaveKeepsTheRestAtDefaults()
    {
        // Four settings are moved off their defaults so the reloaded values can be told apart from
        // a fresh instance.
        var saved = new SystemCheckMethodData { WaveLengthCheck = true, OutputConsumable = false, OutputDetail = false, ReportOutAfterCheck = false };

        var loaded = SystemCheckMethodData.Parse(saved.Serialize());
        // The partial XML names only two settings, so the rest have to keep their constructor
        // defaults.
        var partial = SystemCheckMethodData.Parse("<SystemCheckMethodData><WaveLengthCheck>true</WaveLengthCheck><OutputConsumable>false</OutputConsumable></SystemCheckMethodData>");
        // The unclosed root makes the XML malformed. Parse still returns an object with every
        // setting at its default rather than throwing.
        var broken = SystemCheckMethodData.Parse("<SystemCheckMethodData>");

        // OutputLC, OutputLogs and ShowResultAfterCheck were never set and come back true,
        // matching their defaults.
        Assert.Equal(new[] { true, false, true, false, true, true, false },
            new[] { loaded.WaveLengthCheck, loaded.OutputConsumable, loaded.OutputLC, loaded.OutputDetail, loaded.OutputLogs, loaded.ShowResultAfterCheck, loaded.ReportOutAfterCheck });
        Assert.True(partial.WaveLengthCheck);
        Assert.False(partial.OutputConsumable);
        Assert.True(partial.OutputDetail && partial.ReportOutAfterCheck);
        Assert.False(broken.WaveLengthCheck);
        Assert.True(broken.OutputConsumable);
    }

    [Fact]
    public void ClonesShareNoArraysWithTheirSource()
    {
        var method = new AutoPurgeMethodData { Flow = 2.0 };
        var table = new SystemCheckTimeTable { Components = new[] { new SystemCheckComponent { Name = "Pump", EstimatedTime = 30 } } };

        var methodCopy = (AutoPurgeMethodData)method.Clone();
        var tableCopy = (SystemCheckTimeTable)table.Clone();
        // Writing into the copies must leave the sources alone. Clone therefore has to copy both
        // the arrays and the component objects inside them, not just the references.
        methodCopy.PurgeLine[0] = 9;
        tableCopy.Components[0].EstimatedTime = 99;

        Assert.Equal(2.0, methodCopy.Flow);
        Assert.Equal(0, method.PurgeLine[0]);
        Assert.Equal(30, table.Components[0].EstimatedTime);
        Assert.Equal("Pump", tableCopy.Components[0].Name);
    }

    [Fact]
    public void ANewPurgeStatusHasASlotPerLineSamplerPortAndRIFlowPathAllNotStarted()
    {
        var status = new AutoPurgeStatusData();

        Assert.Equal(AutoPurgeLine.MAX_LINE, status.LineStatus.Length);
        Assert.Equal(AutoPurgeASLine.MAX_LINE, status.SamplerStatus.Length);
        Assert.Equal(2, status.RIDetectorPurgeStatus.Length);
        // Every slot starts at None, the not-started value.
        Assert.All(status.LineStatus.Concat(status.SamplerStatus).Concat(status.RIDetectorPurgeStatus), s => Assert.Equal(EnumAutoPurgeStatus.None, s));
    }

    [Fact]
    public void ModuleAttributesAreCheckedAgainstTheUserAndControllerBits()
    {
        // Data has bits 0 and 2 set and CbmData only bit 2. The expected results fit a check that
        // passes when any masked bit is set: 0x1 & 0x5 = 1 but 0x1 & 0x4 = 0, so CheckAttr(0x1)
        // fails only while the controller bits are checked. 0x6 shares bit 2 with both values.
        // CheckCbmAttr(0x5) shares bit 2 with CbmData, while 0x3 shares none.
        var module = new CbmConfigData { Data = 0x5, CbmData = 0x4 };

        Assert.False(module.CheckAttr(0x1));
        Assert.True(module.CheckAttr(0x1, checkCbm: false));
        Assert.True(module.CheckAttr(0x6));
        Assert.True(module.CheckCbmAttr(0x5));
        Assert.False(module.CheckCbmAttr(0x3));
    }

    [Fact]
    public void SupportedPressureUnitsIgnoreAnEmptyListAndCannotBeChangedFromOutside()
    {
        var settings = new OptionalSettingsType();
        // Assigning an empty array and then null are both ignored. Writing into the returned array
        // does not reach the stored list, so the getter has to return a copy.
        settings.SupportedPressureUnitTypes = new EnumPressureUnit[0];
        settings.SupportedPressureUnitTypes = null;
        settings.SupportedPressureUnitTypes[0] = EnumPressureUnit.Unit_bar;

        Assert.Equal(new[] { EnumPressureUnit.Unit_kgf, EnumPressureUnit.Unit_psi, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_bar }, settings.SupportedPressureUnitTypes);
        // The shared OptionalSettings.Settings instance still reports Report, so the instances
        // these tests build do not feed it.
        Assert.Equal(EnumReportMode.Report, OptionalSettings.Settings.ReportMode);
    }

    [Fact]
    public void PressuresConvertBetweenUnitsRoundedAndCapped()
    {
        // With rounding on, 100 in Unit_kgf becomes 1422.0 in Unit_psi, and 100 in Unit_kgf
        // becomes 9.8 in Unit_MPa.
        Assert.Equal(1422.0, UnitConverter.ConvertPressureUnit(100, EnumPressureUnit.Unit_kgf, EnumPressureUnit.Unit_psi, true));
        Assert.Equal(9.8, UnitConverter.ConvertPressureUnit(100, EnumPressureUnit.Unit_kgf, EnumPressureUnit.Unit_MPa, true));
        // Without rounding, 1 in Unit_MPa gives 145.038 in Unit_psi, compared to six decimal
        // places.
        Assert.Equal(145.038, UnitConverter.ConvertPressureUnit(1, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_psi, false), 6);
        Assert.Equal(1326.0, UnitConverter.ConvertPressureUnit(19000, EnumPressureUnit.Unit_psi, EnumPressureUnit.Unit_kgf, true, 1326));
        Assert.Equal(50.0, UnitConverter.ConvertPressureUnit(80, EnumPressureUnit.Unit_bar, EnumPressureUnit.Unit_bar, false, 50));
        // Converting 30 from MPa to psi and back with ConvertPressureUnitCbm recovers 30 to nine
        // decimal places.
        Assert.Equal(30.0, UnitConverter.ConvertPressureUnitCbm(
            UnitConverter.ConvertPressureUnitCbm(30, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_psi), EnumPressureUnit.Unit_psi, EnumPressureUnit.Unit_MPa), 9);
        Assert.Equal("bar", UnitConverter.GetPressureUnitText(3));
    }

    [Fact]
    public void TimesConvertBetweenMinutesHundredthsAndMilliseconds()
    {
        // 1.236 minutes is 123.6 hundredths of a minute, rounded to 124.
        Assert.Equal(124, UnitConverter.MIN2CMIN(1.236));
        // 73800 equals 123 × 600, so the minutes are reduced to 123 whole hundredths before
        // scaling to milliseconds; 1.234 × 60000 would give 74040.
        Assert.Equal(73800, UnitConverter.MIN2MSEC(1.234));
        // 1199 ms is 1.998 hundredths of a minute, and the expected 1 shows the fraction is
        // dropped, not rounded.
        Assert.Equal(1, UnitConverter.MSEC2CMIN(1199));
        Assert.Equal(1.5, UnitConverter.MSEC2MIN(90000));
        // 1.2345 seconds is 1234.5 ms, expected to come out as 1235.
        Assert.Equal(1235, UnitConverter.SEC2MSEC(1.2345));
    }

    [Fact]
    public void ControllerAddressesMustBeFourByteValues()
    {
        string message;

        // A well-formed four-part address passes and leaves the message empty.
        Assert.True(TCPIPConnectionData.CheckData("192.168.200.99", out message));
        Assert.Equal("", message);
        // A part above 255 fails with the message "Invalid Address", and the empty string at 412
        // fails as well.
        Assert.False(TCPIPConnectionData.CheckData("192.168.200.256", out message));
        Assert.Equal("Invalid Address", message);
        Assert.False(TCPIPConnectionData.CheckData("", out message));
        // A three-part address yields null rather than an exception.
        Assert.Null(TCPIPConnectionData.CreateIPAddress("192.168.1"));
    }

    // ---- helpers ----

    private static PropertyBase[] Props()
    {
        // Covers a negative int, a fractional double, a string with a markup character and a bool,
        // in a fixed order that AssertProps checks position by position.
        return new PropertyBase[] { new PropertyInt { ID = "i", Value = -5 }, new PropertyDouble { ID = "d", Value = 1.25 }, new PropertyString { ID = "s", Value = "a<b" }, new PropertyBool { ID = "b", Value = true } };
    }

    private static void AssertProps(PropertyBase[] values, EnumPropertyType[] types)
    {
        // The kinds are checked in the order Props builds its values, so the two helpers have to
        // change together.
        Assert.Equal(new[] { EnumPropertyType.PropertyInt, EnumPropertyType.PropertyDouble, EnumPropertyType.PropertyString, EnumPropertyType.PropertyBool }, types);
        Assert.Equal(new[] { "i", "d", "s", "b" }, values.Select(p => p.ID));
        // Each cast throws InvalidCastException if a value comes back as a different PropertyBase
        // subclass.
        Assert.Equal(-5, ((PropertyInt)values[0]).Value);
        Assert.Equal(1.25, ((PropertyDouble)values[1]).Value);
        Assert.Equal("a<b", ((PropertyString)values[2]).Value);
        Assert.True(((PropertyBool)values[3]).Value);
    }

    private static SystemCheckResultLogItem[] Log(string message)
    {
        // Every item gets the same fixed date, so only the message tells the four logs apart.
        return new[] { new SystemCheckResultLogItem { Date = "2024-01-02", Message = message } };
    }

    private static string Write(XmlSerializer serializer, object o)
    {
        // A StringWriter makes the serializer declare a UTF-16 encoding. Read still accepts that
        // text because a StringReader supplies characters, not bytes.
        var writer = new StringWriter();
        serializer.Serialize(writer, o);
        return writer.ToString();
    }

    private static T Read<T>(XmlSerializer serializer, string xml)
    {
        // A failed Deserialize throws InvalidOperationException, which several tests above expect.
        return (T)serializer.Deserialize(new StringReader(xml));
    }

    private static T RoundTrip<T>(XmlSerializer serializer, T o)
    {
        // The object is written to a string and parsed back with the same serializer, so a test
        // sees only what survives as XML text.
        return Read<T>(serializer, Write(serializer, o));
    }
}
