/*
 * Round-trips the BELRARO common data types through their XML serializers and a temporary report
 * file, and checks the decoding and conversion rules: controller status bits, pressure and time
 * units, valve names, rack needle strokes, address checks, sampling rates and the method UI
 * resource store. The Write and Read helpers pair each serializer with an in-memory writer and
 * reader, so most tests build an object, serialize it, parse the text back with the same
 * serializer and compare fields. Status wraps the status converter with neutral defaults, so each
 * status case sets only the registers or flags it is testing. Apart from a temporary file and the
 * shared OptionalSettings instance, the tests share no state.
 */
using System;
using System.IO;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>The BELRARO (older CBM20A) common data: method/status/config data, system check data, resources, serializers.</summary>
public class BELRAROCommonDataTests
{
    /// <summary>
    /// Serializes into a StringWriter and returns the whole text. The using block disposes the
    /// writer only after ToString has copied the buffer.
    /// </summary>
    private static string Write(System.Xml.Serialization.XmlSerializer serializer, object o)
    {
        using (StringWriter sw = new StringWriter())
        {
            serializer.Serialize(sw, o);
            return sw.ToString();
        }
    }

    /// <summary>
    /// Deserializes with the same serializer and casts to T. The cast fails if the document's root
    /// maps to another type, and a null result (nil root) passes through the cast unchanged.
    /// </summary>
    private static T Read<T>(System.Xml.Serialization.XmlSerializer serializer, string xml)
    {
        using (StringReader sr = new StringReader(xml))
        {
            return (T)serializer.Deserialize(sr);
        }
    }

    /// <summary>
    /// Every register defaults to zero, the system is ready for a run and no system check is
    /// active, so Status() with no arguments is the baseline, which the status tests expect to
    /// decode as Ready. The device run state and auto-purge state are fixed, so these tests never
    /// vary them.
    /// </summary>
    private static EnumSystemStatus Status(int s1 = 0, int s2 = 0, int s3 = 0, int s4 = 0, int err = 0, int notReady = 0, bool ready = true,
        EnumSystemCheckState check = EnumSystemCheckState.Idle)
    {
        return StatusIndicateData.ConvertSystemControllerStatus(s1, s2, s3, s4, err, notReady, EDeviceRunStates.eUnknown, ready, check, EnumAutoPurgeRunState.None);
    }

    // ---- one test per job ----

    [Fact]
    public void AutoPurgeMethod_WrittenToXmlAndReadBack()
    {
        // Every field gets a value that differs from the default, so a field the serializer drops
        // shows up as a mismatch after reading back.
        AutoPurgeMethodData method = new AutoPurgeMethodData();
        method.PurgeLine = new[] { 1, 0, 1, 0 };
        method.PurgeTime = new[] { 5, 6, 7, 8 };
        method.PurgeSampler = true;
        method.SamplerRinseType = 2;
        method.SamplerPurgeTime = new[] { 0.5, 1.5 };
        method.InitConc = true;
        method.InitConcTime = 12;
        method.WaitTime = 3;
        method.Flow = 1.25;
        method.PumpOnAfterPurge = true;

        // The root element name is checked as a prefix, so any root beginning with AutoPurgeMethod
        // passes.
        string xml = Write(AutoPurgeMethodData.Serializer, method);
        Assert.StartsWith("AutoPurgeMethod", XDocRoot(xml));
        AutoPurgeMethodData back = Read<AutoPurgeMethodData>(AutoPurgeMethodData.Serializer, xml);

        Assert.Equal(method.PurgeLine, back.PurgeLine);
        Assert.Equal(method.PurgeTime, back.PurgeTime);
        Assert.True(back.PurgeSampler);
        Assert.Equal(2, back.SamplerRinseType);
        Assert.Equal(method.SamplerPurgeTime, back.SamplerPurgeTime);
        Assert.True(back.InitConc);
        Assert.Equal(12, back.InitConcTime);
        Assert.Equal(3, back.WaitTime);
        Assert.Equal(1.25, back.Flow);
        Assert.True(back.PumpOnAfterPurge);
        // OvenOnAfterPurge is never set above, so reading back false shows that the default
        // survives the round trip.
        Assert.False(back.OvenOnAfterPurge);
    }

