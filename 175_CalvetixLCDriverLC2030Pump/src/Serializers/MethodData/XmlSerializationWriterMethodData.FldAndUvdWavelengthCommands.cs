/*
 * Turns FLD and UVD time-program command objects into XML elements through the
 * XmlSerializationWriter base class. Each writer takes its element name n and namespace ns from
 * the caller and handles a null object in the same way. A writer then either writes the element
 * itself, or it is a family writer that checks the exact runtime type and hands the object to the
 * writer for that subclass. Every hand-off passes needType true, so the receiving writer skips its
 * exact-type check and adds an xsi:type attribute, which tells subclasses apart under the caller's
 * shared element name. Write120_FLD_Command is the widest entry point: it covers eighteen FLD
 * command families, each with a plain, a DetB and a DetA type. The UVD Wavelength1 and Wavelength2
 * writers add one numeric Wavelength child element.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Writes an FLD_DetB_Command_Zero as an element with no child content: a start tag, an
        /// optional xsi:type attribute and an end tag. Write98 and Write120 call it with needType
        /// true when the runtime type is exactly this class. For example, with n = "Command" the
        /// result is an empty element such as &lt;Command xsi:type="FLD_DetB_Command_Zero" /&gt;.
        /// </summary>
        private void Write118_FLD_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
            // Null input writes an xsi:nil element only when the caller allows nulls. When
            // isNullable is false, nothing is written and the caller's XML receives no element for
            // this value.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // When needType is false, the caller expects exactly this class, so a further subclass
            // is rejected here instead of being written without its type name. When needType is
            // true the check is skipped, because a family writer has already matched the runtime
            // type exactly.
            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))) throw CreateUnknownTypeException((object)o);
            // The start and end calls receive the same object; keep them paired, so the element
            // opened here is closed after any content.
            WriteStartElement(n, ns, (object)o, false, null);
            // xsi:type is an attribute, so it must be written while the start tag is still open.
            // It therefore has to stay before any child content and before WriteEndElement.
            if (needType) WriteXsiType(@"FLD_DetB_Command_Zero", @"");
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Family writer for FLD_Command_Zero. It looks at the exact runtime type and sends DetB
        /// and DetA instances to their own writers with needType true, so their elements carry an
        /// xsi:type attribute. Any runtime type not listed raises the unknown-type exception.
        /// </summary>
        private void Write98_FLD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                // GetType gives the exact runtime class, and the branches compare with ==, not
                // with assignability. A class derived from DetA or DetB is therefore not caught by
                // its parent's branch and ends in the exception.
                System.Type t = ((object)o).GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    // isNullable is passed on unchanged; o is already known to be non-null here,
                    // so the receiving writer's null branch is not taken on this path.
                    Write118_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    // Returning right after the hand-off keeps this method from adding anything
                    // once the subclass writer has produced the whole element.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write99_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes an FLD_DetA_Command_Mark in the same way as the Zero writers: an empty element
        /// with an optional xsi:type attribute and no child values. Write100 and Write120 reach it
        /// with needType true for this exact runtime type.
        /// </summary>
        private void Write101_FLD_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // A direct call with needType false accepts only this exact class. Any subclass throws
            // here, because no type name would be written for it.
            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Mark", @"");
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Empty-element writer for FLD_DetB_Command_Mark; it produces the start tag, optional
        /// xsi:type and end tag. Write100 and Write120 call it with needType true for this exact
        /// runtime type.
        /// </summary>
        private void Write119_FLD_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // As in the other leaf writers, the exact-type test applies only when no xsi:type will
            // be written to identify the class.
            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Mark", @"");
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Family writer for FLD_Command_Mark, built like Write98. DetB and DetA instances go to
        /// Write119 and Write101 with needType true; other runtime types not listed throw.
        /// </summary>
        private void Write100_FLD_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                // The runtime type is read once and compared by equality, so the order of the
                // branches below does not change which writer runs.
                System.Type t = ((object)o).GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    // Hand-offs always pass needType true, so the leaf writer both skips its own
                    // exact-type check and records the subclass name in xsi:type.
                    Write119_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write101_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Top-level writer for any FLD_Command. It compares the exact runtime type with the plain,
        /// DetB and DetA types of eighteen families in turn: Mark, Zero, RF_Plot, both AnalogOutput
        /// ranges, Sensitivity, Gain, UseTemperatureControl, Response, Lamp, and Emission and
        /// Excitation wavelengths 4 down to 1. It forwards each match to that type's writer, and
        /// any other runtime type throws.
        /// </summary>
        private void Write120_FLD_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                // Every branch tests equality with a single type, so the order of the 54 branches
                // does not affect the result. A new command class needs its own branch here, and
                // in any family writer that should accept it; otherwise the final else throws.
                System.Type t = ((object)o).GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // The plain FLD_Command_Mark type is handed to its family writer Write100 with
                    // needType true, and so is each family's plain type below.
                    Write100_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    // DetB and DetA Mark instances go straight to their own writers rather than
                    // through Write100, so Write100's dispatch is not involved on this path.
                    Write119_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write101_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    // Zero family: the plain type goes to Write98, and its DetB and DetA types go
                    // directly to Write118 and Write99.
                    Write98_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    Write118_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write99_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // RF_Plot family: the plain type goes to Write96, DetB to Write117 and DetA to
                    // Write97, each with needType true.
                    Write96_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    Write117_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    Write97_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // From here, several subclass writers have names ending in _Item. The cast on
                    // each call is the only place the handled type appears, so check the cast, not
                    // the method name, when changing a branch.
                    Write94_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    Write116_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    Write95_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    Write92_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    Write115_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    Write93_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // Sensitivity, Gain, UseTemperatureControl, Response and Lamp follow the same
                    // pattern: plain type, then DetB, then DetA, each forwarded to its own writer
                    // with needType true.
                    Write90_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    Write114_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    Write91_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    Write88_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    Write113_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    Write89_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    Write86_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    Write112_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    Write87_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    Write84_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    Write111_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    Write85_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    Write82_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    Write110_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    Write83_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The wavelength families run from index 4 down to 1, with Emission before
                    // Excitation at each index. Each family still has its plain, DetB and DetA
                    // branch, and all of them use _Item writers.
                    Write80_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    Write109_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    Write81_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    Write78_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    Write108_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    Write79_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write106_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // The last family is ExcitationWavelength1. A runtime type that matches none
                    // of the 54 branches reaches the unknown-type exception after this point.
                    Write66_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength1 as an element with one Wavelength child in no
        /// namespace. Write121 calls it with needType true. For example, a value of 254 with n =
        /// "Command" gives &lt;Command
        /// xsi:type="UVD_DetA_Command_Wavelength1"&gt;&lt;Wavelength&gt;254&lt;/Wavelength&gt;&lt;/Command&gt;.
        /// </summary>
        private void Write122_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // The exact-type check runs only when needType is false; a subclass would otherwise be
            // written without an xsi:type naming it.
            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            // The xsi:type attribute has to come before the Wavelength child, because after child
            // content begins the start tag can no longer take attributes.
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength1", @"");
            // The property is read through a UVD_Command_Wavelength1 cast and converted to double,
            // then XmlConvert formats it with invariant culture. So 254 becomes "254", 254.5
            // becomes "254.5", NaN becomes "NaN" and positive infinity becomes "INF". The raw
            // write skips escaping, which such numeric text never needs.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Writes a UVD_DetB_Command_Wavelength1 with the same layout as the DetA writer: optional
        /// xsi:type, then one Wavelength child. Only the type name in the check and in the
        /// attribute differs.
        /// </summary>
        private void Write143_UVD_DetB_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength1", @"");
            // Wavelength comes from the shared UVD_Command_Wavelength1 view, so DetA and DetB
            // instances with equal values write identical child text.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Family writer for UVD_Command_Wavelength1. It sends DetB and DetA instances to Write143
        /// and Write122 with needType true, so each gets its xsi:type and Wavelength child. Runtime
        /// types not listed throw the unknown-type exception.
        /// </summary>
        private void Write121_UVD_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                // The exact runtime type is compared by equality, so a class derived from DetA or
                // DetB does not match their branches and throws.
                System.Type t = ((object)o).GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write143_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write122_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException((object)o);
            }
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength2 like the Wavelength1 writers. It produces a start
        /// tag, an optional xsi:type, one invariant-formatted Wavelength child and an end tag.
        /// Write123 reaches it with needType true.
        /// </summary>
        private void Write124_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength2", @"");
            // Here the property is read through the UVD_Command_Wavelength2 cast, not the
            // Wavelength1 one. Apart from that, the double is formatted the same way, for example
            // 280.5 becomes "280.5".
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
            WriteEndElement((object)o);
        }

        /// <summary>
        /// DetB counterpart of Write124. Its layout is identical, and only the type named in the
        /// exact-type check and in xsi:type differs.
        /// </summary>
        private void Write144_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !(((object)o).GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2))) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
            WriteEndElement((object)o);
        }

        /// <summary>
        /// Family writer for UVD_Command_Wavelength2, built like Write121. DetB goes to Write144
        /// and DetA goes to Write124, both with needType true, and runtime types not listed throw.
        /// </summary>
        private void Write123_UVD_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = ((object)o).GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    // Each branch returns right after forwarding, so the subclass writer alone
                    // produces the element for that object.
                    Write144_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write124_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException((object)o);
            }
        }
    }
}
