/*
 * Converts FLD time-program command objects and Subcon valve-position commands into XML elements,
 * on top of the XmlSerializationWriter base, with one writer method per command type. Every writer
 * takes the same steps in the same order: handle null, check the runtime type, open the element,
 * optionally add an xsi:type attribute, write any value child, then close the element. A writer
 * for a parent type does not write a derived instance itself. It forwards that instance to the
 * derived type's writer with needType set to true, so that writer skips its own type check and
 * labels the element with its xsi:type name. Write64_FLD_Command is the broadest entry point and
 * routes each FLD command type it lists to that type's writer.
 */
using System;
using System.Xml.Serialization;

using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
  public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

    /// <summary>
    /// Writes a FLD_DetB_Command_AnalogOutput2Range as element n in namespace ns, with one
    /// RecorderRange child. It forwards to no further writer, so any other runtime type is rejected
    /// when the type is checked. Write42 and Write64 call it with needType true, which skips the
    /// check and adds the xsi:type attribute.
    /// </summary>
    void Write61_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
      // A null object becomes an xsi:nil element only when isNullable is set. Otherwise nothing at
      // all is written, and the element is absent from the output.
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        // This return must come before the type check, because o.GetType() below would fail on
        // null.
        return;
      }
      // With needType false the caller expects exactly the declared type. The runtime type is
      // therefore compared with == rather than with an assignability test, and a subclass instance
      // ends in CreateUnknownTypeException.
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) throw CreateUnknownTypeException(o);
      }

      // The element is opened before any attribute, because xsi:type must land on this start tag.
      // The false and null arguments ask for no namespace prefix and no extra xmlns declarations.
      WriteStartElement(n, ns, o, false, null);
      // The xsi:type name is given with an empty namespace, the same empty namespace used for the
      // child elements below.
      if (needType) WriteXsiType(@"FLD_DetB_Command_AnalogOutput2Range", @"");
      // RecorderRange is read through a cast to FLD_Command_AnalogOutput2Range.
      // XmlConvert.ToString renders it in a culture-independent form, so the text does not depend
      // on the current locale.
      WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
      // Closing is the last step; a child written after this point would land in the parent
      // element instead.
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes FLD_Command_AnalogOutput2Range, the parent of the DetA and DetB variants. An exact
    /// instance is written here, and either variant is forwarded to its own writer.
    /// </summary>
    void Write42_FLD_Command_AnalogOutput2Range(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      // Dispatch runs only when needType is false. With needType true the runtime type is not
      // examined, and the object is written under this method's xsi:type name. For example, a
      // FLD_DetA_Command_AnalogOutput2Range passed in with needType false fails the first
      // comparison and the DetB comparison, then matches DetA and goes to Write43_Item with
      // needType true.
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
            // needType is forced to true so the variant writer skips its own exact-type check and
            // emits its xsi:type. The return stops this method from also writing a base element.
            Write61_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
            Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
            return;
          }
          // A runtime type that is neither this class nor one of its two listed variants, for
          // example a further subclass, is not written; serialization stops with an exception.
          throw CreateUnknownTypeException(o);
        }
      }

      // Reached only for an exact FLD_Command_AnalogOutput2Range, or for any non-null object when
      // needType is true.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"FLD_Command_AnalogOutput2Range", @"");
      // The child layout matches Write61_Item, so base and DetB elements differ only in their
      // xsi:type attribute.
      WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes a FLD_DetA_Command_RF_Plot, which carries no values in the output. The element is
    /// written empty, with an xsi:type attribute only when needType is set.
    /// </summary>
    void Write45_FLD_DetA_Command_RF_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        // As in every writer in this group that forwards to no further writer, a subclass instance
        // that reaches this check with needType false is rejected rather than written under this
        // type's name.
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))) throw CreateUnknownTypeException(o);
      }
      
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"FLD_DetA_Command_RF_Plot", @"");
      // Nothing is written between start and end, so this command appears as an empty element
      // identified only by its name and xsi:type.
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes the DetB form of the RF_Plot command in the same steps as
    /// Write45_FLD_DetA_Command_RF_Plot: null handling, the exact-type check, then an empty
    /// element.
    /// </summary>
    void Write62_FLD_DetB_Command_RF_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))) throw CreateUnknownTypeException(o);
      }
      
      WriteStartElement(n, ns, o, false, null);
      // Only this xsi:type name differs from the DetA writer, and it is the one thing that tells
      // the two apart in the XML.
      if (needType) WriteXsiType(@"FLD_DetB_Command_RF_Plot", @"");
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes FLD_Command_RF_Plot, or forwards its DetB and DetA subtypes to Write62 and Write45.
    /// DetB is tested first, but each test is an exact match, so the order changes only how many
    /// comparisons run.
    /// </summary>
    void Write44_FLD_Command_RF_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))) {
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
            Write62_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
            Write45_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }

      // Reached for an exact FLD_Command_RF_Plot, or for any object when needType is true. The
      // output is an empty element.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"FLD_Command_RF_Plot", @"");
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes any object declared as FLD_Command. It compares the runtime type with each FLD
    /// command type it lists, in groups of three per command kind: the shared type, then in most
    /// groups the DetB and DetA variants. The object is forwarded to the matching writer with
    /// needType true, and a bare FLD_Command is written as an empty element.
    /// </summary>
    void Write64_FLD_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        // Every comparison is exact type equality, so a class derived from a listed type matches
        // no branch and reaches the exception at the end. A new FLD command type therefore needs a
        // branch here as well as in its parent type's writer.
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))) {
          // The RF_Plot type goes straight to Write44 with needType true, so Write44 writes its
          // own element without running its dispatch again. DetA and DetB RF_Plot objects are
          // therefore routed from here directly to their own writers, not through Write44.
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)) {
            Write44_FLD_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
            Write62_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
            Write45_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
            return;
          }
          // For example, a FLD_DetB_Command_AnalogOutput2Range fails the first four tests, matches
          // the fifth, and is handed to Write61_Item.
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
            Write42_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
            Write61_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
            Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
            Write40_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
            Write60_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
            Write41_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
            Write38_FLD_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
            Write58_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
            Write39_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
            return;
          }
          // Several target writers are named WriteNN_Item rather than after their type; the cast
          // in each call shows which type they handle.
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
            Write36_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
            Write57_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
            Write37_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
            Write34_FLD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
            Write56_FLD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
            Write35_FLD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
            Write32_FLD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
            Write55_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
            Write33_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
            Write30_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
            Write54_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
            Write31_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
            Write28_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
            Write53_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
            Write29_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
            Write26_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
            Write52_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
            Write27_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
            Write24_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
            Write51_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
            Write25_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
            Write22_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
            Write50_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
            Write23_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
            Write20_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
            Write49_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
            Write21_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
            Write18_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
            Write48_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
            Write19_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
            return;
          }
          // In the Mark group the DetA variant is tested before DetB, unlike the other groups.
          // With exact matches this has no effect on which writer is chosen.
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
            Write16_FLD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
            Write46_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
            Write17_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
            Write14_FLD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
            Write63_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
            Write15_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
            Write12_FLD_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
            Write59_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
            Write13_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
            Write10_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
            Write47_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
            Write11_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
            return;
          }
          // Any other runtime type, including FLD_Command subclasses not listed above, stops
          // serialization here.
          throw CreateUnknownTypeException(o);
        }
      }

      // The base command writes no values of its own, so an exact FLD_Command, or any object when
      // needType is true, becomes an empty element, with xsi:type added when needType is set.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"FLD_Command", @"");
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes a SubconB_Command_ValveC_Position with a single Valve child element. Write65 forwards
    /// SubconB objects here.
    /// </summary>
    void Write66_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))) throw CreateUnknownTypeException(o);
      }
      
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"SubconB_Command_ValveC_Position", @"");
      // Valve is read through a cast to Subcon_Command_ValveC_Position and converted with
      // XmlConvert.ToString, giving locale-independent text. The base and SubconA writers use the
      // same child layout.
      WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes the SubconA form of the ValveC position command. It is identical to Write66_Item
    /// apart from the accepted type and the xsi:type name.
    /// </summary>
    void Write73_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))) throw CreateUnknownTypeException(o);
      }
      
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"SubconA_Command_ValveC_Position", @"");
      WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes Subcon_Command_ValveC_Position, or forwards SubconA and SubconB instances to
    /// Write73_Item and Write66_Item with needType true; any other runtime type throws. For
    /// example, a SubconB object passed in with needType false fails the base and SubconA tests and
    /// matches SubconB. It ends up as element n carrying xsi:type SubconB_Command_ValveC_Position
    /// and one Valve child.
    /// </summary>
    void Write65_Subcon_Command_ValveC_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))) {
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
            Write73_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
            return;
          }
          if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
            Write66_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }

      // Reached for an exact Subcon_Command_ValveC_Position, or for any object when needType is
      // true.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"Subcon_Command_ValveC_Position", @"");
      // o already has the declared type here, so Valve is read without a cast.
      WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(o.Valve));
      WriteEndElement(o);
    }

    /// <summary>
    /// Writes the SubconB variant of the ValveD position command with one Valve child. It follows
    /// the same null, type-check and element steps as the ValveC writers.
    /// </summary>
    void Write68_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
      if ((object)o == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))) throw CreateUnknownTypeException(o);
      }
      
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType(@"SubconB_Command_ValveD_Position", @"");
      // Valve is read through the Subcon_Command_ValveD_Position type and converted with
      // XmlConvert.ToString, the same way as for ValveC.
      WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
      WriteEndElement(o);
    }
  }
}