    /// <summary>
    /// Parses the text into a DOM and returns the root element's name. LoadXml throws on malformed
    /// text, so the test fails early.
    /// </summary>
    private static string XDocRoot(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.DocumentElement.Name;
    }

    [Fact]
    public void AutoPurgeStatus_WrittenToXmlAndReadBack()
    {
        // The four line arrays each have one element per line, with one entry for each status
        // value so that every enum name is written.
        AutoPurgeStatusData status = new AutoPurgeStatusData();
        status.Progress = 40;
        status.RemainTime = 2.5;
        status.TotalTime = 10;
        status.LineStatus = new[] { EnumAutoPurgeStatus.Done, EnumAutoPurgeStatus.Purging, EnumAutoPurgeStatus.Wait, EnumAutoPurgeStatus.Cancel };
        status.LineProgress = new[] { 100, 50, 0, 0 };

        // Serialize and parse happen in one expression. Nothing checks the text itself, only the
        // restored fields.
        AutoPurgeStatusData back = Read<AutoPurgeStatusData>(AutoPurgeStatusData.Serializer, Write(AutoPurgeStatusData.Serializer, status));

        Assert.Equal(40, back.Progress);
        Assert.Equal(2.5, back.RemainTime);
        Assert.Equal(status.LineStatus, back.LineStatus);
        Assert.Equal(status.LineProgress, back.LineProgress);
    }

    [Fact]
    public void AutoConfigData_WrittenToXmlAndReadBack_AsTheAutoConfigurationDoes()
    {
        AutoConfigData config = new AutoConfigData();
        config.ConnectionInfo = new CbmConnectionInfo { Address = "192.0.2.5", Type = "TCPIP" };
        config.ComponentID = EnumComponentID.ISO;
        config.PressureUnit = EnumPressureUnitType.Unit_MPa;
        // CH, ID and Port are set to different numbers, so a mix-up between them would change the
        // Port value read back. Data and CbmData carry the attribute bits that CheckAttr tests
        // below.
        config.Configurations = new[] { new CbmConfigData { CH = 1, ID = 2, Port = 3, Name = "LC-20AD", RomVersion = "1.0", SerialNo = "X1", Data = 0x10, CbmData = 0x30 } };
        // The byte array is expected to appear as hex text in the XML, with two upper-case digits
        // per byte, giving 0AFF for 0x0A and 0xFF.
        config.Option = new byte[] { 0x0A, 0xFF };
        config.AuxEnv = new[] { new CbmParamData { Command = "SYS", Value = "1" } };
        config.DemoMode = true;
        config.InjectionType = AutoConfigData.INJECTION_LOOP;

        // The generated serializer type is constructed directly, not obtained from a static
        // property as the other data types are.
        System.Xml.Serialization.XmlSerializer serializer = new Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData.AutoConfigDataSerializer();
        string xml = Write(serializer, config);
        Assert.Contains("<Option>0AFF</Option>", xml);
        AutoConfigData back = Read<AutoConfigData>(serializer, xml);

        Assert.Equal("192.0.2.5", back.ConnectionInfo.Address);
        Assert.Equal(EnumComponentID.ISO, back.ComponentID);
        Assert.Equal(EnumPressureUnitType.Unit_MPa, back.PressureUnit);
        Assert.Equal("LC-20AD", back.Configurations[0].Name);
        // Port comes back as a byte, so the expected value is cast to make the Equal overload
        // compare bytes.
        Assert.Equal((byte)3, back.Configurations[0].Port);
        Assert.Equal(new byte[] { 0x0A, 0xFF }, back.Option);
        Assert.Equal("SYS", back.AuxEnv[0].Command);
        Assert.True(back.DemoMode);
        Assert.Equal(AutoConfigData.INJECTION_LOOP, back.InjectionType);
        // the loop injection attribute counts only where both the module and the CBM report it
        Assert.True(back.Configurations[0].CheckAttr(CbmConfigData.ATTR_SIL_LOOPINJECTION));
        // Dropping CbmData from 0x30 to 0x20 clears the 0x10 bit that Data still has. The check
        // then fails, so the CBM side alone decides the result here.
        back.Configurations[0].CbmData = 0x20;
        Assert.False(back.Configurations[0].CheckAttr(CbmConfigData.ATTR_SIL_LOOPINJECTION));
    }

