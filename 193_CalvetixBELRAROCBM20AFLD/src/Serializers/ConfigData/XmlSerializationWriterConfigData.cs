/*
 * Serializes a ConfigData object into an RFConfig XML document. Write7_RFConfig starts the
 * document and, for null input, writes a nil RFConfig element and stops. Otherwise it marks a
 * top-level element and hands off to Write6_ConfigData. That method writes Version as an attribute
 * and each other member as a child element, in a fixed order, nesting ConnectionInfo when present.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData
{
    /// <summary>
    /// Writer half of the RFConfig serializer: writes the members XmlSerializationReaderConfigData reads,
    /// in the same element names.
    /// </summary>
    public class XmlSerializationWriterConfigData : XmlSerializationWriter
    {
        public void Write7_RFConfig(object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"RFConfig", @"");
                return;
            }
            TopLevelElement();
            // The cast throws if o is not this ConfigData type.
            Write6_ConfigData(@"RFConfig", @"", (Calvetix.BELRARO.CBM20A.FLD.ConfigData)o);
        }

        void Write6_ConfigData(string n, string ns, Calvetix.BELRARO.CBM20A.FLD.ConfigData o)
        {
            WriteStartElement(n, ns, o, false, null);
            // XmlConvert gives culture-invariant text, so the value is written the same way under
            // any locale.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(o.@Version));
            // The Raw variant writes the already converted text without escaping it.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString(o.@DemoMode));
            WriteElementString(@"Type", @"", o.@Type.ToString());
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString(o.@HasDeviceConfig));
            // When ConnectionInfo is null the whole element is left out rather than written as
            // nil.
            if (o.@ConnectionInfo != null)
            {
                WriteStartElement(@"ConnectionInfo", @"", o.@ConnectionInfo, false, null);
                // WriteElementString escapes markup characters, and a null string writes no
                // element at all.
                WriteElementString(@"Address", @"", o.@ConnectionInfo.@Address);
                WriteElementString(@"Details", @"", o.@ConnectionInfo.@Details);
                WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString(o.@ConnectionInfo.@SharedPort));
                WriteElementString(@"SubAddress", @"", o.@ConnectionInfo.@SubAddress);
                WriteElementString(@"Type", @"", o.@ConnectionInfo.@Type);
                WriteEndElement(o.@ConnectionInfo);
            }
            WriteElementString(@"Model", @"", o.@Model.ToString());
            WriteElementString(@"ModelName", @"", o.@ModelName);
            WriteElementString(@"ModulePort", @"", o.@ModulePort.ToString());
            WriteElementString(@"SerialNumber", @"", o.@SerialNumber);
            WriteElementString(@"ROMVersion", @"", o.@ROMVersion);
            WriteElementString(@"UnitID", @"", o.@UnitID);
            WriteElementStringRaw(@"Attribute_HgLampInstalled", @"", System.Xml.XmlConvert.ToString(o.@Attribute_HgLampInstalled));
            WriteElementStringRaw(@"Attribute_CellTemperatureControlInstalled", @"", System.Xml.XmlConvert.ToString(o.@Attribute_CellTemperatureControlInstalled));
            WriteElementStringRaw(@"Attribute_Rf4chModeSupported", @"", System.Xml.XmlConvert.ToString(o.@Attribute_Rf4chModeSupported));
            WriteElementStringRaw(@"SystemCheck_XeLampChangeInterval", @"", System.Xml.XmlConvert.ToString(o.@SystemCheck_XeLampChangeInterval));
            // Closes the RFConfig element opened at the top of this method.
            WriteEndElement(o);
        }

        /// <summary>
        /// No callbacks are registered, because every type is written inline above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
