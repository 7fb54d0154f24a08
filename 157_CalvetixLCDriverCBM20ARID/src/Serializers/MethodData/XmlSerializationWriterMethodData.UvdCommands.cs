/*
 * Writes UVD time-program command objects to XML, in detector A and detector B variants. Each
 * command kind has three writers. A dispatcher takes the shared base type, checks the exact
 * runtime type, and passes any DetA or DetB instance to its own writer with needType forced to
 * true. That writer opens element n, adds an xsi:type attribute naming the derived type, writes at
 * most one value child read through the base type, and closes the element. All output goes through
 * the writer state inherited from XmlSerializationWriter, so each element's start, attribute,
 * child and end calls must happen in that order.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    using Calvetix.LCDriver.CBM20A.CommonData;
    using System.Xml.Schema;
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength2 as element n in namespace ns with one Wavelength
        /// child. Write121 calls it with needType true. A direct call with needType false accepts
        /// only this exact type.
        /// </summary>
        private void Write122_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            // A null object gives a nil element only when isNullable is true. Otherwise nothing is
            // written and the caller's element is simply absent from the output.
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Type objects are compared by reference, so only the exact runtime type passes. Any
            // other type, including a further subclass, throws before a start tag is written, so
            // the output is never left with an open element.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                throw CreateUnknownTypeException(o);
            }
            // The false argument forces no prefix and null adds no namespace declaration. Passing
            // o here pairs with WriteEndElement(o) below, so the base writer tracks the object
            // while its element is open.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute has to come right after the start tag and before any child,
            // because attributes can only be written while the start tag is still open. The type
            // name is written with an empty namespace, so it is unqualified.
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength2", @"");
            // Wavelength is read through the UVD_Command_Wavelength2 base cast and converted to
            // double. XmlConvert then formats it in culture-invariant form, so 254 becomes
            // <Wavelength>254</Wavelength> and 254.5 keeps a period in any culture. Raw writing
            // inserts that text without further escaping.
            WriteElementStringRaw
                (
                    @"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).@Wavelength));
            // Closes element n and releases o, matching the WriteStartElement call. Skipping it
            // would leave the element open for whatever the caller writes next.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write122 with the same null, type-check and child layout. Only
        /// the xsi:type value written when needType is true differs.
        /// </summary>
        private void Write142_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            // Write121 reaches this with needType true, so a slot typed as the base still records
            // that the value is the DetB variant and can be told apart from DetA on reading.
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength2", @"");
            WriteElementStringRaw
                (
                    @"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the Wavelength2 base type. It writes no markup itself: any DetB or DetA
        /// instance goes to Write142 or Write122, and other runtime types throw.
        /// </summary>
        private void Write121_UVD_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Dispatch happens only when needType is false. With needType true the method returns
            // without writing anything.
            if (!needType) {
                System.Type t = o.GetType();
                // The object casts force reference equality between Type objects, so only exact
                // runtime types match a branch. An object whose type is exactly
                // UVD_Command_Wavelength2 matches neither branch and produces no output.
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                        // needType is forced to true so the callee emits xsi:type. isNullable is
                        // passed on, but o is already known to be non-null, so the callee's null
                        // branch is not taken.
                        Write142_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                        Write122_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    // Any type that is neither the base nor one of the two detector variants
                    // raises the serializer's unknown-type exception before anything is written.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A lamp command as element n with a single Lamp child. Lamp goes to
        /// XmlConvert.ToString without a cast, so the overload chosen, and the text format, follow
        /// the field's declared type.
        /// </summary>
        private void Write124_UVD_DetA_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Lamp", @"");
            // Lamp is read through the UVD_Command_Lamp base that both detector variants share.
            // That is why DetA and DetB produce the same child element name.
            WriteElementStringRaw
                (
                    @"Lamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write124. The element name n comes from the caller, and only
        /// the xsi:type value written when needType is true differs.
        /// </summary>
        private void Write143_UVD_DetB_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            // The type name is emitted only on the dispatched path. A direct call with needType
            // false writes a bare element, and the exact-type check above then keeps other types
            // out.
            if (needType) WriteXsiType(@"UVD_DetB_Command_Lamp", @"");
            WriteElementStringRaw
                (
                    @"Lamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Lamp dispatcher with the same rules as Write121. DetB instances go to Write143 and DetA
        /// instances to Write124, both with needType true. Any other subclass throws, and the exact
        /// base type writes nothing.
        /// </summary>
        private void Write123_UVD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    // DetB is tested first and DetA second. Because the comparisons are exact,
                    // each object can match at most one branch, so the order does not change the
                    // result.
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                        Write143_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                        Write124_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A response command as element n with one Response child, read
        /// through the UVD_Command_Response base.
        /// </summary>
        private void Write126_UVD_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                throw CreateUnknownTypeException(o);
            }
            // The order is fixed: start tag, optional xsi:type, the Response child, then the end
            // tag. The attribute can only be written while the start tag is open.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Response", @"");
            // XmlConvert yields culture-invariant text for the Response value, and the raw write
            // places that text directly as the child's content.
            WriteElementStringRaw
                (
                    @"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write126, differing only in the exact type accepted and the
        /// xsi:type value.
        /// </summary>
        private void Write144_UVD_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Response", @"");
            WriteElementStringRaw
                (
                    @"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Response dispatcher. It sends DetB instances to Write144 and DetA instances to Write126
        /// with needType true, and throws for any other subclass. When needType is true, or the
        /// object is exactly the base type, it writes nothing.
        /// </summary>
        private void Write125_UVD_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                        Write144_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                        Write126_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    // An unexpected subclass reaches this throw after both exact comparisons fail.
                    // Adding a new variant therefore needs a branch here as well as its own
                    // writer.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A polarity command as element n with one Polarity child. The value
        /// comes through the UVD_Command_PolarityType base cast, so both detector types serialise
        /// the same field.
        /// </summary>
        private void Write128_UVD_DetA_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_PolarityType", @"");
            WriteElementStringRaw
                (
                    @"Polarity", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write128. It follows the same null, exact-type and
        /// element-order rules.
        /// </summary>
        private void Write145_UVD_DetB_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_PolarityType", @"");
            WriteElementStringRaw
                (
                    @"Polarity", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Polarity dispatcher. The exact runtime type picks Write145 for DetB or Write128 for
        /// DetA, each called with needType true so the element records its variant.
        /// </summary>
        private void Write127_UVD_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                        Write145_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                        Write128_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    // Any other runtime type throws here. Only the two detector variants and the
                    // base itself get past this method without an exception.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Write130_Item writes a UVD_DetA_Command_CellTemperature as element n with one
        /// Temperature child. Called with needType true, it adds xsi:type naming the DetA type.
        /// </summary>
        private void Write130_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_CellTemperature", @"");
            // Temperature is converted to double before formatting. A value of 40 gives
            // <Temperature>40</Temperature> and 40.5 gives 40.5, with a period regardless of the
            // current culture.
            WriteElementStringRaw
                (
                    @"Temperature", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Write146_Item is the detector B counterpart of Write130_Item. It reads the same
        /// Temperature field through the shared base.
        /// </summary>
        private void Write146_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_CellTemperature", @"");
            WriteElementStringRaw
                (
                    @"Temperature", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Cell temperature dispatcher. It routes DetB instances to Write146_Item and DetA
        /// instances to Write130_Item with needType true, and throws for unknown subclasses.
        /// </summary>
        private void Write129_UVD_Command_CellTemperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // This branch runs only when the runtime type differs from the base. An exact
                // UVD_Command_CellTemperature falls through with nothing written.
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                        Write146_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                        Write130_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A waste command as element n with one Waste child, taken through the
        /// UVD_Command_Waste base cast.
        /// </summary>
        private void Write132_UVD_DetA_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Waste", @"");
            WriteElementStringRaw
                (
                    @"Waste", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write132, with identical child layout.
        /// </summary>
        private void Write147_UVD_DetB_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Waste", @"");
            WriteElementStringRaw
                (
                    @"Waste", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Waste dispatcher. DetB instances are written by Write147 and DetA instances by Write132,
        /// each with needType true. Any other subclass throws, and the exact base type or needType
        /// true writes nothing.
        /// </summary>
        private void Write131_UVD_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                        Write147_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                        Write132_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Write134_Item writes a UVD_DetA_Command_RecorderOutputRange as element n. Its single
        /// child is named RecorderRange, not after the type.
        /// </summary>
        private void Write134_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_RecorderOutputRange", @"");
            WriteElementStringRaw
                (
                    @"RecorderRange", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Write148_Item is the detector B counterpart of Write134_Item. It shares the
        /// RecorderRange child read through the base type.
        /// </summary>
        private void Write148_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_RecorderOutputRange", @"");
            WriteElementStringRaw
                (
                    @"RecorderRange", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Write133_Item dispatches recorder output range commands. It sends DetB instances to
        /// Write148_Item and DetA instances to Write134_Item with needType true, and throws for
        /// other subclasses.
        /// </summary>
        private void Write133_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                        Write148_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                        Write134_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A SPD plot command as an empty element. It has no child, so the
        /// xsi:type attribute, when needType is true, is the only thing marking it as the DetA
        /// variant.
        /// </summary>
        private void Write136_UVD_DetA_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_SPD_Plot", @"");
            // The end tag follows straight after the optional attribute. Without needType the
            // result is an empty element named n.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write136. It is also an empty element, told apart only by
        /// xsi:type.
        /// </summary>
        private void Write149_UVD_DetB_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_SPD_Plot", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// SPD plot dispatcher. Because both variants are empty, the needType true passed to
        /// Write149 and Write136 is what makes their output differ.
        /// </summary>
        private void Write135_UVD_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                        Write149_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                        Write136_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A zero command as an empty element named n. With needType true it
        /// carries xsi:type and nothing else.
        /// </summary>
        private void Write138_UVD_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write138, with the same empty-element output.
        /// </summary>
        private void Write150_UVD_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Zero dispatcher. The exact runtime type selects Write150 for DetB or Write138 for DetA,
        /// other subclasses throw, and the exact base type writes nothing.
        /// </summary>
        private void Write137_UVD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                        Write150_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                        Write138_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the detector A mark command as an empty element. A null object yields a nil
        /// element only when isNullable is true.
        /// </summary>
        private void Write140_UVD_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write140. With needType false, any runtime type other than
        /// UVD_DetB_Command_Mark throws before a start tag is written.
        /// </summary>
        private void Write151_UVD_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }
    }
}
