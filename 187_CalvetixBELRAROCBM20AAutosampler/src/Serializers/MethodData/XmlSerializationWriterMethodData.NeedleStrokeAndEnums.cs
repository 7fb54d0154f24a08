/*
 * Turns autosampler method objects into XML as part of an XmlSerializationWriter subclass. One
 * group of writers emits UVD time program command elements, another emits needle stroke stack and
 * rack lists, and a set of helpers map enum values to their member-name text. Every element writer
 * follows the same sequence. A null object becomes an xsi:nil element or nothing. An exact runtime
 * type check then accepts the object, re-dispatches it to a subtype writer with needType true, or
 * throws. Finally the element is opened, an optional xsi:type attribute is added, members are
 * written, and the element is closed. All writers share the base class's output state, so their
 * start and end calls must nest and balance.
 */
using Calvetix.BELRARO.CBM20A.Autosampler.MethodData;
using Calvetix.BELRARO.CBM20A.Autosampler.PretreatData;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonData = Calvetix.BELRARO.CBM20A.CommonData;
using System.Collections.Generic;
using LCBase_TimeProgramData = Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using System.Xml.Schema;
using System.Globalization;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        /// <summary>
        /// Leaf writer for UVD_DetA_Command_Zero. It has no subtype branches, so with needType
        /// false any object whose runtime type is not exactly this class is rejected. With needType
        /// true the check is skipped and the xsi:type attribute names this class. No member values
        /// are written, so the result is always an element with no children.
        /// </summary>
        void Write150_UVD_DetA_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType) {
            // A null command writes an xsi:nil element only when the caller allows nulls;
            // otherwise nothing at all is emitted for it.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // needType false means the caller expects exactly the declared type, so a derived
            // object here is treated as an error rather than written under the wrong type name.
            if (!needType) {
                // GetType returns the runtime class, so a subclass instance fails the equality
                // test even though the compiler accepts it for this parameter.
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                    // The check runs before WriteStartElement, so a rejected object leaves no
                    // partial element behind; the exception propagates to the caller.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            // The object passed here is paired with WriteEndElement(o) below, so the same instance
            // must be given to both calls.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type name is written with an empty namespace, so a reader must resolve
            // UVD_DetA_Command_Zero without a namespace prefix.
            if (needType) WriteXsiType(@"UVD_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_Command_Zero element and forms the middle level of a three-level dispatch.
        /// Write157 calls it with needType true when the object is exactly UVD_Command_Zero. With
        /// needType false it redirects its two subclasses to their leaf writers.
        /// </summary>
        void Write148_UVD_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When the exact type is not UVD_Command_Zero, only its DetA and DetB subtypes are
            // accepted and re-dispatched with needType true so the reader can tell them apart by
            // xsi:type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                        Write150_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
                        Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    {
                        // Any other runtime type ends here, including a class derived from
                        // UVD_DetA_Command_Zero, because the tests above compare exact types
                        // rather than assignability.
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            
            // Reached only for an exact UVD_Command_Zero or for any object when needType is true.
            // On the needType true path no check runs, so the element is labelled UVD_Command_Zero
            // whatever the runtime type is.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Top-level writer for the UVD command hierarchy. With needType false it maps each of the
        /// 33 concrete command types listed below to its own writer and always passes needType
        /// true. The emitted element therefore carries an xsi:type naming the concrete class, while
        /// the element name n and namespace ns stay those chosen by the caller.
        /// </summary>
        void Write157_UVD_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o, bool isNullable, bool needType) {
            // needType is true only when a subtype writer is re-entered from a base writer, so the
            // exact-type check below runs only on the first entry; re-dispatch always passes true
            // so a derived command never loops back here.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Dispatch compares exact runtime types, not assignability, so a new UVD_Command
                // subclass must get its own branch here or it falls through to
                // CreateUnknownTypeException even when its base type has a writer.
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
                    // UVD_Command_Zero is tested before its DetA and DetB subtypes only by listing
                    // order; because each test is an exact type match, reordering these branches
                    // does not change which writer runs.
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
                        // isNullable is forwarded unchanged but has no effect in the target
                        // writer, because o is already known to be non-null at this point.
                        Write148_UVD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                        return;
                    }
                    // A DetA zero command goes straight to its leaf writer instead of through
                    // Write148. Calling Write148 with needType true would skip that writer's type
                    // check and label the element UVD_Command_Zero instead of
                    // UVD_DetA_Command_Zero.
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                        Write150_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
                        Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    // The cell temperature, wavelength, waste, mark, lamp, response, recorder
                    // range, polarity and SPD plot groups follow the same shape: a base command
                    // type plus DetA and DetB variants, each sent to its own writer. Several
                    // targets carry an _Item suffix instead of the type name, so the cast shows
                    // which class each one handles.
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
                        Write145_UVD_Command_CellTemperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                        // Write154_Item receives the DetB cell temperature command, while the DetA
                        // variant goes to Write146_Item two branches later. The numbers in the
                        // writer names therefore do not pair variants.
                        Write154_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                        Write146_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
                        Write143_UVD_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                        Write147_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                        Write144_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
                        Write139_UVD_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
                        Write155_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
                        Write140_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
                        Write137_UVD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
                        Write151_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
                        Write138_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
                        Write135_UVD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
                        Write153_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
                        Write136_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
                        Write133_UVD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
                        Write152_UVD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
                        Write134_UVD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                        // Recorder output range commands are handled by three _Item writers:
                        // Write130_Item for the base type, Write156_Item for DetB and
                        // Write131_Item for DetA.
                        Write130_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                        Write156_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                        Write131_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
                        Write128_UVD_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                        Write132_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                        Write129_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
                        Write126_UVD_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                        Write142_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                        Write127_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
                        Write124_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                        Write141_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                        Write125_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                        return;
                    }
                    {
                        // A runtime type that is neither UVD_Command itself nor one of the 33
                        // listed classes lands here, for example a further class derived from
                        // UVD_Command_Lamp. Nothing has been written for it yet when the exception
                        // is thrown.
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            // Reached only for an object whose runtime type is exactly UVD_Command, or when a
            // caller already asked for the xsi:type; no member values are written, so the element
            // carries only its name and optional type attribute.
            if (needType) WriteXsiType(@"UVD_Command", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each EnumPretreatMode member to text equal to its member name, for example Dilution
        /// returns "Dilution". Every case assigns s and the default throws, so the method never
        /// returns null.
        /// </summary>
        string Write9_EnumPretreatMode(global::Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode.Standard: s = @"Standard"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode.Program: s = @"Program"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode.Dilution: s = @"Dilution"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode.Reagent: s = @"Reagent"; break;
                // A value outside the four named members, such as a cast integer or a flag
                // combination, is reported as its Int64 number in invariant culture, e.g. 7
                // becomes "7", and serialization stops with an exception rather than writing an
                // unknown token.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.Autosampler.PretreatData.EnumPretreatMode");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the three overlap modes to their names, for example Automatic returns "Automatic".
        /// As in the pretreat mode helper, a value with no matching case never produces text.
        /// </summary>
        string Write8_EnumPretreatmentOverlapMode(global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off: s = @"Off"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Automatic: s = @"Automatic"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Manual: s = @"Manual"; break;
                // The enum is written by member name, so renaming a member changes the stored text
                // and breaks reading of files written earlier.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode");
            }
            return s;
        }
        
        /// <summary>
        /// Writes a NeedleStrokeStackData as one element that can hold a single NeedleStrokeData
        /// wrapper. The wrapper holds one StackNeedleStroke child per list entry, in list order.
        /// For example, a list of two strokes gives a wrapper with two StackNeedleStroke children,
        /// each containing RackCode and NeedleStroke.
        /// </summary>
        void Write7_NeedleStrokeStackData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute has to be written right after WriteStartElement and before
            // any child element, because attributes cannot follow element content.
            if (needType) WriteXsiType(@"NeedleStrokeStackData", @"");
            // A null list writes no NeedleStrokeData element at all, while an empty list writes an
            // empty NeedleStrokeData element; readers can therefore distinguish the two cases.
            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a = (System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.NeedleStrokeData;
            if (a != null) {
                // The wrapper is opened with a null object and closed by the parameterless
                // WriteEndElement, so unlike o it is not tied to any object.
                WriteStartElement(@"NeedleStrokeData", @"", null, false);
                // Entries are written in index order from 0 to Count - 1, so the XML order matches
                // the list order.
                for (int ia = 0; ia < a.Count; ia++) {
                    // Each entry is passed with isNullable true, so a null slot in the list
                    // becomes an xsi:nil StackNeedleStroke element and the list keeps its count
                    // and positions.
                    Write6_StackNeedleStroke(@"StackNeedleStroke", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke)a[ia]), true, false);
                }
                // Closes the NeedleStrokeData wrapper. It must run before WriteEndElement(o) so
                // the wrapper nests inside the stack element.
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one StackNeedleStroke. The list writer calls it with needType false, so an item
        /// whose runtime type is a subclass throws here instead of being written.
        /// </summary>
        void Write6_StackNeedleStroke(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            // Only set when a caller asks for the type name; the list writer above never does, so
            // list items carry no xsi:type.
            if (needType) WriteXsiType(@"StackNeedleStroke", @"");
            // RackCode and NeedleStroke are cast to Int32 and written with XmlConvert, so the text
            // is culture independent, e.g. a RackCode of 3 is always written as "3" with no
            // grouping or locale digits.
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.RackCode)));
            // Both integers use WriteElementStringRaw, which writes the text without escaping. No
            // escaping is needed because XmlConvert output for an Int32 holds only digits and an
            // optional minus sign; for example, a NeedleStroke of -5 gives "-5".
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.NeedleStroke)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Rack counterpart of Write7 with the same structure: a NeedleStrokeData wrapper of
        /// RackNeedleStroke children. The two writers share no code, so a layout change made in one
        /// is not reflected in the other.
        /// </summary>
        void Write5_NeedleStrokeRackData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"NeedleStrokeRackData", @"");
            // Same null versus empty rule as the stack data: null omits the NeedleStrokeData
            // wrapper, an empty list writes it with no children.
            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a = (System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.NeedleStrokeData;
            if (a != null) {
                // As in the stack writer, the wrapper element is not tied to an object and is
                // closed by the parameterless WriteEndElement after the loop.
                WriteStartElement(@"NeedleStrokeData", @"", null, false);
                for (int ia = 0; ia < a.Count; ia++) {
                    // Null entries are kept as xsi:nil RackNeedleStroke elements so index
                    // positions survive a round trip.
                    Write4_RackNeedleStroke(@"RackNeedleStroke", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke)a[ia]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one RackNeedleStroke with the same two integer children as a StackNeedleStroke.
        /// Only the element and type names differ, so in XML the two item kinds are told apart
        /// solely by element name.
        /// </summary>
        void Write4_RackNeedleStroke(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            // Attributes must be in place before the child elements that follow, so the start
            // element and optional xsi:type come first.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RackNeedleStroke", @"");
            // The same two integer fields as StackNeedleStroke are written in the same order; the
            // reader expects RackCode before NeedleStroke.
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.NeedleStroke)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the five EnumSamplerType members to their names, for example SIL20AC returns
        /// "SIL20AC". A value such as 99 with no member throws, with "99" as the reported value.
        /// </summary>
        string Write2_EnumSamplerType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30AC: s = @"SIL30AC"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30ACMP: s = @"SIL30ACMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20A: s = @"SIL20A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20AC: s = @"SIL20AC"; break;
                // Unknown is a named member and is written as text, so only values with no member
                // name reach this exception.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the fourteen EnumComponentID members to text identical to their names, for example
        /// BINPUMP returns "BINPUMP". C# requires distinct case values, so each value matches at
        /// most one label and the order of the cases does not matter.
        /// </summary>
        string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                // Identifiers are stored by member name; a numeric value without a matching member
                // throws instead of being written.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// No callbacks are registered, so every type handled here is written by the explicit
        /// methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
