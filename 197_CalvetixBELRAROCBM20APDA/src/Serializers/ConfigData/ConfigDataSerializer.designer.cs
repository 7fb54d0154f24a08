namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.ConfigData
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader
    {

        private string id8_ConnectionInfo;

        private string id18_Attribute_UVCutFilterInstalled;

        private string id11_ModelName;

        private string id9_DetectorName;

        private string id15_Item;

        private string id10_Model;

        private string id6_Type;

        private string id17_IsStandAlone;

        private string id4_Version;

        private string id16_Item;

        private string id23_SubAddress;

        private string id3_ConfigData;

        private string id1_PDAConfig;

        private string id21_Details;

        private string id12_SerialNumber;

        private string id14_UnitID;

        private string id19_Item;

        private string id7_HasDeviceConfig;

        private string id2_Item;

        private string id22_SharedPort;

        private string id20_Address;

        private string id5_DemoMode;

        private string id13_ROMVersion;

        public object Read6_PDAConfig()
        {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                if (((object)(Reader.LocalName) == (object)this.id1_PDAConfig) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                {
                    o = this.Read5_ConfigData(true, true);
                }
                else
                {
                    throw this.CreateUnknownNodeException();
                }
            }
            else
            {
                this.UnknownNode(null, ":PDAConfig");
            }
            return ((object)(o));
        }

        private Calvetix.BELRARO.CBM20A.PDA.ConfigData Read5_ConfigData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }

            if ((checkType && (!(xsiType == null))) && ((((object)(xsiType.Name) != (object)this.id3_ConfigData) || ((object)(xsiType.Namespace) != (object)this.id2_Item))))
            {
                throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.PDA.ConfigData o = new Calvetix.BELRARO.CBM20A.PDA.ConfigData();
            bool[] paramsRead = new bool[16];
            while (Reader.MoveToNextAttribute())
            {
                if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)this.id4_Version)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                {
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!this.IsXmlnsAttribute(Reader.Name))
                {
                    this.UnknownNode(o, ":Version");
                }
            }
            Reader.MoveToElement();

            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)this.id5_DemoMode)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)this.id6_Type)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Type = this.Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)this.id7_HasDeviceConfig)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)this.id8_ConnectionInfo)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.ConnectionInfo = this.Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if ((!paramsRead[5] && ((object)(Reader.LocalName) == (object)this.id9_DetectorName)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.DetectorName = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if ((!paramsRead[6] && ((object)(Reader.LocalName) == (object)this.id10_Model)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Model = this.Read4_EnumPDAType(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if ((!paramsRead[7] && ((object)(Reader.LocalName) == (object)this.id11_ModelName)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if ((!paramsRead[8] && ((object)(Reader.LocalName) == (object)this.id12_SerialNumber)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if ((!paramsRead[9] && ((object)(Reader.LocalName) == (object)this.id13_ROMVersion)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if ((!paramsRead[10] && ((object)(Reader.LocalName) == (object)this.id14_UnitID)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.UnitID = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }

                    else if (!paramsRead[11] && ((object)(Reader.LocalName) == (object)this.id15_Item) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.SystemCheck_D2LampChangeInterval = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)(Reader.LocalName) == (object)this.id16_Item) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.SystemCheck_MinimumD2LampEnergy = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if ((!paramsRead[13] && ((object)(Reader.LocalName) == (object)this.id17_IsStandAlone)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.IsStandAlone = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if ((!paramsRead[14] && ((object)(Reader.LocalName) == (object)this.id18_Attribute_UVCutFilterInstalled)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Attribute_UVCutFilterInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if ((!paramsRead[15] && ((object)(Reader.LocalName) == (object)this.id19_Item)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Attribute_CellTemperatureControlInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }

                    else
                    {
                        this.UnknownNode(o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :DetectorName, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy, :IsStandAlone, :Attribute_UVCutFilterInstalled, :Attribute_CellTemperatureControlInstalled");
                    }
                }
                else
                {
                    this.UnknownNode(o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :DetectorName, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy, :IsStandAlone, :Attribute_UVCutFilterInstalled, :Attribute_CellTemperatureControlInstalled");
                }
                Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        private Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType Read4_EnumPDAType(string s)
        {
            switch (s)
            {
                case "Unknown":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.Unknown;
                case "SPDM30A":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM30A;
                case "SPDM20A":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM20A;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType));
            }
        }

        private Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }

            if ((checkType && (!(xsiType == null))) && ((((object)(xsiType.Name) != (object)this.id8_ConnectionInfo) || ((object)(xsiType.Namespace) != (object)this.id2_Item))))
            {
                throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(Reader.Name))
                {
                    this.UnknownNode(o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)this.id20_Address)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)this.id21_Details)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)this.id22_SharedPort)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)this.id23_SubAddress)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)this.id6_Type)) && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                    {
                        o.Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else
                    {
                        this.UnknownNode(o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else
                {
                    this.UnknownNode(o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }

        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s)
        {
            switch (s)
            {
                case "SYSCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case "ISO":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case "BGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case "TGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case "LPGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case "BINPUMP":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case "OVEN":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case "UV":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case "RF":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case "AD":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case "SUBCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case "PDA":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        protected override void InitCallbacks()
        {
        }

        protected override void InitIDs()
        {
            this.id8_ConnectionInfo = Reader.NameTable.Add("ConnectionInfo");
            this.id18_Attribute_UVCutFilterInstalled = Reader.NameTable.Add("Attribute_UVCutFilterInstalled");
            this.id11_ModelName = Reader.NameTable.Add("ModelName");
            this.id9_DetectorName = Reader.NameTable.Add("DetectorName");
            this.id15_Item = Reader.NameTable.Add("SystemCheck_D2LampChangeInterval");
            this.id10_Model = Reader.NameTable.Add("Model");
            this.id6_Type = Reader.NameTable.Add("Type");
            this.id17_IsStandAlone = Reader.NameTable.Add("IsStandAlone");
            this.id4_Version = Reader.NameTable.Add("Version");
            this.id16_Item = Reader.NameTable.Add("SystemCheck_MinimumD2LampEnergy");
            this.id23_SubAddress = Reader.NameTable.Add("SubAddress");
            this.id3_ConfigData = Reader.NameTable.Add("ConfigData");
            this.id1_PDAConfig = Reader.NameTable.Add("PDAConfig");
            this.id21_Details = Reader.NameTable.Add("Details");
            this.id12_SerialNumber = Reader.NameTable.Add("SerialNumber");
            this.id14_UnitID = Reader.NameTable.Add("UnitID");
            this.id19_Item = Reader.NameTable.Add("Attribute_CellTemperatureControlInstalled");
            this.id7_HasDeviceConfig = Reader.NameTable.Add("HasDeviceConfig");
            this.id2_Item = Reader.NameTable.Add("");
            this.id22_SharedPort = Reader.NameTable.Add("SharedPort");
            this.id20_Address = Reader.NameTable.Add("Address");
            this.id5_DemoMode = Reader.NameTable.Add("DemoMode");
            this.id13_ROMVersion = Reader.NameTable.Add("ROMVersion");
        }
    }

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderConfigData();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterConfigData();
        }
    }

    public sealed class ConfigDataSerializer : XmlSerializer1
    {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement("PDAConfig", "");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterConfigData)(writer)).Write6_PDAConfig(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderConfigData)(reader)).Read6_PDAConfig();
        }
    }

    [System.SerializableAttribute()]
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {

        private System.Collections.Hashtable readMethods = null;

        private System.Collections.Hashtable writeMethods = null;

        private System.Collections.Hashtable typedSerializers = null;

        public override System.Xml.Serialization.XmlSerializationReader Reader
        {
            get
            {
                return new XmlSerializationReaderConfigData();
            }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer
        {
            get
            {
                return new XmlSerializationWriterConfigData();
            }
        }

        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                if ((this.readMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.PDA.ConfigData::PDAConfig:True:"] = "Read6_PDAConfig";
                    if ((this.readMethods == null))
                    {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if ((this.writeMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.PDA.ConfigData::PDAConfig:True:"] = "Write6_PDAConfig";
                    if ((writeMethods == null))
                    {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }

        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if ((typedSerializers == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add("Calvetix.BELRARO.CBM20A.PDA.ConfigData::PDAConfig:True:", new ConfigDataSerializer());
                    if ((typedSerializers == null))
                    {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }

        public override System.Boolean CanSerialize(System.Type type)
        {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.PDA.ConfigData)))
            {
                return true;
            }
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.PDA.ConfigData)))
            {
                return new ConfigDataSerializer();
            }
            return null;
        }
    }
}
