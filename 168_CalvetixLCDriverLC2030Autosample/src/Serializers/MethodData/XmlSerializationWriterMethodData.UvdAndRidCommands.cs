/*
 * Serializes detector time-program command objects to XML through the inherited
 * XmlSerializationWriter, with one private method per class. Methods typed to a base class act as
 * dispatchers. When the caller has not asked for a type marker, they compare the object's runtime
 * type against a fixed list and forward it to the matching concrete writer with needType set to
 * true. Concrete writers open an element named by the caller, add an xsi:type attribute when
 * asked, write at most one value child and then close the element. Every method first handles null
 * by writing a nil element or nothing. All output goes to the writer state held by the base class,
 * so start and end calls must nest in order.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
    using System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Dispatches a UVD command to the writer for its concrete class. It recognises 33
        /// subclasses: eleven command kinds, each in a plain, a DetB and a DetA form. Each
        /// forwarded call passes needType true, so the chosen writer stamps xsi:type with the
        /// concrete class name. That lets a reader rebuild the right class from an element whose
        /// name only promises the base type. The caller chooses n and ns, the element name and
        /// namespace, and they are passed through unchanged.
        /// </summary>
        private void Write151_UVD_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command o, bool isNullable, bool needType)
        {
            // A null command produces an element only when the caller allows nil. In that case
            // WriteNullTagLiteral emits the named element marked xsi:nil; a non-nullable slot gets
            // no element at all.
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Runtime type inspection happens only when needType is false.
            if (!needType)
            {
                // Matching is by exact type equality, not assignability. A class derived from one
                // of the listed subclasses therefore matches none of them and reaches the
                // exception built by CreateUnknownTypeException. The order of the tests changes
                // only how many comparisons run, never which writer is chosen.
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) { }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark))
                {
                    // The cast cannot fail, because this branch is entered only on an exact type
                    // match. Returning right after the call keeps the remaining branches and the
                    // final exception from running.
                    this.Write138_UVD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark))
                {
                    this.Write150_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark))
                {
                    this.Write139_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero))
                {
                    // The zero commands come in the same three forms as the others, each with its
                    // own writer; the DetB and DetA forms are never routed to the plain form's
                    // method.
                    this.Write136_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero))
                {
                    this.Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero))
                {
                    this.Write137_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot))
                {
                    this.Write134_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot))
                {
                    this.Write148_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot))
                {
                    this.Write135_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange))
                {
                    // The recorder-output-range kind is handled by the _Item-suffixed methods:
                    // Write132_Item takes the plain form, Write147_Item the DetB form and
                    // Write133_Item the DetA form. Each is typed to exactly that class.
                    this.Write132_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))
                {
                    this.Write147_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))
                {
                    this.Write133_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste))
                {
                    this.Write130_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste))
                {
                    this.Write146_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste))
                {
                    this.Write131_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature))
                {
                    // Cell temperature follows the same split:
                    // Write128_UVD_Command_CellTemperature handles the plain form, Write145_Item
                    // the DetB form and Write129_Item the DetA form.
                    this.Write128_UVD_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature))
                {
                    this.Write145_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature))
                {
                    this.Write129_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType))
                {
                    this.Write126_UVD_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType))
                {
                    this.Write144_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType))
                {
                    this.Write127_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response))
                {
                    this.Write124_UVD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response))
                {
                    this.Write143_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response))
                {
                    this.Write125_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp))
                {
                    this.Write122_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp))
                {
                    this.Write142_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp))
                {
                    this.Write123_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2))
                {
                    this.Write120_UVD_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2))
                {
                    this.Write141_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2))
                {
                    this.Write121_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1))
                {
                    // Each kind is tested plain first, then DetB, then DetA. Every test is an
                    // exact match, so a DetB or DetA object never lands in the plain writer, even
                    // where one class derives from another.
                    this.Write118_UVD_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1))
                {
                    this.Write140_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1))
                {
                    // This is the last listed type. Any other runtime type besides UVD_Command
                    // itself falls to CreateUnknownTypeException, so a new UVD subclass needs its
                    // own branch and writer here, or serializing it throws.
                    this.Write119_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the Integrated wavelength-1 command as an element holding one Wavelength child.
        /// It is reached from the Integrated dispatcher with needType true, or called directly with
        /// needType false, in which case the object must be exactly this class.
        /// </summary>
        private void Write152_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a type request, a subclass would be written without the xsi:type that
            // identifies it, so the method throws instead. With needType true the check is
            // skipped, because the dispatcher has already matched the type exactly.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) throw CreateUnknownTypeException(o);
            // Opens the element with the caller's name and namespace. WriteEndElement(o) below
            // closes it, so any child must be written between the two calls.
            this.WriteStartElement(n, ns, o, false, null);
            // xsi:type carries the class name in the empty namespace, and only when a dispatcher
            // asked for it.
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Wavelength1", "");
            // The Wavelength value is cast to double before formatting, so it always uses
            // XmlConvert's double form: a wavelength of 254 is written as "254" and positive
            // infinity as "INF". The child element has no namespace, whatever ns the parent
            // element uses.
            this.WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o).Wavelength));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Same layout as Write152_Item but for the wavelength-2 class. The child is still named
        /// Wavelength, so in the XML only the xsi:type or the parent's element name tells the two
        /// commands apart.
        /// </summary>
        private void Write153_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2 o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The same exact-type guard applies: a subclass passed here with needType false throws
            // rather than being written as this class.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Wavelength2", "");
            // The same double conversion applies, so a value of 600 becomes the text "600".
            this.WriteElementStringRaw(@"Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o).Wavelength));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes the Integrated lamp command with a single Lamp child. Unlike the wavelength
        /// writers, it passes Lamp straight to XmlConvert.ToString, so the text format follows
        /// whichever overload matches the property's type.
        /// </summary>
        private void Write154_Integrated_UVD_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Lamp", "");
            this.WriteElementStringRaw(@"Lamp", "", System.Xml.XmlConvert.ToString(o.Lamp));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes the Integrated response command with one Response child. The value is formatted
        /// by the XmlConvert overload for the property's own type, with no cast first.
        /// </summary>
        private void Write155_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Response", "");
            this.WriteElementStringRaw(@"Response", "", System.Xml.XmlConvert.ToString(o.Response));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// The class is a PolarityType command, but its value child is named Polarity, which is the
        /// name a reader must look for.
        /// </summary>
        private void Write156_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_PolarityType", "");
            this.WriteElementStringRaw(@"Polarity", "", System.Xml.XmlConvert.ToString(o.Polarity));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes one Waste child. Called directly with needType false, it throws for any subclass,
        /// as the other concrete writers do.
        /// </summary>
        private void Write157_Integrated_UVD_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Waste", "");
            this.WriteElementStringRaw(@"Waste", "", System.Xml.XmlConvert.ToString(o.Waste));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// The Integrated zero command carries no value, so its element is empty apart from the
        /// optional type marker. Called from the dispatcher, it comes out as an empty element
        /// carrying xsi:type="Integrated_UVD_Command_Zero".
        /// </summary>
        private void Write158_Integrated_UVD_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Integrated_UVD_Command_Zero", "");
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches an Integrated UVD command among seven subclasses. Unlike the UVD family,
        /// these have no DetA or DetB forms. The same rules apply as in Write151_UVD_Command: exact
        /// type matches, forwarding with needType true, and an exception for any unlisted runtime
        /// type.
        /// </summary>
        private void Write159_Integrated_UVD_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) { }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero))
                {
                    // The zero command is tested first, but because matching is exact, the order
                    // of the seven tests does not affect which writer runs.
                    this.Write158_Integrated_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste))
                {
                    this.Write157_Integrated_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType))
                {
                    this.Write156_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response))
                {
                    this.Write155_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp))
                {
                    this.Write154_Integrated_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2))
                {
                    this.Write153_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1))
                {
                    this.Write152_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the DetA response command. The Response value is read through a cast to
        /// RID_Command_Response, so the property as seen on that class is what gets formatted. The
        /// DetB writer below does the same, so both forms produce an identical Response child.
        /// </summary>
        private void Write161_RID_DetA_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetA_Command_Response", "");
            this.WriteElementStringRaw(@"Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).Response));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Mirror of Write161_RID_DetA_Command_Response for the DetB class. It is reached from
        /// Write160_RID_Command_Response, or called directly with an object that must be exactly
        /// this class. When needType is set, the xsi:type name is the only difference in its
        /// output.
        /// </summary>
        private void Write180_RID_DetB_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetB_Command_Response", "");
            this.WriteElementStringRaw(@"Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).Response));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Sends a RID response command to the DetB or DetA writer according to its exact runtime
        /// type; any other subclass throws. Passing needType true makes the chosen writer add
        /// xsi:type, so the two forms, whose Response children look alike, remain distinguishable
        /// in the XML.
        /// </summary>
        private void Write160_RID_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) { }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response))
                {
                    this.Write180_RID_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response))
                {
                    this.Write161_RID_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes one Polarity child for the DetA polarity command, reading the value through a
        /// cast to RID_Command_PolarityType before handing it to XmlConvert.ToString.
        /// </summary>
        private void Write163_RID_DetA_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetA_Command_PolarityType", "");
            this.WriteElementStringRaw(@"Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).Polarity));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Produces the same child as the DetA polarity writer; only the xsi:type name differs when
        /// needType is true.
        /// </summary>
        private void Write181_RID_DetB_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetB_Command_PolarityType", "");
            this.WriteElementStringRaw(@"Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).Polarity));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Chooses between the DetB and DetA polarity writers by exact type, like the RID response
        /// dispatcher. A new RID polarity subclass needs its own branch here, or it reaches
        /// CreateUnknownTypeException.
        /// </summary>
        private void Write162_RID_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) { }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType))
                {
                    this.Write181_RID_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType))
                {
                    this.Write163_RID_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes the DetA threshold command. ThresholdLevel is read through this class, converted
        /// to double and formatted by XmlConvert, so a level of 0.5 appears as "0.5".
        /// </summary>
        private void Write165_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetA_Command_ThresholdLevel", "");
            this.WriteElementStringRaw(@"ThresholdLevel", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o).ThresholdLevel));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetB threshold command. It reads ThresholdLevel through a cast to
        /// RID_Command_ThresholdLevel and applies the same double conversion, so a level of 2 is
        /// written as "2".
        /// </summary>
        private void Write182_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) throw CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RID_DetB_Command_ThresholdLevel", "");
            this.WriteElementStringRaw(@"ThresholdLevel", "", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o).ThresholdLevel));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// The last of the RID dispatchers: DetB goes to Write182_Item and DetA to Write165_Item,
        /// both with needType true. Any other runtime type except the base class itself throws.
        /// </summary>
        private void Write164_RID_Command_ThresholdLevel(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) { }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel))
                {
                    // The cast matches the exact-type test just made, so it cannot fail. The
                    // return stops the DetA test and the exception from running.
                    this.Write182_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel))
                {
                    this.Write165_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
    }
}
