/*
 * Turns autosampler, integrated-oven and fluorescence-detector time-program command objects into
 * XML elements through the XmlSerializationWriter base class. Each command family has a dispatcher
 * that, when needType is false, compares the object's exact runtime type and passes a known
 * subclass to its own writer with needType set to true, so the element carries an xsi:type
 * attribute naming the concrete command. Leaf writers open the element, add xsi:type when asked,
 * write a Wavelength child for the fluorescence commands, and close the element with the same
 * object they opened it with. A null object yields an xsi:nil element only when isNullable is
 * true, and a type outside a method's list raises the base class's unknown-type exception.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    /// <summary>
    /// XmlSerializationWriter です。
    /// </summary>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Dispatcher for the integrated oven command family. With needType false it forwards each
        /// of the three listed subclasses to its writer with needType true. If the exact type is
        /// the base class itself, or the call arrives with needType true, no branch writes anything
        /// and the method returns without emitting an element.
        /// </summary>
        private void Write54_Integrated_Oven_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command o, bool isNullable, bool needType) {
            // Casting to object makes this a plain reference test that no == operator on the
            // command type can change. A null command writes an xsi:nil element named n only when
            // isNullable is true; otherwise it leaves nothing in the output.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // GetType gives the most derived runtime type, and every branch compares with ==.
                // A class that derives from one of the listed subclasses therefore matches none of
                // them and falls to the throw instead of using its parent's writer.
                System.Type t = o.GetType();
                // A runtime type outside this chain, such as a subclass of one of the three listed
                // classes, ends in the exception built by CreateUnknownTypeException before any
                // element is opened for it.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    // The cast cannot fail because the exact type was just compared. isNullable
                    // passes through unchanged, while needType is forced to true for the writer
                    // named here.
                    Write53_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    Write52_Integrated_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    Write51_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a rinse command as an element with no child content, so only its name, namespace
        /// and optional xsi:type reach the XML. Example: n "Command" with needType true gives an
        /// empty Command element with xsi:type Autosampler_Command_Rinse; with needType false the
        /// same element has no xsi:type.
        /// </summary>
        private void Write55_Autosampler_Command_Rinse(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Direct calls with needType false accept only this exact class. A subclass throws
            // here instead of being written under this class's name without a type marker.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // The object is passed to the start call and again to WriteEndElement below, so keep
            // the two calls paired on every path. writePrefixed is false and no extra namespace
            // declarations are supplied.
            WriteStartElement(n, ns, o, false, null);
            // The type name is a string literal, so renaming the class leaves the XML unchanged.
            // It is added only when needType is true, which is what the autosampler dispatcher
            // passes.
            if (needType) WriteXsiType("Autosampler_Command_Rinse", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Same shape as the rinse writer: an element with no children, plus xsi:type
        /// Autosampler_Command_Inject when needType is true. Nothing from the inject object's
        /// members is written by this method.
        /// </summary>
        private void Write56_Autosampler_Command_Inject(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // The start and end calls receive the same object, matching the pairing used by every
            // leaf writer in this class.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Autosampler_Command_Inject", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Spurge commands serialize as bare elements, like rinse and inject. The only part that
        /// varies is the xsi:type value, which is written when the autosampler dispatcher forwards
        /// the object with needType true.
        /// </summary>
        private void Write57_Autosampler_Command_Spurge(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            // WriteXsiType writes an attribute, so it has to come after the start call and before
            // any content or the end call, while the start tag is still open.
            if (needType) WriteXsiType("Autosampler_Command_Spurge", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for plain autosampler commands: Spurge, Inject and Rinse objects go to their
        /// writers above with needType true, and each produces an empty element tagged with its
        /// xsi:type. Example: a Rinse object with needType false takes the third branch and yields
        /// an element named n with xsi:type Autosampler_Command_Rinse. An object of exactly the
        /// Autosampler_Command type, or any call with needType true, writes nothing.
        /// </summary>
        private void Write58_Autosampler_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // A subclass of Rinse, Inject or Spurge matches no branch and throws. The order of
                // the branches does not matter, because each one tests exact equality.
                System.Type t = o.GetType();
                // The empty branch accepts the base type without throwing, but no code after the
                // if writes anything for it.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write57_Autosampler_Command_Spurge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    Write56_Autosampler_Command_Inject(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write55_Autosampler_Command_Rinse(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the integrated autosampler rinse command as an empty element. When it is reached
        /// from Write62_Integrated_Autosampler_Command, the element carries xsi:type
        /// Integrated_Autosampler_Command_Rinse.
        /// </summary>
        private void Write59_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact-type check runs only when needType is false, that is, when this writer is
            // called directly rather than through the dispatcher.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Autosampler_Command_Rinse", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Integrated inject commands follow the same pattern: no child elements, an optional
        /// xsi:type Integrated_Autosampler_Command_Inject, and a throw for any subclass when called
        /// directly with needType false.
        /// </summary>
        private void Write60_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // The element name and namespace come from the caller unchanged, so the caller decides
            // which element name this command appears under.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Autosampler_Command_Inject", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Integrated spurge commands produce an empty element. Its only type information is the
        /// xsi:type Integrated_Autosampler_Command_Spurge, written when needType is true.
        /// </summary>
        private void Write61_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Autosampler_Command_Spurge", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the integrated autosampler family, mirroring Write58_Autosampler_Command
        /// with the Integrated_ classes. As with the other dispatchers, the base type itself and
        /// any call with needType true produce no output, and any other subclass throws.
        /// </summary>
        private void Write62_Integrated_Autosampler_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    // Forwarding with needType true makes Write61_Item skip its own type check and
                    // add the xsi:type attribute. That attribute is what tells a spurge apart from
                    // the other commands written under the same element name.
                    Write61_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    Write60_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    Write59_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a detector A excitation wavelength 1 command: an element named n holding one
        /// Wavelength child with the value as text. Example: Wavelength 350.5 with needType true
        /// gives an n element with xsi:type FLD_DetA_Command_ExcitationWavelength1, containing a
        /// Wavelength element whose text is 350.5.
        /// </summary>
        private void Write64_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength1", "");
            // The object is read through FLD_Command_ExcitationWavelength1, the type Write63_Item
            // dispatches from. The value is converted to double and formatted by XmlConvert with
            // the invariant culture, so 350.5 is always written as 350.5 and never with a comma;
            // positive infinity becomes INF and NaN becomes NaN. WriteElementStringRaw skips
            // escaping, which this numeric text does not need, and the child is written even when
            // the value is 0.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B counterpart of Write64_Item. Within this method's output, only the xsi:type
        /// literal FLD_DetB_Command_ExcitationWavelength1 distinguishes it from the detector A
        /// element.
        /// </summary>
        private void Write99_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength1", "");
            // Example: 0.00001 is written in XmlConvert's exponent form, 1E-05, and a negative
            // value such as -1 is written as -1, since nothing here checks the range.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for excitation wavelength 1 commands. It picks the detector A or detector B
        /// writer by exact runtime type and passes needType true, so the detector appears as
        /// xsi:type. Example: a FLD_DetB_Command_ExcitationWavelength1 with needType false takes
        /// the first branch and is written by Write99_Item. The base type itself, and any call with
        /// needType true, writes nothing, not even a Wavelength.
        /// </summary>
        private void Write63_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    // Only the detector A and B subclasses have branches; any other subclass
                    // reaches the throw.
                    Write99_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    Write64_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A emission wavelength 1 command with a single Wavelength child read
        /// through FLD_Command_EmissionWavelength1. Example: 450 with needType false writes an n
        /// element without xsi:type whose Wavelength text is 450.
        /// </summary>
        private void Write66_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength1", "");
            // Unlike the excitation writers, this one casts to the emission base type; the double
            // formatting and the raw, unescaped write are the same.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B emission wavelength 1 writer. With needType true, its xsi:type
        /// FLD_DetB_Command_EmissionWavelength1 is what separates it from the detector A output of
        /// Write66_Item.
        /// </summary>
        private void Write100_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength1", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Emission wavelength 1 dispatcher: detector B goes to Write100_Item and detector A to
        /// Write66_Item, both with needType true. A runtime type of exactly
        /// FLD_Command_EmissionWavelength1 passes the check, but no element is written for it.
        /// </summary>
        private void Write65_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write100_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write66_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Detector A excitation wavelength 2 writer, the second slot of the same pattern. Only the
        /// xsi:type string and the cast to FLD_Command_ExcitationWavelength2 differ from the slot 1
        /// writer. Example: 280 gives a Wavelength child whose text is 280.
        /// </summary>
        private void Write68_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength2", "");
            // XmlConvert keeps the fractional part, so a value like 280.25 is written as 280.25
            // rather than rounded to an integer.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B excitation wavelength 2 writer. It is called with needType true from
        /// Write67_Item, or directly with needType false, in which case it accepts only an object
        /// of exactly this class.
        /// </summary>
        private void Write101_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Excitation wavelength 2 dispatcher. Example: a FLD_DetA_Command_ExcitationWavelength2
        /// with needType false fails the base and detector B comparisons and is sent to
        /// Write68_Item with needType true. An unrelated subclass of
        /// FLD_Command_ExcitationWavelength2 falls through to the throw.
        /// </summary>
        private void Write67_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write101_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write68_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Detector A emission wavelength 2 writer. It reads Wavelength through
        /// FLD_Command_EmissionWavelength2 and writes it as the only child element.
        /// </summary>
        private void Write70_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B emission wavelength 2 writer. Apart from the xsi:type literal, its output
        /// matches Write70_Item for the same Wavelength.
        /// </summary>
        private void Write102_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Emission wavelength 2 dispatcher, using the same branch order as the other wavelength
        /// dispatchers: detector B first, then detector A, both with needType true. The exact base
        /// type writes nothing.
        /// </summary>
        private void Write69_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write102_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write70_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Detector A excitation wavelength 3 writer. Example: NaN is written as the Wavelength
        /// text NaN and infinity as INF, since nothing here checks the value before formatting.
        /// </summary>
        private void Write72_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength3", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B excitation wavelength 3 writer. It is reached from Write71_Item with needType
        /// true, so xsi:type FLD_DetB_Command_ExcitationWavelength3 is written.
        /// </summary>
        private void Write103_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength3", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Excitation wavelength 3 dispatcher, routing detector B to Write103_Item and detector A
        /// to Write72_Item. A null object is handled before the type check, so it never reaches the
        /// throw.
        /// </summary>
        private void Write71_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write103_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write72_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Detector A emission wavelength 3 writer. The Wavelength child always follows the
        /// optional xsi:type attribute, so the start tag is complete before any content begins.
        /// </summary>
        private void Write74_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength3", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B emission wavelength 3 writer, matching Write74_Item except for the xsi:type
        /// literal FLD_DetB_Command_EmissionWavelength3.
        /// </summary>
        private void Write104_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength3", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Emission wavelength 3 dispatcher. Example: a null object with isNullable true writes an
        /// xsi:nil element named n and returns before any type is compared; with isNullable false
        /// it writes nothing.
        /// </summary>
        private void Write73_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write104_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write74_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Detector A excitation wavelength 4 writer, built like the slot 1 to 3 writers: an
        /// exact-type check on direct calls, the start element, an optional xsi:type
        /// FLD_DetA_Command_ExcitationWavelength4, one Wavelength child read through
        /// FLD_Command_ExcitationWavelength4, then the end element.
        /// </summary>
        private void Write76_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength4", "");
            // Example: a Wavelength of 0 is still written, as the text 0, because no branch skips
            // default values.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Detector B excitation wavelength 4 writer. With needType false it accepts only an object
        /// of exactly FLD_DetB_Command_ExcitationWavelength4 and writes no xsi:type, so the element
        /// then carries no detector marker.
        /// </summary>
        private void Write105_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength4", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
    }
}

#pragma warning restore 1591
