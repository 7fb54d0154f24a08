/*
 * Turns an oven configuration object into an XML document whose root element is named
 * CombinedOvenConfig, using the framework's XmlSerializationWriter base. The public entry point
 * starts the document and writes a nil-marked root for a null object. Otherwise it passes the
 * object to the ConfigData writer. That writer puts Version in an attribute, then writes each
 * property as a child element in a fixed order. It hands the nested connection record to its own
 * element writer and turns each enum property into its member name through a switch-based helper.
 * Each enum helper throws for any value outside its listed cases, which stops the write partway.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.ConfigData {
    /// <summary>
    /// The inherited Write* helpers send their output to the base class's underlying XmlWriter, so
    /// that writer must be set before the entry point is called.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        public void Write9_CombinedOvenConfig(object o) {
            WriteStartDocument();
            if (o == null) {
                // A null root still gives a well-formed document: an empty CombinedOvenConfig
                // element marked with xsi:nil.
                WriteNullTagLiteral(@"CombinedOvenConfig", @"");
                return;
            }
            // Marks the next element as the document root, so the base class can write its
            // namespace declarations on it.
            TopLevelElement();
            // The cast throws InvalidCastException for an object that is not a ConfigData. With
            // needType false, an instance of a class derived from ConfigData is rejected in the
            // writer below.
            Write8_ConfigData(@"CombinedOvenConfig", @"", ((global::Calvetix.LCDriver.LC2030.Oven.ConfigData)o), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. For a null object, isNullable picks
        /// between a nil element and no output at all. needType adds an xsi:type attribute and lets
        /// derived types through.
        /// </summary>
        void Write8_ConfigData(string n, string ns, global::Calvetix.LCDriver.LC2030.Oven.ConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The check is for the exact type, so a subclass instance throws here unless needType
            // is true.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Oven.ConfigData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // XmlConvert formats the float culture-invariantly, so 1.5 is written as 1.5 even
            // where the locale uses a decimal comma.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((float)((float)o.@Version)));
            // WriteElementString writes nothing for a null string, so a null SerialNumber leaves
            // out the element instead of writing an empty one.
            WriteElementString(@"SerialNumber", @"", ((global::System.String)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((global::System.String)o.@ROMVersion));
            // The Raw variant writes the text without escaping, which suits XmlConvert's fixed
            // output of true or false.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@DemoMode)));
            // The enum is written by member name, so EnumComponentID.OVEN becomes the element text
            // OVEN, not its number.
            WriteElementString(@"Type", @"", Write3_EnumComponentID(o.@Type));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@HasDeviceConfig)));
            // Because isNullable is false, a null ConnectionInfo produces no ConnectionInfo
            // element at all rather than a nil one.
            Write4_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write5_EnumIntegratedLCModel(o.@Model));
            WriteElementString(@"ModelName", @"", ((global::System.String)o.@ModelName));
            WriteElementString(@"ModelShortName", @"", ((global::System.String)o.@ModelShortName));
            WriteElementString(@"ModulePort", @"", Write6_EnumModulePort(o.@ModulePort));
            WriteElementStringRaw(@"Valve_Installed", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@Valve_Installed)));
            WriteElementString(@"Valve_Type", @"", Write7_EnumOvenValvePositionType(o.@Valve_Type));
            WriteElementString(@"Valve_SerialNumber", @"", ((global::System.String)o.@Valve_SerialNumber));
            WriteElementStringRaw(@"UseColumnSettings", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@UseColumnSettings)));
            WriteElementString(@"Column1_Nickname", @"", ((global::System.String)o.@Column1_Nickname));
            WriteElementString(@"Column2_Nickname", @"", ((global::System.String)o.@Column2_Nickname));
            WriteElementString(@"Column3_Nickname", @"", ((global::System.String)o.@Column3_Nickname));
            WriteElementString(@"Column4_Nickname", @"", ((global::System.String)o.@Column4_Nickname));
            WriteElementString(@"Column5_Nickname", @"", ((global::System.String)o.@Column5_Nickname));
            WriteElementString(@"Column6_Nickname", @"", ((global::System.String)o.@Column6_Nickname));
            // Written culture-invariantly through XmlConvert, so a value of -3 becomes the text
            // -3.
            WriteElementStringRaw(@"SystemCheck_RotaryValveRotations", @"", System.Xml.XmlConvert.ToString((int)((int)o.@SystemCheck_RotaryValveRotations)));
            // Closes the element opened by WriteStartElement above, after every child has been
            // written.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the three valve types to their names. Any other value, such as an undefined integer
        /// cast to the enum, ends in the exception below.
        /// </summary>
        string Write7_EnumOvenValvePositionType(global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.None: s = @"None"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.TwoPositionValve: s = @"TwoPositionValve"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.SixPositionValve: s = @"SixPositionValve"; break;
                // The bad value is widened to long and formatted invariantly for the exception
                // message, along with the full enum type name.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the four port members to their single-letter names. An undefined port value throws
        /// rather than writing an empty element.
        /// </summary>
        string Write6_EnumModulePort(global::Calvetix.LCDriver.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Each listed model is written as the exact text of its member name. A model member with
        /// no case here makes serialization throw for that value.
        /// </summary>
        string Write5_EnumIntegratedLCModel(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Uses the same null, type-check and element pattern as the ConfigData writer. Here Type
        /// is a plain string copied as is, not an enum.
        /// </summary>
        void Write4_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
            WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
            // The bool goes through XmlConvert, so the element holds true or false.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@SharedPort)));
            WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
            WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each component identifier to the text of its member name. An identifier with no
        /// case here throws instead of being written.
        /// </summary>
        string Write3_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// The base class requires this override. It registers no callbacks, so no custom per-type
        /// writers are involved.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
