/*
 * Tests how the instrument definitions turn settings into display text, convert between model
 * types, unit IDs, relay uses and detector rates, and read the optional settings file. Each test
 * class instance switches the thread to the invariant culture in its constructor and restores the
 * saved culture in Dispose. The choice tests build an EnumDataSimple through the Choices helper,
 * which mirrors how a method or config item gets its choices. The options tests use OptionsDomain
 * to load the definitions into a separate AppDomain with its own folder. A test there can write
 * the options file and read it without seeing values an earlier read left in static fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;
using Xunit;

/// <summary>
/// xUnit creates a new instance for each test and disposes it afterwards, so every test in this
/// class runs under the invariant culture and leaves the thread's culture as it found it.
/// </summary>
public class GC2030DefinitionsTests : IDisposable
{
    /// <summary>
    /// The field initializer runs before the constructor body, so this holds the thread's culture
    /// from before the switch below.
    /// </summary>
    private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

    public GC2030DefinitionsTests()
    {
        // The expected texts use a dot as the decimal separator ("0.3 µL", "9 - 9.8 bar", "1.5").
        // Under a culture with a decimal comma these would be formatted differently.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
    }

    public void Dispose()
    {
        Thread.CurrentThread.CurrentCulture = _culture;
    }

    // The choices of a method or config item as the modules build them: an EnumDataSimple over
    // the listed members with one of this part's providers.
    private static Dictionary<T, string> Choices<T>(IEnumResourceProvider provider, params T[] range) where T : struct
    {
        // The first member becomes the item's default value, so at least one member must be
        // passed; an empty range throws IndexOutOfRangeException here.
        return new EnumDataSimple<T>("Item", "Item", range[0], new List<T>(range), provider, true, false).GetEnumNamedValue();
    }

    // ---- jobs ----

    [Fact]
    public void EnumChoices_ShowTheTextOfTheirTypeAndMember_OrTheMemberName()
    {
        var choices = Choices(new GCZEnumResourceProvider(), EDetBasePeriod.Period20ms, EDetBasePeriod.Period1000ms);
        Assert.Equal("20 ms", choices[EDetBasePeriod.Period20ms]);
        Assert.Equal("1000 ms", choices[EDetBasePeriod.Period1000ms]);

        Assert.Equal("Pre-cut injector (bottom)", new GCZEnumResourceProvider().Get(HeaterType.PTRINJ_BOTTOM));
        // No text for this member: its name is shown.
        Assert.Equal("Prep", new GCZEnumResourceProvider().Get(ERelayInTrigger.Prep));
    }

    [Fact]
    public void WashingVolumeChoices_AreThePercentOfTheSyringeSize()
    {
        // The texts are the percentage applied to the syringe size: 80% of 250 µL is 200 µL and
        // 60% is 150 µL. For the 500 nL syringe, 60% is 300 nL, shown as 0.3 µL.
        var big = Choices(new WashingVolumeResourceProvider(AOCSyringeSize.uL250), AOCWashingVolume.Percent80, AOCWashingVolume.Percent60);
        Assert.Equal("200 µL", big[AOCWashingVolume.Percent80]);
        Assert.Equal("150 µL", big[AOCWashingVolume.Percent60]);

        var small = Choices(new WashingVolumeResourceProvider(AOCSyringeSize.nL500), AOCWashingVolume.Percent60);
        Assert.Equal("0.3 µL", small[AOCWashingVolume.Percent60]);
    }

    [Fact]
    public void RelayStateText_FollowsTheRelayType()
    {
        // The same two RelayStatus members are labelled by the relay type given to the provider,
        // so one enum serves both switching relays and two-position valves.
        var onOff = Choices(new GCZRelayStatusResourceProvider(EGCRelayType.OnOff), RelayStatus.CloseOrPtA, RelayStatus.OpenOrPtB);
        var points = Choices(new GCZRelayStatusResourceProvider(EGCRelayType.PtAPtB), RelayStatus.CloseOrPtA, RelayStatus.OpenOrPtB);

        Assert.Equal(new[] { "Close", "Open" }, new[] { onOff[RelayStatus.CloseOrPtA], onOff[RelayStatus.OpenOrPtB] });
        Assert.Equal(new[] { "Pt. A", "Pt. B" }, new[] { points[RelayStatus.CloseOrPtA], points[RelayStatus.OpenOrPtB] });
        // GetInvariant looks the label up by enum type name and member name as strings and gives
        // the same text as the typed lookup.
        Assert.Equal("Pt. B", new GCZRelayStatusResourceProvider(EGCRelayType.PtAPtB).GetInvariant("RelayStatus", "OpenOrPtB"));
    }

    [Fact]
    public void SplitlessInjectorDualMode_ShowsSingleLeftAsSingle()
    {
        // The split injector's provider overrides only the text for SingleL; SingleR keeps the
        // general text, which the general provider also gives for SingleL.
        var sinj = Choices(new GCZSInjDualModeResourceProvider(), DualMode.Dual, DualMode.SingleL, DualMode.SingleR);

        Assert.Equal("Single", sinj[DualMode.SingleL]);
        Assert.Equal("Single (R)", sinj[DualMode.SingleR]);
        Assert.Equal("Single (L)", new GCZEnumResourceProvider().Get(DualMode.SingleL));
        // The override is for this exact pair only.
        Assert.Equal("singleL", new GCZSInjDualModeResourceProvider().Get("DualMode", "singleL"));
    }

    [Fact]
    public void PrimaryPressureRanges_AreShownInThePressureUnit()
    {
        var provider = new GCZEnumResourceProvider();
        // The table name is built by appending the unit member's name, so each pressure unit has
        // its own table, for example "PrimaryPressure_Kpa" for kPa.
        Func<EPressureUnit, PrimaryPressure, string> range =
            (unit, value) => provider.Get("PrimaryPressure_" + unit, value.ToString());

        Assert.Equal("500 - 900 kPa", range(EPressureUnit.Kpa, PrimaryPressure.e600));
        Assert.Equal("9 - 9.8 bar", range(EPressureUnit.Bar, PrimaryPressure.e980));
        Assert.Equal("43.5 - 72.5 psi", range(EPressureUnit.Psi, PrimaryPressure.e400));
    }

    [Fact]
    public void ModelNames_ComeFromTheResources()
    {
        string display, invariant;
        // The model's name comes back twice through out parameters: once as the display text and
        // once as the invariant text.
        new GCZEnumResourceProvider().GetGCModelName(EGCZModel.GC2030, out display, out invariant);

        Assert.Equal("GC2030", display);
        Assert.Equal("GC2030", invariant);
    }

    // The options file is read once per process into static fields: each case reads it in a
    // domain of its own, from a folder of its own beside a copy of the part.
    [Fact]
    public void OptionsFile_SwitchesThePreviewRunStatusText_AndIsReadOnce()
    {
        using (var options = new OptionsDomain())
        {
            options.Read();
            // With no options file in the fresh folder, the defaults apply: the plain preview
            // text, an ErrorTTL of 10 and KeyValueIDisXMLID true.
            Assert.Equal("Preview run|10|True", options.Result);

            // The file switches the preview status text and sets ErrorTTL to 30; the unknown
            // <Other> element does not stop it from being read.
            options.Write("<Options><ChangeStatusDisplayStringPreview>true</ChangeStatusDisplayStringPreview><ErrorTTL>30</ErrorTTL><Other>1</Other></Options>");
            options.Read();
            Assert.Equal("Preview run: monitoring|30|True", options.Result);

            // This file's ErrorTTL of 5 is not seen, because the domain already read the file once
            // and keeps what it read.
            options.Write("<Options><ErrorTTL>5</ErrorTTL></Options>");
            options.Read();
            Assert.Equal("Preview run: monitoring|30|True", options.Result);
        }
    }

    [Fact]
    public void OptionsFile_Malformed_FailsTheConstructorAndIsReadAgainNextTime()
    {
        using (var options = new OptionsDomain())
        {
            // The missing closing </Options> tag makes the XML malformed, so constructing the
            // settings throws and ReadOptions records the exception's type name.
            options.Write("<Options><ErrorTTL>30</ErrorTTL>");
            options.Read();
            Assert.Equal("XmlException", options.Result);

            // Because the failed read kept nothing, this second read picks up the new file. That
            // gives TTL 30 and KeyValueIDisXMLID false, and the preview text stays plain because
            // the switch is absent.
            options.Write("<Options><ErrorTTL>30</ErrorTTL><KeyValueIDisXMLID>false</KeyValueIDisXMLID></Options>");
            options.Read();
            Assert.Equal("Preview run|30|False", options.Result);
        }
    }

    private sealed class OptionsDomain : IDisposable
    {
        /// <summary>
        /// The Guid gives each OptionsDomain its own folder, so cases cannot see each other's
        /// options file.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "gc2030options_" + Guid.NewGuid().ToString("N"));
        private readonly AppDomain _domain;

        public OptionsDomain()
        {
            Directory.CreateDirectory(_dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // These assemblies are copied because the new domain resolves assemblies from its own
            // base folder. The test assembly is among them because ReadOptions, the method run in
            // that domain, is defined in it.
            foreach (string name in new[] { "GC.Tests", "Calvetix.GCDriver.GC2030Definitions", "Calvetix.GCGenericData",
                "Calvetix.GCKeyValueMetaData", "Calvetix.GCInfrastructureServices", "Calvetix.TalleDex.GC2Def" })
            {
                File.Copy(Path.Combine(bin, name + ".dll"), Path.Combine(_dir, name + ".dll"));
            }
            // Static fields belong to an AppDomain, so this domain starts with nothing read.
            // Setting ApplicationBase to the new folder is what makes the settings read the file
            // that Write puts there.
            _domain = AppDomain.CreateDomain("GC2030Options", null, new AppDomainSetup { ApplicationBase = _dir });
        }

        public string Result { get; private set; }

        public void Write(string xml)
        {
            // An instance in the test's own domain is used only for the file name, which it gives
            // as FILE_NAME.
            File.WriteAllText(Path.Combine(_dir, new GC2030OptionalSettings().FILE_NAME), xml);
        }

        public void Read()
        {
            // DoCallBack runs the static ReadOptions inside the other domain. The result comes
            // back as a string stored with SetData and fetched here with GetData.
            _domain.DoCallBack(ReadOptions);
            Result = (string)_domain.GetData("result");
        }

        private static void ReadOptions()
        {
            string result;
            try
            {
                var settings = new GC2030OptionalSettings();
                result = new GCZEnumResourceProvider().Get("EGCUCStatus", "PreviewRun") + "|" + settings.ErrorTTL + "|" + settings.KeyValueIDisXMLID;
            }
            catch (Exception e)
            {
                // Any exception becomes its type name, so an error shows up in Result instead of
                // crossing the domain boundary.
                result = e.GetType().Name;
            }
            AppDomain.CurrentDomain.SetData("result", result);
        }

        public void Dispose()
        {
            // The domain is unloaded first so that the copied assemblies it loaded are released
            // before the folder is deleted.
            AppDomain.Unload(_domain);
            Directory.Delete(_dir, true);
        }
    }

    // ---- rules ----

    [Fact]
    public void ValueTables_FormatTheirNumbers_AndUnlistedValuesFallBackToTheMemberName()
    {
        var provider = new GCZEnumResourceProvider();

        // Vial and syringe tables give formatted numbers. The 4 ml vial is shown with one decimal
        // as "4.0", and the 500 nL syringe is shown as 0.5.
        Assert.Equal("1.5", provider.Get(AOCVialType.Vial1_5ml));
        Assert.Equal("4.0", provider.Get(AOCVialType.Vial4ml));
        Assert.Equal("0.5", provider.Get(AOCSyringeSize.nL500));
        Assert.Equal("250", provider.Get(AOCSyringeSize.uL250));
        Assert.Equal("0.1V", provider.Get(InputRangeUnit.Unit0_1V));
        // Members with no entry in their table, and tables that do not exist at all (here a kPa
        // row or a 1000 µL washing table), fall back to the member name.
        Assert.Equal("uL1000", provider.Get("AOCSyringeSize", "uL1000"));
        Assert.Equal("e700", provider.Get("PrimaryPressure_Kpa", "e700"));
        Assert.Equal("Percent60", provider.Get("AOCWashingVolume_uL1000", "Percent60"));
    }

    [Fact]
    public void ModelConverter_MapsModelsAndAutoInjectorsToUnitIDs_AndBack()
    {
        var converter = new ModelTypeConverter();

        // Only the GCZ unit ID maps to the model. UNKNOWN maps in both directions, and any other
        // unit ID, such as CAGC2030, maps back to UNKNOWN.
        Assert.Equal(Unit_ID.GCZ, converter.ToNCBMUnitID(EGCZModel.GC2030));
        Assert.Equal(EGCZModel.GC2030, converter.ToGCZModel(Unit_ID.GCZ));
        Assert.Equal(Unit_ID.UNKNOWN, converter.ToNCBMUnitID(EGCZModel.UNKNOWN));
        Assert.Equal(EGCZModel.UNKNOWN, converter.ToGCZModel(Unit_ID.CAGC2030));

        // Each injector type survives a round trip through its unit ID. None maps to UNKNOWN, and
        // a unit ID of another device maps back to UNKNOWN.
        foreach (EAOCType aoc in new[] { EAOCType.AOC20i, EAOCType.AOC20is, EAOCType.AOC20s, EAOCType.AOC20dMaster, EAOCType.AOC20dSlave })
        {
            Assert.Equal(aoc, converter.ToAOCModel(converter.ToNCBMUnitID(aoc)));
        }
        Assert.Equal(Unit_ID.UNKNOWN, converter.ToNCBMUnitID(EAOCType.None));
        Assert.Equal(EAOCType.UNKNOWN, converter.ToAOCModel(Unit_ID.HSS_CalvetixHS20));

        Assert.Equal(Unit_ID.AOC20s, converter.ToNCBMUnitID(EAOCSamplerType.AOC20s));
        Assert.Equal(EAOCSamplerType.AOC20s, converter.ToAOCSampler(Unit_ID.AOC20s));
        Assert.Equal(EAOCSamplerType.NONE, converter.ToAOCSampler(Unit_ID.AOC20i));
    }

    [Fact]
    public void AOCValue_PutsTheUnitIDInTheUpperHalf_AndTheCompatibleCodeInTheLower()
    {
        var converter = new ModelTypeConverter();

        // The unit ID sits in the upper 16 bits and the code in the lower 16. For example, 4129 <<
        // 16 is 270598144, and OR 1 gives 270598145. AOC20s has a lower half of 0, and None gives
        // 0 as a whole.
        Assert.Equal((4129u << 16) | 1, converter.ToAOCValue(EAOCType.AOC20i));
        Assert.Equal((4130u << 16) | 2, converter.ToAOCValue(EAOCType.AOC20is));
        Assert.Equal((4131u << 16) | 3, converter.ToAOCValue(EAOCType.AOC20dMaster));
        Assert.Equal((4132u << 16) | 4, converter.ToAOCValue(EAOCType.AOC20dSlave));
        Assert.Equal(4133u << 16, converter.ToAOCValue(EAOCType.AOC20s));
        Assert.Equal(0u, converter.ToAOCValue(EAOCType.None));
    }

    [Fact]
    public void RelayConverter_EachRelayKnowsOnlyItsOwnEvent_AndUnmappedCodesAreNoUse()
    {
        var converter = new RelayUseTypeConverter();

        // Relay 3 knows only Event91 and relay 4 only Event92. Every other use, and Event91 for
        // the general relay, becomes NoUse.
        Assert.Equal(ERelay3OutTrigger.Event91, converter.ToRelay3Trigger(RelayOutUseType.Event91));
        Assert.Equal(ERelay3OutTrigger.NoUse, converter.ToRelay3Trigger(RelayOutUseType.Event92));
        Assert.Equal(ERelay4OutTrigger.Event92, converter.ToRelay4Trigger(RelayOutUseType.Event92));
        Assert.Equal(ERelay4OutTrigger.NoUse, converter.ToRelay4Trigger(RelayOutUseType.Event91));
        Assert.Equal(ERelayOutTrigger.NoUse, converter.ToRelayTrigger(RelayOutUseType.Event91));
        Assert.Equal(ERelayOutTrigger.Error, converter.ToRelayTrigger(RelayOutUseType.Error));
        Assert.Equal(RelayOutUseType.Event92, converter.ToRelayUseType(ERelay4OutTrigger.Event92));
        Assert.Equal(RelayOutUseType.Run, converter.ToRelayUseType(ERelayOutTrigger.Run));

        // Every defined input trigger survives the round trip through RelayInUseType, so the two
        // enums must keep matching members.
        foreach (ERelayInTrigger trigger in Enum.GetValues(typeof(ERelayInTrigger)))
        {
            Assert.Equal(trigger, converter.ToRelayInTrigger(converter.ToRelayUseType(trigger)));
        }
        // Values outside the enums, cast from 42, become NoUse in either direction instead of
        // throwing.
        Assert.Equal(ERelayInTrigger.NoUse, converter.ToRelayInTrigger((RelayInUseType)42));
        Assert.Equal(RelayInUseType.NoUse, converter.ToRelayUseType((ERelayInTrigger)42));
        Assert.Equal(RelayOutUseType.NoUse, converter.ToRelayUseType((ERelay3OutTrigger)42));
    }

    [Fact]
    public void DetectorBasePeriod_ConvertsToRateAndBack()
    {
        var periods = new BasePeriodToRate();

        // The rate is 1000 divided by the period in milliseconds: 20 ms gives 50 and 8 ms gives
        // 125.
        Assert.Equal(50f, periods.ToRate(EDetBasePeriod.Period20ms));
        Assert.Equal(125f, periods.ToRate(EDetBasePeriod.Period8ms));
        Assert.Equal(EDetBasePeriod.Period8ms, periods.ToPeriod(125f));
        // In the reverse direction, a rate of 1 gives 1000 ms. A rate of 3 gives 333, which is
        // 1000/3 cut to a whole number and no named member, and a rate of 0 gives 0.
        Assert.Equal(EDetBasePeriod.Period1000ms, periods.ToPeriod(1f));
        Assert.Equal((EDetBasePeriod)0, periods.ToPeriod(0f));
        Assert.Equal((EDetBasePeriod)333, periods.ToPeriod(3f));

        // DetBaseRateConverter does not need an exact match: 19.6 still gives the 20 ms member.
        Assert.Equal(EDetBasePeriod.Period20ms, new DetBaseRateConverter().ToBasePeriodEnum(19.6f));
    }
}
