/*
 * Turns UVD, integrated UVD and RID detector command objects of a time program into XML elements,
 * as one part of a partial XmlSerializationWriter class. Every method takes the element name n,
 * its namespace ns, the object, isNullable and needType. A null object becomes an xsi:nil element
 * when nullable, and otherwise nothing is written. The dispatchers, declared on a base command
 * type, compare the exact runtime type against a fixed list of subclasses, forward a match to that
 * subclass's writer with needType true, and throw for an unlisted type. The leaf writers open the
 * element, add xsi:type when needType is set, write one child holding the command's value
 * formatted by XmlConvert, and close the element; the only state shared among them is the base
 * writer's output and the object passed between WriteStartElement and WriteEndElement.
 */
using System.Xml.Serialization;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using System.Xml.Schema;
using System;


namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData: System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes an object declared as UVD_Command_Mark by handing it to the writer of its
        /// concrete DetA or DetB subclass. The runtime type is only examined when needType is
        /// false; isNullable only matters for a null object.
        /// </summary>
        private void Write139_UVD_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
            // A null object becomes an element marked xsi:nil when the member is nullable;
            // otherwise the method returns at once and the element is simply absent from the
            // output.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Types are compared by reference equality on System.Type, so each branch matches one
            // exact class and never a further subclass of it. The order of the branches therefore
            // only changes how many comparisons run, not which writer is chosen.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // needType is passed as true so the subclass writer adds an xsi:type attribute
                    // naming the concrete class, which lets a reader rebuild the right type from
                    // an element declared as the base; it also makes that writer skip its own
                    // exact-type check.
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                        Write151_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                        Write140_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    // A subclass not named in the branches above stops serialization with the
                    // exception from CreateUnknownTypeException instead of being written under the
                    // wrong type.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
         

        /// <summary>
        /// Dispatcher for members declared as UVD_Command: it covers a plain, a DetB and a DetA
        /// variant of eleven command kinds, 33 branches in all, each forwarding with needType true.
        /// Example: a UVD_DetA_Command_Wavelength1 passed with needType false fails the base-type
        /// test, matches none of the earlier branches and goes to
        /// Write120_UVD_DetA_Command_Wavelength1 in the last branch.
        /// </summary>
        private void Write152_UVD_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // A class that derives from UVD_Command needs its own branch in this chain before
                // the final throw, or writing an instance of it raises the unknown-type exception.
                if ((object)t != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                        Write139_UVD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                        Write151_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                        Write140_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    // The branches run kind by kind, each group in the order plain, DetB, DetA,
                    // and each class has a writer of its own; a new variant of an existing kind
                    // belongs with its group.
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                        Write137_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                        Write150_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                        Write138_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                        Write135_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                        Write149_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                        Write136_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    // RecorderOutputRange and CellTemperature variants go to methods with the Item
                    // suffix, such as Write133_Item here; the dispatch is the same as for the
                    // other kinds.
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                        Write133_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                        Write148_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                        Write134_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                        Write131_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                        Write147_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                        Write132_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                        Write129_UVD_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                        Write146_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                        Write130_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                        Write127_UVD_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                        Write145_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                        Write128_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                        Write125_UVD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                        Write144_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                        Write126_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                        Write123_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                        Write143_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                        Write124_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                        Write121_UVD_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                        Write142_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                        Write122_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                        Write119_UVD_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                        Write141_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                        Write120_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    // Reached only when the runtime type derives from UVD_Command, is not
                    // UVD_Command itself and is none of the 33 classes listed above.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
         

        /// <summary>
        /// Writes an Integrated_UVD_Command_Wavelength1 as an element with a single Wavelength
        /// child. Example: Wavelength 254 reached through Write160_Integrated_UVD_Command gives
        /// element n with xsi:type Integrated_UVD_Command_Wavelength1 and a Wavelength child whose
        /// text is 254; with needType false and an exact instance, the same element is written
        /// without the xsi:type attribute.
        /// </summary>
        private void Write153_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a requested type, a subclass instance is rejected, because writing it
            // without xsi:type would lose its concrete class when read back; with needType true
            // the check is skipped.
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) throw CreateUnknownTypeException(o);
            // Passing o here and again to WriteEndElement lets the base writer track the object
            // while its element is open, so both calls must receive the same instance and the end
            // call must follow the children.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute is written right after the start tag and before any child,
            // since an XML writer accepts attributes only before the element's content.
            if (needType) WriteXsiType("Integrated_UVD_Command_Wavelength1", "");
            // XmlConvert formats the double in the invariant, round-trippable XML form regardless
            // of the current culture, so 254.5 becomes 254.5, and infinities become INF or -INF.
            // The Raw variant writes that text unescaped; a number formatted this way has no
            // characters that need escaping.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Wavelength)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Same steps as Write153_Item, for Integrated_UVD_Command_Wavelength2. The child is also
        /// named Wavelength, so the child alone does not tell the two wavelength commands apart;
        /// the outer element name or its xsi:type must.
        /// </summary>
        private void Write154_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_Wavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Wavelength)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Lamp with one Lamp child. The text comes from the
        /// XmlConvert.ToString overload matching the Lamp member's type, chosen when the code is
        /// compiled, so changing that member's type changes the written form.
        /// </summary>
        private void Write155_Integrated_UVD_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_Lamp", "");
            WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(o.@Lamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the Response value of an Integrated_UVD_Command_Response as a Response child,
        /// with the same null, exact-type and xsi:type steps as the other leaf writers here.
        /// </summary>
        private void Write156_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(o.@Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_PolarityType. The child element is named Polarity, not
        /// PolarityType, so a reader has to expect that element name.
        /// </summary>
        private void Write157_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_PolarityType", "");
            WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(o.@Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Waste with a single Waste child, formatted by the
        /// XmlConvert.ToString overload for the Waste member's type.
        /// </summary>
        private void Write158_Integrated_UVD_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_Waste", "");
            WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(o.@Waste));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Zero as an empty element: no member of the object is
        /// written, so the element name, plus the xsi:type added when needType is true, is all the
        /// output holds.
        /// </summary>
        private void Write159_Integrated_UVD_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_UVD_Command_Zero", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for members declared as Integrated_UVD_Command, forwarding each of seven
        /// concrete classes to its leaf writer with needType true. Example: an
        /// Integrated_UVD_Command_Lamp passed with needType false fails the base-type test, misses
        /// the Zero, Waste, PolarityType and Response branches, and is written by
        /// Write155_Integrated_UVD_Command_Lamp with an xsi:type attribute.
        /// </summary>
        private void Write160_Integrated_UVD_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                        Write159_Integrated_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                        Write158_Integrated_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                        Write157_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                        Write156_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                        Write155_Integrated_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                        Write154_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                        Write153_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    // Reached for a subclass of Integrated_UVD_Command that none of the seven
                    // branches names; a new integrated command class needs a branch above this
                    // line.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
         

        /// <summary>
        /// Writes a RID_DetA_Command_Response with one Response child. The value is read through a
        /// cast to RID_Command_Response, so the DetA and DetB writers read the same base member and
        /// differ only in the type they accept and the xsi:type name they write.
        /// </summary>
        private void Write162_RID_DetA_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_Response", "");
            // The cast binds Response to the member as declared on RID_Command_Response; if a
            // subclass hid it with its own member of that name using new, the base value would
            // still be the one written.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).@Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write162_RID_DetA_Command_Response; the output differs only in the
        /// xsi:type name, so a reader tells the two detectors apart by that attribute or by the
        /// element name the caller chose.
        /// </summary>
        private void Write181_RID_DetB_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).@Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for RID_Command_Response members, choosing between the DetB and DetA writers
        /// by exact runtime type and throwing for any other subclass. Example: a
        /// RID_DetB_Command_Response passed with needType false goes to
        /// Write181_RID_DetB_Command_Response and is written with xsi:type
        /// RID_DetB_Command_Response and its Response child.
        /// </summary>
        private void Write161_RID_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                        Write181_RID_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                        Write162_RID_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
         

        /// <summary>
        /// Writes a RID_DetA_Command_PolarityType, reading Polarity through
        /// RID_Command_PolarityType just as the Response writers read through their base class;
        /// xsi:type is added only when needType is true.
        /// </summary>
        private void Write164_RID_DetA_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_PolarityType", "");
            WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write164_RID_DetA_Command_PolarityType: same Polarity child,
        /// differing only in the accepted type and the xsi:type name.
        /// </summary>
        private void Write182_RID_DetB_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_PolarityType", "");
            WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for RID_Command_PolarityType members with the same shape as
        /// Write161_RID_Command_Response: exact-type match on the DetB and DetA classes, forwarding
        /// with needType true, and an exception for any other subclass.
        /// </summary>
        private void Write163_RID_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                        Write182_RID_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                        Write164_RID_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
         

        /// <summary>
        /// Writes a RID_DetA_Command_ThresholdLevel with one ThresholdLevel child, read through
        /// RID_Command_ThresholdLevel. Example: a threshold of 0.5 is written as 0.5 and 1000 as
        /// 1000, with no exponent or group separators.
        /// </summary>
        private void Write166_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_ThresholdLevel", "");
            // The explicit conversion to double selects the XmlConvert.ToString(double) overload
            // whatever numeric type the member has, so the text always follows the double format
            // rules.
            WriteElementStringRaw("ThresholdLevel", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o).@ThresholdLevel));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write166_Item, writing the same ThresholdLevel child through the
        /// base class and differing only in the accepted type and the xsi:type name.
        /// </summary>
        private void Write183_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_ThresholdLevel", "");
            WriteElementStringRaw("ThresholdLevel", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o).@ThresholdLevel));
            WriteEndElement(o);
        }
    }
}