    [Fact]
    public void SystemCheckReport_SavedToFileAndLoaded()
    {
        SystemCheckReportData report = new SystemCheckReportData();
        // Result is given through the class's RESULT constants, and the asserts below expect them
        // to read back as the plain strings Pass and Fail.
        report.CheckSummary = new SystemCheckSummary { SystemName = "LC1", DateChecked = "2026-01-02", Result = SystemCheckSummary.RESULT_PASS };
        report.CheckResults = new[]
        {
            new SystemCheckResult
            {
                Info = new SystemCheckResultInfo { Model = "SIL-20A", SerialNumber = "S1" },
                CheckItems = new[] { new SystemCheckResultItem { Key = "Leak", Name = "Leak test", Result = SystemCheckSummary.RESULT_FAIL } },
                ErrorLog = new[] { new SystemCheckResultLogItem { Date = "d", Message = "m" } },
            }
        };
        // A GUID in the file name keeps parallel or repeated runs from colliding in the shared
        // temp folder.
        string file = Path.Combine(Path.GetTempPath(), "belraro_sc_" + Guid.NewGuid().ToString("N") + ".xml");
        try
        {
            // Save reports success as a bool, so the test asserts it before loading rather than
            // relying on an exception.
            Assert.True(SystemCheckReportHelper.Save(file, report));
            SystemCheckReportData back = SystemCheckReportHelper.Load(file);
            Assert.Equal("LC1", back.CheckSummary.SystemName);
            Assert.Equal("Pass", back.CheckSummary.Result);
            Assert.Equal("SIL-20A", back.CheckResults[0].Info.Model);
            Assert.Equal("Fail", back.CheckResults[0].CheckItems[0].Result);
            Assert.Equal("m", back.CheckResults[0].ErrorLog[0].Message);
        }
        finally
        {
            // Runs even when an assert fails, so no report file is left behind. Delete does
            // nothing if Save never created the file.
            File.Delete(file);
        }
    }

    [Fact]
    public void ApplicationSystemCheckReport_SerializedAndParsed()
    {
        ApplicationSystemCheckReport report = new ApplicationSystemCheckReport();
        // ApplicatiobVersion is the property name as declared, and it is used exactly as spelled.
        report.SystemInfo = new SystemInfo { ComputerName = "PC", ApplicatiobVersion = "7.2", DriverName = "drv" };
        report.CheckSummary = new ApplicationSystemCheckSummary { DateChecked = "today", Result = "Pass" };
        // The XML field holds markup as a string, so reading back "<x/>" unchanged shows that it
        // is escaped on write and unescaped on read.
        report.CBMResult = new CBMResult { XML = "<x/>" };

        // The helper pair works on strings, not files, unlike the SystemCheckReportHelper Save and
        // Load used above.
        string xml = ApplicationSystemCheckReportHelper.Serialize(report);
        ApplicationSystemCheckReport back = ApplicationSystemCheckReportHelper.Parse(xml);

        Assert.Equal("PC", back.SystemInfo.ComputerName);
        Assert.Equal("7.2", back.SystemInfo.ApplicatiobVersion);
        Assert.Equal("drv", back.SystemInfo.DriverName);
        Assert.Equal("Pass", back.CheckSummary.Result);
        Assert.Equal("<x/>", back.CBMResult.XML);
    }

    [Fact]
    public void SystemCheckTimeTableAndProgress_RoundTrip()
    {
        SystemCheckTimeTable table = new SystemCheckTimeTable();
        table.Components = new[] { new SystemCheckComponent { Name = "Pump", EstimatedTime = 120 }, new SystemCheckComponent { Name = "Oven", EstimatedTime = 60 } };
        // Two components with different names and times show that order and values are kept
        // through the round trip.
        SystemCheckTimeTable tableBack = Read<SystemCheckTimeTable>(SystemCheckTimeTable.Serializer, Write(SystemCheckTimeTable.Serializer, table));
        Assert.Equal("Oven", tableBack.Components[1].Name);
        Assert.Equal(120, tableBack.Components[0].EstimatedTime);

        SystemCheckProgress progress = new SystemCheckProgress { CurrentStep = 1, CurrentElapsed = 45 };
        string xml = Write(SystemCheckProgress.Serializer, progress);
        // The progress type uses Progress as its root element name.
        Assert.Equal("Progress", XDocRoot(xml));
        SystemCheckProgress back = Read<SystemCheckProgress>(SystemCheckProgress.Serializer, xml);
        Assert.Equal(1, back.CurrentStep);
        Assert.Equal(45, back.CurrentElapsed);
    }

