/*
 * Turns detector time-program commands, flow-program rows and two enums into XML, as part of a
 * writer derived from XmlSerializationWriter. Every object writer follows the same sequence. It
 * first handles null, then checks the runtime type when needType is false, then either hands off
 * to the writer for the exact derived type or writes the start element, an optional xsi:type, the
 * child elements and the end element. Base-type writers such as Write152_UVD_Command dispatch on
 * exact type equality, so each subclass must have its own branch. Numbers go through XmlConvert so
 * the text does not depend on the current culture. Enum writers map each listed member to a fixed
 * string and throw for any other value.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Configuration.Assemblies;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes a detector B cell-temperature command as an element named n with a single
        /// Temperature child. Callers reach it either directly with needType false, when the
        /// declared type already matches, or from Write140_UVD_Command_CellTemperature and
        /// Write152_UVD_Command with needType true, so that xsi:type records the derived type.
        /// </summary>
        private void Write149_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType)
        {
            // A null object produces no output at all unless isNullable is set, in which case an
            // empty element carrying xsi:nil="true" is written so the reader can tell null apart
            // from absent.
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            // needType false means the caller's declared type is exactly this class, so any other
            // runtime type, including a further subclass, is rejected rather than written without
            // its type marker.
            if (!needType)
            {
                System.Type t = o.GetType();
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))))
                {
                    throw CreateUnknownTypeException(((object)(o)));
                }
            }

            // The element is written with no prefix forced and no extra namespace declarations;
            // the closing WriteEndElement must pair with this call, or the output document is left
            // unbalanced.
            WriteStartElement(n, ns, ((object)(o)), false, null);
            // The type name is written with an empty namespace, matching the empty namespace used
            // for every child element in these writers.
            if (needType) WriteXsiType(@"UVD_DetB_Command_CellTemperature", @"");
            // Temperature is read through the UVD_Command_CellTemperature type. XmlConvert formats
            // it invariantly, so 40.5 becomes "40.5" even under a comma-decimal culture, and
            // positive infinity becomes "INF".
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o).Temperature))));
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Writes the cell-temperature command or, when the runtime object is one of its two
        /// detector-specific types, delegates to that type's writer. The base form and the
        /// detector-B form produce the same Temperature child; the difference is only the xsi:type
        /// value.
        /// </summary>
        private void Write140_UVD_Command_CellTemperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // The check uses exact equality, so a derived instance never falls through to the
                // base branch. For example, a detector-A object passed here with needType false
                // fails the equality test and is routed to Write141_Item.
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))))
                {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)))
                    {
                        // needType is forced to true on delegation so the derived writer emits
                        // xsi:type. Without it, a reader expecting the base type could not recover
                        // the detector-specific class.
                        Write149_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)))
                    {
                        Write141_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                        return;
                    }
                    else
                    {
                        // Any runtime type other than the three handled here stops serialization
                        // with an exception instead of silently writing partial data.
                        throw CreateUnknownTypeException(((object)(o)));
                    }
                }
            }

            // Reached only for an exact UVD_Command_CellTemperature or when the caller already
            // asked for an xsi:type. In the second case the runtime type is not examined, so the
            // element is written with the base type name.
            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"UVD_Command_CellTemperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(o.Temperature))));
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Writes the detector-B zero command. The class contributes no child elements, so the
        /// result is an empty element, optionally carrying xsi:type.
        /// </summary>
        private void Write144_UVD_DetB_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))))
                {
                    throw CreateUnknownTypeException(((object)(o)));
                }
            }

            // Start and end are written back to back; any data in the element comes only from the
            // xsi:type attribute when needType is true.
            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Zero", @"");
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Writes the detector-A zero command. It has the same shape as the detector-B writer above
        /// and emits an empty element whose only distinguishing content is the xsi:type value.
        /// </summary>
        private void Write145_UVD_DetA_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))))
                {
                    throw CreateUnknownTypeException(((object)(o)));
                }
            }

            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Zero", @"");
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Writes the zero command, delegating to the detector-A or detector-B writer when the
        /// runtime type is one of those. Otherwise it writes an empty element typed as
        /// UVD_Command_Zero.
        /// </summary>
        private void Write143_UVD_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))))
                {
                    // Detector A is tested before detector B here, while other writers use the
                    // opposite order. Because each test is exact equality, the order does not
                    // change the result.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)))
                    {
                        Write145_UVD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)))
                    {
                        Write144_UVD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    else
                    {
                        // Any other subclass of the zero command is rejected, because this writer
                        // has no branch that knows its shape.
                        throw CreateUnknownTypeException(((object)(o)));
                    }
                }
            }

            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"UVD_Command_Zero", @"");
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Entry point for any detector command declared as UVD_Command. It dispatches the exact
        /// runtime type to one of the per-command writers, covering the zero, cell temperature,
        /// second wavelength, waste, mark, lamp, response, recorder output range, polarity, first
        /// wavelength and SPD plot commands, each in base, detector-A and detector-B forms. Adding
        /// a new command class means adding a branch here as well as in the matching intermediate
        /// writer, or the new class hits the final throw.
        /// </summary>
        private void Write152_UVD_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                // Dispatch happens only when needType is false. If a caller passes true, the
                // object is written as a bare UVD_Command element regardless of its runtime type.
                if ((!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))))
                {
                    // Intermediate base types such as UVD_Command_Zero are matched only on exact
                    // equality. Their derived detector types therefore have their own branches
                    // here and do not rely on the intermediate writer's dispatch.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)))
                    {
                        Write143_UVD_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)))
                    {
                        Write145_UVD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)))
                    {
                        Write144_UVD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)))
                    {
                        // An exact UVD_Command_CellTemperature goes to its own writer with
                        // needType true, so the output carries both the Temperature child and
                        // xsi:type="UVD_Command_CellTemperature".
                        Write140_UVD_Command_CellTemperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)))
                    {
                        Write149_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)))
                    {
                        Write141_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)))
                    {
                        Write138_UVD_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)))
                    {
                        Write142_UVD_DetB_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)))
                    {
                        Write139_UVD_DetA_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)))
                    {
                        Write134_UVD_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)))
                    {
                        Write150_UVD_DetB_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)))
                    {
                        Write135_UVD_DetA_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)))
                    {
                        Write132_UVD_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)))
                    {
                        Write146_UVD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)))
                    {
                        Write133_UVD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)))
                    {
                        Write130_UVD_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)))
                    {
                        Write148_UVD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)))
                    {
                        Write131_UVD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)))
                    {
                        Write128_UVD_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)))
                    {
                        Write147_UVD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)))
                    {
                        Write129_UVD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)))
                    {
                        // Several writers carry numeric "_Item" names instead of type names; the
                        // branch conditions, not the method names, show which command type each
                        // one receives.
                        Write125_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)))
                    {
                        Write151_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)))
                    {
                        Write126_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)))
                    {
                        Write123_UVD_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)))
                    {
                        Write127_UVD_DetA_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)))
                    {
                        Write124_UVD_DetB_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)))
                    {
                        Write121_UVD_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)))
                    {
                        Write137_UVD_DetA_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)))
                    {
                        Write122_UVD_DetB_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)))
                    {
                        Write119_UVD_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)))
                    {
                        Write136_UVD_DetB_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                        return;
                    }
                    else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)))
                    {
                        Write120_UVD_DetA_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                        return;
                    }
                    else
                    {
                        // An unlisted runtime type, for example a command class defined after this
                        // dispatch list, raises the unknown-type exception from the base
                        // serializer.
                        throw CreateUnknownTypeException(((object)(o)));
                    }
                }
            }

            // For the plain base type the element has no children, because UVD_Command contributes
            // no serialized members in this writer.
            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"UVD_Command", @"");
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Writes one flow-program row as an element with eight children, in a fixed order that a
        /// sequence-based reader must match. The order is Time, Flow, PercentB, PercentC and
        /// PercentD as doubles, then CurveB, CurveC and CurveD as integers.
        /// </summary>
        private void Write4_FlowProgramData(string n, string ns, FlowProgramData o, bool isNullable, bool needType)
        {
            if ((((object)(o)) == null))
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            // FlowProgramData has no derived types handled here, so any subclass instance passed
            // with needType false is rejected.
            if (!needType)
            {
                System.Type t = o.GetType();
                if ((!(t == typeof(FlowProgramData))))
                {
                    throw CreateUnknownTypeException(((object)(o)));
                }
            }

            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) WriteXsiType(@"FlowProgramData", @"");
            // Each double is formatted with XmlConvert, so a Time of 2.5 is written as "2.5", and
            // NaN, if present, is written as "NaN".
            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString(((double)(o.Time))));
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentB))));
            WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentC))));
            WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentD))));
            // Curve values are cast to int before formatting. This suggests they may be an enum or
            // another integral type, and the XML holds the number, for example "3", not a member
            // name.
            WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(((int)(o.CurveB))));
            WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(((int)(o.CurveC))));
            WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(((int)(o.CurveD))));
            WriteEndElement(((object)(o)));
        }

        /// <summary>
        /// Maps each pressure unit to the text used in the XML. The text matches the member name,
        /// so a reader comparing names must keep the two in step.
        /// </summary>
        private string Write2_EnumPressureUnitType(Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf: s = @"Unit_kgf"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi: s = @"Unit_psi"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa: s = @"Unit_MPa"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar: s = @"Unit_bar"; break;
                // A value outside the four listed members, such as a cast (EnumPressureUnitType)9,
                // throws. The message carries "9", formatted with the invariant culture, and the
                // full enum type name.
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType");
            }
            return s;
        }

        /// <summary>
        /// Maps each component identifier to its XML text in the same way. The fourteen listed
        /// members are the only values accepted, and each string equals its member's name.
        /// </summary>
        private string Write1_EnumComponentID(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                // The rejected value is widened to long before it is formatted, so the number in
                // the error text is correct whatever underlying integer type the enum uses.
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Required override of the abstract base method; it registers no callbacks, so every type
        /// is written only through the explicit Write methods in this writer.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
