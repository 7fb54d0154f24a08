/*
 * Writes time-program command objects for the FLD and UVD detectors as XML elements, as part of an
 * XmlSerializationWriter subclass. Each writer takes an element name n, a namespace ns, the object
 * and two flags. isNullable decides whether a null object becomes a nil element or is left out,
 * and needType decides whether an xsi:type attribute names the concrete class. Dispatchers for
 * base command types compare the object's exact runtime type against a fixed list and forward each
 * match to that class's writer with needType set to true. Leaf writers open the element,
 * optionally add xsi:type, write any value children and close it, and any runtime type outside the
 * expected ones raises the exception built by CreateUnknownTypeException.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes an FLD_DetB_Command_Zero as an element named n in namespace ns with no child
        /// elements, so the element carries at most the xsi:type attribute.
        /// </summary>
        private void Write113_FLD_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
            // A null object produces a nil element when isNullable is true, or no output at all
            // otherwise, so the caller decides whether absence is recorded in the document.
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType the element gets no xsi:type, so a reader could only rebuild the
            // declared class. A subclass instance would lose its identity, which is why any
            // runtime type other than this exact class throws, and it does so before any markup is
            // written.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) { throw this.CreateUnknownTypeException(o); }
            // The object is passed to both WriteStartElement and the WriteEndElement(o) call
            // below, so these two calls must stay paired on every path that opens the element.
            this.WriteStartElement(n, ns, o, false, null);
            // needType is true when a dispatcher forwarded the object. For example, an
            // FLD_DetB_Command_Zero sent through Write93_FLD_Command_Zero gets
            // xsi:type="FLD_DetB_Command_Zero" with an empty type namespace.
            if (needType) this.WriteXsiType("FLD_DetB_Command_Zero", "");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches an object declared as FLD_Command_Zero by its exact runtime type. The DetB
        /// and DetA subclasses go to their own writers with the same n, ns and isNullable, and
        /// needType forced to true so their class name is emitted.
        /// </summary>
        private void Write93_FLD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // GetType equality is used rather than an is-check, so a class derived from one of
                // the listed subclasses is not matched and falls through to the final branch.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    // The return after forwarding keeps this method from touching the element a
                    // second time once the subclass writer has closed it.
                    this.Write113_FLD_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    this.Write94_FLD_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any runtime type not listed, including deeper subclasses, is rejected here
                    // rather than written.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_Mark as an element with no child content, under the same
        /// null, exact-type and xsi:type rules as the other leaf writers in this class.
        /// </summary>
        private void Write96_FLD_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Called directly with needType false and an FLD_DetA_Command_Mark, the check passes.
            // Any other runtime type throws before WriteStartElement, so no half-open element is
            // left in the output.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            // xsi:type is added only when a dispatcher asked for it, so a direct call for the
            // declared type produces a bare element.
            if (needType) this.WriteXsiType("FLD_DetA_Command_Mark", "");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetB_Command_Mark as an element with no children. It is reached from
        /// Write95_FLD_Command_Mark and from Write115_FLD_Command, both passing needType true.
        /// </summary>
        private void Write114_FLD_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact-type test guards direct calls. Dispatcher calls skip it because needType
            // is true.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            // The attribute value is the unqualified class name, matching the literal the reader
            // side must recognise for this subclass.
            if (needType) this.WriteXsiType("FLD_DetB_Command_Mark", "");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches FLD_Command_Mark objects: the DetB variant goes to Write114 and the DetA
        /// variant to Write96, each with needType true so the concrete class is recorded.
        /// </summary>
        private void Write95_FLD_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The order of these tests does not change the result, because each compares the
                // runtime type for equality with exactly one class.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    this.Write114_FLD_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    this.Write96_FLD_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else {
                    // An unlisted runtime type ends here with the unknown-type exception instead
                    // of producing output.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Dispatcher for any object declared as FLD_Command. It matches the exact runtime type
        /// against the command classes grouped as mark, zero, RF plot, analog output 2 and 1
        /// ranges, sensitivity, gain, temperature control, response, lamp and the emission and
        /// excitation wavelengths 4 down to 1, each group in the order base, DetB, DetA.
        /// </summary>
        private void Write115_FLD_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch runs only when needType is false, that is, when this method is the first
            // writer to see the object.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // FLD_Command_Mark is forwarded to its own dispatcher, passing needType true,
                    // rather than to a leaf writer.
                    this.Write95_FLD_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    // The DetB and DetA Mark variants go straight to their leaf writers instead of
                    // through Write95, so the xsi:type written is the concrete class name in one
                    // step.
                    this.Write114_FLD_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    this.Write96_FLD_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    // The Zero group mirrors the Mark group: the base class goes to its dispatcher
                    // and the DetB and DetA variants go directly to Write113 and Write94.
                    this.Write93_FLD_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    this.Write113_FLD_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    this.Write94_FLD_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // Each remaining branch passes n, ns and isNullable through unchanged and sets
                    // needType to true, so every subclass is written under the caller's element
                    // name.
                    this.Write91_FLD_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    this.Write112_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    this.Write92_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    this.Write89_FLD_Command_AnalogOutput2Range(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    // Several targets have generic names such as Write111_Item. The cast in each
                    // branch, not the method name, shows which class that writer receives.
                    this.Write111_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    this.Write90_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    this.Write87_FLD_Command_AnalogOutput1Range(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    this.Write110_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    this.Write88_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    this.Write85_FLD_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    this.Write109_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    this.Write86_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    this.Write83_FLD_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    this.Write108_FLD_DetB_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    this.Write84_FLD_DetA_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // The temperature-control group also uses generic writer names; the cast
                    // identifies the class for each branch.
                    this.Write81_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    this.Write107_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    this.Write82_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    this.Write79_FLD_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    this.Write106_FLD_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    this.Write80_FLD_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    this.Write77_FLD_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    this.Write105_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    this.Write78_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The wavelength groups run from 4 down to 1, with emission before excitation
                    // within each number, and each class has exactly one branch.
                    this.Write75_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    this.Write104_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    this.Write76_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    this.Write73_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    this.Write103_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    this.Write74_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    this.Write71_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    this.Write102_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    this.Write72_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    this.Write69_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    this.Write101_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    this.Write70_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    this.Write67_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    this.Write100_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    this.Write68_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    this.Write65_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    this.Write99_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    this.Write66_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    this.Write63_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    this.Write98_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    this.Write64_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    this.Write61_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    this.Write97_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // The last listed class is FLD_DetA_Command_ExcitationWavelength1. A new
                    // FLD_Command subclass needs its own branch above the final else, or it will
                    // throw.
                    this.Write62_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any runtime type missing from the list above, including a class derived
                    // further from a listed one, is rejected here.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength1 as an element whose only child is Wavelength,
        /// under the same null, exact-type and xsi:type rules as the FLD leaf writers.
        /// </summary>
        private void Write117_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // A direct call with needType false accepts only this exact class, so a further
            // subclass cannot be written without its type name.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Wavelength1", "");
                // Wavelength is read through the UVD_Command_Wavelength1 base type, converted to
                // double and formatted by XmlConvert, which does not depend on culture. For
                // example, 254.5 becomes "254.5" even where the local decimal separator is a
                // comma, and positive infinity becomes "INF". The child is written unescaped and
                // in the empty namespace, not in ns.
                this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetB_Command_Wavelength1 with the same single Wavelength child as the DetA
        /// writer; the two differ only in the class checked and the xsi:type literal.
        /// </summary>
        private void Write138_UVD_DetB_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Wavelength1", "");
                // The value is read through the base class, so the DetA and DetB variants share
                // one wavelength member and produce identical child markup.
                this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches objects declared as UVD_Command_Wavelength1, forwarding the DetB variant to
        /// Write138 and the DetA variant to Write117 with needType true.
        /// </summary>
        private void Write116_UVD_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Exact type equality is used here too, so only these three classes are
                // recognised.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    this.Write138_UVD_DetB_Command_Wavelength1(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    this.Write117_UVD_DetA_Command_Wavelength1(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any other runtime type is rejected with the unknown-type exception.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength2 as an element with one Wavelength child, mirroring
        /// the Wavelength1 writer but for the second wavelength class.
        /// </summary>
        private void Write119_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Wavelength2", "");
                // Here the value is read through UVD_Command_Wavelength2, not the Wavelength1
                // base, and formatted with XmlConvert in the same culture-independent way, for
                // example 280 becomes "280".
                this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetB_Command_Wavelength2. It is reached from
        /// Write118_UVD_Command_Wavelength2 with needType true, or called directly for the exact
        /// class.
        /// </summary>
        private void Write139_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) { throw this.CreateUnknownTypeException(o); }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Wavelength2", "");
                // Same Wavelength child as the DetA variant, written unescaped in the empty
                // namespace.
                this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches objects declared as UVD_Command_Wavelength2 to the DetB writer Write139 or
        /// the DetA writer Write119, with needType set to true so the subclass name is recorded.
        /// </summary>
        private void Write118_UVD_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The order of the tests does not matter, since each branch matches exactly one
                // class by equality.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    this.Write139_UVD_DetB_Command_Wavelength2(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    this.Write119_UVD_DetA_Command_Wavelength2(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else {
                    // An unrecognised runtime type ends here with the unknown-type exception, so
                    // no element is written for it.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
    }
}