    [Fact]
    public void ResourceRequestAndResponse_CarryTypedPropertiesThroughXml()
    {
        ResourceRequest request = new ResourceRequest();
        request.ResourceID = "Flow";
        // Each entry is a different PropertyBase subtype, so the casts after reading back show
        // that the serializer restores the concrete type and not only the base class.
        request.PropertyValue = new PropertyBase[] { new PropertyInt { ID = "a", Value = 3 }, new PropertyDouble { ID = "b", Value = 1.5 }, new PropertyString { ID = "c", Value = "x" }, new PropertyBool { ID = "d", Value = true } };
        // PropertyTypes lists the type of each entry, in the same order as PropertyValue.
        request.PropertyTypes = new[] { EnumPropertyType.PropertyInt, EnumPropertyType.PropertyDouble, EnumPropertyType.PropertyString, EnumPropertyType.PropertyBool };
        // The request supplies its own serializer through an instance method, while
        // ResourceResponse exposes a static one.
        ResourceRequest reqBack = Read<ResourceRequest>(request.GetSerializer(), Write(request.GetSerializer(), request));
        Assert.Equal("Flow", reqBack.ResourceID);
        Assert.Equal(3, ((PropertyInt)reqBack.PropertyValue[0]).Value);
        Assert.Equal(1.5, ((PropertyDouble)reqBack.PropertyValue[1]).Value);
        Assert.Equal("x", ((PropertyString)reqBack.PropertyValue[2]).Value);
        Assert.True(((PropertyBool)reqBack.PropertyValue[3]).Value);
        Assert.Equal(request.PropertyTypes, reqBack.PropertyTypes);

        ResourceResponse response = new ResourceResponse();
        response.ResourceID = "Flow";
        response.Result = new[] { new ResultData { ResourceResult = "OK", ResultString = "fine" } };
        response.PropertyValue = new PropertyBase[] { new PropertyDouble { ID = "Flow", Value = 0.75 } };
        response.PropertyTypes = new[] { EnumPropertyType.PropertyDouble };
        ResourceResponse resBack = Read<ResourceResponse>(ResourceResponse.Serializer, Write(ResourceResponse.Serializer, response));
        Assert.Equal("fine", resBack.Result[0].ResultString);
        Assert.Equal(0.75, ((PropertyDouble)resBack.PropertyValue[0]).Value);

        // ResultData is also round-tripped alone, through its instance GetSerializer, with a
        // result name and message like the unknown-ID error.
        ResultData result = new ResultData { ResourceResult = "UnknownID", ResultString = "[x] is unknown ID" };
        ResultData resultBack = Read<ResultData>(result.GetSerializer(), Write(result.GetSerializer(), result));
        Assert.Equal("UnknownID", resultBack.ResourceResult);
    }

    [Fact]
    public void ControlRequestResponseAndRackInfo_RoundTrip()
    {
        // Command and Data are plain strings, and the response type is checked the same way on its
        // Data field only.
        ControlRequest request = new ControlRequest { Command = "Purge", Data = "A" };
        ControlRequest reqBack = Read<ControlRequest>(ControlRequest.Serializer, Write(ControlRequest.Serializer, request));
        Assert.Equal("Purge", reqBack.Command);
        Assert.Equal("A", reqBack.Data);

        ControlResponse response = new ControlResponse { Command = "Purge", Data = "done" };
        Assert.Equal("done", Read<ControlResponse>(ControlResponse.Serializer, Write(ControlResponse.Serializer, response)).Data);

        RackInfoData rack = new RackInfoData();
        // RackCode and NeedleStroke are given different numbers, so a swap between the two would
        // be caught.
        rack.NeedleStrokeData = new[] { new MPRackNeedleStroke { RackCode = 3, NeedleStroke = 44, Comment = "c" } };
        RackInfoData rackBack = Read<RackInfoData>(RackInfoData.Serializer, Write(RackInfoData.Serializer, rack));
        Assert.Equal(44, rackBack.NeedleStrokeData[0].NeedleStroke);
        Assert.Equal(3, rackBack.NeedleStrokeData[0].RackCode);
    }

