/*
 * Converts an autosampler ConfigData object into XML rooted at a SamplerConfig element, with the
 * XmlSerializationWriter base class doing the element and attribute output. Write12_SamplerConfig
 * starts the document and hands the object to Write11_ConfigData. That method writes Version as an
 * attribute and every other setting as a child element, in a fixed order. It passes nested objects
 * to the ConnectionInfo and needle-stroke writers and turns enum values into text through the
 * string-mapping helpers. Each object writer runs the same steps: null check, exact-type check,
 * start element, optional xsi:type, members, end element. An enum helper throws for any value it
 * does not map, and the exception ends the whole write.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.ConfigData
{
    /// <summary>
    /// Callers use this writer only through Write12_SamplerConfig. The other members have no access
    /// modifier, so they are private and run only inside a document that entry point has started.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter
    {
        public void Write12_SamplerConfig(System.Object o)
        {
            // The document is started before the null check, so a null config still produces a
            // document: a single nil SamplerConfig element rather than empty output.
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"SamplerConfig", @"");
                return;
            }
            // Marks the next element written as the document root.
            TopLevelElement();
            // isNullable is true and needType is false, so the root carries no xsi:type. An
            // instance of a class derived from ConfigData is therefore rejected by the exact-type
            // check in Write11_ConfigData.
            Write11_ConfigData(@"SamplerConfig", @"", ((Calvetix.LCDriver.CBM20A.Autosampler.ConfigData)o), true, false);
        }

        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// writes a nil element or nothing at all. needType adds an xsi:type attribute and skips
        /// the exact-type check.
        /// </summary>
        void Write11_ConfigData(string n, string ns, Calvetix.LCDriver.CBM20A.Autosampler.ConfigData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only the exact ConfigData type is accepted. A derived
            // instance throws an unknown-type exception instead of being written without its extra
            // members.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CBM20A.Autosampler.ConfigData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is the only member written as an attribute. It has to be written right after
            // the start tag and before any child element, because attributes cannot follow element
            // content.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.Version)));
            // WriteElementStringRaw writes the XmlConvert text without escaping. Booleans and
            // numbers only ever render as plain tokens, so this is enough; for example, DemoMode
            // true becomes <DemoMode>true</DemoMode>. String members use WriteElementString
            // instead, so characters such as < and & are escaped.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.DemoMode)));
            // Each enum member goes through its Write*_ helper, which returns the member name as
            // text and throws for any value the helper does not list.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)o.Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.HasDeviceConfig)));
            // isNullable is false here, so a null ConnectionInfo writes no element and the setting
            // is simply absent from the XML, not nil.
            Write3_ConnectionInfo(@"ConnectionInfo", @"", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)o.ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write4_EnumSamplerType(((Calvetix.LCDriver.CommonData.EnumSamplerType)o.Model)));
            WriteElementString(@"ModelName", @"", ((System.String)o.ModelName));
            WriteElementString(@"ModelShortName", @"", ((System.String)o.ModelShortName));
            WriteElementString(@"SerialNumber", @"", ((System.String)o.SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((System.String)o.ROMVersion));
            WriteElementString(@"UnitID", @"", ((System.String)o.UnitID));
            WriteElementStringRaw(@"UseRackChanger", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UseRackChanger)));
            // RackChanger_Model maps only one value; Write5_RackChangerType throws for anything
            // else.
            WriteElementString(@"RackChanger_Model", @"", Write5_RackChangerType(((Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.RackChangerType)o.RackChanger_Model)));
            WriteElementString(@"RackChanger_ModelName", @"", ((System.String)o.RackChanger_ModelName));
            WriteElementString(@"RackChanger_SerialNumber", @"", ((System.String)o.RackChanger_SerialNumber));
            WriteElementString(@"RackChanger_ROMVersion", @"", ((System.String)o.RackChanger_ROMVersion));
            WriteElementString(@"RackChanger_UnitID", @"", ((System.String)o.RackChanger_UnitID));
            WriteElementStringRaw(@"SynchronizeInjectionWithExternalInput", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SynchronizeInjectionWithExternalInput)));
            WriteElementString(@"InjectionType", @"", Write6_EnumInjectionType(((Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType)o.InjectionType)));
            // XmlConvert formats doubles without regard to the current culture, so 2.5 is always
            // written as "2.5" and never with a comma decimal separator.
            WriteElementStringRaw(@"MaximumInjectionVolume", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.MaximumInjectionVolume)));
            WriteElementStringRaw(@"ValveLoopVolume", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.ValveLoopVolume)));
            WriteElementStringRaw(@"NeedleLoopVolume", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.NeedleLoopVolume)));
            WriteElementStringRaw(@"MTPWellType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.MTPWellType)));
            WriteElementStringRaw(@"RackOrder", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackOrder)));
            WriteElementStringRaw(@"RinsePumpOption", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RinsePumpOption)));
            // The rack table and the four stack tables are all written with isNullable false, so a
            // null table leaves its element out entirely.
            Write8_NeedleStrokeRackData(@"NeedleStrokeTable", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData)o.NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackA_NeedleStrokeTable", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData)o.StackA_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackB_NeedleStrokeTable", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData)o.StackB_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackC_NeedleStrokeTable", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData)o.StackC_NeedleStrokeTable), false, false);
            Write10_NeedleStrokeStackData(@"StackD_NeedleStrokeTable", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData)o.StackD_NeedleStrokeTable), false, false);
            // Counters go through the UInt32 overload, so values above int.MaxValue stay exact;
            // for example, 3000000000 is written as "3000000000".
            WriteElementStringRaw(@"SystemCheck_Injections", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.SystemCheck_Injections)));
            WriteElementStringRaw(@"SystemCheck_HighPressureValveRotations", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.SystemCheck_HighPressureValveRotations)));
            WriteElementStringRaw(@"SystemCheck_HighPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.SystemCheck_HighPressureValveStatorUsed)));
            WriteElementStringRaw(@"SystemCheck_LowPressureValveRotations", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.SystemCheck_LowPressureValveRotations)));
            WriteElementStringRaw(@"SystemCheck_LowPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.SystemCheck_LowPressureValveStatorUsed)));
            WriteElementStringRaw(@"SystemCheck_RinsePumpOperatingTime", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.SystemCheck_RinsePumpOperatingTime)));
            WriteElementStringRaw(@"Attribute_RackChangerInstalled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Attribute_RackChangerInstalled)));
            // Closes the ConfigData element opened above with the same object, so the start and
            // end calls stay paired.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a NeedleStrokeStackData element. Its list becomes a NeedleStrokeData wrapper
        /// element holding one StackNeedleStroke child per entry, in list order.
        /// </summary>
        void Write10_NeedleStrokeStackData(string n, string ns, Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"NeedleStrokeStackData", @"");
            {
                System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a = ((System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.NeedleStrokeData);
                // A null list omits the NeedleStrokeData wrapper. An empty list still writes an
                // empty wrapper, so a reader can tell null from empty.
                if (a != null)
                {
                    WriteStartElement(@"NeedleStrokeData", @"", null, false);
                    for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++)
                    {
                        // Entries are written with isNullable true, so a null entry becomes a nil
                        // StackNeedleStroke element and keeps its place. For example, the list
                        // [entry, null] yields two children, the second one nil.
                        Write9_StackNeedleStroke(@"StackNeedleStroke", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke)a[ia]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one stack entry as two child elements: RackCode as an integer and NeedleStroke as
        /// a culture-independent double.
        /// </summary>
        void Write9_StackNeedleStroke(string n, string ns, Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StackNeedleStroke", @"");
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.NeedleStroke)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Has the same shape as the stack writer but for rack entries: a NeedleStrokeData wrapper
        /// holding RackNeedleStroke children.
        /// </summary>
        void Write8_NeedleStrokeRackData(string n, string ns, Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"NeedleStrokeRackData", @"");
            {
                System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a = ((System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.NeedleStrokeData);
                if (a != null)
                {
                    WriteStartElement(@"NeedleStrokeData", @"", null, false);
                    for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++)
                    {
                        // As with stack entries, a null rack entry is written as a nil element
                        // rather than being skipped.
                        Write7_RackNeedleStroke(@"RackNeedleStroke", @"", ((Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke)a[ia]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Uses the same child element names as the stack entry writer, RackCode and NeedleStroke,
        /// under a RackNeedleStroke element.
        /// </summary>
        void Write7_RackNeedleStroke(string n, string ns, Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RackNeedleStroke", @"");
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.NeedleStroke)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Only Direct and Loop are accepted. Any other value, such as an integer cast to the enum,
        /// throws, and the exception message carries that number; for example, (EnumInjectionType)7
        /// produces an exception naming "7" and the enum's full name.
        /// </summary>
        string Write6_EnumInjectionType(Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Direct: s = @"Direct"; break;
                case Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Loop: s = @"Loop"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType");
            }
            return s;
        }

        string Write5_RackChangerType(Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.RackChangerType v)
        {
            System.String s = null;
            // Only the underlying value 0 is mapped, to "RackChanger". The comparison is done on
            // the Int32 value, and any other value throws.
            if (((System.Int32)v) == ((System.Int32)(0))) s = @"RackChanger";
            else
            {
                throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.RackChangerType");
            }
            return s;
        }

        /// <summary>
        /// Unknown is a valid value here and is written as "Unknown" rather than rejected. Only
        /// values outside the listed members throw.
        /// </summary>
        string Write4_EnumSamplerType(Calvetix.LCDriver.CommonData.EnumSamplerType v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumSamplerType.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC: s = @"SIL30AC"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP: s = @"SIL30ACMP"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A: s = @"SIL20A"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC: s = @"SIL20AC"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR: s = @"SIL20AXR"; break;
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR: s = @"SIL20ACXR"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSamplerType");
            }
            return s;
        }

        /// <summary>
        /// Writes the connection fields in a fixed order: Address, Details, SharedPort, SubAddress,
        /// Type. SharedPort is the only non-string field, so it alone is written raw.
        /// </summary>
        void Write3_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((System.String)o.Address));
            WriteElementString(@"Details", @"", ((System.String)o.Details));
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SharedPort)));
            WriteElementString(@"SubAddress", @"", ((System.String)o.SubAddress));
            WriteElementString(@"Type", @"", ((System.String)o.Type));
            WriteEndElement(o);
        }

        /// <summary>
        /// Each listed component ID is written under its own member name. A value not in the switch
        /// throws, which stops the ConfigData write at the Type element.
        /// </summary>
        string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Registers no callbacks, because every type this writer emits is handled by the methods
        /// above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
