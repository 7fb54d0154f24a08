/*
 * Writes FLD and UVD time-program command objects as XML elements for the method-data serializer.
 * Each command family has a base writer that checks the argument's exact runtime class and
 * forwards subclasses to that class's writer. It passes needType true, so the target adds an
 * xsi:type attribute naming the concrete class and a reader can rebuild the same subclass. The FLD
 * leaf writers here emit an empty element, while the UVD wavelength writers add one Wavelength
 * child. All writers share the XmlWriter state inherited from XmlSerializationWriter, so every
 * start element must be closed by its WriteEndElement before control returns to the parent writer.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a detector B RF plot command as an element named n in namespace ns. No member
        /// values are written, so the element and its optional xsi:type are the whole output.
        /// </summary>
        private void Write115_FLD_DetB_Command_RF_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
            // A null command becomes an xsi:nil element when the slot is nullable; otherwise
            // nothing is written and the parent element simply lacks this child.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, the caller has declared this exact class as the slot type,
            // so a subclass is rejected rather than written under a name that hides its class.
            // Forwarding base writers avoid this check by always passing needType true.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) throw CreateUnknownTypeException(o);
            // No prefix is forced and no extra namespace declarations are passed. The same o is
            // handed to WriteEndElement below, pairing the two calls.
            WriteStartElement(n, ns, o, false, null);
            // The type name goes out with an empty namespace, giving
            // xsi:type="FLD_DetB_Command_RF_Plot". It must be written before WriteEndElement,
            // while the start tag is still open for attributes.
            if (needType) WriteXsiType(@"FLD_DetB_Command_RF_Plot", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for RF plot commands: it chooses the writer for the object's exact runtime
        /// class and hands over, so the detector A and detector B variants keep their identity in
        /// the output.
        /// </summary>
        private void Write94_FLD_Command_RF_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
            // The null check comes before any GetType call, which would otherwise fail on a null
            // reference.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The switch runs only when no xsi:type was requested. The tests compare Type objects
            // for identity, so a class derived from one of the listed subclasses matches none of
            // them and reaches the throw.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot))) {
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                    // Forwarding with needType true makes the target write xsi:type and skip its
                    // exact-type check, which would reject the object because the target compares
                    // against its own class. Example: a FLD_DetB_Command_RF_Plot arriving here
                    // with needType false comes out as an empty element n carrying
                    // xsi:type="FLD_DetB_Command_RF_Plot".
                    Write115_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                    // The detector A variant goes to its own writer the same way, with the
                    // caller's isNullable passed through unchanged. The object is already known to
                    // be non-null, so that flag has no further effect there.
                    Write95_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A zero command as an empty element, using the same null, exact-type
        /// and xsi:type steps as the other FLD leaf writers here.
        /// </summary>
        private void Write97_FLD_DetA_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only an object whose class is exactly FLD_DetA_Command_Zero is
            // accepted; any subclass throws here.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // Reached with needType true when the call comes through Write96 or Write118, so the
            // element records xsi:type="FLD_DetA_Command_Zero".
            if (needType) WriteXsiType(@"FLD_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a detector B zero command; its output differs from the detector A writer above
        /// only in the xsi:type value.
        /// </summary>
        private void Write116_FLD_DetB_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects subclasses when the caller did not ask for an xsi:type, matching the rule in
            // the sibling leaf writers.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for zero commands: it routes detector B and detector A instances by exact
        /// runtime class to their leaf writers.
        /// </summary>
        private void Write96_FLD_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The class test is skipped entirely when needType is already true.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero))) {
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))) {
                    // A detector B zero command is forwarded with needType true, so it is written
                    // as an empty element named n with xsi:type="FLD_DetB_Command_Zero".
                    Write116_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))) {
                    // The detector A zero command is forwarded the same way to its own writer.
                    Write97_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A mark command as an empty element with an optional xsi:type, after
        /// the shared null and exact-type checks.
        /// </summary>
        private void Write99_FLD_DetA_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Throws for any runtime class other than FLD_DetA_Command_Mark when no xsi:type will
            // be written.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a detector B mark command; it follows the same steps as the detector A writer and
        /// differs only in the class checked and the xsi:type value.
        /// </summary>
        private void Write117_FLD_DetB_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-class guard as the other leaf writers: without needType, only
            // FLD_DetB_Command_Mark itself is accepted.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for mark commands: it dispatches on exact runtime class to the detector B or
        /// detector A mark writer.
        /// </summary>
        private void Write98_FLD_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark))) {
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))) {
                    // The detector B mark command goes to Write117 with needType true; Write118
                    // calls the same writer directly for this class, so the output is the same
                    // whichever entry point is used.
                    Write117_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))) {
                    // The detector A mark command goes to Write99 with needType true, adding
                    // xsi:type="FLD_DetA_Command_Mark" to the empty element.
                    Write99_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Entry writer for any FLD command. A flat chain of exact-type tests covers the mark,
        /// zero, RF plot, two analog output range, sensitivity, gain, temperature-control, response
        /// and lamp commands, and four excitation and four emission wavelength commands. Each
        /// appears in base, detector B and detector A form.
        /// </summary>
        private void Write118_FLD_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command o, bool isNullable, bool needType) {
            // A null command is handled here, before dispatch, so the per-class writers only
            // receive non-null objects from this method.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Each test is an identity comparison of Type objects, so the order of the branches
            // does not change which writer runs. A new subclass must get its own branch here, or
            // it reaches the throw at the end.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command))) {
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark))) {
                    // A base-level subclass such as FLD_Command_Mark is sent to its own base
                    // writer with needType true, which then skips that writer's type switch.
                    Write98_FLD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))) {
                    // Detector-specific subclasses go straight to their leaf writers instead of
                    // through the family's base writer. Example: a FLD_DetB_Command_Mark becomes
                    // an empty element n with xsi:type="FLD_DetB_Command_Mark".
                    Write117_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))) {
                    Write99_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero))) {
                    // Zero commands follow the same pattern: the base class goes to Write96, and
                    // the detector B and A classes go directly to Write116 and Write97 in the next
                    // two branches.
                    Write96_FLD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))) {
                    Write116_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))) {
                    Write97_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot))) {
                    // RF plot commands are split the same way across Write94, Write115 and
                    // Write95.
                    Write94_FLD_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                    Write115_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                    Write95_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
                    // The analog output range commands use writers named with an _Item suffix for
                    // their detector variants; every call keeps the same argument shape, with
                    // needType true.
                    Write92_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                    Write114_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                    Write93_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range))) {
                    Write90_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                    Write113_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                    Write91_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity))) {
                    // Sensitivity, gain, temperature-control, response and lamp commands each have
                    // a base, detector B and detector A branch, in that order, forwarded with
                    // needType true.
                    Write88_FLD_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                    Write112_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                    Write89_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain))) {
                    Write86_FLD_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain))) {
                    Write111_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain))) {
                    Write87_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl))) {
                    Write84_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                    Write110_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                    Write85_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response))) {
                    Write82_FLD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response))) {
                    Write109_FLD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response))) {
                    Write83_FLD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp))) {
                    Write80_FLD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp))) {
                    Write108_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp))) {
                    Write81_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4))) {
                    // From here on, the wavelength commands run from index 4 down to 1,
                    // alternating emission and excitation, each with its detector B and detector A
                    // forms.
                    Write78_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                    Write107_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                    Write79_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4))) {
                    Write76_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                    Write106_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                    Write77_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                    Write74_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) {
                    Write105_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) {
                    Write75_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
                    Write72_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) {
                    Write104_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) {
                    Write73_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2))) {
                    Write70_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) {
                    Write103_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) {
                    Write71_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
                    Write68_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) {
                    Write102_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) {
                    Write69_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1))) {
                    Write66_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) {
                    Write101_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) {
                    Write67_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
                    // The last three branches cover excitation wavelength 1; anything not matched
                    // by then throws below, naming the object's class.
                    Write64_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) {
                    Write100_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) {
                    Write65_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a UVD detector A wavelength 1 command. Unlike the FLD leaf writers, it emits one
        /// child element holding the wavelength value.
        /// </summary>
        private void Write120_UVD_DetA_Command_Wavelength1(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact class UVD_DetA_Command_Wavelength1 is accepted,
            // as in every leaf writer in this file.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute must be written before the Wavelength child, because an
            // XmlWriter takes no more attributes on an element once content has started.
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength1", @"");
            // The cast to UVD_Command_Wavelength1 reaches the inherited Wavelength property.
            // XmlConvert formats the double without regard to culture, so 254.5 is written as
            // "254.5" even under a comma-decimal locale, and infinities and NaN become INF, -INF
            // and NaN. The raw write skips escaping, which this numeric text never needs.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD detector B wavelength 1 command with the same structure as the detector A
        /// writer: optional xsi:type, then one Wavelength child.
        /// </summary>
        private void Write141_UVD_DetB_Command_Wavelength1(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Subclasses are rejected unless the caller asked for xsi:type, which keeps the
            // element name and the written class in step.
            if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength1", @"");
            // The value is read through the UVD_Command_Wavelength1 cast, so both detector writers
            // emit the same Wavelength element name and number format.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for UVD wavelength 1 commands: it forwards detector B and detector A
        /// instances by exact runtime class.
        /// </summary>
        private void Write119_UVD_Command_Wavelength1(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The class switch runs only when the caller did not request xsi:type. A class not
            // listed here, including one derived from a detector variant, reaches the throw.
            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1))) {
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                    // Example: a UVD_DetB_Command_Wavelength1 with Wavelength 220 arriving with
                    // needType false is written as element n with
                    // xsi:type="UVD_DetB_Command_Wavelength1" and a child Wavelength holding 220.
                    Write141_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (((object)(t) == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                    // The detector A variant is forwarded the same way, so its element carries
                    // xsi:type="UVD_DetA_Command_Wavelength1" with its own Wavelength child.
                    Write120_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
    }
}
