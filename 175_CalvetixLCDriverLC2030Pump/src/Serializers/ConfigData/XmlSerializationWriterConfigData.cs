/*
 * Turns one pump configuration object into XML with a root element named CombinedPumpConfig. The
 * public entry method writes the document start and then hands the object to a private element
 * writer. That writer emits the Version attribute and then a fixed sequence of child elements, one
 * per property. Enum properties go through small switch-based helpers that map each value to its
 * member name. The nested connection record goes through its own element writer.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Writes to the XmlWriter held by the base class. All state, including namespace handling and
    /// the output stream, lives there and is shared by every method below.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Accepts object rather than ConfigData so it can be called through a general entry point.
        /// A non-null argument of another type fails at the cast on the last line with an
        /// InvalidCastException.
        /// </summary>
        public void Write11_CombinedPumpConfig(object o) {
            WriteStartDocument();
            // A null root still yields a well-formed document: an empty CombinedPumpConfig element
            // marked with xsi:nil, and nothing else.
            if (o == null) {
                WriteNullTagLiteral("CombinedPumpConfig", @"");
                return;
            }
            // Marks the next element as the document's top level, so the base writer can place
            // namespace declarations on it; it must come before the element is started.
            TopLevelElement();
            // needType is false, so an instance of a type derived from ConfigData is rejected
            // inside the callee rather than written with an xsi:type. isNullable is true but has
            // no effect here, because null was already handled above.
            Write10_ConfigData("CombinedPumpConfig", @"", ((Calvetix.LCDriver.LC2030.Pump.ConfigData)o), true, false);
        }
        
        /// <summary>
        /// n and ns give the element's name and namespace, so the same routine could write a
        /// ConfigData under any element name. isNullable decides whether null produces a nil
        /// element or no output at all. needType decides whether derived types are allowed and an
        /// xsi:type attribute is written.
        /// </summary>
        private void Write10_ConfigData(string n, string ns, Calvetix.LCDriver.LC2030.Pump.ConfigData o, bool isNullable, bool needType) {
            // With isNullable false a null object leaves no trace in the output, not even an empty
            // element.
            if (((object)o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact ConfigData type is accepted when no type annotation is written; a
            // subclass throws, because its extra members would be lost.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.Pump.ConfigData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o);
            // The xsi:type attribute has to be written right after the start tag and before any
            // other attribute or child.
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is the only value written as an attribute, in invariant integer form; for
            // example, 3 becomes Version="3". All other values become child elements, written in
            // the order of the calls below.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Version)));
            WriteElementString(@"SerialNumber", @"", ((global::System.String)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((global::System.String)o.@ROMVersion));
            // Booleans are formatted by XmlConvert as lowercase "true" or "false". The raw variant
            // is used because such text never needs escaping.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DemoMode)));
            // The enum is first turned into its member name; an undefined numeric value throws
            // before anything for this element is written.
            WriteElementString(@"Type", @"", Write3_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)o.@Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@HasDeviceConfig)));
            // isNullable is false here: a null ConnectionInfo is skipped with no element, and the
            // output then goes straight from HasDeviceConfig to Model.
            Write4_ConnectionInfo(@"ConnectionInfo", @"", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write5_EnumIntegratedLCModel(((Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)o.@Model)));
            WriteElementString(@"ModelName", @"", ((global::System.String)o.@ModelName));
            WriteElementString(@"ModelShortName", @"", ((global::System.String)o.@ModelShortName));
            WriteElementString(@"ModulePort", @"", Write6_EnumModulePort(((Calvetix.LCDriver.CommonData.EnumModulePort)o.@ModulePort)));
            WriteElementString(@"PressureUnit", @"", Write7_EnumPressureUnit(((Calvetix.LCDriver.CommonData.EnumPressureUnit)o.@PressureUnit)));
            WriteElementStringRaw(@"ValveInstalled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ValveInstalled)));
            WriteElementString(@"Valve_Model", @"", Write8_EnumSolenoidValveModel(((Calvetix.LCDriver.CommonData.EnumSolenoidValveModel)o.@Valve_Model)));
            WriteElementString(@"Valve_SerialNumber", @"", ((global::System.String)o.@Valve_SerialNumber));
            // The three valve port properties share one enum helper, so each one holds one of the
            // names A to D.
            WriteElementString(@"Valve1_ConnectedPort", @"", Write9_EnumMobilePhasePort(((Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort)o.@Valve1_ConnectedPort)));
            WriteElementString(@"Valve2_ConnectedPort", @"", Write9_EnumMobilePhasePort(((Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort)o.@Valve2_ConnectedPort)));
            WriteElementString(@"Valve3_ConnectedPort", @"", Write9_EnumMobilePhasePort(((Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort)o.@Valve3_ConnectedPort)));
            WriteElementStringRaw(@"Attribute_GradientAdjustmentSupported", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@Attribute_GradientAdjustmentSupported)));
            WriteElementString(@"Channel1_Name", @"", ((global::System.String)o.@Channel1_Name));
            // Doubles go through XmlConvert, which uses invariant culture. For example, 1.5 is
            // written as 1.5 even on a machine whose locale uses a decimal comma, and infinity is
            // written as INF.
            WriteElementStringRaw(@"Channel1_MixerVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Channel1_MixerVolume)));
            WriteElementStringRaw(@"Channel1_DelayVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Channel1_DelayVolume)));
            WriteElementString(@"Channel2_Name", @"", ((global::System.String)o.@Channel2_Name));
            WriteElementStringRaw(@"Channel2_MixerVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Channel2_MixerVolume)));
            WriteElementStringRaw(@"Channel2_DelayVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Channel2_DelayVolume)));
            WriteElementStringRaw(@"SystemCheck_TotalDeliveredVolume", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@SystemCheck_TotalDeliveredVolume)));
            // Closes the ConfigData element. Every child written above sits inside it.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each defined EnumMobilePhasePort member to its own name. The case list has to match
        /// the enum; a member added to the enum but not here throws at write time.
        /// </summary>
        private string Write9_EnumMobilePhasePort(Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.A: s = @"A"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.B: s = @"B"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.C: s = @"C"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.D: s = @"D"; break;
                // The error reports the numeric value, taken as Int64 in invariant culture. For
                // example, a port cast from 9 produces an invalid-enum error that names "9" and
                // the enum type.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort");
            }
            return s;
        }
        
        /// <summary>
        /// Same pattern for valve models: eight named members, and any other value throws.
        /// </summary>
        private string Write8_EnumSolenoidValveModel(Calvetix.LCDriver.CommonData.EnumSolenoidValveModel v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None: s = @"None"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.LPGEUnit: s = @"LPGEUnit"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL: s = @"FCV10AL"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp: s = @"FCV10ALvp"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL: s = @"FCV11AL"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS: s = @"FCV11ALS"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV15AL: s = @"FCV15AL"; break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.RSV30A: s = @"RSV30A"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSolenoidValveModel");
            }
            return s;
        }
        
        /// <summary>
        /// Pressure units are written by member name, such as Unit_MPa, not by number, so the
        /// output does not change if the enum's numeric values are renumbered.
        /// </summary>
        private string Write7_EnumPressureUnit(Calvetix.LCDriver.CommonData.EnumPressureUnit v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf: s = @"Unit_kgf"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi: s = @"Unit_psi"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa: s = @"Unit_MPa"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar: s = @"Unit_bar"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPressureUnit");
            }
            return s;
        }
        
        /// <summary>
        /// The module port helper has the same four letters as the mobile phase helper, but it
        /// works on a different enum type, so the two cannot be merged without changing types.
        /// </summary>
        private string Write6_EnumModulePort(Calvetix.LCDriver.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Covers twenty model members. An enum value outside this list, including a newly added
        /// model, makes the whole write fail.
        /// </summary>
        private string Write5_EnumIntegratedLCModel(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Follows the same null and type rules as the ConfigData writer, with five children
        /// written in fixed order: three strings, then a boolean, then two more strings.
        /// </summary>
        private void Write4_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if (((object)o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // A derived ConnectionInfo is rejected because needType is false at the only call
            // site.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
            WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
            // SharedPort is the only non-string child; it is written raw as "true" or "false".
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SharedPort)));
            WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
            WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Nineteen component identifiers are mapped to their names; any other value throws an
        /// invalid-enum exception.
        /// </summary>
        private string Write3_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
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
        /// The base class requires this override. It is empty because this writer registers no
        /// callbacks for custom types.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
