/*
 * Turns time-program command objects for the oven, the autosampler and a fluorescence detector
 * into XML elements, as part of a partial XmlSerializationWriter. The methods come in two kinds.
 * Dispatchers take a base command type, test the object's runtime type and forward it to the
 * writer for that exact subtype, passing true for needType. Leaf writers check the type, open the
 * element, add an xsi:type attribute when asked, write a Wavelength child where the command has
 * one, and close the element. Every method shares the same parameters (element name, namespace,
 * object, nullability flag, type flag) and writes straight to the base writer's output, so
 * elements appear in the order the calls are made.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Dispatcher for oven commands. It recognises three subtypes: valve position, off and
        /// temperature. A null object yields a nil element or nothing, depending on isNullable. The
        /// method also returns without writing any element when needType is true, or when the
        /// runtime type is Integrated_Oven_Command itself.
        /// </summary>
        private void Write52_Integrated_Oven_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command o, bool isNullable, bool needType) {
            // Casting to object makes this a plain reference test, so an equality operator the
            // command type might define is never involved.
            if ((object)o == null) {
                // WriteNullTagLiteral emits an element marked xsi:nil="true", which lets a reader
                // tell an explicit null from an absent value. When isNullable is false, a null
                // produces no output at all.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The test is exact type equality, not "is". A class derived from one of the three
                // listed subtypes therefore matches no branch and reaches the exception below.
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                        // Passing true for needType makes the leaf writer add an xsi:type
                        // attribute and skip its own type check, because the type has already been
                        // confirmed here.
                        Write51_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                        Write50_Integrated_Oven_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                        Write49_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the autosampler rinse command. The element has no child content, only
        /// the optional xsi:type attribute. Reached through Write56 with n "Command", it produces
        /// &lt;Command xsi:type="Autosampler_Command_Rinse" /&gt;.
        /// </summary>
        private void Write53_Autosampler_Command_Rinse(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // When called directly with needType false, only the exact class is accepted. A
                // derived class throws here rather than being written without the type information
                // a reader would need to rebuild it.
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse))) throw CreateUnknownTypeException(o);
            }
            
            // Passing o to both the start and end calls lets the base writer track the object
            // while its element is open, which is how it spots an object that refers back to
            // itself. A writePrefixed of false and a null namespace set add no extra prefix
            // declarations.
            WriteStartElement(n, ns, o, false, null);
            // The empty namespace argument writes the type name unqualified, so the attribute
            // reads xsi:type="Autosampler_Command_Rinse".
            if (needType) WriteXsiType(@"Autosampler_Command_Rinse", @"");
            // Closes the element opened above and ends the tracking of o that began there, so the
            // start and end calls must stay paired with the same object.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the autosampler inject command. Like the rinse writer, it emits an empty
        /// element whose only content is the optional xsi:type attribute, here naming
        /// Autosampler_Command_Inject.
        /// </summary>
        private void Write54_Autosampler_Command_Inject(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Same exact-type rule as the rinse writer. This check runs only on direct calls;
                // calls from the dispatcher skip it because needType is true.
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Inject", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the autosampler spurge command. It emits an empty element, typed as
        /// Autosampler_Command_Spurge when needType is true.
        /// </summary>
        private void Write55_Autosampler_Command_Spurge(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Spurge", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for autosampler commands. It forwards spurge, inject and rinse objects to
        /// Write55, Write54 and Write53. Each test is exact equality, so the order of the branches
        /// does not change which writer is chosen. Like the oven dispatcher, it writes nothing
        /// itself when needType is true or the object is exactly Autosampler_Command.
        /// </summary>
        private void Write56_Autosampler_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                        // The cast cannot fail, because the preceding test proved the runtime type
                        // is exactly Autosampler_Command_Spurge.
                        Write55_Autosampler_Command_Spurge(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                        Write54_Autosampler_Command_Inject(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                        Write53_Autosampler_Command_Rinse(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the integrated autosampler rinse command, reached from Write60. Its
        /// element is empty apart from the optional
        /// xsi:type="Integrated_Autosampler_Command_Rinse".
        /// </summary>
        private void Write57_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Only the exact class passes on a direct call; subclasses throw.
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Rinse", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the integrated autosampler inject command. It has the same empty-element
        /// layout as the other autosampler commands, told apart only by the xsi:type value.
        /// </summary>
        private void Write58_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Inject", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the integrated autosampler spurge command. It emits an empty element,
        /// typed when needType is true.
        /// </summary>
        private void Write59_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Spurge", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for integrated autosampler commands. It forwards spurge, inject and rinse
        /// objects to Write59, Write58 and Write57, and throws for any other subtype. No element is
        /// written here when needType is true or the object is exactly
        /// Integrated_Autosampler_Command.
        /// </summary>
        private void Write60_Integrated_Autosampler_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An object whose runtime type is the declared base skips every branch and leaves
                // the method without output.
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                        Write59_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                        Write58_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                        Write57_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A excitation wavelength 1 command. Unlike the autosampler
        /// commands, its element carries one child, Wavelength, in the empty namespace. Through
        /// Write61, a value of 350.5 gives &lt;n
        /// xsi:type="FLD_DetA_Command_ExcitationWavelength1"&gt;&lt;Wavelength&gt;350.5&lt;/Wavelength&gt;&lt;/n&gt;.
        /// </summary>
        private void Write62_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength1", @"");
            // Wavelength is read through the base class FLD_Command_ExcitationWavelength1 and
            // converted to double. XmlConvert.ToString uses the invariant XML format whatever the
            // current culture, so 350.5 never becomes "350,5", NaN is written as "NaN" and the
            // infinities as "INF" and "-INF". WriteElementStringRaw writes the text without
            // escaping, which numeric text does not need.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B excitation wavelength 1 command. Its element layout
        /// matches the detector A writer exactly, so a reader can separate the two only by the
        /// xsi:type value.
        /// </summary>
        private void Write97_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength1", @"");
            // The Wavelength property again comes from the shared base class, so detector A and
            // detector B values are formatted identically.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for excitation wavelength 1 commands. It sends detector B objects to Write97
        /// and detector A objects to Write62, and throws for any other subtype. When needType is
        /// true, or the object is exactly the base class, nothing is written.
        /// </summary>
        private void Write61_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                        // needType is true here, so Write97 skips its type check and adds
                        // xsi:type="FLD_DetB_Command_ExcitationWavelength1".
                        Write97_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                        Write62_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A emission wavelength 1 command. It emits the element, the
        /// optional xsi:type and a Wavelength child formatted with XmlConvert.
        /// </summary>
        private void Write64_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength1", @"");
            // The value is read through FLD_Command_EmissionWavelength1, the base class shared by
            // both detector variants of this command.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B emission wavelength 1 command, with the same layout as
        /// Write64 except for the xsi:type name.
        /// </summary>
        private void Write98_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength1", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for emission wavelength 1 commands. Detector B goes to Write98, detector A
        /// goes to Write64, and any other subtype throws.
        /// </summary>
        private void Write63_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                        Write98_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                        Write64_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A excitation wavelength 2 command. It writes the Wavelength
        /// child read through FLD_Command_ExcitationWavelength2.
        /// </summary>
        private void Write66_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength2", @"");
            // The invariant formatting keeps the number readable by XmlConvert on the reading
            // side, e.g. 1E+20 rather than a culture-dependent form.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B excitation wavelength 2 command. It differs from Write66
        /// only in the type name checked and written.
        /// </summary>
        private void Write99_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for excitation wavelength 2 commands. It forwards to Write99 for detector B
        /// or Write66 for detector A, and throws for other subtypes.
        /// </summary>
        private void Write65_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                        Write99_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                        Write66_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A emission wavelength 2 command. It emits the element with
        /// one Wavelength child taken from the FLD_Command_EmissionWavelength2 base.
        /// </summary>
        private void Write68_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B emission wavelength 2 command. Its output matches Write68
        /// apart from the xsi:type value.
        /// </summary>
        private void Write100_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for emission wavelength 2 commands. Detector B goes to Write100, detector A
        /// goes to Write68, and any other subtype throws.
        /// </summary>
        private void Write67_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                        Write100_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                        Write68_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A excitation wavelength 3 command. It writes one Wavelength
        /// child read through FLD_Command_ExcitationWavelength3.
        /// </summary>
        private void Write70_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B excitation wavelength 3 command, with the same layout as
        /// Write70.
        /// </summary>
        private void Write101_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for excitation wavelength 3 commands. It forwards to Write101 for detector B
        /// or Write70 for detector A. A runtime type equal to the base writes nothing, and any
        /// other type throws.
        /// </summary>
        private void Write69_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                        Write101_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                        Write70_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A emission wavelength 3 command. It writes one Wavelength
        /// child read through FLD_Command_EmissionWavelength3.
        /// </summary>
        private void Write72_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B emission wavelength 3 command. It differs from Write72
        /// only in its type name.
        /// </summary>
        private void Write102_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for emission wavelength 3 commands. Detector B goes to Write102 and detector
        /// A goes to Write72, each with needType true so the element is typed.
        /// </summary>
        private void Write71_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                        Write102_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o), isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                        Write72_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o), isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Leaf writer for the detector A excitation wavelength 4 command. It checks the exact type
        /// on direct calls, then writes the element, the optional xsi:type and the Wavelength
        /// child.
        /// </summary>
        private void Write74_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength4", @"");
            // The Wavelength value is read through FLD_Command_ExcitationWavelength4, so detector
            // A and detector B objects share the property and its formatting.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).@Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for the detector B excitation wavelength 4 command. Its element layout is
        /// identical to Write74; only the type checked and the xsi:type written differ.
        /// </summary>
        private void Write103_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength4", @"");
            // As in the other wavelength writers, the number is written in invariant XML form
            // inside a Wavelength element in the empty namespace.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).@Wavelength));
            WriteEndElement(o);
        }
    }
}