    [Fact]
    public void MethodUIResources_ServeCopiesAndApplyChangesThroughTheEvent()
    {
        MethodUIResources resources = new MethodUIResources();
        // Both adds return true because the IDs are new. The module type value stored here is what
        // the set event later reports as DeviceType.
        Assert.True(resources.AddKeyValue(new KeyValueInt(MethodUIResources.ID_MODULE_TYPE, 7)));
        Assert.True(resources.AddKeyValue(new KeyValueDouble { ID = MethodUIResources.ID_FLOW, Value = 1.0 }));

        IUCKeyValue value;
        // GetResourceProperty hands out a copy, so changing value to 2.0 on the next line leaves
        // the stored 1.0 in place, as the read of again shows.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(MethodUIResources.ID_FLOW, out value).ResourceResult);
        ((KeyValueDouble)value).Value = 2.0;
        IUCKeyValue again;
        resources.GetResourceProperty(MethodUIResources.ID_FLOW, out again);
        Assert.Equal(1.0, ((KeyValueDouble)again).Value);

        int deviceType = 0;
        // The handler records DeviceType and returns its own result, and SetResourceProperty is
        // expected to pass that result back to the caller unchanged.
        resources.SetResourcePropertyEvent += (s, e) => { deviceType = e.DeviceType; return new ResourceResult(EResourceResult.OK, "handled"); };
        // Setting the edited copy raises the event with device type 7 from ID_MODULE_TYPE, and the
        // stored flow then becomes 2.0.
        IUCResourceResult set = resources.SetResourceProperty(value);
        Assert.Equal("handled", set.ResultString);
        Assert.Equal(7, deviceType);
        resources.GetResourceProperty(MethodUIResources.ID_FLOW, out again);
        Assert.Equal(2.0, ((KeyValueDouble)again).Value);
    }

    [Fact]
    public void TimeProgramConstant_ValueTextsFollowTheCommandValues()
    {
        // The power texts are indexed by the command value, so Off is at 0 and On at 1.
        Assert.Equal(new[] { "Off", "On" }, TimeProgramConstant.POWER_ON_OFF);
        Assert.Equal(11, TimeProgramConstant.RESPONSE_TEXTS.Length);
        Assert.Equal(3, TimeProgramConstant.GAIN_TEXTS.Length);
        Assert.Equal(3, TimeProgramConstant.DEGASSING_UNIT_TEXTS.Length);
        Assert.All(TimeProgramConstant.RESPONSE_TEXTS, t => Assert.False(string.IsNullOrEmpty(t)));
        // Unknown is -1, below the first real command at 0, so it cannot collide with a table
        // index.
        Assert.Equal(-1, (int)TimeProgramConstant.EnumUVDCommand.Unknown);
        Assert.Equal(0, (int)TimeProgramConstant.EnumUVDCommand.Wavelength1Ch);
    }

    [Fact]
    public void SystemControllerStatus_DecodedFromTheCbmRegisters()
    {
        // All registers zero and ready gives Ready. With LC_RUN set it is Running, and when
        // LC_ERROR is set together with LC_RUN the error wins.
        Assert.Equal(EnumSystemStatus.Ready, Status());
        Assert.Equal(EnumSystemStatus.Running, Status(s1: (int)CBMStatus1.LC_RUN));
        Assert.Equal(EnumSystemStatus.Error, Status(s1: (int)(CBMStatus1.LC_ERROR | CBMStatus1.LC_RUN)));
    }

    // ---- rules ----

