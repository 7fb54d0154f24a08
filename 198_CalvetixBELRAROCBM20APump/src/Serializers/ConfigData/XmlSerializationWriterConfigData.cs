/*
 * Turns a pump ConfigData object graph into XML using the output helpers of
 * XmlSerializationWriter. Write10_PumpConfig is the entry point: it starts the document and then
 * writes either a nil PumpConfig element or hands the object to Write9_ConfigData.
 * Write9_ConfigData writes a Version attribute and then the child elements in a fixed sequence,
 * passing the nested ConnectionInfo and each ModuleConfigData list item to their own writer
 * methods. Fields of enum type go through small switch methods that map each known member to its
 * XML text and throw on any other numeric value. The order of the calls is the order of the
 * elements in the output.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.ConfigData {
    /// <summary>
    /// Everything that produces output is inherited from XmlSerializationWriter, so the methods
    /// here only choose which elements and attributes appear, their names, and their sequence.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// The whole object is passed as object and cast to ConfigData below, so an argument of
        /// another type fails at the cast with an InvalidCastException rather than the serializer's
        /// unknown-type exception.
        /// </summary>
        public void Write10_PumpConfig(object o) {
            WriteStartDocument();
            // A null root still yields a document: a single PumpConfig element marked nil, and
            // nothing else.
            if (o == null) {
                WriteNullTagLiteral("PumpConfig", "");
                return;
            }
            // Flags the next element as the document's top-level element, so it has to come right
            // before the call that writes PumpConfig.
            TopLevelElement();
            // isNullable is true but o is known to be non-null here, and needType false means the
            // exact-type check in Write9_ConfigData applies.
            Write9_ConfigData("PumpConfig", "", ((global::Calvetix.BELRARO.CBM20A.Pump.ConfigData)o), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace; isNullable decides whether a null value
        /// becomes a nil element or is left out entirely; needType adds an xsi:type attribute
        /// instead of requiring the exact type.
        /// </summary>
        private void Write9_ConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Pump.ConfigData o, bool isNullable, bool needType) {
            if (((object)o) == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without an xsi:type attribute a derived instance could not be told apart in the
            // output, so only an object whose runtime type is exactly ConfigData is accepted; a
            // subclass instance throws here.
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.Pump.ConfigData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Opens the element; every attribute must be written before the first child element
            // below, because writing child content closes the start tag.
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType("ConfigData", "");
            }
            // Version is the only attribute on ConfigData and is written first for that reason;
            // moving it after any WriteElementString call would no longer put it on this start
            // tag.
            WriteAttribute("Version", "", ((string)(System.Xml.XmlConvert.ToString(o.@Version))));
            // XmlConvert.ToString produces culture-invariant text, so the raw variant can write
            // the value directly without escaping.
            WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(o.@DemoMode));
            // The enum goes through its switch mapper, which throws for values that are not named
            // members, so one bad Type value aborts the whole document.
            WriteElementString("Type", "", this.Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)(o.@Type))));
            WriteElementStringRaw("HasDeviceConfig", "", System.Xml.XmlConvert.ToString(o.@HasDeviceConfig));
            // isNullable is false here, so a null ConnectionInfo leaves out the ConnectionInfo
            // element instead of writing a nil one.
            this.Write3_ConnectionInfo("ConnectionInfo", "", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)(o.@ConnectionInfo)), false, false);
            WriteElementString("ModelName", "", ((string)(o.@ModelName)));
            // OperationMode and SystemPumpMode share the PumpMode mapper, so both accept the same
            // five names.
            WriteElementString("OperationMode", "", this.Write4_PumpMode(((global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode)(o.@OperationMode))));
            WriteElementString("SystemPumpMode", "", this.Write4_PumpMode(((global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode)(o.@SystemPumpMode))));
            // The list is written flat: each item becomes its own ModuleConfig sibling directly
            // inside ConfigData, with no wrapping list element. With two modules, two ModuleConfig
            // elements appear between SystemPumpMode and FastLC; a null or empty list writes
            // nothing there.
            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData> a__moduleconfigdatalist = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData>)(o.@ModuleConfigDataList));
            if ((a__moduleconfigdatalist != null)) {
                for (int ia__moduleconfigdatalist = 0; (ia__moduleconfigdatalist < ((int)(((System.Collections.ICollection)(a__moduleconfigdatalist)).Count))); ia__moduleconfigdatalist = (ia__moduleconfigdatalist + 1)) {
                    // Items are passed with isNullable false, so a null entry in the list is
                    // skipped without a trace in the output.
                    this.Write8_ModuleConfigData("ModuleConfig", "", ((global::Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)(a__moduleconfigdatalist[((int)(ia__moduleconfigdatalist))])), false, false);
                }
            }
            WriteElementStringRaw("FastLC", "", System.Xml.XmlConvert.ToString(o.@FastLC));
            WriteElementStringRaw("PressureUnit", "", System.Xml.XmlConvert.ToString(o.@PressureUnit));
            WriteElementStringRaw("Attribute_ContainAutosampler", "", System.Xml.XmlConvert.ToString(o.@Attribute_ContainAutosampler));
            WriteElementStringRaw("Attribute_AutosamplerIsDirectInjection", "", System.Xml.XmlConvert.ToString(o.@Attribute_AutosamplerIsDirectInjection));
            // Closes the ConfigData element after its last child,
            // Attribute_AutosamplerIsDirectInjection.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Follows the same null and exact-type rules as Write9_ConfigData, applied to one module
        /// entry.
        /// </summary>
        private void Write8_ModuleConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData o, bool isNullable, bool needType) {
            if (((object)o) == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType("ModuleConfigData", "");
            }
            // Model, ModulePort and Valve_Model each go through their own enum mapper, and any of
            // them can throw on an unnamed value.
            WriteElementString("Model", "", this.Write5_EnumPumpType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)(o.@Model))));
            WriteElementString("ModelName", "", ((string)(o.@ModelName)));
            WriteElementString("ModulePort", "", this.Write6_EnumModulePort(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort)(o.@ModulePort))));
            WriteElementString("SerialNumber", "", ((string)(o.@SerialNumber)));
            WriteElementString("ROMVersion", "", ((string)(o.@ROMVersion)));
            WriteElementString("UnitID", "", ((string)(o.@UnitID)));
            // FlowChannelValveType is written through XmlConvert rather than an enum mapper, so
            // its text is whatever XmlConvert.ToString produces for the property's type.
            WriteElementStringRaw("FlowChannelValveType", "", System.Xml.XmlConvert.ToString(o.@FlowChannelValveType));
            WriteElementStringRaw("ValveInstalled", "", System.Xml.XmlConvert.ToString(o.@ValveInstalled));
            WriteElementString("Valve_Model", "", this.Write7_EnumSolenoidValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType)(o.@Valve_Model))));
            // The Valve_ elements are always written in sequence, whatever ValveInstalled holds,
            // since nothing here checks it first.
            WriteElementString("Valve_SerialNumber", "", ((string)(o.@Valve_SerialNumber)));
            WriteElementString("Valve_UnitID", "", ((string)(o.@Valve_UnitID)));
            WriteElementStringRaw("Valve_MobilePhaseMixingEnabled", "", System.Xml.XmlConvert.ToString(o.@Valve_MobilePhaseMixingEnabled));
            WriteElementStringRaw("SystemCheck_TotalDeliveredVolume", "", System.Xml.XmlConvert.ToString(o.@SystemCheck_TotalDeliveredVolume));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each of the eight named members to its own name. Any other value, for example an
        /// integer cast to the enum, reaches the default branch and throws.
        /// </summary>
        private string Write7_EnumSolenoidValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@None:
                    s = "None";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@LPGEUnit:
                    s = "LPGEUnit";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10AL:
                    s = "FCV10AL";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10ALvp:
                    s = "FCV10ALvp";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11AL:
                    s = "FCV11AL";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11ALS:
                    s = "FCV11ALS";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV15AL:
                    s = "FCV15AL";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@RSV30A:
                    s = "RSV30A";
                    break;
                default:
                    // The value is widened to long and formatted with the invariant culture, so
                    // the exception message shows the raw number the same way on every machine.
                    throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType");
            }
            return s;
        }
        
        /// <summary>
        /// Accepts only the four ports A to D; any other numeric value throws.
        /// </summary>
        private string Write6_EnumModulePort(global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@A:
                    s = "A";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@B:
                    s = "B";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@C:
                    s = "C";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@D:
                    s = "D";
                    break;
                default:
                    throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Unknown is a named member and is written as the text "Unknown"; only values outside the
        /// four names throw.
        /// </summary>
        private string Write5_EnumPumpType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@Unknown:
                    s = "Unknown";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC30AD:
                    s = "LC30AD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AD:
                    s = "LC20AD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AT:
                    s = "LC20AT";
                    break;
                default:
                    throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType");
            }
            return s;
        }
        
        /// <summary>
        /// Used for both pump mode fields of ConfigData, mapping the five modes to their names.
        /// </summary>
        private string Write4_PumpMode(global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.@ISO:
                    s = "ISO";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.@BGE:
                    s = "BGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.@TGE:
                    s = "TGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.@LPGE:
                    s = "LPGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.@BGEx2:
                    s = "BGEx2";
                    break;
                default:
                    throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.PumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Uses the same null, nil and exact-type rules as the other object writers; ConfigData
        /// calls it with both flags false.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if (((object)o) == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType("ConnectionInfo", "");
            }
            // The five children are written in this sequence, and SharedPort is the only one that
            // goes through XmlConvert.
            WriteElementString("Address", "", ((string)(o.@Address)));
            WriteElementString("Details", "", ((string)(o.@Details)));
            WriteElementStringRaw("SharedPort", "", System.Xml.XmlConvert.ToString(o.@SharedPort));
            WriteElementString("SubAddress", "", ((string)(o.@SubAddress)));
            WriteElementString("Type", "", ((string)(o.@Type)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Shares the names ISO, BGE, TGE and LPGE with PumpMode but is a separate enum with its
        /// own mapping of fourteen members; a value valid as a PumpMode is not thereby valid here.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD:
                    s = "AD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO:
                    s = "ISO";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE:
                    s = "BGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE:
                    s = "TGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE:
                    s = "LPGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP:
                    s = "BINPUMP";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER:
                    s = "SAMPLER";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN:
                    s = "OVEN";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV:
                    s = "UV";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF:
                    s = "RF";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON:
                    s = "SYSCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON:
                    s = "SUBCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB:
                    s = "SUBCONB";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA:
                    s = "PDA";
                    break;
                default:
                    throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Left empty, so this writer registers no callbacks with the base class.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
