/*
 * Turns an autosampler configuration object into an XML document whose root element is
 * SamplerConfig, using the XmlSerializationWriter base, which owns the output writer.
 * Write12_SamplerConfig is the entry point and hands the object to Write11_ConfigData. That method
 * writes each setting as a child element in a fixed order, passes nested objects to the connection
 * and needle-stroke writers, and turns enum values into text through the small string mappers.
 * Each object writer checks for null and for an exact runtime type before it writes anything, and
 * each enum mapper throws on any value it does not list.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Globalization;
using Calvetix.BELRARO.CBM20A.Autosampler;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.ConfigData {
    

    /// <summary>
    /// Each object writer passes the object itself to WriteStartElement and closes with
    /// WriteEndElement(o), so the base class can track which objects are open. Start and end calls
    /// must stay paired, or the element nesting and that tracking fall out of step.
    /// </summary>
    public class XmlSerializationWriterConfigData : XmlSerializationWriter {
        /// <summary>
        /// Entry point. The document is started before the null check, so even a null argument
        /// yields a complete document.
        /// </summary>
        public void Write12_SamplerConfig(object o) {
            WriteStartDocument();
            // A null configuration is written as an empty SamplerConfig root marked nil, not as an
            // empty document.
            if (o == null) {
                WriteNullTagLiteral(@"SamplerConfig", @"");
                return;
            }
            // Marks the next element as top-level so the base writes its namespace declarations on
            // the root element.
            TopLevelElement();
            // isNullable is true only here at the root, and needType is false, so the object must
            // be exactly ConfigData: a derived type throws instead of getting an xsi:type.
            Write11_ConfigData(@"SamplerConfig", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData)o), true, false);
        }

        /// <summary>
        /// n and ns name the element. isNullable decides whether null writes a nil element or
        /// nothing at all. needType, when true, adds an xsi:type attribute and skips the exact-type
        /// check. Child elements appear in the order of the calls below, so reordering them changes
        /// the document layout.
        /// </summary>
        void Write11_ConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData o, bool isNullable, bool needType) {
            // Every caller shown passes isNullable true here, so a null at this point writes a nil
            // element. The return still skips the rest.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a declared xsi:type, only the exact type can be described, so a subclass is
            // rejected rather than written as if it were the base type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is an attribute, so it must be written right after the start tag and before
            // any child element.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Version)));
            // The Raw variant writes the text without escaping. That is enough here because
            // XmlConvert produces plain invariant text such as "true" or "false", whatever the
            // current culture.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DemoMode)));
            // The enum mapper throws on an unlisted value. By then the start tag, the Version
            // attribute and the earlier children are already in the output, so a failure leaves a
            // partial document.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.@Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@HasDeviceConfig)));
            // isNullable is false, so a null ConnectionInfo leaves out the element entirely rather
            // than writing a nil marker.
            Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write4_EnumSamplerType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType)o.@Model)));
            // The base writes nothing for a null string, so a null ModelName or any null string
            // below simply has no element.
            WriteElementString(@"ModelName", @"", ((global::System.String)o.@ModelName));
            WriteElementString(@"SerialNumber", @"", ((global::System.String)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((global::System.String)o.@ROMVersion));
            WriteElementString(@"UnitID", @"", ((global::System.String)o.@UnitID));
            WriteElementStringRaw(@"UseRackChanger", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseRackChanger)));
            WriteElementString(@"RackChanger_Model", @"", Write5_RackChangerType(((global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType)o.@RackChanger_Model)));
            WriteElementString(@"RackChanger_ModelName", @"", ((global::System.String)o.@RackChanger_ModelName));
            WriteElementString(@"RackChanger_SerialNumber", @"", ((global::System.String)o.@RackChanger_SerialNumber));
            WriteElementString(@"RackChanger_ROMVersion", @"", ((global::System.String)o.@RackChanger_ROMVersion));
            WriteElementString(@"RackChanger_UnitID", @"", ((global::System.String)o.@RackChanger_UnitID));
            WriteElementStringRaw(@"SynchronizeInjectionWithExternalInput", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SynchronizeInjectionWithExternalInput)));
            WriteElementString(@"InjectionType", @"", Write6_EnumInjectionType(((global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType)o.@InjectionType)));
            // XmlConvert formats doubles in invariant form. For example, 0.5 becomes "0.5" even
            // where the culture uses a comma, and infinity becomes "INF".
            WriteElementStringRaw(@"MaximumInjectionVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@MaximumInjectionVolume)));
            WriteElementStringRaw(@"ValveLoopVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ValveLoopVolume)));
            WriteElementStringRaw(@"NeedleLoopVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@NeedleLoopVolume)));
            // MTPWellType and RackOrder are written as plain integers, not mapped to names.
            WriteElementStringRaw(@"MTPWellType", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@MTPWellType)));
            WriteElementStringRaw(@"RackOrder", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@RackOrder)));
            WriteElementStringRaw(@"RinsePumpOption", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)(o.@RinsePumpOption)));
            // A null table is left out, because isNullable is false. The four stack tables below
            // share one writer and differ only in element name, so they must stay in this order to
            // be told apart by position.
            Write8_NeedleStrokeRackData(@"NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData)o.@NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackA_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData)o.@StackA_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackB_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData)o.@StackB_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackC_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData)o.@StackC_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackD_NeedleStrokeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData)o.@StackD_NeedleStrokeTable), false, false);
            WriteElementStringRaw(@"SystemCheck_Injections", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_Injections)));
            WriteElementStringRaw(@"SystemCheck_HighPressureValveRotations", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_HighPressureValveRotations)));
            WriteElementStringRaw(@"SystemCheck_HighPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_HighPressureValveStatorUsed)));
            WriteElementStringRaw(@"SystemCheck_LowPressureValveRotations", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_LowPressureValveRotations)));
            WriteElementStringRaw(@"SystemCheck_LowPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_LowPressureValveStatorUsed)));
            WriteElementStringRaw(@"SystemCheck_RinsePumpOperatingTime", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SystemCheck_RinsePumpOperatingTime)));
            WriteElementStringRaw(@"Attribute_RackChangerInstalled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@Attribute_RackChangerInstalled)));
            // Closes ConfigData and releases the object from the base's open-object tracking.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a stack table as a NeedleStrokeData wrapper holding one StackNeedleStroke child
        /// per list entry.
        /// </summary>
        void Write10_NeedleStrokeStackData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData o, bool isNullable, bool needType) {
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
            if (needType) WriteXsiType(@"NeedleStrokeStackData", @"");
            {
                global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a = (global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.@NeedleStrokeData);
                // A null list writes no wrapper at all, while an empty list writes an empty
                // NeedleStrokeData element. That lets the two cases be told apart in the output.
                if (a != null) {
                    WriteStartElement(@"NeedleStrokeData", @"", null, false);
                    // Entries are written by index in list order, so the XML order matches the
                    // list order.
                    for (int ia = 0; ia < ((global::System.Collections.ICollection)a).Count; ia++) {
                        // isNullable is true for entries, so a null entry becomes a nil element
                        // and the count is kept. For example, the list [a, null, b] gives three
                        // StackNeedleStroke children, the second one nil.
                        Write9_StackNeedleStroke(@"StackNeedleStroke", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke)a[ia]), true, false);
                    }
                    // The wrapper was opened without an object, so it is closed with the plain
                    // overload.
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one stack entry as its RackCode integer followed by its NeedleStroke double.
        /// </summary>
        void Write9_StackNeedleStroke(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o, bool isNullable, bool needType) {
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
            if (needType) WriteXsiType(@"StackNeedleStroke", @"");
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@NeedleStroke)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Same wrapper-and-entries layout as the stack table, but the entries are RackNeedleStroke
        /// children, written by Write7_RackNeedleStroke.
        /// </summary>
        void Write8_NeedleStrokeRackData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData o, bool isNullable, bool needType) {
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
            {
                global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a = (global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.@NeedleStrokeData);
                // As with the stack table, a null list omits the wrapper and an empty list gives
                // an empty one.
                if (a != null) {
                    WriteStartElement(@"NeedleStrokeData", @"", null, false);
                    for (int ia = 0; ia < ((global::System.Collections.ICollection)a).Count; ia++) {
                        // Null entries become nil RackNeedleStroke elements, so positions are
                        // kept.
                        Write7_RackNeedleStroke(@"RackNeedleStroke", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke)a[ia]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one rack entry with the same two fields as a stack entry, under its own element
        /// name.
        /// </summary>
        void Write7_RackNeedleStroke(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o, bool isNullable, bool needType) {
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

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RackNeedleStroke", @"");
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@NeedleStroke)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each listed member to its own name as text. Any other value, such as one cast from
        /// an integer outside the enum, throws with that number in invariant text; for example, 7
        /// is reported as "7".
        /// </summary>
        string Write6_EnumInjectionType(global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType.@Direct: s = @"Direct"; break;
                case global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType.@Loop: s = @"Loop"; break;
                default: throw CreateInvalidEnumValueException(((System.Int32)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType");
            }
            
            return s;
        }

        /// <summary>
        /// Only one member is listed, so any other value of this enum throws.
        /// </summary>
        string Write5_RackChangerType(global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType.@RackChanger: s = @"RackChanger"; break;
                default: throw CreateInvalidEnumValueException(((System.Int32)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType");
            }
            
            return s;
        }

        /// <summary>
        /// Unlike the injection and rack-changer mappers, this one formats an unlisted value
        /// through Int64 for the exception text. The member names are written exactly as they are
        /// declared.
        /// </summary>
        string Write4_EnumSamplerType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL30AC: s = @"SIL30AC"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL30ACMP: s = @"SIL30ACMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL20A: s = @"SIL20A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL20AC: s = @"SIL20AC"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType");
            }
            
            return s;
        }

        /// <summary>
        /// Writes the connection fields as child elements in the order Address, Details,
        /// SharedPort, SubAddress, Type. A null string field is left out.
        /// </summary>
        void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
            WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
            // SharedPort is the only field here that is not a string, so it goes through
            // XmlConvert and the Raw writer.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)(o.@SharedPort)));
            WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
            WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
            WriteEndElement(o);
        }

        /// <summary>
        /// Gives each listed component ID its member name as text. A value that is not listed
        /// throws while the Type element of Write11_ConfigData is being written.
        /// </summary>
        string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA: s = @"PDA"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            
            return s;
        }

        /// <summary>
        /// The base class requires this override. It registers nothing, so only the write methods
        /// above take part in serialization.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

}
