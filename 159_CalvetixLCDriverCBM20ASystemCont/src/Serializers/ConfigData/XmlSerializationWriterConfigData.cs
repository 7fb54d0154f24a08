/*
 * Turns a system controller ConfigData object into XML with SysconConfig as the root element. The
 * public entry point writes the document start and then hands the object to the ConfigData writer.
 * That writer emits a Version attribute and then one child element per property, in a fixed order.
 * Two nested objects, ConnectionInfo and the installed-device record, are delegated to their own
 * writers. Each enum property is converted to its member name by a switch-based mapper, and that
 * mapper throws on any value it does not list. All output goes through the inherited
 * XmlSerializationWriter state, so elements appear exactly in call order and every start element
 * must be paired with its end element.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using Calvetix.LCDriver.CBM20A.SystemController;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.ConfigData {
    /// <summary>
    /// サブシステムの設定情報をシリアル化するメソッド群
    /// </summary>
    public class XmlSerializationWriterConfigData : XmlSerializationWriter {
        /// <summary>
        /// サブシステムの設定情報をシリアル化するメソッド
        /// </summary>
        /// <param name="o">整列化するサブシステムの設定情報</param>
        public void Write16_SysconConfig(System.Object o) {
                // The document start is written before the null check so that both outcomes, a nil
                // root or a full ConfigData element, produce a well-formed document with the same
                // prologue.
                WriteStartDocument();
                // A null argument still yields a root element: WriteNullTagLiteral writes an empty
                // SysconConfig element marked xsi:nil="true", and nothing else follows.
                if (o == null) {
                    WriteNullTagLiteral(@"SysconConfig", @"");
                    return;
                }
                // Tells the base writer that the next element is the document's top-level element.
                // This call must come before the ConfigData element is opened.
                TopLevelElement();
                // The cast runs before any element is opened, so an argument that is not a
                // ConfigData fails with an InvalidCastException. isNullable is true and needType
                // is false, so the root gets no xsi:type, and a subclass of ConfigData is rejected
                // by the exact type check in the callee.
                Write15_ConfigData(@"SysconConfig", @"", ((global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData)o), true, false);
        }
    
        /// <summary>
        /// Writes one ConfigData as element n. The Version attribute comes first, then the scalar,
        /// string and enum properties, and in between the nested connection and device elements.
        /// The order of the calls below is the element order in the output.
        /// </summary>
        private void Write15_ConfigData(string n, string ns, global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData o, bool isNullable, bool needType) {
            // A null object writes a nil element only when the caller allows it. Otherwise nothing
            // at all is written for it.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact ConfigData type is accepted when no xsi:type is being written. A
            // derived instance throws here, because its extra data could not be described without
            // a type annotation.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData)) throw CreateUnknownTypeException(o);
            // Passing o lets the base writer track which object is currently being written. The
            // WriteEndElement(o) at the end of this method is its required counterpart.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Attributes must be written while the start tag is still open, so Version has to come
            // before the first child element. Moving it further down would fail.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Version)));
            // The Raw variant writes the text without escaping. That is sufficient because
            // XmlConvert renders a Boolean only as "true" or "false".
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.DemoMode)));
            // The enum is written by name, not by number, through its mapper. For example, the
            // SYSCON member becomes the text SYSCON, and an unlisted value throws instead of
            // producing output.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)o.Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.HasDeviceConfig)));
            // Nested objects are passed with isNullable false, so a null ConnectionInfo leaves out
            // the element entirely instead of writing a nil marker.
            Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o.ConnectionInfo), false, false);
            // The installed-device record follows the same rule: when it is null, no
            // InstalledDevice element appears between ConnectionInfo and Model.
            Write12_DeviceInfo(@"InstalledDevice", @"", ((global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo)o.InstalledDevice), false, false);
            WriteElementString(@"Model", @"", Write13_EnumSysconType(((Calvetix.LCDriver.CommonData.EnumSysconType)o.Model)));
            // The plain WriteElementString writes nothing for a null string. A null ModelName,
            // ModelShortName, SerialNumber, ROMVersion or UnitID therefore simply has no element,
            // while an empty string still produces an empty element.
            WriteElementString(@"ModelName", @"", ((System.String)o.ModelName));
            WriteElementString(@"ModelShortName", @"", ((System.String)o.ModelShortName));
            WriteElementString(@"SerialNumber", @"", ((System.String)o.SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((System.String)o.ROMVersion));
            WriteElementString(@"UnitID", @"", ((System.String)o.UnitID));
            // The pump operation mode uses its own mapper, which accepts five members. Its "ISO"
            // text is the same as a ComponentID name, but the enclosing element keeps the two
            // meanings apart.
            WriteElementString(@"PumpOperationMode", @"", Write14_EnumSolventDeliveryMode(((Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode)o.PumpOperationMode)));
            WriteElementStringRaw(@"SystemProtectionEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SystemProtectionEnabled)));
            WriteElementStringRaw(@"TurnOffRelaysOnError", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.TurnOffRelaysOnError)));
            // The cast to Int32 means this property is written as a plain culture-invariant
            // integer, for example -1 becomes "-1", and not as an enum name.
            WriteElementStringRaw(@"FireStartRelayOn", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.FireStartRelayOn)));
            WriteElementStringRaw(@"PressureUnit", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.PressureUnit)));
            WriteElementStringRaw(@"FastLC", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.FastLC)));
            WriteElementStringRaw(@"SystemPMaxMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.SystemPMaxMode)));
            // XmlConvert formats doubles culture-invariantly, so 12.5 is written as "12.5" even
            // under a comma-decimal culture, and infinity becomes "INF".
            WriteElementStringRaw(@"SystemPMaxValue", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.SystemPMaxValue)));
            WriteElementStringRaw(@"SystemPMaxAutoValue", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.SystemPMaxAutoValue)));
            // The four relay settings are each written as integers, in order Relay1 through
            // Relay4.
            WriteElementStringRaw(@"Relay1", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Relay1)));
            WriteElementStringRaw(@"Relay2", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Relay2)));
            WriteElementStringRaw(@"Relay3", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Relay3)));
            WriteElementStringRaw(@"Relay4", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.Relay4)));
            // The four Attribute_ flags close the element as Boolean text. Any element added later
            // would follow them unless the calls are reordered.
            WriteElementStringRaw(@"Attribute_ContainAutosampler", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Attribute_ContainAutosampler)));
            WriteElementStringRaw(@"Attribute_AutosamplerIsDirectInjection", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Attribute_AutosamplerIsDirectInjection)));
            WriteElementStringRaw(@"Attribute_ContainOven", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Attribute_ContainOven)));
            WriteElementStringRaw(@"Attribute_ContainPump", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Attribute_ContainPump)));
            // Closes the ConfigData element and releases o from the base writer's tracking. It
            // must run once for the WriteStartElement call above.
            WriteEndElement(o);
        }
    
        /// <summary>
        /// Maps a solvent delivery mode to its member name. Every value without a case falls to the
        /// default branch.
        /// </summary>
        private string Write14_EnumSolventDeliveryMode(global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE: s = @"LPGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGEx2: s = @"BGEx2"; break;
                // An unlisted value, for example a cast integer 42, throws with "42" formatted
                // invariantly and the enum's full name. Output already written stays partial, so a
                // new enum member needs a case here before it can be serialized.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the controller model enum to its member name, with Unknown accepted as an ordinary
        /// value and not treated as an error.
        /// </summary>
        private string Write13_EnumSysconType(global::Calvetix.LCDriver.CommonData.EnumSysconType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSysconType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSysconType.CBM20A: s = @"CBM20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSysconType.CBM20Alite: s = @"CBM20Alite"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSysconType.CBM40: s = @"CBM40"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSysconType.CBM40lite: s = @"CBM40lite"; break;
                // Any integer outside the five listed members aborts serialization of the Model
                // element and everything after it.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSysconType");
            }
            return s;
        }
    
        /// <summary>
        /// Writes the installed-device record as a flat list of elements grouped by unit. Each unit
        /// gets an _Installed flag and a _Model name, plus extra fields for some units, using the
        /// same null and exact-type rules as the ConfigData writer.
        /// </summary>
        private void Write12_DeviceInfo(string n, string ns, global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // An exact type match is required here too, so a subclass of DeviceInfo throws instead
            // of being written without its extra data.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DeviceInfo", @"");
            // Pumps A to D each write three elements in the same order: the Installed flag, the
            // Model name through the pump mapper, and the FCVType integer.
            WriteElementStringRaw(@"PumpA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.PumpA_Installed)));
            WriteElementString(@"PumpA_Model", @"", Write4_EnumPumpType(((Calvetix.LCDriver.CommonData.EnumPumpType)o.PumpA_Model)));
            WriteElementStringRaw(@"PumpA_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.PumpA_FCVType)));
            WriteElementStringRaw(@"PumpB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.PumpB_Installed)));
            WriteElementString(@"PumpB_Model", @"", Write4_EnumPumpType(((Calvetix.LCDriver.CommonData.EnumPumpType)o.PumpB_Model)));
            WriteElementStringRaw(@"PumpB_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.PumpB_FCVType)));
            WriteElementStringRaw(@"PumpC_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.PumpC_Installed)));
            WriteElementString(@"PumpC_Model", @"", Write4_EnumPumpType(((Calvetix.LCDriver.CommonData.EnumPumpType)o.PumpC_Model)));
            WriteElementStringRaw(@"PumpC_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.PumpC_FCVType)));
            WriteElementStringRaw(@"PumpD_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.PumpD_Installed)));
            WriteElementString(@"PumpD_Model", @"", Write4_EnumPumpType(((Calvetix.LCDriver.CommonData.EnumPumpType)o.PumpD_Model)));
            WriteElementStringRaw(@"PumpD_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.PumpD_FCVType)));
            // The sampler has a single slot, with only an Installed flag and a Model name.
            WriteElementStringRaw(@"Sampler_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.Sampler_Installed)));
            WriteElementString(@"Sampler_Model", @"", Write5_EnumSamplerType(((Calvetix.LCDriver.CommonData.EnumSamplerType)o.Sampler_Model)));
            // Ovens A to D each write Installed, Model, and two valve models, RVL then RVR. Both
            // valve elements share the valve mapper, whose neutral member is None rather than
            // Unknown.
            WriteElementStringRaw(@"OvenA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.OvenA_Installed)));
            WriteElementString(@"OvenA_Model", @"", Write6_EnumOvenType(((Calvetix.LCDriver.CommonData.EnumOvenType)o.OvenA_Model)));
            WriteElementString(@"OvenA_RVL", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenA_RVL)));
            WriteElementString(@"OvenA_RVR", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenA_RVR)));
            WriteElementStringRaw(@"OvenB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.OvenB_Installed)));
            WriteElementString(@"OvenB_Model", @"", Write6_EnumOvenType(((Calvetix.LCDriver.CommonData.EnumOvenType)o.OvenB_Model)));
            WriteElementString(@"OvenB_RVL", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenB_RVL)));
            WriteElementString(@"OvenB_RVR", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenB_RVR)));
            WriteElementStringRaw(@"OvenC_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.OvenC_Installed)));
            WriteElementString(@"OvenC_Model", @"", Write6_EnumOvenType(((Calvetix.LCDriver.CommonData.EnumOvenType)o.OvenC_Model)));
            WriteElementString(@"OvenC_RVL", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenC_RVL)));
            WriteElementString(@"OvenC_RVR", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenC_RVR)));
            WriteElementStringRaw(@"OvenD_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.OvenD_Installed)));
            WriteElementString(@"OvenD_Model", @"", Write6_EnumOvenType(((Calvetix.LCDriver.CommonData.EnumOvenType)o.OvenD_Model)));
            WriteElementString(@"OvenD_RVL", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenD_RVL)));
            WriteElementString(@"OvenD_RVR", @"", Write7_EnumOvenValveModel(((Calvetix.LCDriver.CommonData.EnumOvenValveModel)o.OvenD_RVR)));
            // The detector groups that follow (Uvd, Fld and Rid, each with A and B slots) write
            // only an Installed flag and a Model name. Each group uses its own mapper.
            WriteElementStringRaw(@"UvdA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UvdA_Installed)));
            WriteElementString(@"UvdA_Model", @"", Write8_EnumUvdType(((Calvetix.LCDriver.CommonData.EnumUvdType)o.UvdA_Model)));
            WriteElementStringRaw(@"UvdB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UvdB_Installed)));
            WriteElementString(@"UvdB_Model", @"", Write8_EnumUvdType(((Calvetix.LCDriver.CommonData.EnumUvdType)o.UvdB_Model)));
            WriteElementStringRaw(@"FldA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.FldA_Installed)));
            WriteElementString(@"FldA_Model", @"", Write9_EnumFldType(((Calvetix.LCDriver.CommonData.EnumFldType)o.FldA_Model)));
            WriteElementStringRaw(@"FldB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.FldB_Installed)));
            WriteElementString(@"FldB_Model", @"", Write9_EnumFldType(((Calvetix.LCDriver.CommonData.EnumFldType)o.FldB_Model)));
            WriteElementStringRaw(@"RidA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RidA_Installed)));
            WriteElementString(@"RidA_Model", @"", Write10_EnumRidType(((Calvetix.LCDriver.CommonData.EnumRidType)o.RidA_Model)));
            WriteElementStringRaw(@"RidB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.RidB_Installed)));
            WriteElementString(@"RidB_Model", @"", Write10_EnumRidType(((Calvetix.LCDriver.CommonData.EnumRidType)o.RidB_Model)));
            // Sub-controller A writes Installed, Model and FCVType, in the same shape as a pump.
            WriteElementStringRaw(@"SubconA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SubconA_Installed)));
            WriteElementString(@"SubconA_Model", @"", Write11_EnumSubControllerType(((Calvetix.LCDriver.CommonData.EnumSubControllerType)o.SubconA_Model)));
            WriteElementStringRaw(@"SubconA_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.SubconA_FCVType)));
            // Sub-controller B writes only Installed and Model, so its element list is one shorter
            // than A's.
            WriteElementStringRaw(@"SubconB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SubconB_Installed)));
            WriteElementString(@"SubconB_Model", @"", Write11_EnumSubControllerType(((Calvetix.LCDriver.CommonData.EnumSubControllerType)o.SubconB_Model)));
            // Ends the device element and releases o from tracking, pairing with the
            // WriteStartElement above.
            WriteEndElement(o);
        }
    
        /// <summary>
        /// Maps the sub-controller enum to one of three names. Unknown is written as text like the
        /// others.
        /// </summary>
        private string Write11_EnumSubControllerType(global::Calvetix.LCDriver.CommonData.EnumSubControllerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVp: s = @"OptionBoxVp"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB: s = @"OptionBoxVpB"; break;
                // Any other value, for example 3 cast to the enum, throws with "3".
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSubControllerType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the detector type used by both Rid slots to its member name.
        /// </summary>
        private string Write10_EnumRidType(global::Calvetix.LCDriver.CommonData.EnumRidType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumRidType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumRidType.RID20A: s = @"RID20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410: s = @"RID20A_410"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumRidType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the detector type used by both Fld slots. The default branch throws for any
        /// unlisted value.
        /// </summary>
        private string Write9_EnumFldType(global::Calvetix.LCDriver.CommonData.EnumFldType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumFldType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumFldType.RF20A: s = @"RF20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumFldType.RF20AXS: s = @"RF20AXS"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumFldType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the detector type used by both Uvd slots to one of three names.
        /// </summary>
        private string Write8_EnumUvdType(global::Calvetix.LCDriver.CommonData.EnumUvdType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumUvdType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A: s = @"SPD20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumUvdType.SPD20AV: s = @"SPD20AV"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumUvdType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps a valve model to text for all eight RVL and RVR elements. None is a normal value
        /// here, not an error.
        /// </summary>
        private string Write7_EnumOvenValveModel(global::Calvetix.LCDriver.CommonData.EnumOvenValveModel v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.None: s = @"None"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV12AH: s = @"FCV12AH"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV14AH: s = @"FCV14AH"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV32AH: s = @"FCV32AH"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV34AH: s = @"FCV34AH"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV36AH: s = @"FCV36AH"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumOvenValveModel");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the oven type used by all four oven slots to one of five names.
        /// </summary>
        private string Write6_EnumOvenType(global::Calvetix.LCDriver.CommonData.EnumOvenType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A: s = @"CTO30A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO30AS: s = @"CTO30AS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO20A: s = @"CTO20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO20AC: s = @"CTO20AC"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumOvenType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the sampler type to one of seven names. The sampler is the only consumer in this
        /// writer.
        /// </summary>
        private string Write5_EnumSamplerType(global::Calvetix.LCDriver.CommonData.EnumSamplerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC: s = @"SIL30AC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP: s = @"SIL30ACMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A: s = @"SIL20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC: s = @"SIL20AC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR: s = @"SIL20AXR"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR: s = @"SIL20ACXR"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSamplerType");
            }
            return s;
        }
    
        /// <summary>
        /// Maps the pump type used by all four pump slots to one of ten names. A new pump member
        /// needs a case here before any configuration that uses it can be saved.
        /// </summary>
        private string Write4_EnumPumpType(global::Calvetix.LCDriver.CommonData.EnumPumpType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD: s = @"LC30AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD: s = @"LC20AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20AT: s = @"LC20AT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR: s = @"LC20ADXR"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD_OEM2: s = @"LC30AD_OEM2"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD_OEM2: s = @"LC20AD_OEM2"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR_OEM2: s = @"LC20ADXR_OEM2"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20Ai: s = @"LC20Ai"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpType.LC20AB: s = @"LC20AB"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPumpType");
            }
            return s;
        }
    
        /// <summary>
        /// Writes a ConnectionInfo as its own element with five children, following the same null,
        /// exact-type and start/end pairing rules as the other object writers.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            // Address, Details and SubAddress are strings, so a null value leaves out that child
            // element.
            WriteElementString(@"Address", @"", ((System.String)((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Address));
            WriteElementString(@"Details", @"", ((System.String)((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Details));
            // SharedPort is written raw as "true" or "false" through XmlConvert.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).SharedPort)));
            WriteElementString(@"SubAddress", @"", ((System.String)((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).SubAddress));
            // Type is passed without a cast, so it is written as whatever string the property
            // holds, and it is also omitted when null.
            WriteElementString(@"Type", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Type);
            WriteEndElement(o);
        }
    
        /// <summary>
        /// Maps the component identifier to its member name, with nineteen accepted members. This
        /// is the mapper ConfigData.Type uses. Unlisted values throw like in the other mappers.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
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
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
    
        /// <summary>
        /// The base writer requires this override. Nothing is registered because the writers here
        /// handle every type directly.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