    [Fact]
    public void StatusDecoding_PrecedenceAndBranches()
    {
        // optical link off (error register) and local mode (not-ready register) come before run states
        Assert.Equal(EnumSystemStatus.OpticalLinkOff, Status(s1: (int)CBMStatus1.LC_RUN, err: 1));
        // A nonzero not-ready register alone gives LocalMode, even with all status registers
        // clear.
        Assert.Equal(EnumSystemStatus.LocalMode, Status(notReady: 1));
        // R0 purging splits by the injection bit
        Assert.Equal(EnumSystemStatus.PurgeMeasuringLineWithR0, Status(s2: (int)(CBMStatus2.LC_ST2_B_IPURGING_R0 | CBMStatus2.LC_ST2_B_IPURGING_INJ)));
        // With the injection bit clear the same R0 purge decodes to the rinse port, not the
        // measuring line.
        Assert.Equal(EnumSystemStatus.PurgeRinsePortWithR0, Status(s2: (int)CBMStatus2.LC_ST2_B_IPURGING_R0));
        // a run while the system is not ready for a run is a time program
        Assert.Equal(EnumSystemStatus.PerformingTimeProgram, Status(s1: (int)CBMStatus1.LC_RUN, ready: false));
        // LC_INJECT_READY in the second register with no run bit decodes as waiting for the start
        // signal.
        Assert.Equal(EnumSystemStatus.WaitingForStartSignal, Status(s2: (int)CBMStatus2.LC_INJECT_READY));
        // A running system check is reported even though every register is zero.
        Assert.Equal(EnumSystemStatus.PerformingSystemCheck, Status(check: EnumSystemCheckState.Running));
        // any single oven door bit
        Assert.Equal(EnumSystemStatus.OvenDoorOpen, Status(s4: (int)CBMStatus4.OvenDoorOpenC));
    }

    [Fact]
    public void AutosamplerStatus_OverlaysTheSystemStatus()
    {
        // The test expects autosampler state 4 to replace a Ready system status with Transmitting,
        // while state 3 leaves WaitingForStartSignal in place.
        Assert.Equal(EnumSystemStatus.Transmitting, StatusIndicateData.AddAutosamplerStatusInSystemStatus(4, EnumSystemStatus.Ready));
        Assert.Equal(EnumSystemStatus.WaitingForStartSignal, StatusIndicateData.AddAutosamplerStatusInSystemStatus(3, EnumSystemStatus.WaitingForStartSignal));
    }

    [Fact]
    public void PressureConversion_RulesPerUnit()
    {
        // Same source and target unit returns the input unchanged, with no rounding.
        Assert.Equal(123.456, UnitConverter.ConvertPressureUnit(123.456, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_MPa));
        // 100 kgf gives 1422 psi, a factor of 14.22 with the result coming out whole.
        Assert.Equal(1422, UnitConverter.ConvertPressureUnit(100, EnumPressureUnitType.Unit_kgf, EnumPressureUnitType.Unit_psi));
        // 1422 psi back to MPa gives 9.8, so this path rounds to one decimal.
        Assert.Equal(9.8, UnitConverter.ConvertPressureUnit(1422, EnumPressureUnitType.Unit_psi, EnumPressureUnitType.Unit_MPa));
        // a psi source is clamped at the 1326 kgf ceiling
        Assert.Equal(1326, UnitConverter.ConvertPressureUnit(19000, EnumPressureUnitType.Unit_psi, EnumPressureUnitType.Unit_kgf));
        // The trailing true argument is passed only in this call. With it set, 1 MPa converts to
        // 10 bar.
        Assert.Equal(10, UnitConverter.ConvertPressureUnit(1, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_bar, true));
        // the CBM path uses the older psi factor and equals the plain path when psi is not involved
        double cbmPsi = UnitConverter.ConvertPressureUnitCbm(100, EnumPressureUnitType.Unit_kgf, EnumPressureUnitType.Unit_psi);
        // Only a range is asserted, because the CBM psi factor gives a value near, but not
        // necessarily equal to, the 1422 of the plain path.
        Assert.InRange(cbmPsi, 1400, 1430);
        Assert.Equal(UnitConverter.ConvertPressureUnit(3, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_kgf),
                     UnitConverter.ConvertPressureUnitCbm(3, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_kgf));
        Assert.Equal("MPa", UnitConverter.GetPressureUnitText((int)EnumPressureUnitType.Unit_MPa));
        // A unit code outside the enum gives an empty string rather than an exception.
        Assert.Equal(string.Empty, UnitConverter.GetPressureUnitText(99));
    }

