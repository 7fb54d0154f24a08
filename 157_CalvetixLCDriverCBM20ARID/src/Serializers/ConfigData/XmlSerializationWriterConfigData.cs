/*
 * Writes a configuration object to an XML document whose root element is RIDConfig, using the
 * `XmlSerializationWriter` base class for the actual output. `Write8_RIDConfig` is the entry
 * point: it starts the document, writes a nil root for a null argument, and otherwise passes the
 * object to `Write7_ConfigData`. That method writes `Version` as an attribute and every other
 * field as a child element, in a fixed order. The nested connection record goes through
 * `Write3_ConnectionInfo`. Each enum field is turned into its member name by one of the
 * `Write*_Enum` helpers, which throw on values that have no named member.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.ConfigData {
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// The argument is cast to `ConfigData`, so an unrelated type fails with
        /// `InvalidCastException`. A subclass passes the cast but is then rejected by the
        /// exact-type check in `Write7_ConfigData`.
        /// </summary>
        public void Write8_RIDConfig(object o) {
            this.WriteStartDocument();
            if (o == null) {
                this.WriteNullTagLiteral(@"RIDConfig", @"");
                return;
            }
            // Marks the next start element as the document's top-level element, so the base writer
            // treats RIDConfig as the root when it writes it.
            this.TopLevelElement();
            // `needType` is false, so no `xsi:type` attribute is written and the object must be
            // exactly `ConfigData`. `isNullable` is true, but null has already been handled above.
            this.Write7_ConfigData(@"RIDConfig", @"", ((global::Calvetix.LCDriver.CBM20A.RID.ConfigData)o), true, false);
        }

        void Write7_ConfigData(string n, string ns, global::Calvetix.LCDriver.CBM20A.RID.ConfigData o, bool isNullable, bool needType) {
            // A null object becomes an empty `xsi:nil` element only when the caller allows it;
            // otherwise nothing at all is written for it.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact type match is required unless a type attribute is requested, so a derived
            // instance throws instead of silently losing its extra members.
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.RID.ConfigData)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConfigData", @"");
            // `Version` is the only value written as an attribute. `XmlConvert` formats the
            // `UInt32` as invariant decimal digits, so 12 becomes "12" whatever the current
            // culture.
            this.WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)((global::System.UInt32)o.@Version)));
            // `XmlConvert` renders booleans as lowercase "true" or "false". The raw writer is used
            // because that text needs no escaping.
            this.WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DemoMode)));
            this.WriteElementStringRaw(@"ExternalDetectorMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ExternalDetectorMode)));
            // The enum is written as its member name, not its number. An unnamed value throws here
            // and aborts the whole document mid-write.
            this.WriteElementString(@"Type", @"", this.Write1_EnumComponentID(((global::Calvetix.LCDriver.CommonData.EnumComponentID)o.@Type)));
            this.WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@HasDeviceConfig)));
            // `isNullable` is false, so a null `ConnectionInfo` produces no element at all rather
            // than a nil element.
            this.Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            this.WriteElementString(@"Model", @"", this.Write4_EnumRidType(((global::Calvetix.LCDriver.CommonData.EnumRidType)o.@Model)));
            // The base writer skips `WriteElementString` when the value is null, so a missing
            // string drops the element entirely instead of writing it empty.
            this.WriteElementString(@"ModelName", @"", ((global::System.String)o.@ModelName));
            this.WriteElementString(@"ModelShortName", @"", ((global::System.String)o.@ModelShortName));
            this.WriteElementString(@"ModulePort", @"", this.Write5_EnumModulePort(((global::Calvetix.LCDriver.CommonData.EnumModulePort)o.@ModulePort)));
            this.WriteElementString(@"SerialNumber", @"", ((global::System.String)o.@SerialNumber));
            this.WriteElementString(@"ROMVersion", @"", ((global::System.String)o.@ROMVersion));
            this.WriteElementString(@"UnitID", @"", ((global::System.String)o.@UnitID));
            this.WriteElementStringRaw(@"UseRecycleValve", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseRecycleValve)));
            this.WriteElementStringRaw(@"UseFlowSelectionBlock", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseFlowSelectionBlock)));
            // Both system-check values are `UInt32` and are written as plain decimal text, for
            // example 2000 becomes "2000".
            this.WriteElementStringRaw(@"SystemCheck_WLampChangeInterval", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)((global::System.UInt32)o.@SystemCheck_WLampChangeInterval)));
            this.WriteElementStringRaw(@"SystemCheck_MinimumWLampEnergy", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)((global::System.UInt32)o.@SystemCheck_MinimumWLampEnergy)));
            this.WriteElementString(@"IntensityUnit", @"", this.Write6_EnumUnitType(((global::Calvetix.LCDriver.CommonData.EnumUnitType)o.@IntensityUnit)));
            // Closes the element opened by `WriteStartElement` above. Every child element must be
            // written before this call.
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Maps each of the three named `EnumUnitType` members to its exact name. Any other numeric
        /// value, such as one cast from 7, throws an invalid-enum exception carrying "7" and the
        /// enum's full type name.
        /// </summary>
        string Write6_EnumUnitType(global::Calvetix.LCDriver.CommonData.EnumUnitType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumUnitType.Unit_Volt: s = @"Unit_Volt"; break;
                case global::Calvetix.LCDriver.CommonData.EnumUnitType.Unit_AU: s = @"Unit_AU"; break;
                case global::Calvetix.LCDriver.CommonData.EnumUnitType.Unit_RIU: s = @"Unit_RIU"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumUnitType");
            }
            return s;
        }

        /// <summary>
        /// Only ports A to D have names. Any other numeric value throws, with the number formatted
        /// in the invariant culture.
        /// </summary>
        string Write5_EnumModulePort(global::Calvetix.LCDriver.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }

        /// <summary>
        /// Translates the model enum to text. `Unknown` is a named member and is written normally
        /// rather than treated as an error.
        /// </summary>
        string Write4_EnumRidType(global::Calvetix.LCDriver.CommonData.EnumRidType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumRidType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumRidType.RID20A: s = @"RID20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410: s = @"RID20A_410"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumRidType");
            }
            return s;
        }

        /// <summary>
        /// Writes the nested connection record with the same null and exact-type rules as
        /// `Write7_ConfigData`. Its four string fields are each omitted when null, while
        /// `SharedPort` is always written.
        /// </summary>
        void Write3_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConnectionInfo", @"");
            this.WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
            this.WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
            this.WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SharedPort)));
            this.WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
            // This `Type` is a plain string, unlike the enum-valued `Type` element of the outer
            // configuration; the two are written independently.
            this.WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// The output text equals the enum member name, so renaming a member changes the XML
        /// written for it. Each listed member maps one to one, and any unnamed value throws.
        /// </summary>
        string Write1_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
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
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Required override of the abstract base class. It registers nothing, since writing needs
        /// no callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
