/*
 * Writes UV-detector time-program command objects and two enums as XML, as part of a writer built
 * on XmlSerializationWriter. Each object writer takes an element name and namespace, the object, a
 * nullable flag and a needType flag. A null object gives a nil element when nullable, or nothing
 * at all. When needType is false, the writer checks the exact runtime type. Writers for base
 * classes pass a known subclass to that subclass's writer with needType set to true, so the
 * element gets an xsi:type attribute, and they throw for any type not listed. The enum writers
 * turn each named value into fixed text and throw for any other value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Security.Permissions;
using System.Globalization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase.MethodData;
using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.LCBase.GLPData;

namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes the DetB cell-temperature command. Nothing is listed below this type, so when
        /// needType is false any runtime type other than exactly this one throws. The Temperature
        /// value is read through a cast to UVD_Command_CellTemperature, so it is the field defined
        /// on that base class.
        /// </summary>
        void Write148_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType)
        {
            // If isNullable is true, a null object is written as an element marked xsi:nil. If it
            // is false, no element is written, so the value is simply missing from the output.
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, the object must be exactly this type. A subclass instance is
            // rejected here rather than written without its type, so the XML never passes a
            // subclass off as its base.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) throw CreateUnknownTypeException(o);
            }
            // Opens the element named n. Every path that reaches this call must end at
            // WriteEndElement(o) below, or the XML is left unbalanced.
            WriteStartElement(n, ns, o, false, null);
            // needType is true only when a base-type writer has routed the object here. The
            // xsi:type attribute then names the concrete class, with an empty namespace, so a
            // reader can rebuild the right subclass.
            if ((needType)) WriteXsiType(@"UVD_DetB_Command_CellTemperature", @"");
            // The value is converted to double and formatted with XmlConvert, which ignores the
            // current culture. For example, 40.5 is always written as "40.5" and never as "40,5".
            // Infinities and NaN get XML Schema forms such as "INF" and "NaN".
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o).Temperature)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the cell-temperature command and also serves as the entry point for its DetA and
        /// DetB forms. The base type is written directly, and each known subclass is sent to its
        /// own writer.
        /// </summary>
        void Write139_UVD_Command_CellTemperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType)
        {
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Any runtime type other than exactly UVD_Command_CellTemperature goes through the
                // subclass checks below. These compare types with ==, so a class derived from a
                // listed subclass matches none of them.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))) {
                    // Example: a DetB instance passed with needType false goes to Write148_Item
                    // with needType true. That produces an element n with
                    // xsi:type="UVD_DetB_Command_CellTemperature" holding a Temperature child.
                    // isNullable is passed on, but it has no effect because o is not null by this
                    // point.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                        Write148_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                        Write140_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    // Reached for a subclass that has no branch above. Adding a new subclass needs
                    // a branch here, or writing it throws.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType)) WriteXsiType(@"UVD_Command_CellTemperature", @"");
            // Same invariant double formatting as the DetB writer, but read straight from the
            // declared type.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)o.Temperature)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetB zero command. This type adds no fields, so the output is an empty
        /// element, carrying xsi:type only when it was reached by dispatch.
        /// </summary>
        void Write143_UVD_DetB_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType)
        {
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType)) WriteXsiType(@"UVD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA counterpart of the zero writer above: an empty element, with the exact-type rule
        /// applied when needType is false.
        /// </summary>
        void Write144_UVD_DetA_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType)
        {
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType)) WriteXsiType(@"UVD_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the zero command, and sends its DetA and DetB forms to their own writers. The
        /// order of the two checks does not matter because each is an exact type match.
        /// </summary>
        void Write142_UVD_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType)
        {
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) {
                        Write144_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                        Write143_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            // A plain UVD_Command_Zero has no fields of its own, so only the element, and the type
            // attribute when requested, is written.
            WriteStartElement(n, ns, o, false, null);
            if ((needType)) WriteXsiType(@"UVD_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Top-level writer for any UV-detector command. Every known subclass at every depth,
        /// intermediate or DetA/DetB, is sent straight to its own writer rather than through the
        /// intermediate writers. This is because the checks test exact type equality and not
        /// inheritance. A new command class therefore needs a branch here as well as in its
        /// intermediate writer.
        /// </summary>
        void Write151_UVD_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o, bool isNullable, bool needType)
        {
            if (((object)o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // With needType false and a runtime type that is not exactly UVD_Command, the long
                // chain below picks the writer. Each branch forwards isNullable and sets needType
                // to true, so the output records the concrete type.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))) {
                        Write142_UVD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) {
                        Write144_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                        Write143_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    // Cell-temperature types are matched here too, even though Write139 could
                    // dispatch them itself. Both routes give the same XML because the leaf writer
                    // is called with needType true either way.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))) {
                        Write139_UVD_Command_CellTemperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                        Write148_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                        Write140_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))) {
                        Write137_UVD_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                        Write141_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                        Write138_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))) {
                        Write133_UVD_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                        Write149_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                        Write134_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))) {
                        Write131_UVD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                        Write145_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                        Write132_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))) {
                        Write129_UVD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                        Write147_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                        Write130_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))) {
                        Write127_UVD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                        Write146_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                        Write128_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    // The recorder-output-range types use writers named with an Item suffix
                    // instead of the type name. The dispatch works the same way as for the other
                    // types.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                        Write124_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                        Write150_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                        Write125_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))) {
                        Write122_UVD_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                        Write126_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                        Write123_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))) {
                        Write120_UVD_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                        Write136_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                        Write121_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    // The SPD plot types are the last group checked. Their order in the chain does
                    // not affect the result, because at most one exact match can succeed.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))) {
                        Write118_UVD_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))) {
                        Write135_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))) {
                        Write119_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    // Reached only for a UVD_Command subclass listed nowhere above, so writing it
                    // fails instead of producing XML that cannot be read back.
                    throw CreateUnknownTypeException(o);
                }
            }
            // A bare UVD_Command has no fields, so it is written as an empty element, with
            // xsi:type="UVD_Command" when needType is true.
            WriteStartElement(n, ns, o, false, null);
            if ((needType)) WriteXsiType(@"UVD_Command", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Returns the XML text for an EnumAnalogType value. The three named members map to their
        /// own names. Any other value, such as one cast from the integer 7, throws an exception
        /// built from "7" and the full enum type name. The number is widened to Int64 and formatted
        /// with the invariant culture, so negative values come out without locale-specific signs or
        /// separators.
        /// </summary>
        string Write2_EnumAnalogType(Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType v)
        {
            string v1 = null;
            switch (v) {
                // These string literals are the text written to the file. Changing one changes the
                // serialized format, even if the enum member keeps its name.
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.Unknown: v1 = @"Unknown"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD1: v1 = @"AD1"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD2: v1 = @"AD2"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType");
            }
            return v1;
        }

        /// <summary>
        /// Returns the XML text for an EnumComponentID value. It has fourteen named cases, each
        /// written as its member name. An undefined numeric value throws with the invariant-culture
        /// number and the enum's full name, just as for EnumAnalogType.
        /// </summary>
        string Write1_EnumComponentID(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v)
        {
            string v1 = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: v1 = @"SYSCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: v1 = @"ISO"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: v1 = @"BGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: v1 = @"TGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: v1 = @"LPGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: v1 = @"BINPUMP"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: v1 = @"SAMPLER"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: v1 = @"OVEN"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: v1 = @"UV"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: v1 = @"RF"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: v1 = @"AD"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: v1 = @"PDA"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: v1 = @"SUBCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: v1 = @"SUBCONB"; break;
                // This covers values outside the listed members, including a member that may be
                // added to the enum later without a case here. Such a value throws instead of
                // being written as a number.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return v1;
        }

        /// <summary>
        /// The base writer class requires this override. No callbacks are registered, so the
        /// writers above get nothing from it.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
