/*
 * Turns oven time-program command objects into XML elements, using the helpers of the
 * XmlSerializationWriter base class. Each command kind (linear temperature, off, left valve
 * position, right valve position) has a dispatcher that takes the base class. The dispatcher
 * compares the runtime type exactly and forwards to a per-oven writer (A to D) with needType true,
 * so that writer adds an xsi:type attribute naming the concrete class. Write50 does the same over
 * every kind of Oven_Command. Each leaf writer emits a start tag, an optional xsi:type and at most
 * one numeric child element, then closes the element. Every writer handles null first: it emits a
 * nil element when isNullable is set, and nothing otherwise.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData.TimeProgramData;

    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes one OvenD_Command_LinearTemp as an element named n in namespace ns, with
        /// LinearTemperature as its only child. The Write27 and Write50 dispatchers reach it with
        /// needType true, so from those paths the element always carries xsi:type.
        /// </summary>
        private void Write46_OvenD_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            // A null command yields an element marked xsi:nil when isNullable is true, or no
            // output at all when it is false. In both cases the method returns before any type
            // check, so null never throws.
            if ((object)o == null) {
                // WriteNullTagLiteral still writes an element named n, so a reader sees an
                // explicit nil value rather than an absent element.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false the runtime type must equal OvenD_Command_LinearTemp exactly. An
            // instance of any further subclass throws the exception built by
            // CreateUnknownTypeException, instead of being written without an xsi:type that would
            // let a reader tell it apart. With needType true the check is skipped and any object
            // passing the parameter type is accepted.
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) throw CreateUnknownTypeException((object)o);
            // The false and null arguments open the element without forcing a prefix and without
            // adding a namespace declaration. The element stays open until the WriteEndElement(o)
            // at the end of the method, so both calls must stay paired.
            WriteStartElement(n, ns, (object)o, false, null);
            // The xsi:type attribute has to be written right after the start tag and before any
            // child element, because attributes cannot follow element content. It names the
            // concrete class in the empty namespace, so a reader can create the matching subclass.
            if (needType) WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            // LinearTemperature is read through a cast to Oven_Command_LinearTemp, then formatted
            // by XmlConvert, which uses invariant culture and round-trip precision. For example,
            // 35.5 becomes "35.5" and positive infinity becomes "INF". The raw write does no
            // escaping, which numeric text does not need.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature));
            // Closes the element opened above. Any child added later must be written before this
            // line, or it would land outside the command element.
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for Oven_Command_LinearTemp values. It writes no element of its own. It only
        /// routes an object of one of the four oven-specific subclasses to that subclass's writer,
        /// always with needType true.
        /// </summary>
        private void Write27_Oven_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is true the whole block is skipped and the method returns with nothing
            // written. A caller that already knows the concrete class must call the leaf writer
            // directly.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                // An object whose exact type is Oven_Command_LinearTemp matches this empty branch,
                // falls out of the block and is not written either. No exception is raised for it.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    // Example: an OvenD_Command_LinearTemp with LinearTemperature 40 comes out as
                    // an element named n with xsi:type="OvenD_Command_LinearTemp" and a
                    // LinearTemperature child holding "40". isNullable is passed on unchanged, but
                    // it plays no part because o is known to be non-null here.
                    Write46_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write41_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write36_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    // The comparisons use exact type equality, so the order of the branches does
                    // not change the result. A class derived from any of the four oven-specific
                    // classes matches none of them and reaches the throw below.
                    Write28_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes an OvenA_Command_Off as an empty element: a start tag, an optional xsi:type
        /// attribute and the end tag, with no child element.
        /// </summary>
        private void Write30_OvenA_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-type rule as the other leaf writers: with needType false, only an
            // instance of exactly OvenA_Command_Off is accepted, and a subclass throws.
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            // Example: called from Write29 or Write50 with needType true, the output is an empty
            // element n carrying xsi:type="OvenA_Command_Off". Called with needType false, it is a
            // bare empty element named n.
            if (needType) WriteXsiType(@"OvenA_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Same shape as Write30_OvenA_Command_Off for oven B. Only the type checked and the
        /// xsi:type name differ.
        /// </summary>
        private void Write37_OvenB_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven C counterpart of Write30_OvenA_Command_Off. It writes an empty element, typed as
        /// OvenC_Command_Off when needType is true.
        /// </summary>
        private void Write42_OvenC_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven D counterpart of Write30_OvenA_Command_Off. It writes an empty element, typed as
        /// OvenD_Command_Off when needType is true.
        /// </summary>
        private void Write47_OvenD_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for Oven_Command_Off, built like Write27_Oven_Command_LinearTemp. It routes
        /// the four oven-specific off commands to their writers and writes nothing itself.
        /// </summary>
        private void Write29_Oven_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true, or with an object of exactly Oven_Command_Off (the empty branch
            // below), the method returns without output. Any other unlisted type throws.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    // needType is forced to true, so the oven D writer skips its own exact-type
                    // check and adds xsi:type="OvenD_Command_Off".
                    Write47_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    Write42_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    Write37_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    Write30_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes an OvenA_Command_ValveL_Position as an element with one child, Rvl, plus xsi:type
        /// when needType is true.
        /// </summary>
        private void Write32_OvenA_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects subclasses when needType is false, because without xsi:type the element
            // would be read back as exactly OvenA_Command_ValveL_Position.
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            // Rvl is read through the Oven_Command_ValveL_Position base class and cast to Int32
            // before formatting. XmlConvert gives invariant digits with no group separators, so 2
            // becomes "2" and -1 becomes "-1".
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven B counterpart of Write32_OvenA_Command_ValveL_Position. It writes an Rvl child read
        /// through the same base-class cast.
        /// </summary>
        private void Write38_OvenB_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven C counterpart of Write32_OvenA_Command_ValveL_Position. Only the checked type and
        /// the xsi:type name differ.
        /// </summary>
        private void Write43_OvenC_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven D counterpart of Write32_OvenA_Command_ValveL_Position. Only the checked type and
        /// the xsi:type name differ.
        /// </summary>
        private void Write48_OvenD_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            // Example: an OvenD_Command_ValveL_Position with Rvl 5 reached through a dispatcher
            // gives element n with xsi:type="OvenD_Command_ValveL_Position" and a child Rvl of
            // "5".
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for left-valve position commands. It follows the same routing as
        /// Write27_Oven_Command_LinearTemp and has the same cases that produce no output: needType
        /// true, or an object of exactly the base class.
        /// </summary>
        private void Write31_Oven_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = ((object)o).GetType();
                // An exact Oven_Command_ValveL_Position takes this empty branch, and the method
                // ends without writing anything.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write48_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write43_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write38_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write32_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Right-valve counterpart of the left-valve writers. It writes a single child Rvr, read
        /// through Oven_Command_ValveR_Position.
        /// </summary>
        private void Write34_OvenA_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            // Example: Rvr 1 is formatted by XmlConvert as "1" and written unescaped as the text
            // of the Rvr child.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven B right-valve writer. It applies the same null, exact-type and xsi:type rules as
        /// Write34_OvenA_Command_ValveR_Position.
        /// </summary>
        private void Write39_OvenB_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven C right-valve writer. It applies the same null, exact-type and xsi:type rules as
        /// Write34_OvenA_Command_ValveR_Position.
        /// </summary>
        private void Write44_OvenC_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Oven D right-valve writer. It applies the same null, exact-type and xsi:type rules as
        /// Write34_OvenA_Command_ValveR_Position.
        /// </summary>
        private void Write49_OvenD_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for right-valve position commands. It sends each of the four oven-specific
        /// classes to its leaf writer with needType true, and writes nothing itself.
        /// </summary>
        private void Write33_Oven_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = ((object)o).GetType();
                // An exact Oven_Command_ValveR_Position matches this empty branch and produces no
                // output. Unlisted subclasses throw.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write49_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write44_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write39_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write34_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Top-level dispatcher for any Oven_Command. It covers five command kinds (right valve,
        /// left valve, off, linear temperature and temperature), each as its base class followed by
        /// its four oven-specific subclasses. Every match is forwarded with needType true, so the
        /// leaf writers emit xsi:type.
        /// </summary>
        private void Write50_Oven_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true nothing is written. An object of exactly Oven_Command takes the
            // empty branch below and is not written either.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // Write33_Oven_Command_ValveR_Position acts only when needType is false, so
                    // this call, made with true, returns without output for an exact
                    // Oven_Command_ValveR_Position. The same holds for the
                    // Oven_Command_ValveL_Position, Oven_Command_Off and Oven_Command_LinearTemp
                    // branches below.
                    Write33_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    // Oven-specific subclasses go straight to their leaf writers rather than
                    // through the kind dispatcher. The xsi:type written is therefore the subclass
                    // name, for example "OvenD_Command_ValveR_Position".
                    Write49_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write44_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write39_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write34_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    Write31_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write48_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write43_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write38_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write32_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    Write29_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    Write47_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    Write42_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    Write37_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    Write30_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    Write27_Oven_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write46_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write41_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write36_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    Write28_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    Write25_Oven_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    Write45_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    Write40_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    Write35_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    Write26_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes an Integrated_Oven_Command_Temperature with one Temperature child. Unlike the
        /// per-oven writers, it reads the value straight from the object without a base-class cast.
        /// </summary>
        private void Write51_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false a subclass throws. With needType true the object is written with
            // xsi:type="Integrated_Oven_Command_Temperature", whatever its runtime class.
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"Integrated_Oven_Command_Temperature", @"");
            // Temperature is converted to Double and formatted by XmlConvert in invariant culture,
            // so 60 gives "60" and 37.25 gives "37.25", never "37,25".
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)o.@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_Oven_Command_Off as an empty element, with xsi:type only when
        /// needType is true.
        /// </summary>
        private void Write52_Integrated_Oven_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-type rule as the other leaf writers: a subclass passed with needType
            // false throws instead of being written.
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"Integrated_Oven_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_Oven_Command_Valve_Position with a single child Rv, under the same
        /// null and type rules as the other leaf writers.
        /// </summary>
        private void Write53_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"Integrated_Oven_Command_Valve_Position", @"");
            // Rv is cast to Int32 and formatted by XmlConvert, so 3 becomes "3". The element is
            // closed right after this single child.
            WriteElementStringRaw(@"Rv", @"", System.Xml.XmlConvert.ToString((System.Int32)o.@Rv));
            WriteEndElement(o);
        }
    }
}
