/*
 * Checks the CBM20A settings loaded from XML files next to the library, the XML round trips of the
 * rack and plate needle-stroke tables, their limits and counts, cloning, and the sampling-rate
 * conversions. Settings load once per application domain, so InFreshDomain makes a new domain and
 * passes it the file name and XML through SetData. It then runs a static reader there, which
 * writes the file beside the assembly, reads the settings, stores strings under "result" and
 * deletes the file. The strings come back through GetData before the domain is unloaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Xunit;
using Rack = Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData;
using Stack = Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData;

public class LCDriverCBM20ACommonDataTests
{
    /// <summary>
    /// The file names the two settings readers look for beside the library.
    /// </summary>
    private const string SettingsFile = "Calvetix.LCDriver.CBM20A.OptionalSettings.xml";
    private const string TopazFile = "Calvetix.LCDriver.Topaz.Customization.xml";

    // ---- jobs ----

    [Fact]
    public void OptionalSettingsAreReadFromTheFileBesideTheLibrary()
    {
        // The result order is fixed by ReadOptionalSettings.
        string[] read = InFreshDomain(SettingsFile,
            "<OptionalSettings><VirtualAutoConfigurationEnabled>true</VirtualAutoConfigurationEnabled>" +
            "<SupportedVirtualPumpTypes>LC30AD,LC20AT</SupportedVirtualPumpTypes>" +
            "<SupportedSystemTypes><EnumSystemType>Prominence</EnumSystemType></SupportedSystemTypes>" +
            "<HelpFileName>Other.chm</HelpFileName><FractionCollectorSupported>true</FractionCollectorSupported></OptionalSettings>",
            ReadOptionalSettings);

        // Elements the file leaves out keep the class's own defaults.
        Assert.Equal(new[] { "True", "True", "LC30AD,LC20AT", "Prominence", "Other.chm", "ShimLC2030.chm", "True", "AD" }, read);
    }

    [Fact]
    public void TopazCustomizationIsReadFromItsFileBesideTheLibrary()
    {
        string[] read = InFreshDomain(TopazFile,
            "<TopazCustomization><Config_PressureUnit>ReadOnly</Config_PressureUnit><Config_SystemPMax>Hide</Config_SystemPMax>" +
            "<Override_SystemPMax>true</Override_SystemPMax><OverrideValue_PressureUnit>Unit_MPa</OverrideValue_PressureUnit>" +
            "<OverrideValue_SystemPMaxMode>2</OverrideValue_SystemPMaxMode><OverrideValue_SystemPMaxValue>44.5</OverrideValue_SystemPMaxValue></TopazCustomization>",
            ReadTopazCustomization);

        // Config_NeedleStroke ("Normal") and Override_PressureUnit ("False") are absent from the
        // file and keep their defaults.
        Assert.Equal(new[] { "ReadOnly", "Hide", "Normal", "True", "False", "Unit_MPa", "2", "44.5" }, read);
    }

    [Fact]
    public void MultiPlateRackInfoTravelsAsXmlThroughItsSerializer()
    {
        var info = new RackInfoData();
        // Only slots 0 and 6 are filled; the slots in between stay null.
        info.NeedleStrokeData[0] = new MPRackNeedleStroke { RackCode = 68, NeedleStroke = 30, Comment = "plate" };
        info.NeedleStrokeData[6] = new MPRackNeedleStroke { RackCode = 999, NeedleStroke = -1 };

        // As the autosampler's resource does: one XML string out, the same serializer back in.
        string xml = Write(RackInfoData.Serializer, info);
        var back = (RackInfoData)RackInfoData.Serializer.Deserialize(new StringReader(xml));

        // The serializer writes the root element as RackInfo.
        Assert.Equal("RackInfo", XDocRoot(xml));
        Assert.Equal(7, back.NeedleStrokeData.Length);
        Assert.Equal(new object[] { 68, 30, "plate" }, new object[] { back.NeedleStrokeData[0].RackCode, back.NeedleStrokeData[0].NeedleStroke, back.NeedleStrokeData[0].Comment });
        Assert.Equal(new[] { 999, -1 }, new[] { back.NeedleStrokeData[6].RackCode, back.NeedleStrokeData[6].NeedleStroke });
        Assert.Null(back.NeedleStrokeData[6].Comment);
        // Null slots come back null, and the array keeps its length of 7.
        Assert.All(back.NeedleStrokeData.Skip(1).Take(5), Assert.Null);
    }

    [Fact]
    public void NeedleStrokeTablesTravelAsXmlByRackCode()
    {
        var rack = new Rack();
        rack.NeedleStrokeData.Add(new Rack.RackNeedleStroke { RackCode = (int)Rack.EnumRackType.Rack1p5mL_Vial70, NeedleStroke = 40 });
        rack.NeedleStrokeData.Add(new Rack.RackNeedleStroke { RackCode = (int)Rack.EnumRackType.RackDeepWell_384_Cool, NeedleStroke = 12 });
        var stack = new Stack();
        stack.NeedleStrokeData.Add(new Stack.StackNeedleStroke { RackCode = (int)Stack.EnumPlateType.Rack_1p5mL, NeedleStroke = 46 });

        string rackXml = Write(new XmlSerializer(typeof(Rack)), rack);
        var rackBack = (Rack)new XmlSerializer(typeof(Rack)).Deserialize(new StringReader(rackXml));
        var stackBack = (Stack)new XmlSerializer(typeof(Stack)).Deserialize(new StringReader(Write(new XmlSerializer(typeof(Stack)), stack)));

        // The internal rack type travels only as its number.
        Assert.Contains("<RackCode>65</RackCode>", rackXml);
        // GetRackType is rebuilt from RackCode after reading.
        Assert.DoesNotContain("RackType", rackXml);
        Assert.Equal(new[] { Rack.EnumRackType.Rack1p5mL_Vial70, Rack.EnumRackType.RackDeepWell_384_Cool }, rackBack.NeedleStrokeData.Select(s => s.GetRackType()).ToArray());
        Assert.Equal(new[] { 40, 12 }, rackBack.NeedleStrokeData.Select(s => s.NeedleStroke));
        Assert.Equal(Stack.EnumPlateType.Rack_1p5mL, stackBack.NeedleStrokeData.Single().GetRackType());
        Assert.Equal(46, stackBack.NeedleStrokeData.Single().NeedleStroke);
    }

    [Fact]
    public void SamplingRateCodesConvertToPeriodsFrequenciesAndBack()
    {
        int[] codes = { SamplingRate.Sampling_10msec, SamplingRate.Sampling_20msec, SamplingRate.Sampling_100msec, SamplingRate.Sampling_1000msec };

        // Each code maps to a period in ms, and the frequency is 1000 divided by that period.
        Assert.Equal(new[] { 10, 20, 100, 1000 }, codes.Select(SamplingRate.GetPeriod));
        Assert.Equal(new[] { 100.0, 50.0, 10.0, 1.0 }, codes.Select(SamplingRate.GetFrequency));
        // Converting to a period or a frequency and back returns the same code.
        Assert.Equal(codes, codes.Select(c => SamplingRate.GetRate(SamplingRate.GetPeriod(c))));
        Assert.Equal(codes, codes.Select(c => SamplingRate.GetRate(SamplingRate.GetFrequency(c))));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void AnUnreadableSettingsFileLeavesEveryDefault()
    {
        // Truncated XML cannot be parsed, so every setting keeps its default.
        string[] settings = InFreshDomain(SettingsFile, "<OptionalSettings><HelpFileName>x</Help", ReadOptionalSettings);
        // The wrong root element fails the Topaz read the same way.
        string[] topaz = InFreshDomain(TopazFile, "<OptionalSettings />", ReadTopazCustomization);

        Assert.Equal(new[] { "True", "False", new OptionalSettingsType_CBM20A().SupportedVirtualPumpTypes, "Nexera,Prominence", "ShimNexeraLC.chm", "ShimLC2030.chm", "False", "AD" }, settings);
        Assert.Equal(new[] { "Normal", "Normal", "Normal", "False", "False", "Unit_kgf", "0", "0" }, topaz);
    }

    [Fact]
    public void EveryDefaultVirtualModelIsAMemberOfItsEnumAndHasItsOwnTypeID()
    {
        // Every comma-separated default name must parse in its enum, and no two names may share a
        // number.
        var s = new OptionalSettingsType_CBM20A();
        var lists = new Dictionary<Type, string>
        {
            { typeof(EnumVirtualSystemController), s.SupportedVirtualSysconTypes }, { typeof(EnumVirtualPump), s.SupportedVirtualPumpTypes },
            { typeof(EnumVirtualAutosampler), s.SupportedVirtualSamplerTypes }, { typeof(EnumVirtualOven), s.SupportedVirtualOvenTypes },
            { typeof(EnumVirtualDetector), s.SupportedVirtualDetectorTypes }, { typeof(EnumVirtualAnalog), s.SupportedVirtualAnalogTypes },
            { typeof(EnumVirtualSubcon), s.SupportedVirtualSubControllerTypes }, { typeof(EnumVirtualPDA), s.SupportedVirtualPDADetectorTypes },
        };

        foreach (var list in lists)
        {
            string[] names = list.Value.Split(',');
            Assert.All(names, n => Assert.True(Enum.IsDefined(list.Key, n), list.Key.Name + " lacks " + n));
            Assert.Equal(names.Length, names.Select(n => Convert.ToInt32(Enum.Parse(list.Key, n))).Distinct().Count());
        }
        Assert.Equal("CBM20A,CBM20Alite,CBM20A_Oem2,CBM20ALite_Oem2,JasperController", s.SupportedVirtualSysconTypes);
    }

    [Fact]
    public void RackCodesOutsideTheEnumAreIgnoredOnRead()
    {
        // Code 50 is outside the enum, so that entry keeps the default type its constructor set.
        var rack = Read<Rack>("<NeedleStrokeRackData><NeedleStrokeData>" +
            "<RackNeedleStroke><RackCode>66</RackCode><NeedleStroke>20</NeedleStroke></RackNeedleStroke>" +
            "<RackNeedleStroke><RackCode>50</RackCode></RackNeedleStroke></NeedleStrokeData></NeedleStrokeRackData>");
        var stack = Read<Stack>("<NeedleStrokeStackData><NeedleStrokeData>" +
            "<StackNeedleStroke><RackCode>5</RackCode></StackNeedleStroke><StackNeedleStroke><RackCode>4</RackCode></StackNeedleStroke></NeedleStrokeData></NeedleStrokeStackData>");

        // The kept default is ControlVialRack for racks; for plates, 5 is unknown and leaves None.
        Assert.Equal(new[] { Rack.EnumRackType.Rack1mL_Cool, Rack.EnumRackType.ControlVialRack }, rack.NeedleStrokeData.Select(s => s.GetRackType()).ToArray());
        Assert.Equal(new[] { Stack.EnumPlateType.None, Stack.EnumPlateType.Rack_DWP_96 }, stack.NeedleStrokeData.Select(s => s.GetRackType()).ToArray());

        // Assigning the unknown code 1 leaves the type from 67 in place.
        var kept = new Rack.RackNeedleStroke { RackCode = 67 };
        kept.RackCode = 1;
        Assert.Equal(Rack.EnumRackType.Rack4mL_Cool, kept.GetRackType());
    }

    [Fact]
    public void NeedleStrokeLimitsAreInclusivePerRackTypeAndNamedInTheMessage()
    {
        (Rack.EnumRackType type, int[] pass, int[] fail)[] racks =
        {
            (Rack.EnumRackType.Rack1p5mL_Vial105, new[] { 17, 54 }, new[] { 16, 55 }),
            (Rack.EnumRackType.ControlVialRack, new[] { 17, 54 }, new[] { 16, 55 }),
            (Rack.EnumRackType.RackMTP96_Cool, new[] { 10, 52 }, new[] { 9, 53 }),
            (Rack.EnumRackType.ChangerRack, new[] { 0 }, new[] { -1, 1, 30 }),
        };
        // Both ends of each pass range are valid, and one step beyond either end fails.
        foreach (var r in racks)
        {
            var entry = new Rack.RackNeedleStroke { RackCode = (int)r.type };
            // A valid value also sets the message to the empty string.
            Assert.All(r.pass, v => Assert.True(entry.ValidateData(v, out string m) && m == string.Empty, r.type + " " + v));
            Assert.All(r.fail, v => Assert.False(entry.ValidateData(v, out _), r.type + " " + v));
        }

        var plate = new Stack.StackNeedleStroke { RackCode = (int)Stack.EnumPlateType.Rack_1p5mL };
        Assert.True(plate.ValidateData(46, out _));
        Assert.False(plate.ValidateData(47, out string message));
        // The message gives the inclusive range, here 10-46 for Rack_1p5mL.
        Assert.Equal("10-46 [- 1]", message);
        Assert.True(new Stack.StackNeedleStroke { RackCode = (int)Stack.EnumPlateType.Rack_DWP_384 }.ValidateData(52, out _));
        // A plate with no type has the range 0-0, so 10 fails.
        Assert.False(new Stack.StackNeedleStroke().ValidateData(10, out message));
        Assert.Equal("0-0 [- 1]", message);
    }

    [Fact]
    public void VialAndTrayCountsFollowTheRackType()
    {
        Assert.Equal(new[] { 105, 70, 175, 50, 96, 384, 96, 384, 10, 0 },
            new[] { Rack.EnumRackType.Rack1p5mL_Vial105, Rack.EnumRackType.Rack1p5mL_Vial70, Rack.EnumRackType.Rack1mL_Cool, Rack.EnumRackType.Rack4mL_Cool,
                    Rack.EnumRackType.RackMTP96_Cool, Rack.EnumRackType.RackMTP384_Cool, Rack.EnumRackType.RackDeepWell_96_Cool, Rack.EnumRackType.RackDeepWell_384_Cool,
                    Rack.EnumRackType.ControlVialRack, Rack.EnumRackType.ChangerRack }.Select(Rack.GetMaxVialNumber));
        Assert.Equal(new[] { 1, 1, 2, 2, 0 },
            new[] { Rack.EnumRackType.ControlVialRack, Rack.EnumRackType.Rack4mL_Cool, Rack.EnumRackType.RackMTP96_Cool, Rack.EnumRackType.RackDeepWell_384_Cool,
                    Rack.EnumRackType.ChangerRack }.Select(Rack.GetMaxTrayNumber));

        // Plates: no plate gives 0, an unknown code the largest count.
        Assert.Equal(new[] { 96, 96, 54, 384, 384, 0, 384 },
            new[] { Stack.EnumPlateType.Rack_MTP_96, Stack.EnumPlateType.Rack_DWP_96, Stack.EnumPlateType.Rack_1p5mL, Stack.EnumPlateType.Rack_MTP_384,
                    Stack.EnumPlateType.Rack_DWP_384, Stack.EnumPlateType.None, (Stack.EnumPlateType)5 }.Select(Stack.GetMaxVialNumber));
        // The control-vial rack holds 10, the same as ControlVialRack in the rack table.
        Assert.Equal(10, Stack.GetMaxVialNumber_ControlVialRack());
    }

    [Fact]
    public void ClonesShareNoEntriesWithTheirSource()
    {
        // The null entry and the null list check that Clone copies nulls as nulls.
        var rack = new Rack();
        rack.NeedleStrokeData.Add(new Rack.RackNeedleStroke { RackCode = 68, NeedleStroke = 30 });
        rack.NeedleStrokeData.Add(null);
        var stack = new Stack { NeedleStrokeData = null };

        var copy = (Rack)rack.Clone();
        // Changing the copy's entry must leave the source at 30 and RackMTP96_Cool, the type of
        // code 68.
        copy.NeedleStrokeData[0].NeedleStroke = 11;
        copy.NeedleStrokeData[0].RackCode = 49;

        Assert.Equal(2, copy.NeedleStrokeData.Count);
        Assert.Null(copy.NeedleStrokeData[1]);
        Assert.Equal(30, rack.NeedleStrokeData[0].NeedleStroke);
        Assert.Equal(Rack.EnumRackType.RackMTP96_Cool, rack.NeedleStrokeData[0].GetRackType());
        Assert.Null(((Stack)stack.Clone()).NeedleStrokeData);
    }

    [Fact]
    public void UnknownSamplingCodesPeriodsAndFrequenciesFallBackTo100ms()
    {
        // -1 and 4 are not known codes, so both give the 100 ms period.
        Assert.Equal(new[] { 100, 100 }, new[] { SamplingRate.GetPeriod(-1), SamplingRate.GetPeriod(4) });
        Assert.Equal(10.0, SamplingRate.GetFrequency(7));
        // Periods 15 and 0 match no code and give 2, the 100 ms code.
        Assert.Equal(new[] { 2, 2 }, new[] { SamplingRate.GetRate(15), SamplingRate.GetRate(0) });
        // Frequencies are rounded to a period first: 49 Hz is 20 ms, 30 Hz (33 ms) is none of the four.
        Assert.Equal(new[] { 1, 2, 2 }, new[] { SamplingRate.GetRate(49.0), SamplingRate.GetRate(30.0), SamplingRate.GetRate(double.NaN) });
    }

    // ---- helpers ----

    private static string[] InFreshDomain(string fileName, string xml, CrossAppDomainDelegate read)
    {
        // The settings load once per application domain, so each file is read in a new one.
        AppDomain domain = AppDomain.CreateDomain(fileName, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
        // The finally block unloads the domain even when the reader throws.
        try
        {
            domain.SetData("file", fileName);
            domain.SetData("xml", xml);
            domain.DoCallBack(read);
            // Strings cross the domain boundary by value through GetData.
            return (string[])domain.GetData("result");
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    /// <summary>
    /// Runs inside the new domain. It writes the XML into the directory that holds the settings
    /// assembly and stores the reader's strings as "result". The file is deleted even when the read
    /// throws.
    /// </summary>
    private static void WithFileBesideTheLibrary(Func<string[]> read)
    {
        AppDomain d = AppDomain.CurrentDomain;
        string path = Path.Combine(Path.GetDirectoryName(typeof(OptionalSettings_CBM20A).Assembly.Location), (string)d.GetData("file"));
        File.WriteAllText(path, (string)d.GetData("xml"));
        try
        {
            d.SetData("result", read());
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Static with no parameters, as CrossAppDomainDelegate requires. The Settings access is what
    /// loads the file.
    /// </summary>
    private static void ReadOptionalSettings()
    {
        WithFileBesideTheLibrary(() =>
        {
            IOptionalSettings_CBM20A s = OptionalSettings_CBM20A.Settings;
            var all = (OptionalSettingsType_CBM20A)s;
            return new[] { s.OfflineAutoConfigurationEnabled.ToString(), s.VirtualAutoConfigurationEnabled.ToString(), s.SupportedVirtualPumpTypes,
                string.Join(",", all.SupportedSystemTypes), s.HelpFileName, s.IntegratedLCHelpFileName, s.FractionCollectorSupported.ToString(), s.SupportedVirtualAnalogTypes };
        });
    }

    /// <summary>
    /// Reads through the TopazCustomization interface and formats the number with the invariant
    /// culture, so 44.5 keeps its point.
    /// </summary>
    private static void ReadTopazCustomization()
    {
        WithFileBesideTheLibrary(() =>
        {
            OptionalSettings_CBM20A.ITopazCustomization t = OptionalSettings_CBM20A.TopazCustomization;
            return new[] { t.Config_PressureUnit.ToString(), t.Config_SystemPMax.ToString(), t.Config_NeedleStroke.ToString(), t.Override_SystemPMax.ToString(),
                t.Override_PressureUnit.ToString(), t.OverrideValue_PressureUnit.ToString(), t.OverrideValue_SystemPMaxMode.ToString(),
                t.OverrideValue_SystemPMaxValue.ToString(CultureInfo.InvariantCulture) };
        });
    }

    /// <summary>
    /// Serializes to a string, the form that the tests then parse back.
    /// </summary>
    private static string Write(XmlSerializer serializer, object o)
    {
        using (var sw = new StringWriter())
        {
            serializer.Serialize(sw, o);
            return sw.ToString();
        }
    }

    /// <summary>
    /// Builds a new serializer for T and deserializes the given XML string.
    /// </summary>
    private static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

    /// <summary>
    /// Returns the name of the document element.
    /// </summary>
    private static string XDocRoot(string xml)
    {
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.DocumentElement.Name;
    }
}
