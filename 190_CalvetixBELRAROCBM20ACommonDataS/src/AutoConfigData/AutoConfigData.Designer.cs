namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData
{
    using System.Xml.Serialization;
    
    public class XmlSerializationReaderAutoConfigData : System.Xml.Serialization.XmlSerializationReader
    {
        private string id21_Value;

        private string id11_EnvPar;

        private string id18_IsInstalledPDA;

        private string id32_CbmConnectionInfo;

        private string id17_IsInstalledPump;

        private string id30_Data;

        private string id27_RomVersion;

        private string id14_DemoMode;

        private string id10_Option;

        private string id34_Type;

        private string id7_PressureUnit;

        private string id3_ConnectionInfo;

        private string id13_Param;

        private string id35_SubAddress;

        private string id16_IsInstalledOven;

        private string id19_CbmParamData;

        private string id2_Item;

        private string id25_Port;

        private string id6_FastLC;

        private string id20_Command;

        private string id4_ComponentID;

        private string id29_SubID;

        private string id9_Configuration;

        private string id31_CbmData;

        private string id24_ID;

        private string id26_Name;

        private string id1_AutoConfigData;

        private string id12_AuxEnv;

        private string id8_Configurations;

        private string id23_CH;

        private string id28_SerialNo;

        private string id15_InjectionType;

        private string id5_Mode;

        private string id22_CbmConfigData;

        private string id33_Address;

        public object Read9_AutoConfigData()
        {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                if ((((object)(Reader.LocalName) == (object)this.id1_AutoConfigData) 
                            && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                {
                    o = this.Read8_AutoConfigData(false, true);
                }
                else
                {
                    throw this.CreateUnknownNodeException();
                }
            }
            else
            {
                UnknownNode(null, @":AutoConfigData");
            }
            return ((object)(o));
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData Read8_AutoConfigData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = this.ReadNull();
            }
            if (((checkType && !(xsiType == null)) 
                        && ((xsiType.Name != this.id2_Item) 
                        || (xsiType.Namespace != this.id2_Item))))
            {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData o;
            o = new Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData();
            bool[] paramsRead = new bool[14];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(((object)(o)));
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
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id3_ConnectionInfo)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.ConnectionInfo = this.Read2_CbmConnectionInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id4_ComponentID)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.ComponentID = this.Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id5_Mode)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Mode = this.Read4_PumpMode(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)this.id6_FastLC)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)this.id7_PressureUnit)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.PressureUnit = this.Read5_EnumPressureUnitType(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id8_Configurations) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        if (!ReadNull())
                        {
                            Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[] a_7_0 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(null));
                            int ca_7_0 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None)))
                                {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((((object)(Reader.LocalName) == (object)this.id9_Configuration) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                                        {
                                            a_7_0 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(EnsureArrayIndex(a_7_0, ca_7_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))));
                                            a_7_0[ca_7_0++] = this.Read6_CbmConfigData(false, true);
                                        }
                                        else
                                        {
                                            UnknownNode(null, @":Configuration");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, @":Configuration");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            o.Configurations = ((Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(ShrinkArray(a_7_0, ca_7_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData), false)));
                        }
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)this.id10_Option)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Option = ToByteArrayHex(false);
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)this.id11_EnvPar)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.EnvPar = ToByteArrayHex(false);
                        paramsRead[7] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id12_AuxEnv) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        if (!ReadNull())
                        {
                            Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[] a_12_0 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(null));
                            int ca_12_0 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None)))
                                {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((((object)(Reader.LocalName) == (object)this.id13_Param) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                                        {
                                            a_12_0 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(EnsureArrayIndex(a_12_0, ca_12_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))));
                                            a_12_0[ca_12_0++] = this.Read7_CbmParamData(false, true);
                                        }
                                        else
                                        {
                                            UnknownNode(null, @":Param");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, @":Param");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            o.AuxEnv = ((Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(ShrinkArray(a_12_0, ca_12_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmParamData), false)));
                        }
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)this.id14_DemoMode)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)this.id15_InjectionType)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.InjectionType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)this.id16_IsInstalledOven)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.IsInstalledOven = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)this.id17_IsInstalledPump)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.IsInstalledPump = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)this.id18_IsInstalledPDA)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.IsInstalledPDA = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else
                    {
                        UnknownNode(((object)(o)), @":ConnectionInfo, :ComponentID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA");
                    }
                }
                else
                {
                    UnknownNode(((object)(o)), @":ConnectionInfo, :ComponentID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.CbmParamData Read7_CbmParamData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (((checkType && !(xsiType == null)) 
                        && ((xsiType.Name != this.id19_CbmParamData) 
                        || (xsiType.Namespace != this.id2_Item))))
            {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o;
            o = new Calvetix.BELRARO.CBM20A.CommonData.CbmParamData();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(((object)(o)));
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
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id20_Command)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Command = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id21_Value)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Value = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode(((object)(o)), @":Command, :Value");
                    }
                }
                else
                {
                    UnknownNode(((object)(o)), @":Command, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData Read6_CbmConfigData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (((checkType && !(xsiType == null)) 
                        && ((xsiType.Name != this.id22_CbmConfigData) 
                        || (xsiType.Namespace != this.id2_Item))))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o;
            o = new Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData();
            bool[] paramsRead = new bool[9];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(((object)(o)));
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
            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id23_CH)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.CH = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id24_ID)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.ID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id25_Port)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Port = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)this.id26_Name)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Name = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)this.id27_RomVersion)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.RomVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)this.id28_SerialNo)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.SerialNo = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)this.id29_SubID)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.SubID = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)this.id30_Data)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Data = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)this.id31_CbmData)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.CbmData = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else
                    {
                        UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                    }
                }
                else
                {
                    UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            ReadEndElement();
            return o;
        }
        
        private EnumPressureUnitType Read5_EnumPressureUnitType(string s)
        {
            switch (s)
            {
                case @"Unit_kgf":
                    return EnumPressureUnitType.Unit_kgf;
                case @"Unit_psi":
                    return EnumPressureUnitType.Unit_psi;
                case @"Unit_MPa":
                    return EnumPressureUnitType.Unit_MPa;
                case @"Unit_bar":
                    return EnumPressureUnitType.Unit_bar;
            }
            throw CreateUnknownConstantException(s, typeof(EnumPressureUnitType));
        }
        
        private PumpMode Read4_PumpMode(string s)
        {
            switch (s)
            {
                case @"ISO":
                    return PumpMode.ISO;
                case @"BGE":
                    return PumpMode.BGE;
                case @"TGE":
                    return PumpMode.TGE;
                case @"LPGE":
                    return PumpMode.LPGE;
                case @"BGEx2":
                    return PumpMode.BGEx2;
            }
            throw CreateUnknownConstantException(s, typeof(PumpMode));
        }
        
        private EnumComponentID Read3_EnumComponentID(string s)
        {
            switch (s)
            {
                case @"SYSCON":
                    return EnumComponentID.SYSCON;
                case @"ISO":
                    return EnumComponentID.ISO;
                case @"BGE":
                    return EnumComponentID.BGE;
                case @"TGE":
                    return EnumComponentID.TGE;
                case @"LPGE":
                    return EnumComponentID.LPGE;
                case @"BINPUMP":
                    return EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return EnumComponentID.SAMPLER;
                case @"OVEN":
                    return EnumComponentID.OVEN;
                case @"UV":
                    return EnumComponentID.UV;
                case @"RF":
                    return EnumComponentID.RF;
                case @"AD":
                    return EnumComponentID.AD;
                case @"SUBCON":
                    return EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return EnumComponentID.SUBCONB;
                case @"PDA":
                    return EnumComponentID.PDA;
            }
            throw CreateUnknownConstantException(s, typeof(EnumComponentID));
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo Read2_CbmConnectionInfo(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (((checkType && !(xsiType == null)) 
                        && ((xsiType.Name != this.id32_CbmConnectionInfo) 
                        || (xsiType.Namespace != this.id2_Item))))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o;
            o = new Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo();
            bool[] paramsRead = new bool[3];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(((object)(o)));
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
            int whileIterations5 = 0;
            int readerCount5 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id33_Address)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id34_Type)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.Type = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id35_SubAddress)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)))
                    {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else
                    {
                        UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                    }
                }
                else
                {
                    UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks()
        {
        }
        
        protected override void InitIDs()
        {
            this.id21_Value = Reader.NameTable.Add(@"Value");
            this.id11_EnvPar = Reader.NameTable.Add(@"EnvPar");
            this.id18_IsInstalledPDA = Reader.NameTable.Add(@"IsInstalledPDA");
            this.id32_CbmConnectionInfo = Reader.NameTable.Add(@"CbmConnectionInfo");
            this.id17_IsInstalledPump = Reader.NameTable.Add(@"IsInstalledPump");
            this.id30_Data = Reader.NameTable.Add(@"Data");
            this.id27_RomVersion = Reader.NameTable.Add(@"RomVersion");
            this.id14_DemoMode = Reader.NameTable.Add(@"DemoMode");
            this.id10_Option = Reader.NameTable.Add(@"Option");
            this.id34_Type = Reader.NameTable.Add(@"Type");
            this.id7_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            this.id3_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            this.id13_Param = Reader.NameTable.Add(@"Param");
            this.id35_SubAddress = Reader.NameTable.Add(@"SubAddress");
            this.id16_IsInstalledOven = Reader.NameTable.Add(@"IsInstalledOven");
            this.id19_CbmParamData = Reader.NameTable.Add(@"CbmParamData");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id25_Port = Reader.NameTable.Add(@"Port");
            this.id6_FastLC = Reader.NameTable.Add(@"FastLC");
            this.id20_Command = Reader.NameTable.Add(@"Command");
            this.id4_ComponentID = Reader.NameTable.Add(@"ComponentID");
            this.id29_SubID = Reader.NameTable.Add(@"SubID");
            this.id9_Configuration = Reader.NameTable.Add(@"Configuration");
            this.id31_CbmData = Reader.NameTable.Add(@"CbmData");
            this.id24_ID = Reader.NameTable.Add(@"ID");
            this.id26_Name = Reader.NameTable.Add(@"Name");
            this.id1_AutoConfigData = Reader.NameTable.Add(@"AutoConfigData");
            this.id12_AuxEnv = Reader.NameTable.Add(@"AuxEnv");
            this.id8_Configurations = Reader.NameTable.Add(@"Configurations");
            this.id23_CH = Reader.NameTable.Add(@"CH");
            this.id28_SerialNo = Reader.NameTable.Add(@"SerialNo");
            this.id15_InjectionType = Reader.NameTable.Add(@"InjectionType");
            this.id5_Mode = Reader.NameTable.Add(@"Mode");
            this.id22_CbmConfigData = Reader.NameTable.Add(@"CbmConfigData");
            this.id33_Address = Reader.NameTable.Add(@"Address");
        }
    }
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderAutoConfigData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterAutoConfigData();
        }
    }
    
    public sealed class AutoConfigDataSerializer : XmlSerializer1
    {
        
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"AutoConfigData", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterAutoConfigData)(writer)).Write9_AutoConfigData(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderAutoConfigData)(reader)).Read9_AutoConfigData();
        }
    }
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
    {
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader
        {
            get
            {
                return new XmlSerializationReaderAutoConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer
        {
            get
            {
                return new XmlSerializationWriterAutoConfigData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                if ((readMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:"] = @"Read9_AutoConfigData";
                    if ((readMethods == null))
                    {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if ((writeMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:"] = @"Write9_AutoConfigData";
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
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:", new AutoConfigDataSerializer());
                    if ((typedSerializers == null))
                    {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        public override bool CanSerialize(System.Type type)
        {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData)))
            {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData)))
            {
                return new AutoConfigDataSerializer();
            }
            return null;
        }
    }
}
