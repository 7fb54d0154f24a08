/*
 * Writes a PDA ConfigData object as XML through an XmlSerializationWriter subclass.
 * Write6_PDAConfig is the entry point: it starts the document, writes a nil PDAConfig element for
 * null, and otherwise hands the object to Write5_ConfigData as the root. Write5_ConfigData writes
 * the Version attribute and then the child elements in a fixed order, using helpers for the nested
 * ConnectionInfo and for two enum fields. The enum helpers map each listed member to its name and
 * throw for any other value. The object writers accept only the exact declared type unless an
 * xsi:type is requested.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.ConfigData
{
    /// <summary>
    /// XmlSerializationWriterConfigData Class 
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter
    {
        #region Constructor
        /// <summary>
        /// Constructor for XmlSerializationWriterConfigData
        /// </summary>
        /// 
        public XmlSerializationWriterConfigData()
        {
        }

        #endregion
    
        #region Public Methods
        /// <summary>
        /// Serialize object ConfigData 
        /// </summary>
        /// 
        public void Write6_PDAConfig(object o)
        {
            // The document start is written before the null check, so the nil element is also
            // preceded by it.
            this.WriteStartDocument();

            if (o == null)
            {
                // A null root still produces a PDAConfig element, marked nil, in the empty
                // namespace.
                this.WriteNullTagLiteral(@"PDAConfig", @"");
                return;
            }

            // Called just before the root element so the base writer treats the next element as
            // top-level.
            this.TopLevelElement();
            // isNullable true allows a nil tag for null. needType false means no xsi:type is
            // written, so the exact-type check applies.
            this.Write5_ConfigData(@"PDAConfig", @"", ((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o), true, false);
        }
        #endregion

        #region Private Methods
        private void Write5_ConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.ConfigData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without xsi:type, only an exact ConfigData instance is written. A derived instance
            // throws through CreateUnknownTypeException.
            if (!needType)
            {
                Type t = o.GetType();
                if (t == typeof(global::Calvetix.BELRARO.CBM20A.PDA.ConfigData))
                {
                }
                else
                {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConfigData", @"");
            // Version is the only attribute. XmlConvert.ToString renders numbers and booleans as
            // culture-invariant XML text.
            this.WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).Version));
            // WriteElementStringRaw writes the text unescaped. It is used only for XmlConvert
            // output, which needs no escaping. Strings go through WriteElementString, which
            // escapes them.
            this.WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).DemoMode));
            // The Type enum is written as its member name through Write1_EnumComponentID, which
            // throws for unlisted values.
            this.WriteElementString(@"Type", @"", this.Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).Type)));
            this.WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).HasDeviceConfig));
            // ConnectionInfo is written with isNullable false, so a null ConnectionInfo leaves out
            // the element entirely instead of writing a nil tag.
            this.Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).ConnectionInfo), false, false);
            // WriteElementString writes nothing for a null string, so null string properties leave
            // out their element.
            this.WriteElementString(@"DetectorName", @"", ((global::System.String)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).DetectorName));
            // Model is mapped to its name by Write4_EnumPDAType.
            this.WriteElementString(@"Model", @"", this.Write4_EnumPDAType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).Model)));
            this.WriteElementString(@"ModelName", @"", ((global::System.String)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).ModelName));
            this.WriteElementString(@"SerialNumber", @"", ((global::System.String)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).SerialNumber));
            this.WriteElementString(@"ROMVersion", @"", ((global::System.String)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).ROMVersion));
            this.WriteElementString(@"UnitID", @"", ((global::System.String)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).UnitID));
            this.WriteElementStringRaw(@"SystemCheck_D2LampChangeInterval", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).SystemCheck_D2LampChangeInterval));
            this.WriteElementStringRaw(@"SystemCheck_MinimumD2LampEnergy", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).SystemCheck_MinimumD2LampEnergy));
            this.WriteElementStringRaw(@"IsStandAlone", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).IsStandAlone));
            this.WriteElementStringRaw(@"Attribute_UVCutFilterInstalled", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).Attribute_UVCutFilterInstalled));
            this.WriteElementStringRaw(@"Attribute_CellTemperatureControlInstalled", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.BELRARO.CBM20A.PDA.ConfigData)o).Attribute_CellTemperatureControlInstalled));
            // Closes the PDAConfig element. The child elements always come out in the order
            // written above.
            this.WriteEndElement(o);
        }
       
        /// <summary>
        /// Maps three EnumPDAType members to their names. Any other value, such as an integer cast
        /// to the enum, throws with that number in invariant form.
        /// </summary>
        private string Write4_EnumPDAType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM30A: s = @"SPDM30A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM20A: s = @"SPDM20A"; break;
                default: throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType");
            }
            return s;
        }

        /// <summary>
        /// Same pattern as Write5_ConfigData: null gives a nil tag only if isNullable, and a
        /// derived type is rejected unless needType is set.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                Type t = o.GetType();
                if (t == typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))
                {
                }
                else
                {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConnectionInfo", @"");
            // The children come out as Address, Details, SharedPort, SubAddress, Type. The string
            // children are left out when null.
            this.WriteElementString(@"Address", @"", ((global::System.String)o.Address));
            this.WriteElementString(@"Details", @"", ((global::System.String)o.Details));
            this.WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((bool)o.SharedPort));
            this.WriteElementString(@"SubAddress", @"", ((global::System.String)o.SubAddress));
            this.WriteElementString(@"Type", @"", ((global::System.String)o.Type));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Maps each of the fourteen listed EnumComponentID members to a name identical to the
        /// member.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                // Unlisted values, including flag combinations, throw with their numeric value and
                // the enum's full type name.
                default: throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Initializes the serialization callbacks
        /// </summary>
        /// 
        protected override void InitCallbacks()
        {
        }
        #endregion
    }
}
