/*
 * Turns an autosampler MethodData object into an XML document whose root element is SamplerMethod,
 * using the XmlSerializationWriter base class for all output. Write161_SamplerMethod is the entry
 * point: it starts the document, handles a null root, and passes the object to
 * Write160_MethodData. That method opens the element, writes Version as an attribute, and then
 * writes each setting as a child element in a fixed order. Nested data goes to helper writers: the
 * TimeProgram list is wrapped in one element, each entry is written by Write159_TimeProgramData,
 * and that method writes its Command through Write158_CommandBase. Both object writers run the
 * same null check and exact-type check before writing anything.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {


public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

    /// <summary>
    /// Public entry point for one whole document. The argument is typed as object and cast to
    /// MethodData, so an object of an unrelated type fails with InvalidCastException at the cast. A
    /// subclass of MethodData passes the cast but is rejected later by the exact-type check.
    /// </summary>
    public void Write161_SamplerMethod(object o) {
        // Runs before the null check, so the null case and the normal case both begin the document
        // the same way.
        WriteStartDocument();
        if (o == null) {
            // A null root is still written, as an empty SamplerMethod element marked
            // xsi:nil="true", rather than as a document with no root.
            WriteNullTagLiteral(@"SamplerMethod", @"");
            return;
        }
        
        // Called once, right before the root element is written, to mark the next element as the
        // top-level one for the base writer.
        TopLevelElement();
        // isNullable is true, so a null object here would become a nil element. needType is false,
        // so no xsi:type attribute is written and only an object whose runtime type is exactly
        // MethodData is accepted.
        Write160_MethodData(@"SamplerMethod", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o), true, false);
    }

    /// <summary>
    /// Writes one MethodData as element n in namespace ns. On null input, isNullable chooses
    /// between a nil element and no output at all. needType either skips the exact-type check and
    /// adds xsi:type, or requires the runtime type to be exactly MethodData. The only call shown
    /// passes true and false.
    /// </summary>
    void Write160_MethodData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData o, bool isNullable, bool needType) {
        if ((object)o == null) {
            // When isNullable is false, a null object writes nothing, so the element is simply
            // absent from its parent.
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // The check compares GetType with ==, so an instance of a class derived from MethodData
        // throws instead of being written with only its base members.
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)) {
            }
            else {
                // The base class builds the exception from the object and the code throws it. No
                // part of this element has been written yet, but anything written before the call,
                // such as the document start, is still in the writer.
                throw CreateUnknownTypeException(o);
            }
        }
        
        // Opens the element, which stays open through every child write below. The same object is
        // passed again to WriteEndElement at the end, so the two calls form a pair.
        WriteStartElement(n, ns, o, false, null);
        
        // Only when needType is true does the element carry xsi:type="MethodData".
        if (needType) WriteXsiType(@"MethodData", @"");
        
        // Version is the only value written as an attribute, and it has to come before any child
        // element because attributes belong to the start tag. XmlConvert gives invariant-culture
        // digits, so 3 becomes Version="3".
        WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Version)));
        // Enum values go through converter methods that return text, and that text is written with
        // WriteElementString, which escapes it. The numeric and Boolean fields below use
        // WriteElementStringRaw instead.
        WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Type));
        WriteElementString(@"Model", @"", Write2_EnumSamplerType(((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Model));
        // ConfigurationXml is a plain string written with escaping, so any markup it holds comes
        // out as text with < and & escaped, not as nested elements. When the string is null,
        // WriteElementString writes no element.
        WriteElementString(@"ConfigurationXml", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ConfigurationXml);
        // XmlConvert.ToString gives only "true" or "false" for Booleans, so writing the value raw,
        // without escaping, cannot break the markup.
        WriteElementStringRaw(@"UseAutosampler", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).UseAutosampler)));
        WriteElementStringRaw(@"NeedleStrokeRelativeMode", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).NeedleStrokeRelativeMode)));
        // Single values use XmlConvert's invariant round-trip form in every culture. For example,
        // 1.5f becomes "1.5" and never "1,5", and positive infinity becomes "INF".
        WriteElementStringRaw(@"NeedleStrokeOffsetValue", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).NeedleStrokeOffsetValue)));
        WriteElementStringRaw(@"StackA_NeedleStrokeOffsetValue", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackA_NeedleStrokeOffsetValue)));
        WriteElementStringRaw(@"StackB_NeedleStrokeOffsetValue", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackB_NeedleStrokeOffsetValue)));
        WriteElementStringRaw(@"StackC_NeedleStrokeOffsetValue", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackC_NeedleStrokeOffsetValue)));
        WriteElementStringRaw(@"StackD_NeedleStrokeOffsetValue", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackD_NeedleStrokeOffsetValue)));
        // Table objects go to their own writers under fixed element names. Both flags are passed
        // as false, so no xsi:type is requested and isNullable is off.
        Write5_NeedleStrokeRackData(@"NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).NeedleStrokeTable, false, false);
        // One stack writer is reused for all four stacks. Only the element name and the source
        // property change, in the order A, B, C, D.
        Write7_NeedleStrokeStackData(@"StackA_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackA_NeedleStrokeTable, false, false);
        Write7_NeedleStrokeStackData(@"StackB_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackB_NeedleStrokeTable, false, false);
        Write7_NeedleStrokeStackData(@"StackC_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackC_NeedleStrokeTable, false, false);
        Write7_NeedleStrokeStackData(@"StackD_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).StackD_NeedleStrokeTable, false, false);
        // Double values use the same invariant round-trip formatting. For example, 0.5 becomes
        // "0.5" and NaN becomes "NaN".
        WriteElementStringRaw(@"SamplingSpeed", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).SamplingSpeed)));
        WriteElementStringRaw(@"SampleDischargeSpeed", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).SampleDischargeSpeed)));
        // CoolerTemperature on the next line is written whether or not this flag is true. No value
        // in this method is skipped because a related flag is off.
        WriteElementStringRaw(@"CoolerTemperature_IsUsed", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).CoolerTemperature_IsUsed)));
        WriteElementStringRaw(@"CoolerTemperature", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).CoolerTemperature)));
        // Each rack, L, M and R, gets its own Boolean element, written in that order.
        WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackL_UseTemperatureControl)));
        WriteElementStringRaw(@"RackM_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackM_UseTemperatureControl)));
        WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackR_UseTemperatureControl)));
        // Byte fields are written as plain decimal numbers from 0 to 255, not as names. For
        // example, a value of 2 becomes <RinseType>2</RinseType>.
        WriteElementStringRaw(@"RinseType", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RinseType)));
        WriteElementStringRaw(@"RinsingSpeed", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RinsingSpeed)));
        WriteElementStringRaw(@"InternalRinse_RinsingPortSolution", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_RinsingPortSolution)));
        WriteElementStringRaw(@"RinsingPortPurgeVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RinsingPortPurgeVolume)));
        WriteElementStringRaw(@"MeasuringLinePurgeVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).MeasuringLinePurgeVolume)));
        WriteElementStringRaw(@"ExternalRinse_RinseMode", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExternalRinse_RinseMode)));
        WriteElementStringRaw(@"ExternalRinse_DipTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExternalRinse_DipTime)));
        WriteElementStringRaw(@"ExternalRinse_RinsePumpMethod", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExternalRinse_RinsePumpMethod)));
        WriteElementStringRaw(@"ExternalRinse_RinseTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExternalRinse_RinseTime)));
        WriteElementStringRaw(@"InternalRinse_SpecifyRinsingStartTime", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_SpecifyRinsingStartTime)));
        WriteElementStringRaw(@"InternalRinse_RinsingStartTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_RinsingStartTime)));
        // This is escaped string text. Like the other strings, a null value writes no element,
        // while an empty string writes an empty element.
        WriteElementString(@"InternalRinse_RinsingSequence", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_RinsingSequence);
        WriteElementStringRaw(@"InternalRinse_RinseVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_RinseVolume)));
        WriteElementStringRaw(@"InternalRinse_DoSampleEquilibration", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_DoSampleEquilibration)));
        WriteElementStringRaw(@"InternalRinse_EquilibrationStartTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_EquilibrationStartTime)));
        WriteElementStringRaw(@"InternalRinse_EquilibrationHoldTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_EquilibrationHoldTime)));
        WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR0", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_InjectionPortRinsingR0)));
        WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR1", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_InjectionPortRinsingR1)));
        WriteElementStringRaw(@"InternalRinse_InjectionPortRinsingR2", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).InternalRinse_InjectionPortRinsingR2)));
        WriteElementStringRaw(@"PurgeTimeRP", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTimeRP)));
        WriteElementStringRaw(@"PurgeTimeML", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTimeML)));
        WriteElementStringRaw(@"PurgeTimeR0", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTimeR0)));
        WriteElementStringRaw(@"PurgeTimeR1", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTimeR1)));
        // The purge-time elements appear in exactly this order, with PurgeTime between R1 and R2.
        // The order of these calls is the order of the elements in the document, so moving a line
        // moves its element.
        WriteElementStringRaw(@"PurgeTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTime)));
        WriteElementStringRaw(@"PurgeTimeR2", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PurgeTimeR2)));
        WriteElementStringRaw(@"ControlVialNeedleStroke", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ControlVialNeedleStroke)));
        WriteElementStringRaw(@"UseAirGapVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).UseAirGapVolume)));
        WriteElementStringRaw(@"AirGapVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).AirGapVolume)));
        WriteElementStringRaw(@"LoopInjectionType", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).LoopInjectionType)));
        WriteElementStringRaw(@"LoopFillFactor", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).LoopFillFactor)));
        WriteElementStringRaw(@"ExcessVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExcessVolume)));
        WriteElementStringRaw(@"CheckRackInAnalysis", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).CheckRackInAnalysis)));
        WriteElementStringRaw(@"SamplerRack", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).SamplerRack)));
        WriteElementStringRaw(@"ChangerStackA", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ChangerStackA)));
        WriteElementStringRaw(@"ChangerStackB", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ChangerStackB)));
        WriteElementStringRaw(@"ChangerStackC", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ChangerStackC)));
        WriteElementStringRaw(@"ChangerStackD", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ChangerStackD)));
        // Rack plate values are bytes, written as numbers in L, M, R order.
        WriteElementStringRaw(@"RackPlateL", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackPlateL)));
        WriteElementStringRaw(@"RackPlateM", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackPlateM)));
        WriteElementStringRaw(@"RackPlateR", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).RackPlateR)));
        // Another enum is converted to text first, and the converter's string is written with
        // escaping, like Type and Model above.
        WriteElementString(@"PretreatmentOverlapMode", @"", Write8_EnumPretreatmentOverlapMode(((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PretreatmentOverlapMode));
        WriteElementStringRaw(@"PretreatmentOverlapTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).PretreatmentOverlapTime)));
        WriteElementString(@"Pretreat_Mode", @"", Write9_EnumPretreatMode(((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Mode));
        {
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a = ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).TimeProgram;
            // A null list writes no TimeProgram element at all. An empty list still writes an
            // empty TimeProgram wrapper, because only the loop body is skipped.
            if (a != null) {
                WriteStartElement(@"TimeProgram", @"", null, false);
                // Entries are written by index in list order. The list is cast to ICollection only
                // to read Count.
                for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                    // Each entry becomes a TimeProgramData element inside the wrapper. isNullable
                    // is true here, so a null entry is kept as a nil element, and the number and
                    // positions of the entries are preserved.
                    Write159_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)a[ia]), true, false);
                }
                // Closes the wrapper opened above, with no object argument, matching the
                // WriteStartElement call that passed null for the object.
                WriteEndElement();
            }
        }
        // The pretreatment program command and comment are escaped strings and, like the other
        // strings, are omitted when null.
        WriteElementString(@"Pretreat_Program_Command", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Program_Command);
        // Int32 values use invariant digits, with a leading minus sign for negatives, so -1
        // becomes "-1".
        WriteElementStringRaw(@"Pretreat_Program_StartPage", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Program_StartPage)));
        WriteElementStringRaw(@"Pretreat_Program_EditPage", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Program_EditPage)));
        WriteElementString(@"Pretreat_Program_Comment", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Program_Comment);
        WriteElementStringRaw(@"Pretreat_Dilution_SourceVial", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_SourceVial)));
        // Tray numbers are bytes, but vial numbers are Int32, so a vial number written here can be
        // any Int32 value, not just 0 to 255.
        WriteElementStringRaw(@"Pretreat_Dilution_SourceVialTrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_SourceVialTrayNumber)));
        WriteElementStringRaw(@"Pretreat_Dilution_SourceVialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_SourceVialNumber)));
        WriteElementStringRaw(@"Pretreat_Dilution_SourceVialOffset", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_SourceVialOffset)));
        WriteElementStringRaw(@"Pretreat_Dilution_DiluentVial", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_DiluentVial)));
        WriteElementStringRaw(@"Pretreat_Dilution_DiluentVialTrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_DiluentVialTrayNumber)));
        WriteElementStringRaw(@"Pretreat_Dilution_DiluentVialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_DiluentVialNumber)));
        WriteElementStringRaw(@"Pretreat_Dilution_DilutionTotalVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_DilutionTotalVolume)));
        WriteElementStringRaw(@"Pretreat_Dilution_DilutionFactor", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_DilutionFactor)));
        WriteElementStringRaw(@"Pretreat_Dilution_MixingCount", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_MixingCount)));
        WriteElementStringRaw(@"Pretreat_Dilution_MixingVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_MixingVolume)));
        WriteElementStringRaw(@"Pretreat_Dilution_UseMixingUpperAir", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_UseMixingUpperAir)));
        WriteElementStringRaw(@"Pretreat_Dilution_MixingWaitTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_MixingWaitTime)));
        WriteElementString(@"Pretreat_Dilution_Comment", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Dilution_Comment);
        WriteElementStringRaw(@"Pretreat_Reagent_SourceVial", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_SourceVial)));
        WriteElementStringRaw(@"Pretreat_Reagent_SourceVialTrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_SourceVialTrayNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_SourceVialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_SourceVialNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_SourceVialOffset", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_SourceVialOffset)));
        WriteElementStringRaw(@"Pretreat_Reagent_SourceVialVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_SourceVialVolume)));
        // Each of the three reagents writes a Use flag, then its tray, vial and volume, in that
        // order. A false Use flag does not stop the other three values from being written.
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Use", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent1Use)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent1TrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent1TrayNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent1VialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent1VialNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Volume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent1Volume)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Use", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent2Use)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent2TrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent2TrayNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent2VialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent2VialNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Volume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent2Volume)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Use", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent3Use)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent3TrayNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Byte)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent3TrayNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent3VialNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent3VialNumber)));
        WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Volume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Reagent3Volume)));
        WriteElementStringRaw(@"Pretreat_Reagent_MixingCount", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_MixingCount)));
        WriteElementStringRaw(@"Pretreat_Reagent_MixingVolume", @"", System.Xml.XmlConvert.ToString(((global::System.Single)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_MixingVolume)));
        WriteElementStringRaw(@"Pretreat_Reagent_UseMixingUpperAir", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_UseMixingUpperAir)));
        WriteElementStringRaw(@"Pretreat_Reagent_MixingWaitTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_MixingWaitTime)));
        WriteElementString(@"Pretreat_Reagent_Comment", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).Pretreat_Reagent_Comment);
        WriteElementStringRaw(@"ExecuteSamplerPurge", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData)o).ExecuteSamplerPurge)));
        // Closes the MethodData element, passing the same object that was given to
        // WriteStartElement. Every child above must already be written when this call runs.
        WriteEndElement(o);
    }

    /// <summary>
    /// Writes one time-program step, with the same null and exact-type rules as
    /// Write160_MethodData. The loop above, its caller in this file, passes isNullable true and
    /// needType false. So a null step becomes a nil TimeProgramData element, and a subclass of
    /// TimeProgramData throws.
    /// </summary>
    void Write159_TimeProgramData(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)) {
            }
            else {
                // Reached for any subclass of TimeProgramData when needType is false.
                throw CreateUnknownTypeException(o);
            }
        }
        
        WriteStartElement(n, ns, o, false, null);
        
        // An xsi:type attribute is added only when needType is true.
        if (needType) WriteXsiType(@"TimeProgramData", @"");
        
        // Time is a double written raw in invariant form, so 2.5 becomes <Time>2.5</Time>. It is
        // written before Command and Comment, which fixes the child order inside each step.
        WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString(((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Time)));
        // The command object goes to its own writer under the element name Command, with
        // isNullable and needType both false.
        Write158_CommandBase(@"Command", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Command, false, false);
        // Comment is escaped text, and when it is null the step has no Comment element.
        WriteElementString(@"Comment", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Comment);
        // Closes the step element, passing the same object given to WriteStartElement above.
        WriteEndElement(o);
    }
}
}
