/*
 * Turns an autosampler MethodData object into XML with the XmlSerializer writer base class, under
 * a root element named CombinedSamplerMethod. Write213_CombinedSamplerMethod starts the document
 * and hands the object to Write212_MethodData, which writes a Version attribute and then one child
 * element per setting in a fixed order. Enum settings go through per-enum writer methods that map
 * each named value to its text and throw on any other value. Each TimeProgramData entry in the
 * TimeProgram list goes through Write209_TimeProgramData, which hands its Command to
 * Write208_CommandBase. All elements are written with an empty namespace.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections;
using System.Globalization;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for a whole document. A null argument still produces a complete document: a
        /// nil-marked CombinedSamplerMethod element instead of an empty output.
        /// </summary>
        public void Write213_CombinedSamplerMethod(Object o) {
            // The XML declaration has to come before anything else, so it is written even on the
            // null path.
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"CombinedSamplerMethod", @"");
                return;
            }
            // Marks the next element as the document root before the body is written; it is only
            // reached when o is non-null.
            TopLevelElement();
            // isNullable is true, so a null would be written as a nil tag here as well. needType
            // is false, so no xsi:type is written and only the exact MethodData type is accepted.
            Write212_MethodData(@"CombinedSamplerMethod", @"", ((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData)o), true, false);
        }
        
        /// <summary>
        /// Shared writer for a MethodData element named n in namespace ns. isNullable decides
        /// whether null becomes a nil tag or nothing at all. needType decides whether derived types
        /// are allowed and whether an xsi:type attribute is written.
        /// </summary>
        void Write212_MethodData(string n, string ns, global::Calvetix.LCDriver.LC2030.Autosampler.MethodData o, bool isNullable, bool needType) {
            // The object is cast to object so that any == overload on MethodData cannot affect the
            // null check.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When no xsi:type is written, a reader could not tell a subclass apart from the base
            // type. Any object whose runtime type is not exactly MethodData is therefore rejected
            // with an exception, and nothing is written for it.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Autosampler.MethodData)) throw CreateUnknownTypeException(o);
            // Opens the element and passes o so that the matching WriteEndElement(o) closes it.
            // The false and null arguments ask for no forced prefix and no extra namespace
            // declarations.
            WriteStartElement(n, ns, o, false, null);
            // Only callers that allow derived types reach this line. It has to run right after the
            // start tag because attributes must come before any child content.
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version is the only value written as an attribute. Every setting after it is a child
            // element, so the attribute has to be written before the first WriteElementString.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(o.@Version));
            {
                // Enum settings are not written as their numbers. The value is passed to
                // Write1_EnumComponentID, and the text it returns is written as an ordinary
                // escaped element string.
                global::Calvetix.LCDriver.CommonData.EnumComponentID enumValue = (global::Calvetix.LCDriver.CommonData.EnumComponentID)((global::Calvetix.LCDriver.CommonData.EnumComponentID)((global::Calvetix.LCDriver.CommonData.EnumComponentID)o.@Type));
                string xmlName = Write1_EnumComponentID(enumValue);
                WriteElementString(@"Type", @"", xmlName);
            }
            {
                global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel enumValue = (global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)((global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)((global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)o.@Model));
                string xmlName = Write2_EnumIntegratedLCModel(enumValue);
                WriteElementString(@"Model", @"", xmlName);
            }
            {
                // String settings use WriteElementString, which escapes characters such as < and
                // &. This lets ConfigurationXml carry XML text as plain content instead of nested
                // markup.
                System.String v = (System.String)((System.String)o.@ConfigurationXml);
                WriteElementString(@"ConfigurationXml", @"", v);
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@UseAutosampler);
                // WriteElementStringRaw skips escaping. That is acceptable here because XmlConvert
                // output for booleans and numbers is plain text such as true or 1.5.
                WriteElementStringRaw(@"UseAutosampler", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@InjectionVolume);
                // The float is widened to double before formatting, so the text shows the double's
                // digits. For example, 0.1f is written as 0.10000000149011612 rather than 0.1.
                // Every Single setting in this method is written this way.
                WriteElementStringRaw(@"InjectionVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@RackL_UseTemperatureControl);
                WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@RackR_UseTemperatureControl);
                WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@CoolerTemperature);
                WriteElementStringRaw(@"CoolerTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@PurgeTime);
                WriteElementStringRaw(@"PurgeTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            // RinseMode is passed straight to XmlConvert.ToString without a cast, so the overload
            // used, and the text produced, follow the member's own declared type.
            WriteElementStringRaw(@"RinseMode", @"", System.Xml.XmlConvert.ToString(o.@RinseMode));
            {
                System.Single v = (System.Single)((System.Single)o.@RinseDipTime);
                WriteElementStringRaw(@"RinseDipTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@RinseVolume);
                WriteElementStringRaw(@"RinseVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@RinsingSpeed);
                WriteElementStringRaw(@"RinsingSpeed", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@SamplingSpeed);
                WriteElementStringRaw(@"SamplingSpeed", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@UseOnTimeInjection);
                WriteElementStringRaw(@"UseOnTimeInjection", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode enumValue = (global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode)((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode)o.@PretreatmentOverlap);
                // Write3_EnumPretreatmentOverlapMode throws for any value that has no mapped name.
                // In that case serialization stops partway, after the elements already written.
                string xmlName = Write3_EnumPretreatmentOverlapMode(enumValue);
                WriteElementString(@"PretreatmentOverlap", @"", xmlName);
            }
            {
                System.Single v = (System.Single)((System.Single)o.@PretreatmentOverlapTime);
                WriteElementStringRaw(@"PretreatmentOverlapTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.String v = (System.String)((System.String)o.@RinseSolutionName);
                WriteElementString(@"RinseSolutionName", @"", v);
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@UseAirGapVolume);
                WriteElementStringRaw(@"UseAirGapVolume", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@AirGapVolume);
                WriteElementStringRaw(@"AirGapVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@CheckRackInAnalysis);
                WriteElementStringRaw(@"CheckRackInAnalysis", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType enumValue = (global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType)((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType)o.@RackPlateL);
                // Both rack plates share Write4_EnumPlateType. The left and right values differ
                // only in the element name, RackPlateL or RackPlateR.
                string xmlName = Write4_EnumPlateType(enumValue);
                WriteElementString(@"RackPlateL", @"", xmlName);
            }
            {
                global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType enumValue = (global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType)((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPlateType)o.@RackPlateR);
                string xmlName = Write4_EnumPlateType(enumValue);
                WriteElementString(@"RackPlateR", @"", xmlName);
            }
            {
                System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = (System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)o.@TimeProgram);
                // A null list writes no TimeProgram element at all. An empty list still writes an
                // empty TimeProgram wrapper, so the two cases can be told apart in the output.
                if (timeProgram != null) {
                    // The wrapper element has no object attached, so it is closed with the
                    // parameterless WriteEndElement further down.
                    WriteStartElement(@"TimeProgram", @"", null, false);
                    // Count is read through ICollection on each pass. Indexing by position keeps
                    // the XML order the same as the list order, e.g. entries at 0, 1, 2 become the
                    // first, second and third TimeProgramData children.
                    for (int index = 0; index < ((System.Collections.ICollection)timeProgram).Count; index++) {
                        // isNullable is true here, so a null entry in the list is written as a nil
                        // TimeProgramData element instead of being dropped. That keeps the
                        // positions of the other entries intact.
                        Write209_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)timeProgram[index]), true, false);
                    }
                    // Closes the TimeProgram wrapper before the remaining settings are written, so
                    // the elements after it are siblings of TimeProgram, not children.
                    WriteEndElement();
                }
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@ExecuteSamplerPurge);
                WriteElementStringRaw(@"ExecuteSamplerPurge", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode enumValue = (global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode)((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode)o.@PretreatMode);
                // PretreatMode decides which of the following Pretreat groups applies, but all
                // groups are written whatever its value.
                string xmlName = Write210_EnumPretreatMode(enumValue);
                WriteElementString(@"PretreatMode", @"", xmlName);
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Dilution_SourceMode);
                WriteElementStringRaw(@"Pretreat_Dilution_SourceMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Dilution_SourceTray);
                WriteElementStringRaw(@"Pretreat_Dilution_SourceTray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Dilution_SourceVial);
                WriteElementStringRaw(@"Pretreat_Dilution_SourceVial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            // Like RinseMode, this value is formatted by whichever XmlConvert.ToString overload
            // matches the member's declared type, with no cast first.
            WriteElementStringRaw(@"Pretreat_Dilution_SourceOffset", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Dilution_SourceOffset));
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Dilution_DiluentTray);
                WriteElementStringRaw(@"Pretreat_Dilution_DiluentTray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Dilution_DiluentVial);
                WriteElementStringRaw(@"Pretreat_Dilution_DiluentVial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            // Both dilution values that follow are formatted by the overload matching their own
            // declared types. The text form therefore depends on those types, not on a cast in
            // this method.
            WriteElementStringRaw(@"Pretreat_Dilution_DilutionTotalVolume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Dilution_DilutionTotalVolume));
            WriteElementStringRaw(@"Pretreat_Dilution_DilutionFactor", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Dilution_DilutionFactor));
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Dilution_MixingCount);
                WriteElementStringRaw(@"Pretreat_Dilution_MixingCount", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Dilution_MixingVolume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Dilution_MixingVolume));
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Dilution_UseMixingUpperAir);
                WriteElementStringRaw(@"Pretreat_Dilution_UseMixingUpperAir", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_Dilution_MixingWaitTime);
                WriteElementStringRaw(@"Pretreat_Dilution_MixingWaitTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.String v = (System.String)((System.String)o.@Pretreat_Dilution_Comment);
                // Free-text comments use the escaping writer, so user text containing markup
                // characters stays well-formed.
                WriteElementString(@"Pretreat_Dilution_Comment", @"", v);
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Reagent_SourceMode);
                WriteElementStringRaw(@"Pretreat_Reagent_SourceMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_SourceTray);
                WriteElementStringRaw(@"Pretreat_Reagent_SourceTray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_SourceVial);
                WriteElementStringRaw(@"Pretreat_Reagent_SourceVial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Reagent_SourceOffset", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_SourceOffset));
            WriteElementStringRaw(@"Pretreat_Reagent_SourceVolume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_SourceVolume));
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Reagent_Reagent1Use);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Use", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent1Tray);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Tray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent1Vial);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Vial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Reagent_Reagent1Volume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_Reagent1Volume));
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Reagent_Reagent2Use);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Use", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent2Tray);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Tray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent2Vial);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Vial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Reagent_Reagent2Volume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_Reagent2Volume));
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Reagent_Reagent3Use);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Use", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent3Tray);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Tray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_Reagent3Vial);
                WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Vial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Reagent_Reagent3Volume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_Reagent3Volume));
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_Reagent_MixingCount);
                WriteElementStringRaw(@"Pretreat_Reagent_MixingCount", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            WriteElementStringRaw(@"Pretreat_Reagent_MixingVolume", @"", System.Xml.XmlConvert.ToString(o.@Pretreat_Reagent_MixingVolume));
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_Reagent_UseMixingUpperAir);
                WriteElementStringRaw(@"Pretreat_Reagent_UseMixingUpperAir", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_Reagent_MixingWaitTime);
                WriteElementStringRaw(@"Pretreat_Reagent_MixingWaitTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.String v = (System.String)((System.String)o.@Pretreat_Reagent_Comment);
                WriteElementString(@"Pretreat_Reagent_Comment", @"", v);
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_CoInjection_UseAdvancedSetting);
                WriteElementStringRaw(@"Pretreat_CoInjection_UseAdvancedSetting", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_CoInjection_ReagentTray);
                WriteElementStringRaw(@"Pretreat_CoInjection_ReagentTray", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_CoInjection_ReagentVial);
                WriteElementStringRaw(@"Pretreat_CoInjection_ReagentVial", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Boolean v = (System.Boolean)((System.Boolean)o.@Pretreat_CoInjection_UseSourceVolume);
                WriteElementStringRaw(@"Pretreat_CoInjection_UseSourceVolume", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_CoInjection_ReagentVolume);
                WriteElementStringRaw(@"Pretreat_CoInjection_ReagentVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming enumValue = (global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming)((global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming)o.@Pretreat_CoInjection_InjectionTiming);
                // Write211_EnumCoInjectionTiming maps the timing to one of three fixed names, or
                // throws if the value is not one of them.
                string xmlName = Write211_EnumCoInjectionTiming(enumValue);
                WriteElementString(@"Pretreat_CoInjection_InjectionTiming", @"", xmlName);
            }
            {
                System.String v = (System.String)((System.String)o.@Pretreat_CoInjection_VialSettings);
                // VialSettings is written as one escaped string. Any structure inside it is not
                // expanded into elements here.
                WriteElementString(@"Pretreat_CoInjection_VialSettings", @"", v);
            }
            {
                System.Int32 v = (System.Int32)((System.Int32)o.@Pretreat_CoInjection_MixingCount);
                WriteElementStringRaw(@"Pretreat_CoInjection_MixingCount", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)v)));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_CoInjection_MixingVolume);
                WriteElementStringRaw(@"Pretreat_CoInjection_MixingVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_CoInjection_MixingWaitTime);
                WriteElementStringRaw(@"Pretreat_CoInjection_MixingWaitTime", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.Single v = (System.Single)((System.Single)o.@Pretreat_CoInjection_AirGapVolume);
                WriteElementStringRaw(@"Pretreat_CoInjection_AirGapVolume", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            {
                System.String v = (System.String)((System.String)o.@Pretreat_CoInjection_Comment);
                WriteElementString(@"Pretreat_CoInjection_Comment", @"", v);
            }
            // Passing o pairs this with the WriteStartElement(n, ns, o, ...) call at the top of
            // the method. Skipping it would leave the element open and produce XML that is not
            // well-formed.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each named EnumCoInjectionTiming value to an element text that matches the member
        /// name. The method never returns null: any unnamed value ends in the exception in the
        /// default branch.
        /// </summary>
        string Write211_EnumCoInjectionTiming(global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.@BeforeSample: s = @"BeforeSample"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.@AfterSample: s = @"AfterSample"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.@BeforeAfterSample: s = @"BeforeAfterSample"; break;
                // The numeric value is widened to Int64 and formatted with the invariant culture.
                // For example, a cast value of 7 produces the text 7 in the exception message
                // whatever the current locale is.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming");
            }
            return s;
        }
        
        /// <summary>
        /// Five named pretreat modes map to their own names as XML text. Any other numeric value,
        /// such as one produced by a cast, throws.
        /// </summary>
        string Write210_EnumPretreatMode(global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode.@Standard: s = @"Standard"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode.@Program: s = @"Program"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode.@Dilution: s = @"Dilution"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode.@Reagent: s = @"Reagent"; break;
                case global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode.@CoInjection: s = @"CoInjection"; break;
                // As with the other enum writers, the exception reports the raw number and the
                // full type name, so the message shows which enum and which value could not be
                // mapped.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatMode");
            }
            return s;
        }
        
        /// <summary>
        /// Writes one time-program step as its Time, its Command and its Comment, in that order,
        /// inside an element named n.
        /// </summary>
        void Write209_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-type rule as Write212_MethodData: without xsi:type, only an object whose
            // runtime type is exactly TimeProgramData is accepted.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            {
                System.Single v = (System.Single)((System.Single)o.@Time);
                // Time is a float widened to double before formatting, so the same extra digits
                // can appear here as in the method settings, e.g. 0.1f.
                WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)v));
            }
            // Command is written under the element name Command with isNullable and needType both
            // false, through the command writer.
            Write208_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.CommandBase)o.@Command), false, false);
            {
                System.String v = (System.String)((System.String)o.@Comment);
                WriteElementString(@"Comment", @"", v);
            }
            // Closes the TimeProgramData element. Each step is therefore fully closed before the
            // loop in Write212_MethodData writes the next one.
            WriteEndElement(o);
        }
    }
}
