/*
 * Turns FLD command objects from the time-program data into XML elements, with one private writer
 * per command class, inside the partial writer that extends XmlSerializationWriter. For each
 * command family, a base-class writer checks the object's runtime type and hands DetA and DetB
 * instances to their own writer with needType forced true. The element then keeps the caller's
 * name n but gains an xsi:type naming the derived class. Every writer follows the same order: null
 * handling, exact-type check, start element, optional xsi:type, at most one child value, end
 * element. Wavelength commands write one Wavelength child, Sensitivity commands one Sensitivity
 * child, and Zero and Mark commands write none.
 */
using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;

  public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
    /// <summary>
    /// Writes a DetA excitation-wavelength-1 command as element n in namespace ns. Write4_Item
    /// reaches it with needType true, so the type check below is skipped on that path and xsi:type
    /// is added.
    /// </summary>
    private void Write5_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
      // A null object writes a nil element only when isNullable is true; otherwise nothing is
      // written and the element is absent from the output.
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      // With needType false the runtime type must equal the declared class exactly. A further
      // subclass fails this equality test and gets the exception from CreateUnknownTypeException,
      // even though the parameter type accepts it.
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      // Opens element n without forcing a prefix and with no extra namespace declarations.
      // WriteEndElement(o) closes it, so any new child writes must stay between the two calls to
      // keep the XML balanced.
      WriteStartElement(n, ns, o, false, null);
      // The xsi:type value is written with an empty namespace, so the attribute carries the bare
      // class name given here.
      if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength1", "");
      // Wavelength is read through a cast to the base command class, converted to double and
      // formatted by XmlConvert, which ignores the thread culture: 340 becomes "340" and 340.5
      // becomes "340.5", never "340,5". The child goes in the empty namespace, not ns.
      // WriteElementStringRaw writes the text without escaping.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB counterpart of Write5_Item, reached from Write4_Item; its output differs only in the
    /// xsi:type name.
    /// </summary>
    private void Write41_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength1", "");
      // Same cast-and-format step as the DetA writer, so both detectors produce an identical
      // Wavelength child.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base writer for the excitation-wavelength-1 family. Trace: with needType false and a DetB
    /// instance, t fails the base-type test, matches the DetB branch, and Write41_Item writes
    /// element n with xsi:type FLD_DetB_Command_ExcitationWavelength1 plus the Wavelength child. A
    /// plain base instance falls through and is written here without xsi:type.
    /// </summary>
    private void Write4_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
          // Each branch returns after delegating, so the base element is not written a second
          // time. Because the tests use exact equality, at most one branch can match and their
          // order does not matter.
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
            // needType is forced true so the derived writer records its type name. Without it the
            // output would carry no sign that the object was a DetB command.
            Write41_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
            Write5_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
            return;
          }
          // Any other runtime type ends here, including further subclasses of the DetA or DetB
          // classes.
          throw CreateUnknownTypeException(o);
        }
      }
      // Reached when the object is exactly the base class, or when the caller passed needType
      // true, in which case no type check was made at all.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_ExcitationWavelength1", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes a DetA sensitivity command, reached from Write6_FLD_Command_Sensitivity. It follows
    /// the same steps as Write5_Item but writes a Sensitivity child.
    /// </summary>
    private void Write7_FLD_DetA_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_Sensitivity", "");
      // Sensitivity is read through the base class and passed to XmlConvert.ToString without a
      // double cast, so the text format follows the overload that matches the property's own type.
      WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB counterpart of Write7_FLD_DetA_Command_Sensitivity; only the xsi:type name differs.
    /// </summary>
    private void Write53_FLD_DetB_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_Sensitivity", "");
      WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base sensitivity writer. An exact FLD_Command_Sensitivity is written here; DetB and DetA
    /// instances go to their writers with needType true; any other type throws.
    /// </summary>
    private void Write6_FLD_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
            Write53_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
            Write7_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_Sensitivity", "");
      // Here o already has the base type, so no cast is needed. The layout matches the derived
      // writers, so only xsi:type tells the three classes apart.
      WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(o.Sensitivity));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes a DetA zero command as an empty element. The element name and, when needType is true,
    /// the xsi:type attribute are its whole content.
    /// </summary>
    private void Write9_FLD_DetA_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_Zero", "");
      // Nothing is written between start and end, so no member of the zero command appears in the
      // output.
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB counterpart of Write9_FLD_DetA_Command_Zero, also an empty element.
    /// </summary>
    private void Write57_FLD_DetB_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_Zero", "");
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base zero writer. A base instance with needType false becomes an empty element named n with
    /// no xsi:type, which only the element name identifies.
    /// </summary>
    private void Write8_FLD_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))) {
          // DetB is tested before DetA, and each delegation forces needType true so the empty
          // element still names its class.
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
            Write57_FLD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
            Write9_FLD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      // Reached for an exact base instance or whenever the caller asked for xsi:type.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_Zero", "");
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes a DetB mark command as an empty element, like the zero commands; reached from
    /// Write10_FLD_Command_Mark.
    /// </summary>
    private void Write11_FLD_DetB_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_Mark", "");
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA counterpart of Write11_FLD_DetB_Command_Mark, also without child elements.
    /// </summary>
    private void Write40_FLD_DetA_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_Mark", "");
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base mark writer. Unlike the other families it tests DetA before DetB, which has no effect
    /// because exact type equality lets only one branch match.
    /// </summary>
    private void Write10_FLD_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
            Write40_FLD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
            Write11_FLD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      // With no child content, a base mark and a derived mark differ in the output only by the
      // xsi:type attribute.
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_Mark", "");
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA emission-wavelength-1 writer. It uses the same layout as the excitation writers but
    /// reads Wavelength through FLD_Command_EmissionWavelength1.
    /// </summary>
    private void Write13_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength1", "");
      // The child name Wavelength is shared by excitation and emission commands, so only the
      // element name n and the xsi:type separate them in the output.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB counterpart of Write13_Item, reached from Write12_Item.
    /// </summary>
    private void Write42_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength1", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base emission-wavelength-1 writer. It sends DetB instances to Write42_Item and DetA
    /// instances to Write13_Item, each with needType true.
    /// </summary>
    private void Write12_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
            Write42_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
            Write13_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_EmissionWavelength1", "");
      // For a base instance whose Wavelength is 0 this writes a Wavelength child with the text
      // "0".
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA excitation-wavelength-2 writer; the value comes through
    /// FLD_Command_ExcitationWavelength2 rather than the wavelength-1 class.
    /// </summary>
    private void Write15_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength2", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB excitation-wavelength-2 writer, reached from Write14_Item.
    /// </summary>
    private void Write43_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength2", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
      // Closing with o keeps the start and end calls paired, as in every writer here.
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base excitation-wavelength-2 writer; it dispatches like Write4_Item but to Write43_Item and
    /// Write15_Item.
    /// </summary>
    private void Write14_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
            Write43_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
            Write15_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_ExcitationWavelength2", "");
      // XmlConvert writes special double values as words: NaN becomes "NaN" and positive infinity
      // becomes "INF".
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA emission-wavelength-2 writer, reached from Write16_Item.
    /// </summary>
    private void Write17_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength2", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB emission-wavelength-2 writer; its Wavelength child matches the DetA one.
    /// </summary>
    private void Write44_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength2", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base emission-wavelength-2 writer, sending DetB instances to Write44_Item and DetA instances
    /// to Write17_Item.
    /// </summary>
    private void Write16_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
            Write44_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
            Write17_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_EmissionWavelength2", "");
      // The element layout is the same as the derived writers; xsi:type appears only if the caller
      // passed needType true.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA excitation-wavelength-3 writer, reached from Write18_Item.
    /// </summary>
    private void Write19_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength3", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetB excitation-wavelength-3 writer, reached from Write18_Item.
    /// </summary>
    private void Write45_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength3", "");
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Base excitation-wavelength-3 writer. A DetA instance, for example, is passed on to
    /// Write19_Item and written with xsi:type FLD_DetA_Command_ExcitationWavelength3.
    /// </summary>
    private void Write18_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
            Write45_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
            return;
          }
          if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
            Write19_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
            return;
          }
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_Command_ExcitationWavelength3", "");
      // Same double conversion as every wavelength writer, so the text does not depend on the
      // property's declared numeric type.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// DetA emission-wavelength-3 writer, which reads Wavelength through
    /// FLD_Command_EmissionWavelength3.
    /// </summary>
    private void Write21_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
      if (((object) o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if (!((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)))) {
          throw CreateUnknownTypeException(o);
        }
      }
      WriteStartElement(n, ns, o, false, null);
      if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength3", "");
      // As in the other writers, the Wavelength child is written in the empty namespace whatever
      // ns the outer element uses.
      WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
      WriteEndElement(o);
    }
  }
}
