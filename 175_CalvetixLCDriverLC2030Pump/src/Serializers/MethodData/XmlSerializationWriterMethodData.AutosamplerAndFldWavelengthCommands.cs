/*
 * Writes timed instrument-program commands to XML through the base XmlSerializationWriter: oven
 * commands, plain and integrated autosampler commands, and detector A/B excitation and emission
 * wavelength commands. Each family has a dispatcher, typed as the base class, that looks at the
 * runtime type of the value and hands it to the writer for that exact subclass, passing needType
 * as true. The subclass writers open an element, add an xsi:type attribute when asked, write any
 * Wavelength child and close the element. A null value becomes either an xsi:nil element or
 * nothing, depending on isNullable.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Dispatcher for oven commands. It is called when the declared type is the base class, and
        /// it forwards the value to the writer for one of three known subclasses, so the output
        /// records which subclass was stored.
        /// </summary>
        private void Write57_Integrated_Oven_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command o, bool isNullable, bool needType)
        {
            // A null command produces output only when isNullable is set: an empty element named n
            // with xsi:nil="true". Otherwise the element is left out entirely and the caller sees
            // no error.
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // Dispatch happens only when needType is false. A call with needType true passes this
            // block and the method returns without writing anything.
            if (!needType)
            {
                System.Type t = o.GetType();
                // The test is exact Type equality, not an "is" check. An instance of the base type
                // itself matches here and takes no branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position))
                {
                    // Passing needType as true makes the subclass writer emit xsi:type, which lets
                    // a reader rebuild the subclass from an element declared as the base type. It
                    // also makes that writer skip its own exact-type guard.
                    Write56_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off))
                {
                    Write55_Integrated_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature))
                {
                    Write54_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a rinse command as an element with no attributes or children of its own. Only the
        /// element name and, when needType is set, its xsi:type carry information.
        /// </summary>
        private void Write58_Autosampler_Command_Rinse(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // When needType is false, the caller declared exactly this type, so a subclass
            // instance would lose its identity. The guard throws for it instead of writing it
            // silently as this type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse))) { throw CreateUnknownTypeException(o); }

            // writePrefixed is false and no extra namespace declarations are passed, so the
            // element is written with the name and namespace supplied by the caller.
            WriteStartElement(@n, @ns, o, false, null);
            // The type name is written with an empty namespace. A reader resolving xsi:type must
            // therefore look the name up in the default namespace.
            if (needType) WriteXsiType(@"Autosampler_Command_Rinse", "");
            // Passing o to WriteEndElement pairs it with the WriteStartElement that took o, so the
            // base writer can stop tracking this object once its element is closed.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an inject command as an empty element. It differs from the rinse writer only in
        /// the type it checks and the xsi:type name it emits.
        /// </summary>
        private void Write59_Autosampler_Command_Inject(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // The exact-type guard applies only to direct calls. Calls from Write61 pass needType
            // true and skip it, because the dispatcher has already matched the type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            // For example, an inject command reached through Write61 comes out as an element named
            // n with xsi:type="Autosampler_Command_Inject" and no content.
            if (needType) WriteXsiType(@"Autosampler_Command_Inject", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a spurge command as an empty element. Like its sibling writers, it has no fields
        /// to serialize beyond its type.
        /// </summary>
        private void Write60_Autosampler_Command_Spurge(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // If needType is false and o is a subclass of this spurge type, this throws instead of
            // writing it.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Spurge", "");
            // The start and end calls must stay paired with the same object, or the base writer's
            // record of open objects goes out of balance.
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the plain autosampler command family. It compares the runtime type
        /// against the base class and three subclasses and forwards each subclass to its own
        /// writer.
        /// </summary>
        private void Write61_Autosampler_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType)
        {
            // Null handling matches the other writers: xsi:nil only when isNullable is set,
            // otherwise nothing is written.
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // For an instance of the base type itself, no branch is taken and control reaches
                // the end of the method.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge))
                {
                    // The order of the comparisons does not change the result, because each one is
                    // an equality test and at most one can succeed.
                    Write60_Autosampler_Command_Spurge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject))
                {
                    // The cast cannot fail here, because the preceding comparison proved that the
                    // runtime type is exactly this subclass.
                    Write59_Autosampler_Command_Inject(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse))
                {
                    // isNullable is passed on unchanged, although o is known to be non-null at
                    // this point, so only needType changes across the call.
                    Write58_Autosampler_Command_Rinse(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the integrated autosampler's rinse command as an empty element. It is a separate
        /// type from the plain autosampler rinse, so it gets its own xsi:type name.
        /// </summary>
        private void Write62_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // This compares against the integrated rinse type only. A plain
            // Autosampler_Command_Rinse passed here fails the check when needType is false.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            // The emitted name "Integrated_Autosampler_Command_Rinse" is what distinguishes this
            // element from the plain rinse in the output.
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Rinse", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the integrated inject command. As with the other autosampler commands, the
        /// element has no child content.
        /// </summary>
        private void Write63_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // The guard throws when needType is false and the object is of any derived type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Inject", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the integrated spurge command as an empty, optionally typed element.
        /// </summary>
        private void Write64_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // This is the same exact-type rule as the other leaf writers, applied to the
            // integrated spurge type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Spurge", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for integrated autosampler commands. It mirrors Write61 but routes to
        /// Write62, Write63 and Write64, so the two autosampler families never share a writer.
        /// </summary>
        private void Write65_Integrated_Autosampler_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // With needType false, the runtime type decides the route. With needType true, the
            // method writes no output.
            if (!needType)
            {
                System.Type t = o.GetType();
                // An exact base-type instance matches here, and the method ends with no further
                // action.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge))
                {
                    // The spurge subclass goes to Write64 with needType true, which produces
                    // xsi:type="Integrated_Autosampler_Command_Spurge".
                    Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject))
                {
                    Write63_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse))
                {
                    // The rinse branch is tested last, but because each test is an equality check,
                    // moving it would not change which writer runs.
                    Write62_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A first excitation wavelength command. The element holds a single
        /// Wavelength child taken from the shared excitation-wavelength-1 base class.
        /// </summary>
        private void Write67_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // This writer is reached from Write66 with needType true, so the guard matters only
            // for direct calls with the exact declared type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            // The xsi:type value names the detector A subclass. It is the only thing that
            // separates this output from the detector B output of Write102.
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength1", "");
            // The value is read through a cast to the base class and converted with XmlConvert,
            // which uses invariant formatting. A wavelength of 350.5 becomes "350.5" even under a
            // comma-decimal culture, and NaN becomes "NaN". The Raw write does not escape the
            // text, which is acceptable because these strings contain no markup characters.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B first excitation wavelength command. Its body is identical to
        /// Write67 apart from the type it checks and the xsi:type it emits.
        /// </summary>
        private void Write102_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // When needType is false, a detector B value must be exactly this type to be written.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength1", "");
            // Because Wavelength is read through the shared base class, detector A and detector B
            // commands with the same value, for example 280, both produce a Wavelength child of
            // "280".
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for first excitation wavelength commands. It sends detector A and detector B
        /// subclasses to Write67 and Write102, each with needType true.
        /// </summary>
        private void Write66_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // Only the untyped path dispatches. With needType true, this method writes nothing for
            // any value.
            if (!needType)
            {
                System.Type t = o.GetType();
                // A plain base-class instance matches here, takes no branch, and its Wavelength is
                // not written by this method.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                {
                    // Detector B is tested before detector A. Since these are equality checks, the
                    // order has no effect on which writer runs.
                    Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                {
                    Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A first emission wavelength command, with its Wavelength read from
        /// the emission-wavelength-1 base class.
        /// </summary>
        private void Write69_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // The exact-type guard throws for any derived type when the caller did not ask for
            // xsi:type.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength1", "");
            // For example, a Wavelength of 450 is written as a Wavelength element with text "450",
            // in no namespace, inside the element named n.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B first emission wavelength command. It reads the same base-class
        /// Wavelength as Write69.
        /// </summary>
        private void Write103_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength1", "");
            // The element name "Wavelength" is written with an empty namespace regardless of ns,
            // so the child element and its parent may be in different namespaces.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for first emission wavelength commands. It routes to Write103 for detector B
        /// and Write69 for detector A.
        /// </summary>
        private void Write68_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // Equality with the base type means neither detector branch runs.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                {
                    Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                {
                    // The forwarded call sets needType so that the detector A writer emits
                    // "FLD_DetA_Command_EmissionWavelength1" as xsi:type.
                    Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A second excitation wavelength command. It follows the same pattern
        /// as the first, but reads the excitation-wavelength-2 base class.
        /// </summary>
        private void Write71_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength2", "");
            // The cast targets the wavelength-2 base type. A wavelength-1 object could not reach
            // this line, because the guard and the dispatcher both require the exact wavelength-2
            // detector A type.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B second excitation wavelength command, with the same single
        /// Wavelength child.
        /// </summary>
        private void Write104_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength2", "");
            // XmlConvert formats the double in round-trippable invariant form. For example, 0.1 is
            // written as "0.1", so the reader gets back the same value.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for second excitation wavelength commands. It routes to Write104 for detector
        /// B and Write71 for detector A.
        /// </summary>
        private void Write70_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // An exact base-type instance falls through here without being forwarded.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                {
                    Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                {
                    Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A second emission wavelength command as an element containing one
        /// Wavelength child.
        /// </summary>
        private void Write73_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // This guard is the only type check on a direct call with needType false.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength2", "");
            // The value is converted to double before formatting. A Wavelength of 520, for
            // example, becomes the text "520".
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B second emission wavelength command. Apart from its type name, the
        /// output matches Write73.
        /// </summary>
        private void Write105_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength2", "");
            // This writes the same base-class Wavelength property as Write73, so both detectors
            // share one property definition.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for second emission wavelength commands. It routes to Write105 for detector B
        /// and Write73 for detector A.
        /// </summary>
        private void Write72_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // The base type takes no branch in this comparison chain.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                {
                    Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                {
                    // needType is forced to true on the forwarded call, regardless of the value
                    // passed into this method.
                    Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A third excitation wavelength command, with its Wavelength read from
        /// the excitation-wavelength-3 base class.
        /// </summary>
        private void Write75_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // When needType is false, only the exact detector A wavelength-3 type passes this
            // check.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength3", "");
            // The Wavelength child is written after xsi:type, so any attributes come before the
            // element's child content.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B third excitation wavelength command as a typed element with one
        /// Wavelength child.
        /// </summary>
        private void Write106_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength3", "");
            // A wavelength of 365.0 is formatted by XmlConvert as "365", without a trailing ".0".
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for third excitation wavelength commands. It routes to Write106 for detector
        /// B and Write75 for detector A.
        /// </summary>
        private void Write74_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // A base-type value matches this test and is not forwarded to either detector
                // writer.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                {
                    Write106_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                {
                    Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A third emission wavelength command. The body matches the other
        /// detector A wavelength writers except for the base class it reads.
        /// </summary>
        private void Write77_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength3", "");
            // Negative values are not rejected here. For example, -1 would be written as "-1",
            // because no range check is applied before formatting.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B third emission wavelength command with the same single-child
        /// layout.
        /// </summary>
        private void Write107_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            // The exact-type guard rejects subclasses of this detector B type on the untyped path.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength3", "");
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for third emission wavelength commands. It routes to Write107 for detector B
        /// and Write77 for detector A.
        /// </summary>
        private void Write76_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // This branch matches only the base type, which produces no forwarding and no
                // output.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) { }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))
                {
                    Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))
                {
                    Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the detector A fourth excitation wavelength command. Its Wavelength is read from
        /// the excitation-wavelength-4 base class.
        /// </summary>
        private void Write79_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength4", "");
            // Positive infinity would be formatted by XmlConvert as "INF", which is the XML Schema
            // spelling rather than .NET's default text for infinity.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the detector B fourth excitation wavelength command as an element with one
        /// Wavelength child.
        /// </summary>
        private void Write108_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(@n, @ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) { throw CreateUnknownTypeException(o); }

            WriteStartElement(@n, @ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength4", "");
            // As with every detector writer here, the value is read through the shared base class,
            // so detector A and detector B output differ only in xsi:type.
            WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
    }
}