    [Fact]
    public void TimeConversion_RoundsToCentiminutes()
    {
        // 1.234 min is first rounded to 123 centiminutes, and 123 × 600 ms gives 73800, not the
        // exact 74040.
        Assert.Equal(73800, UnitConverter.MIN2MSEC(1.234));
        // 0.125 min is 12.5 centiminutes, which rounds up to 13.
        Assert.Equal(13, UnitConverter.MIN2CMIN(0.125));
        // 1199 ms is 1.998 centiminutes, and the result 1 shows this conversion truncates rather
        // than rounds.
        Assert.Equal(1, UnitConverter.MSEC2CMIN(1199));
        Assert.Equal(1.5, UnitConverter.MSEC2MIN(90000));
        // 1.2345 s is 1234.5 ms, which rounds up to 1235.
        Assert.Equal(1235, UnitConverter.SEC2MSEC(1.2345));
    }

    [Fact]
    public void SolenoidValveValues_ParseAndFallBack()
    {
        // The FCV11AL table maps the three-position text A-B-B to code 23, and ToString below maps
        // 23 back to the same text.
        Assert.Equal(23, ValveValue.Parse(EnumSolenoidValveType.FCV11AL, "A-B-B"));
        Assert.Equal(13, ValveValue.Parse(EnumSolenoidValveType.FCV15AL, "B(On)"));
        Assert.Equal(1, ValveValue.Parse(EnumSolenoidValveType.RSV30A, "B"));
        // unknown text gives the first code of the table
        Assert.Equal(1, ValveValue.Parse(EnumSolenoidValveType.FCV10AL, "Z"));
        // fcv type 1 reads 11AL names and then 15AL names
        Assert.Equal(3, ValveValue.Parse(1, "A(On)"));
        // Type 0 uses another table, where C also gives 3.
        Assert.Equal(3, ValveValue.Parse(0, "C"));
        Assert.Equal("A-B-B", ValveValue.ToString(EnumSolenoidValveType.FCV11AL, 23));
    }

    [Fact]
    public void NeedleStroke_RangeCheckedPerRack()
    {
        NeedleStrokeRackData.RackNeedleStroke rack = new NeedleStrokeRackData.RackNeedleStroke();
        // The rack type is stored as a raw int code, and GetRackType maps it back to the enum.
        rack.RackCode = (int)NeedleStrokeRackData.EnumRackType.ControlVialRack;
        Assert.Equal(NeedleStrokeRackData.EnumRackType.ControlVialRack, rack.GetRackType());
        string message;
        // 54 is accepted with an empty message. 55 is refused, and the message names the limit 54.
        Assert.True(rack.ValidateData(54, out message));
        Assert.Equal(string.Empty, message);
        Assert.False(rack.ValidateData(55, out message));
        Assert.Contains("54", message);
        // The changer rack reports a maximum vial number of 0.
        Assert.Equal(0, NeedleStrokeRackData.GetMaxVialNumber(NeedleStrokeRackData.EnumRackType.ChangerRack));
    }

    [Fact]
    public void IpAddressCheck_NeedsFourByteParts()
    {
        string message;
        // A valid address gives true with an empty message, not null.
        Assert.True(TCPIPConnectionData.CheckData("192.0.2.1", out message));
        Assert.Equal("", message);
        // Three parts fail with Invalid Address, and so do a part above 255 and a null string.
        Assert.False(TCPIPConnectionData.CheckData("192.0.2", out message));
        Assert.Equal("Invalid Address", message);
        Assert.False(TCPIPConnectionData.CheckData("192.0.2.256", out message));
        Assert.False(TCPIPConnectionData.CheckData(null, out message));
    }

    [Fact]
    public void SamplingRate_PeriodFrequencyAndCode()
    {
        Assert.Equal(20, SamplingRate.GetPeriod(SamplingRate.Sampling_20msec));
        // A code that is not a known rate falls back to a 100 ms period.
        Assert.Equal(100, SamplingRate.GetPeriod(42));
        // GetRate takes a frequency: 100 Hz is a 10 ms period. A frequency with no matching rate,
        // such as 7, falls back to the 100 ms code.
        Assert.Equal(SamplingRate.Sampling_10msec, SamplingRate.GetRate(100.0));
        Assert.Equal(SamplingRate.Sampling_100msec, SamplingRate.GetRate(7));
    }

