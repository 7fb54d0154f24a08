/*
 * Turns a MethodData object into an XML document with a SamplerMethod root element, one child
 * element per setting, in a fixed order. Write215_SamplerMethod opens the document and passes the
 * object to Write214_MethodData. That method writes the Version attribute, then the scalar
 * settings, the nested needle stroke tables and the TimeProgram list, handing each list entry to
 * Write213_TimeProgramData. All of them write through the one output writer held by the
 * XmlSerializationWriter base class, so each element's start, attributes, children and end must be
 * issued in nesting order.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData
{
  using System;
  using System.Xml.Serialization;
  using System.Xml;
  using System.Collections.Generic;
  using Calvetix.LCDriver.CBM20A.Autosampler;

  public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
    /// <summary>
    /// XmlSerializationWriter requires this override; leaving it empty means no per-type write
    /// callbacks are registered, so every type here is written only by the explicit Write methods
    /// in this class.
    /// </summary>
    protected override void InitCallbacks() {
    }

    /// <summary>
    /// Public entry point: takes an untyped object, writes the whole document, and casts to
    /// MethodData only after the null check, so a non-null object of another type fails at the
    /// cast.
    /// </summary>
    public void Write215_SamplerMethod(object o) {
      // The document start must come before any element, including the nil element written for a
      // null input.
      WriteStartDocument();
      // A null root still yields a document: a single SamplerMethod element marked xsi:nil="true",
      // so a reader sees an explicitly absent method rather than an empty file.
      if (o == null) {
        // Return immediately, because nothing else may follow the root element in a well-formed
        // document.
        WriteNullTagLiteral(@"SamplerMethod", @"");
        return;
      }
      // Tells the base writer that the next element is the document root; it is called once, after
      // the document start and before the root element is written.
      TopLevelElement();
      // isNullable is true and needType is false here, so no xsi:type is added and the object's
      // runtime type must be exactly MethodData. The null branch inside Write214_MethodData cannot
      // be reached from this call because the null case was handled above.
      Write214_MethodData(@"SamplerMethod", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.MethodData)o), true, false);
    }

    /// <summary>
    /// Shared writer for a MethodData element whose name and namespace come from the caller.
    /// isNullable decides whether a null object leaves a nil marker or nothing at all. needType
    /// decides whether an xsi:type attribute is written and whether derived types are allowed.
    /// </summary>
    void Write214_MethodData(System.String n, System.String ns, global::Calvetix.LCDriver.CBM20A.Autosampler.MethodData o, bool isNullable, bool needType) {
      // Null handling: with isNullable true the result is <n xsi:nil="true"/>; with false no
      // element is written, so the setting simply disappears from the output.
      if (o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      // An exact type comparison, not an is-check. A subclass of MethodData passed with needType
      // false throws CreateUnknownTypeException, because this writer only knows how to write
      // MethodData's own members.
      if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Autosampler.MethodData))) throw CreateUnknownTypeException(o);
      // Passing o registers the object as in use, and the matching WriteEndElement(o) at the end
      // releases it; the final two arguments request no xsi:type and no extra namespace
      // declarations at this point.
      WriteStartElement(n, ns, o, false, null);
      // xsi:type is itself an attribute, so it has to be written here, before the first child
      // element closes the start tag.
      if (needType) WriteXsiType(@"MethodData", @"");
      // Version is written as an attribute, and XmlWriter accepts attributes only while the start
      // tag is still open, so this call must stay ahead of every WriteElementString below. It is
      // cast to Single and formatted with XmlConvert, which uses invariant culture: a Version of
      // 2.5 is written as "2.5" even where the machine uses a decimal comma.
      WriteAttribute(@"Version", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.Version))));
      // Enum-typed settings are turned into text by the matching Write enum helper and then
      // written with WriteElementString, which escapes the text.
      WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.LCDriver.CBM20A.Autosampler.EnumComponentID)o.Type)));
      WriteElementString(@"Model", @"", Write2_EnumSamplerType(((global::Calvetix.LCDriver.CBM20A.Autosampler.EnumSamplerType)o.Model)));
      // WriteElementString writes nothing when the string is null, so a null ConfigurationXml
      // gives no element at all, while an empty string gives an empty element. Any markup inside
      // the string is escaped as text, not embedded as XML.
      WriteElementString(@"ConfigurationXml", @"", ((System.String)o.ConfigurationXml));
      // WriteElementStringRaw skips escaping. That is acceptable only because XmlConvert output
      // for booleans, integers and floating values ("true", "-3", "1.5E-05", "INF", "NaN") never
      // contains characters that need escaping.
      WriteElementStringRaw(@"UseAutosampler", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UseAutosampler))));
      WriteElementStringRaw(@"NeedleStrokeRelativeMode", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.NeedleStrokeRelativeMode))));
      WriteElementStringRaw(@"NeedleStrokeOffsetValue", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.NeedleStrokeOffsetValue))));
      WriteElementStringRaw(@"StackA_NeedleStrokeOffsetValue", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.StackA_NeedleStrokeOffsetValue))));
      WriteElementStringRaw(@"StackB_NeedleStrokeOffsetValue", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.StackB_NeedleStrokeOffsetValue))));
      WriteElementStringRaw(@"StackC_NeedleStrokeOffsetValue", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.StackC_NeedleStrokeOffsetValue))));
      WriteElementStringRaw(@"StackD_NeedleStrokeOffsetValue", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.StackD_NeedleStrokeOffsetValue))));
      // Nested objects are written with isNullable false, so a null NeedleStrokeTable produces no
      // element instead of a nil marker.
      Write5_NeedleStrokeRackData(@"NeedleStrokeTable", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.NeedleStrokeRackData)o.NeedleStrokeTable), false, false);
      // The four stack tables go through the same helper and differ only in element name, so their
      // order here fixes the order StackA to StackD in the output.
      Write7_NeedleStrokeStackData(@"StackA_NeedleStrokeTable", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.NeedleStrokeStackData)o.StackA_NeedleStrokeTable), false, false);
      Write7_NeedleStrokeStackData(@"StackB_NeedleStrokeTable", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.NeedleStrokeStackData)o.StackB_NeedleStrokeTable), false, false);
      Write7_NeedleStrokeStackData(@"StackC_NeedleStrokeTable", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.NeedleStrokeStackData)o.StackC_NeedleStrokeTable), false, false);
      Write7_NeedleStrokeStackData(@"StackD_NeedleStrokeTable", @"", ((global::Calvetix.LCDriver.CBM20A.Autosampler.NeedleStrokeStackData)o.StackD_NeedleStrokeTable), false, false);
      // Doubles are formatted by XmlConvert in invariant culture with round-trip precision, so a
      // value such as 0.1 is written exactly as "0.1" and reads back as the same double.
      WriteElementStringRaw(@"InjectionVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.InjectionVolume))));
      WriteElementStringRaw(@"SamplingSpeed", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.SamplingSpeed))));
      WriteElementStringRaw(@"SampleDischargeSpeed", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.SampleDischargeSpeed))));
      WriteElementStringRaw(@"CoolerTemperature_IsUsed", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.CoolerTemperature_IsUsed))));
      WriteElementStringRaw(@"CoolerTemperature", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.CoolerTemperature))));
      WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RackL_UseTemperatureControl))));
      WriteElementStringRaw(@"RackM_UseTemperatureControl", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RackM_UseTemperatureControl))));
      WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RackR_UseTemperatureControl))));
      // Unlike Type and Model, this value is cast to Int32, so the number itself is written, not a
      // name.
      WriteElementStringRaw(@"RinseType", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RinseType))));
      WriteElementStringRaw(@"RinsingSpeed", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.RinsingSpeed))));
      WriteElementStringRaw(@"InternalRinse_RinsingPortSolution", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.InternalRinse_RinsingPortSolution))));
      WriteElementStringRaw(@"RinsingPortPurgeVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.RinsingPortPurgeVolume))));
      WriteElementStringRaw(@"MeasuringLinePurgeVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.MeasuringLinePurgeVolume))));
      WriteElementStringRaw(@"ExternalRinse_RinseMode", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ExternalRinse_RinseMode))));
      WriteElementStringRaw(@"ExternalRinse_DipTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.ExternalRinse_DipTime))));
      WriteElementStringRaw(@"ExternalRinse_RinsePumpMethod", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ExternalRinse_RinsePumpMethod))));
      WriteElementStringRaw(@"ExternalRinse_RinseTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.ExternalRinse_RinseTime))));
      WriteElementStringRaw(@"InternalRinse_SpecifyRinsingStartTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.InternalRinse_SpecifyRinsingStartTime))));
      WriteElementStringRaw(@"InternalRinse_RinsingStartTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.InternalRinse_RinsingStartTime))));
      // Another string setting: null gives no element, and anything non-null is written escaped.
      WriteElementString(@"InternalRinse_RinsingSequence", @"", ((System.String)o.InternalRinse_RinsingSequence));
      WriteElementStringRaw(@"InternalRinse_RinseVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.InternalRinse_RinseVolume))));
      WriteElementStringRaw(@"InternalRinse_DoSampleEquilibration", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.InternalRinse_DoSampleEquilibration))));
      WriteElementStringRaw(@"InternalRinse_EquilibrationStartTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.InternalRinse_EquilibrationStartTime))));
      WriteElementStringRaw(@"InternalRinse_EquilibrationHoldTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.InternalRinse_EquilibrationHoldTime))));
      WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR0", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.InternalRinse_InjectionPortRinsingR0))));
      WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR1", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.InternalRinse_InjectionPortRinsingR1))));
      WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR2", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.InternalRinse_InjectionPortRinsingR2))));
      WriteElementStringRaw(@"PurgeTimeRP", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTimeRP))));
      WriteElementStringRaw(@"PurgeTimeML", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTimeML))));
      WriteElementStringRaw(@"PurgeTimeR0", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTimeR0))));
      WriteElementStringRaw(@"PurgeTimeR1", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTimeR1))));
      WriteElementStringRaw(@"PurgeTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTime))));
      WriteElementStringRaw(@"PurgeTimeR2", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PurgeTimeR2))));
      WriteElementStringRaw(@"ControlVialNeedleStroke", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ControlVialNeedleStroke))));
      WriteElementStringRaw(@"UseAirGapVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UseAirGapVolume))));
      WriteElementStringRaw(@"AirGapVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.AirGapVolume))));
      WriteElementStringRaw(@"LoopInjectionType", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.LoopInjectionType))));
      WriteElementStringRaw(@"LoopFillFactor", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.LoopFillFactor))));
      WriteElementStringRaw(@"ExcessVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.ExcessVolume))));
      WriteElementStringRaw(@"CheckRackInAnalysis", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.CheckRackInAnalysis))));
      WriteElementStringRaw(@"SamplerRack", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.SamplerRack))));
      WriteElementStringRaw(@"ChangerStackA", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ChangerStackA))));
      WriteElementStringRaw(@"ChangerStackB", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ChangerStackB))));
      WriteElementStringRaw(@"ChangerStackC", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ChangerStackC))));
      WriteElementStringRaw(@"ChangerStackD", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.ChangerStackD))));
      WriteElementStringRaw(@"RackPlateL", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackPlateL))));
      WriteElementStringRaw(@"RackPlateM", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackPlateM))));
      WriteElementStringRaw(@"RackPlateR", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackPlateR))));
      // The two pretreatment enums go through their own text helpers, just as Type and Model do
      // above.
      WriteElementString(@"PretreatmentOverlapMode", @"", Write8_EnumPretreatmentOverlapMode(((global::Calvetix.LCDriver.CBM20A.Autosampler.EnumPretreatmentOverlapMode)o.PretreatmentOverlapMode)));
      WriteElementStringRaw(@"PretreatmentOverlapTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.PretreatmentOverlapTime))));
      WriteElementString(@"Pretreat_Mode", @"", Write9_EnumPretreatMode(((global::Calvetix.LCDriver.CBM20A.Autosampler.EnumPretreatMode)o.Pretreat_Mode)));
      // The list is read once into a local, so the null check and the loop below work on the same
      // list instance.
      System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = ((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)o.TimeProgram);
      // A null list omits the TimeProgram wrapper entirely, while an empty list still writes an
      // empty TimeProgram element, so a reader can tell "no list" from "list with zero entries".
      if (((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)timeProgram) != null) {
        // Passing null as the object skips in-use tracking for the wrapper, since the list is not
        // itself written as an object; that is why the matching end call below takes no argument.
        WriteStartElement(@"TimeProgram", @"", null, false);
        // Entries are written in list index order, which sets their order in the XML.
        for (int i = 0; i < ((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)timeProgram).Count; i++) {
          // Each entry is written with isNullable true, so a null entry still yields a
          // TimeProgramData element marked nil. A list of three with a null in the middle
          // therefore produces three child elements, the second one nil, and keeps positions
          // intact.
          Write213_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)timeProgram)[i]), true, false);
        }
        // Closes the TimeProgram wrapper. It must come after all entries and before the next
        // setting, or the later elements would nest inside the list.
        WriteEndElement();
      }
      // The remaining settings follow the time program, so the output order is not grouped by name
      // prefix: pretreatment elements appear both before and after TimeProgram.
      WriteElementString(@"Pretreat_Program_Command", @"", ((System.String)o.Pretreat_Program_Command));
      WriteElementStringRaw(@"Pretreat_Program_StartPage", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Program_StartPage))));
      WriteElementStringRaw(@"Pretreat_Program_EditPage", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Program_EditPage))));
      WriteElementString(@"Pretreat_Program_Comment", @"", ((System.String)o.Pretreat_Program_Comment));
      WriteElementStringRaw(@"Pretreat_Dilution_SourceVial", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Dilution_SourceVial))));
      WriteElementStringRaw(@"Pretreat_Dilution_SourceVialTrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_SourceVialTrayNumber))));
      WriteElementStringRaw(@"Pretreat_Dilution_SourceVialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_SourceVialNumber))));
      WriteElementStringRaw(@"Pretreat_Dilution_SourceVialOffset", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_SourceVialOffset))));
      WriteElementStringRaw(@"Pretreat_Dilution_DiluentVial", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Dilution_DiluentVial))));
      WriteElementStringRaw(@"Pretreat_Dilution_DiluentVialTrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_DiluentVialTrayNumber))));
      WriteElementStringRaw(@"Pretreat_Dilution_DiluentVialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_DiluentVialNumber))));
      WriteElementStringRaw(@"Pretreat_Dilution_DilutionTotalVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Dilution_DilutionTotalVolume))));
      WriteElementStringRaw(@"Pretreat_Dilution_DilutionFactor", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Dilution_DilutionFactor))));
      WriteElementStringRaw(@"Pretreat_Dilution_MixingCount", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Dilution_MixingCount))));
      WriteElementStringRaw(@"Pretreat_Dilution_MixingVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Dilution_MixingVolume))));
      WriteElementStringRaw(@"Pretreat_Dilution_UseMixingUpperAir", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Dilution_UseMixingUpperAir))));
      WriteElementStringRaw(@"Pretreat_Dilution_MixingWaitTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Dilution_MixingWaitTime))));
      WriteElementString(@"Pretreat_Dilution_Comment", @"", ((System.String)o.Pretreat_Dilution_Comment));
      WriteElementStringRaw(@"Pretreat_Reagent_SourceVial", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Reagent_SourceVial))));
      WriteElementStringRaw(@"Pretreat_Reagent_SourceVialTrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_SourceVialTrayNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_SourceVialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_SourceVialNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_SourceVialOffset", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_SourceVialOffset))));
      WriteElementStringRaw(@"Pretreat_Reagent_SourceVialVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_SourceVialVolume))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Use", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Reagent_Reagent1Use))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent1TrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent1TrayNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent1VialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent1VialNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Volume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_Reagent1Volume))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Use", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Reagent_Reagent2Use))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent2TrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent2TrayNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent2VialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent2VialNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Volume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_Reagent2Volume))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Use", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Reagent_Reagent3Use))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent3TrayNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent3TrayNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent3VialNumber", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_Reagent3VialNumber))));
      WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Volume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_Reagent3Volume))));
      WriteElementStringRaw(@"Pretreat_Reagent_MixingCount", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Pretreat_Reagent_MixingCount))));
      WriteElementStringRaw(@"Pretreat_Reagent_MixingVolume", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_MixingVolume))));
      WriteElementStringRaw(@"Pretreat_Reagent_UseMixingUpperAir", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Pretreat_Reagent_UseMixingUpperAir))));
      WriteElementStringRaw(@"Pretreat_Reagent_MixingWaitTime", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Pretreat_Reagent_MixingWaitTime))));
      WriteElementString(@"Pretreat_Reagent_Comment", @"", ((System.String)o.Pretreat_Reagent_Comment));
      WriteElementStringRaw(@"ExecuteSamplerPurge", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.ExecuteSamplerPurge))));
      // Closes the MethodData element and releases the in-use mark taken by the start call, and
      // must be last, after every child element has been written.
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes one time program entry with the same null and type rules as Write214_MethodData: nil
    /// or nothing for null depending on isNullable, and an exception for a derived type unless
    /// needType is set.
    /// </summary>
    void Write213_TimeProgramData(System.String n, System.String ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
      // From the list loop isNullable is always true, so a null entry here becomes a nil element
      // rather than being dropped.
      if (o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      // Only the exact TimeProgramData type is accepted when needType is false, which is how the
      // list loop calls it.
      if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData))) throw CreateUnknownTypeException(o);
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"TimeProgramData", @"");
      // Time is formatted like the other doubles, with invariant culture and round-trip precision.
      WriteElementStringRaw(@"Time", @"", ((System.String)System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Time))));
      // The command is written with isNullable false, so an entry with a null Command has no
      // Command element, just Time and, if set, Comment.
      Write212_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.CommandBase)o.Command), false, false);
      // A null Comment is left out, while a non-null one is escaped.
      WriteElementString(@"Comment", @"", ((System.String)o.Comment));
      // Ends the entry element and releases its in-use mark, pairing with the start call above.
      WriteEndElement(o);
    }
  }
}
