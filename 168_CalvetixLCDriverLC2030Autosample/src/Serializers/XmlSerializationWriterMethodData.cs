/*
 * Serializes time-program command objects to XML on top of the XmlSerializationWriter base class,
 * with one writer method per command type. Family writers such as Write117_FLD_Command,
 * Write95_FLD_Command_Zero and Write118_UVD_Command_Wavelength1 check the runtime type of the
 * object they get and pass it to the writer for that exact type, with needType set to true. Leaf
 * writers open an element named by the caller's n and ns and add an xsi:type attribute when
 * needType is true. They then write any member elements and close the element. Each method first
 * handles a null object by writing a nil element or nothing at all, depending on isNullable.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers
{
    namespace MethodData
    {
        public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
        {
            /// <summary>
            /// Writes one FLD_DetB_Command_Zero as an element with no child elements.
            /// Write95_FLD_Command_Zero and Write117_FLD_Command both call it with needType set to
            /// true, so the concrete type name is recorded on the element.
            /// </summary>
            void Write115_FLD_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType)
            {
                // A null object produces output only when the caller allows nulls. In that case
                // WriteNullTagLiteral emits an element named n in ns marked xsi:nil="true";
                // otherwise the element is left out entirely.
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    // Returning here also keeps the o.GetType() call below from running on a null
                    // reference.
                    return;
                }
                // Without an xsi:type attribute the element carries no record of a subclass, so
                // when needType is false the object must be exactly FLD_DetB_Command_Zero.
                // Anything else fails through CreateUnknownTypeException instead of being written
                // as the wrong type. When needType is true the check is skipped, because the
                // attribute written below names the type.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) throw CreateUnknownTypeException(o);
                // The object is passed along with the name so that the matching WriteEndElement(o)
                // closes the same element. The false and null arguments ask for no forced prefix
                // and no extra namespace declarations.
                WriteStartElement(n, ns, o, false, null);
                // The type namespace is the empty string, so the attribute carries the bare type
                // name, for example xsi:type="FLD_DetB_Command_Zero".
                if (needType) WriteXsiType(@"FLD_DetB_Command_Zero", @"");
                // No members are written for this type, so the element is closed right after its
                // start tag and optional type attribute.
                WriteEndElement(o);
            }

            /// <summary>
            /// Writes an FLD_Command_Zero by dispatching on its runtime type. The DetB variant goes
            /// to Write115_FLD_DetB_Command_Zero and the DetA variant goes to
            /// Write96_FLD_DetA_Command_Zero, and both are told to emit xsi:type. Any runtime type
            /// not listed raises CreateUnknownTypeException.
            /// </summary>
            void Write95_FLD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    // Types are compared with ==, not by assignability. A class deriving from one
                    // of the listed types therefore matches no branch and reaches the exception,
                    // rather than being written as its parent.
                    System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero))
                    {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))
                    {
                        // Passing needType as true makes Write115 skip its exact-type check and
                        // write xsi:type="FLD_DetB_Command_Zero". The return keeps this method
                        // from touching the object again.
                        Write115_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))
                    {
                        // The DetA variant is handed off the same way, with isNullable forwarded
                        // unchanged. Because o is known to be non-null here, the callee's null
                        // branch is never taken on this path.
                        Write96_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }

            /// <summary>
            /// Writes an FLD_DetA_Command_Mark as an element with no child content. Within this
            /// class both Write97_FLD_Command_Mark and Write117_FLD_Command reach it with needType
            /// set to true.
            /// </summary>
            void Write98_FLD_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                // When no type attribute is requested, only an object that is exactly
                // FLD_DetA_Command_Mark passes. A subclass would otherwise be written with nothing
                // identifying it, so CreateUnknownTypeException is thrown instead.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                // Called from Write97 with an FLD_DetA_Command_Mark, this writes
                // xsi:type="FLD_DetA_Command_Mark" in the empty namespace, and the element is then
                // closed with no members.
                if (needType) WriteXsiType(@"FLD_DetA_Command_Mark", @"");
                WriteEndElement(o);
            }

            /// <summary>
            /// Same shape as the DetA Mark writer, but for FLD_DetB_Command_Mark. It is the target
            /// of both Write97_FLD_Command_Mark and Write117_FLD_Command.
            /// </summary>
            void Write116_FLD_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                // With needType false, nothing on the element would say which class was written,
                // so only the declared type itself is accepted.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"FLD_DetB_Command_Mark", @"");
                // Closing with the same object that opened the element keeps the WriteStartElement
                // and WriteEndElement calls paired one to one.
                WriteEndElement(o);
            }

            /// <summary>
            /// Dispatches an FLD_Command_Mark to the writer for its DetB or DetA variant, following
            /// the same pattern as Write95_FLD_Command_Zero. Other runtime types throw through
            /// CreateUnknownTypeException.
            /// </summary>
            void Write97_FLD_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    // The exact runtime type picks the branch. For example, an
                    // FLD_DetB_Command_Mark always goes to Write116 and never to Write98, even
                    // though both belong to this family.
                    System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark))
                    {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))
                    {
                        // needType true tells Write116 to record the DetB type name, because this
                        // element's declared type is the broader FLD_Command_Mark.
                        Write116_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))
                    {
                        // The DetA Mark object goes to Write98 in the same way; the return ends
                        // this call once the leaf writer has finished.
                        Write98_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }

            /// <summary>
            /// Top-level writer for FLD_Command objects. It compares the runtime type against
            /// FLD_Command and 54 command types in 18 families: Mark, Zero, RF_Plot, the two
            /// AnalogOutput ranges, Sensitivity, Gain, UseTemperatureControl, Response, Lamp, and
            /// emission and excitation wavelengths 1 to 4. Each family is listed as its base type,
            /// then DetB, then DetA. A match forwards the object to that type's writer with
            /// needType true; no match throws.
            /// </summary>
            void Write117_FLD_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    // Every test is exact equality, so the order of the chain never changes which
                    // writer is picked. It only adds comparisons for types listed later, such as
                    // the ExcitationWavelength1 group at the end.
                    System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command))
                    {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark))
                    {
                        // An exact FLD_Command_Mark is handed to its family writer,
                        // Write97_FLD_Command_Mark, with needType true.
                        Write97_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))
                    {
                        // DetB and DetA Mark objects go straight to their leaf writers rather than
                        // through Write97, so their type is not tested a second time.
                        Write116_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))
                    {
                        Write98_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero))
                    {
                        // Zero family: the base type goes to Write95, while the two variants below
                        // go directly to Write115 and Write96.
                        Write95_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))
                    {
                        // Worked example: an FLD_DetB_Command_Zero arriving with needType false
                        // fails the first five tests and matches here. Write115 then writes an
                        // element named n carrying xsi:type="FLD_DetB_Command_Zero" with no child
                        // elements.
                        Write115_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))
                    {
                        Write96_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot))
                    {
                        // The RF_Plot family follows the same base, DetB, DetA order, forwarding
                        // to Write93, Write114 and Write94 in turn.
                        Write93_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot))
                    {
                        Write114_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))
                    {
                        Write94_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range))
                    {
                        // From this group on, several target writers share the _Item suffix
                        // instead of a type name. When editing a branch, the cast type shows which
                        // class the call handles.
                        Write91_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))
                    {
                        // Write113_Item receives FLD_DetB_Command_AnalogOutput2Range here. Keep
                        // the cast and the method together, because swapping two _Item calls would
                        // still compile only if their parameter types matched.
                        Write113_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))
                    {
                        Write92_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range))
                    {
                        // The AnalogOutput1Range group uses Write89 for the base type and the
                        // _Item writers Write112 and Write90 for DetB and DetA.
                        Write89_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))
                    {
                        Write112_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))
                    {
                        Write90_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity))
                    {
                        // Sensitivity and Gain, below, go back to type-named writers, each family
                        // still in base, DetB, DetA order.
                        Write87_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity))
                    {
                        Write111_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity))
                    {
                        Write88_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain))
                    {
                        Write85_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain))
                    {
                        Write110_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain))
                    {
                        Write86_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl))
                    {
                        // All three UseTemperatureControl writers (Write83, Write109 and Write84)
                        // carry the _Item suffix, so the cast is the only type marker on each
                        // line.
                        Write83_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))
                    {
                        Write109_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))
                    {
                        Write84_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response))
                    {
                        // The Response and Lamp groups forward to type-named writers in the same
                        // three-way pattern.
                        Write81_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response))
                    {
                        Write108_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response))
                    {
                        Write82_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp))
                    {
                        Write79_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp))
                    {
                        Write107_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp))
                    {
                        Write80_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4))
                    {
                        // The wavelength groups run from 4 down to 1, with emission before
                        // excitation for each number, and each group again has base, DetB and DetA
                        // entries.
                        Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))
                    {
                        Write106_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))
                    {
                        Write78_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4))
                    {
                        Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))
                    {
                        Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))
                    {
                        Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3))
                    {
                        // For EmissionWavelength3 the base type goes to Write73_Item, and the
                        // variants below go to Write104_Item and Write74_Item.
                        Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))
                    {
                        Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))
                    {
                        Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3))
                    {
                        Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                    {
                        Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                    {
                        Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2))
                    {
                        // EmissionWavelength2 maps to Write69_Item, Write102_Item and
                        // Write70_Item, in base, DetB, DetA order.
                        Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                    {
                        Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                    {
                        Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2))
                    {
                        Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                    {
                        Write101_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                    {
                        Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1))
                    {
                        // EmissionWavelength1 maps to Write65_Item, then Write100_Item and
                        // Write66_Item.
                        Write65_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                    {
                        Write100_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                    {
                        Write66_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1))
                    {
                        Write63_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                    {
                        Write99_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                    {
                        // FLD_DetA_Command_ExcitationWavelength1 is the last listed type. Any
                        // FLD_Command runtime type that fails every test above reaches the throw
                        // that follows.
                        Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }

            /// <summary>
            /// Writes a UVD_DetA_Command_Wavelength1 as an element with a single Wavelength child
            /// element. Write118_UVD_Command_Wavelength1 calls it with needType true.
            /// </summary>
            void Write119_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                // The same exact-type rule as the FLD writers applies: without a requested type
                // attribute, only this precise class may be written.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength1", @"");
                // The value is read through the UVD_Command_Wavelength1 type, converted to double
                // and formatted by XmlConvert, which does not depend on the current culture. For
                // example, 254.5 becomes "254.5" and positive infinity becomes "INF". The child
                // element uses the empty namespace whatever ns is, and the raw write adds no
                // escaping, which numeric text does not need.
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
                WriteEndElement(o);
            }

            /// <summary>
            /// The DetB counterpart of Write119. It writes the same single Wavelength child and
            /// differs only in the type it accepts and the xsi:type name it emits.
            /// </summary>
            void Write140_UVD_DetB_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                // With needType false, the object must be exactly UVD_DetB_Command_Wavelength1 or
                // CreateUnknownTypeException is thrown.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength1", @"");
                // Reading Wavelength through the UVD_Command_Wavelength1 cast means this line and
                // the one in Write119 stay identical when the field changes.
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength));
                WriteEndElement(o);
            }

            /// <summary>
            /// Dispatches a UVD_Command_Wavelength1 on its exact runtime type, sending the DetB
            /// variant to Write140 and the DetA variant to Write119 with needType true. Unlisted
            /// types throw.
            /// </summary>
            void Write118_UVD_Command_Wavelength1(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1))
                    {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1))
                    {
                        // needType true makes Write140 add
                        // xsi:type="UVD_DetB_Command_Wavelength1", so the variant is recorded even
                        // though the declared type here is the broader one.
                        Write140_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1))
                    {
                        // The DetA variant is forwarded in the same way, and the return prevents
                        // any further writing for this object.
                        Write119_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }

            /// <summary>
            /// Writes a UVD_DetA_Command_Wavelength2 with one Wavelength child, using the same
            /// structure as the Wavelength1 writers.
            /// </summary>
            void Write121_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                // Only the exact declared type is accepted when no xsi:type will be written.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength2", @"");
                // The value is read through UVD_Command_Wavelength2, not the Wavelength1 type, and
                // formatted by XmlConvert. For example, 280 becomes "280".
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
                WriteEndElement(o);
            }

            /// <summary>
            /// DetB counterpart of Write121, emitting xsi:type="UVD_DetB_Command_Wavelength2" when
            /// needType is true.
            /// </summary>
            void Write141_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) throw CreateUnknownTypeException(o);
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength2", @"");
                // The child element name and namespace match Write121 exactly, so both variants
                // produce the same inner shape.
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
                WriteEndElement(o);
            }

            /// <summary>
            /// Dispatches a UVD_Command_Wavelength2 to Write141 or Write121 by exact runtime type;
            /// any other type throws CreateUnknownTypeException.
            /// </summary>
            void Write120_UVD_Command_Wavelength2(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType)
            {
                if ((object)o == null)
                {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2))
                    {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2))
                    {
                        // The DetB variant is written with needType true so its concrete type name
                        // appears on the element.
                        Write141_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2))
                    {
                        // The DetA variant goes to Write121, and the return ends the call once the
                        // element has been written.
                        Write121_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
                }
            }
        }
    }
}