    [Fact]
    public void MethodUIResources_ErrorPaths()
    {
        MethodUIResources resources = new MethodUIResources();
        Assert.True(resources.AddKeyValue(new KeyValueInt("X", 1)));
        // A second add with an existing ID is refused, and the first value 1 stays stored.
        Assert.False(resources.AddKeyValue(new KeyValueInt("X", 2)));
        IUCResourceResult unknown = resources.CheckResource("Y");
        Assert.Equal(EResourceResult.UnknownID, unknown.ResourceResult);
        // The unknown-ID message wraps the ID in square brackets.
        Assert.Equal("[Y] is unknown ID", unknown.ResultString);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(null).ResourceResult);
        // Actions are not supported by this store, so even a known ID returns Unavailable.
        Assert.Equal(EResourceResult.Unavailable, resources.ExecuteResourceAction("X", null, out IUCKeyValueCollection outParams).ResourceResult);

        IUCResourceResult[] results;
        // With the flag true, the unknown Y makes the batch fail, but X is still updated to 5 and
        // its own result is OK, so nothing is rolled back. With the flag false, the same unknown
        // ID leaves the batch reported as successful.
        Assert.False(resources.SetResourceProperties(new IUCKeyValue[] { new KeyValueInt("X", 5), new KeyValueInt("Y", 1) }, true, out results));
        Assert.Equal(EResourceResult.OK, results[0].ResourceResult);
        Assert.True(resources.SetResourceProperties(new IUCKeyValue[] { new KeyValueInt("Y", 1) }, false, out results));
        // An empty ID list gives false and leaves results null rather than an empty array.
        Assert.False(resources.CheckResources(new string[0], out results));
        Assert.Null(results);
        IUCKeyValue stored;
        resources.GetResourceProperty("X", out stored);
        Assert.Equal(5, ((KeyValueInt)stored).Value);
        // Port letters are matched without regard to case, so a and C both resolve.
        Assert.Equal(MethodUIResources.MODULE_PORT_A, MethodUIResources.GetModulePortNo("a"));
        Assert.Equal(MethodUIResources.MODULE_PORT_C, MethodUIResources.GetModulePortNo("C"));
    }

    [Fact]
    public void Serializers_NilRootAndEnumText()
    {
        // a nil root reads back as null
        Assert.Null(Read<AutoPurgeStatusData>(AutoPurgeStatusData.Serializer, Write(AutoPurgeStatusData.Serializer, null)));
        // an unknown enum name in a config document is refused
        System.Xml.Serialization.XmlSerializer serializer = new Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData.AutoConfigDataSerializer();
        // A valid document is written first and then only the enum text is swapped, so the read
        // fails on the enum value alone.
        string xml = Write(serializer, new AutoConfigData { ComponentID = EnumComponentID.OVEN }).Replace(">OVEN<", ">NOPE<");
        Assert.Throws<InvalidOperationException>(() => Read<AutoConfigData>(serializer, xml));
        // the system check report reader accepts only its own root
        Assert.Throws<InvalidOperationException>(() => SystemCheckReportHelper.Parse("<Other/>"));
    }

    [Fact]
    public void OptionalSettings_DefaultsWithoutAFile()
    {
        // Settings is a shared instance, and the test expects built-in defaults when no settings
        // file is present.
        IOptionalSettings settings = OptionalSettings.Settings;
        Assert.NotEmpty(settings.SupportedPressureUnitTypes);
        // Writing into the returned array does not change the settings, which shows each read
        // hands out a fresh copy.
        settings.SupportedPressureUnitTypes[0] = (EnumPressureUnitType)99;
        Assert.NotEqual((EnumPressureUnitType)99, settings.SupportedPressureUnitTypes[0]);
        Assert.Contains(EnumSystemType.Nexera, settings.SupportedSystemTypes);
        Assert.True(settings.OfflineAutoConfigurationEnabled);
    }
}
