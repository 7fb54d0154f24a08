/*
 * Writes time-program command objects as XML elements through the XmlSerializationWriter base
 * class, with one writer method per command type. The writers for base types (Write59_FLD_Command,
 * Write37 and Write39) look at the object's runtime type. When it is a listed derived type, they
 * pass the object to that type's own writer with needType set to true, so the element gets an
 * xsi:type attribute naming the derived type. Every writer works in the same order: handle null,
 * check the type, open the element named by the caller's n and ns, add xsi:type if requested,
 * write any value child, then close the element. The writers keep no state of their own, and all
 * output goes through the base writer.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes a DetA analog-output-2 range command as an element named n with one RecorderRange
        /// child. The value is read after casting to FLD_Command_AnalogOutput2Range, the type this
        /// one derives from, since Write37 casts base instances down to it.
        /// </summary>
        void Write38_Item(string n, string ns, LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType)
        {
            // A null object never reaches the type check or the element writing.
            if ((object)o == null)
            {
                // With isNullable true, a null object is written as a nil element named n. With
                // isNullable false, nothing at all is written for it.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, the caller expects exactly this type, so an instance of any
            // subclass is rejected through CreateUnknownTypeException before anything is written.
            // With needType true, as when Write37 or Write59 dispatches here, the check is skipped
            // because the caller has already matched the type.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) throw CreateUnknownTypeException(o); }

            // The same object o is also passed to WriteEndElement below, so the start and end
            // calls stay paired for this element.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type name is given with an empty namespace, so it is written as an
            // unqualified type name rather than one in ns.
            if (needType) WriteXsiType(@"FLD_DetA_Command_AnalogOutput2Range", @"");
            // XmlConvert.ToString gives the culture-independent XML text of RecorderRange, and
            // WriteElementStringRaw writes that text without escaping. The child element uses the
            // empty namespace, not the ns given for the outer element.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
            // Closes the element opened above, after its optional xsi:type attribute and its
            // single child.
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write38_Item. The output differs only in the type accepted by the
        /// check and the name placed in xsi:type; the RecorderRange child is read the same way
        /// through the base type.
        /// </summary>
        void Write56_Item(string n, string ns, LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only an exact FLD_DetB_Command_AnalogOutput2Range passes when needType is false.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) throw CreateUnknownTypeException(o); }

            WriteStartElement(n, ns, o, false, null);
            // Write37 dispatches here with needType true, so a DetB object reached through the
            // base writer always carries this xsi:type.
            if (needType) WriteXsiType(@"FLD_DetB_Command_AnalogOutput2Range", @"");
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes any FLD_Command_AnalogOutput2Range, choosing the writer by runtime type. Example:
        /// a DetB instance passed with needType false fails the exact base check and matches the
        /// DetB branch. It is handed to Write56_Item with needType true, which writes element n
        /// with xsi:type FLD_DetB_Command_AnalogOutput2Range and a RecorderRange child.
        /// </summary>
        void Write37_FLD_Command_AnalogOutput2Range(string n, string ns, LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The dispatch runs only when needType is false. With needType true, the object goes
            // straight to the base element shape below, whatever its runtime type.
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))
                {
                    // The comparisons use ==, so each branch matches one exact type and the order
                    // of the branches does not change which writer is picked.
                    if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) { Write56_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) { Write38_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true); return; }
                    // Any other runtime type, such as a further subclass not listed here, ends in
                    // an exception before any element is opened.
                    throw CreateUnknownTypeException(o);
                }
            }

            // This point is reached for an exact base instance, or for any instance when needType
            // is true.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_AnalogOutput2Range", @"");
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// RF_Plot commands carry no child elements, so the DetA element is empty apart from the
        /// optional xsi:type attribute.
        /// </summary>
        void Write40_FLD_DetA_Command_RF_Plot(string n, string ns, LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects subclasses when the caller asked for this exact type.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) throw CreateUnknownTypeException(o); }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_RF_Plot", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write40; it also writes an empty element that differs only in its
        /// xsi:type name.
        /// </summary>
        void Write57_FLD_DetB_Command_RF_Plot(string n, string ns, LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact-type rule is the same as in the DetA writer.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) throw CreateUnknownTypeException(o); }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_RF_Plot", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches FLD_Command_RF_Plot objects the same way Write37 does for analog-output-2
        /// ranges. Derived DetA and DetB objects go to their own writers with needType true, and
        /// anything else unlisted throws.
        /// </summary>
        void Write39_FLD_Command_RF_Plot(string n, string ns, LCBase.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true, the dispatch is skipped and the object is written as a bare
            // FLD_Command_RF_Plot element.
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(LCBase.TimeProgramData.FLD_Command_RF_Plot))
                {
                    // Each subtype writer receives needType true, so it skips its own type check
                    // and emits xsi:type.
                    if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) { Write57_FLD_DetB_Command_RF_Plot(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) { Write40_FLD_DetA_Command_RF_Plot(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true); return; }
                    // Reached when t is a subclass of FLD_Command_RF_Plot that is neither DetA nor
                    // DetB.
                    throw CreateUnknownTypeException(o);
                }
            }

            // The base RF_Plot element also has no children, so only its name and optional
            // xsi:type carry information.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_RF_Plot", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Top-level writer for the FLD_Command hierarchy, and the widest dispatcher here. It maps
        /// each listed runtime type, whether a base command kind or its DetA or DetB variant,
        /// directly to that type's own writer instead of passing through an intermediate base
        /// writer.
        /// </summary>
        void Write59_FLD_Command(string n, string ns, LCBase.TimeProgramData.FLD_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // As in the other dispatchers, the runtime type is looked at only when needType is
            // false.
            if (!needType)
            {
                System.Type t = o.GetType();
                // An exact FLD_Command skips the whole chain and goes to the empty element below.
                if (t != typeof(LCBase.TimeProgramData.FLD_Command))
                {
                    // The equality tests send a derived object straight to its own writer. For
                    // example, a FLD_DetA_Command_Gain goes to Write34_FLD_DetA_Command_Gain, not
                    // to the Gain base writer, and since every branch passes needType true the
                    // element gets the DetA xsi:type name. Branch order has no effect on which
                    // writer is picked.
                    if (t == typeof(LCBase.TimeProgramData.FLD_Command_RF_Plot)) { Write39_FLD_Command_RF_Plot(n, ns, (LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) { Write57_FLD_DetB_Command_RF_Plot(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) { Write40_FLD_DetA_Command_RF_Plot(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) { Write37_FLD_Command_AnalogOutput2Range(n, ns, (LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) { Write56_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) { Write38_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) { Write35_FLD_Command_AnalogOutput1Range(n, ns, (LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) { Write55_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) { Write36_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Gain)) { Write33_FLD_Command_Gain(n, ns, (LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Gain)) { Write53_FLD_DetB_Command_Gain(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Gain)) { Write34_FLD_DetA_Command_Gain(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) { Write31_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) { Write52_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) { Write32_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Response)) { Write29_FLD_Command_Response(n, ns, (LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Response)) { Write51_FLD_DetB_Command_Response(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Response)) { Write30_FLD_DetA_Command_Response(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Lamp)) { Write27_FLD_Command_Lamp(n, ns, (LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) { Write50_FLD_DetB_Command_Lamp(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) { Write28_FLD_DetA_Command_Lamp(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) { Write25_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) { Write49_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) { Write26_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) { Write23_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) { Write48_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) { Write24_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) { Write21_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) { Write47_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) { Write22_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) { Write19_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) { Write46_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) { Write20_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) { Write17_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) { Write45_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) { Write18_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) { Write15_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) { Write44_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) { Write16_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) { Write13_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) { Write43_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) { Write14_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Mark)) { Write11_FLD_Command_Mark(n, ns, (LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Mark)) { Write41_FLD_DetA_Command_Mark(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Mark)) { Write12_FLD_DetB_Command_Mark(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Zero)) { Write9_FLD_Command_Zero(n, ns, (LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Zero)) { Write58_FLD_DetB_Command_Zero(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Zero)) { Write10_FLD_DetA_Command_Zero(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_Sensitivity)) { Write7_FLD_Command_Sensitivity(n, ns, (LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) { Write54_FLD_DetB_Command_Sensitivity(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) { Write8_FLD_DetA_Command_Sensitivity(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) { Write5_Item(n, ns, (LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) { Write42_Item(n, ns, (LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true); return; }
                    else if (t == typeof(LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) { Write6_Item(n, ns, (LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true); return; }

                    // A runtime type derived from FLD_Command but missing from the chain above
                    // throws here, and nothing is written for it.
                    throw CreateUnknownTypeException(o);
                }
            }

            // The FLD_Command element has no child values. An object that reaches this point with
            // needType true is therefore written with only its name and the FLD_Command xsi:type,
            // whatever its runtime type.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a SubconB valve-C position command as element n with a Valve child. The value is
        /// read after casting to Subcon_Command_ValveC_Position, the type both the SubconA and
        /// SubconB variants are cast to.
        /// </summary>
        void Write61_Item(string n, string ns, LCBase.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only an exact SubconB instance is accepted; any subclass throws
            // before output starts.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) throw CreateUnknownTypeException(o); }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveC_Position", @"");
            // The Valve value is converted to culture-independent text by XmlConvert and written
            // unescaped in the empty namespace.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            WriteEndElement(o);
        }

        /// <summary>
        /// SubconA counterpart of Write61_Item, with the same null, type-check and Valve-child
        /// steps. Only the accepted type and the xsi:type name differ.
        /// </summary>
        void Write68_Item(string n, string ns, LCBase.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type check; it is skipped when a caller passes needType true.
            if (!needType) { System.Type t = o.GetType(); if (t != typeof(LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) throw CreateUnknownTypeException(o); }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveC_Position", @"");
            // Reads Valve through the shared base type, exactly as the SubconB writer does.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            WriteEndElement(o);
        }
    }
}
