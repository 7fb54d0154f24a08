/*
 * Turns AutoConfigUIData XML back into objects. Read12_AutoConfigUIData checks the root element,
 * then nested readers fill the address, the option and the module list, and each module gets its
 * typed detail entries. Every level walks its children through ReadChildren, which passes each
 * child's local name to a callback. All readers share the same Reader cursor. Each callback must
 * consume exactly the element it accepts, so the cursor lands on the next sibling.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using global::Calvetix.BELRARO.VirtualMode;
    
    /// <summary>
    /// Reads what XmlSerializationWriterAutoConfigUIData writes: the address, the option and the
    /// virtual module list, each module with its detail entries (DetailDataInt, DetailDataDouble,
    /// DetailDataString, DetailDataBool). Elements it does not know are skipped.
    /// </summary>
    public class XmlSerializationReaderAutoConfigUIData : System.Xml.Serialization.XmlSerializationReader {
        
        public object Read12_AutoConfigUIData() {
            Reader.MoveToContent();
            // A root that is not an element returns null after UnknownNode. A wrong name or a
            // non-empty namespace throws instead.
            if (Reader.NodeType != XmlNodeType.Element) {
                UnknownNode(null, ":AutoConfigUIData");
                return null;
            }
            if (Reader.LocalName != "AutoConfigUIData" || Reader.NamespaceURI != "") {
                throw CreateUnknownNodeException();
            }
            // A root marked xsi:nil="true" gives null rather than an empty object.
            if (ReadNull()) return null;
            var o = new global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData();
            ReadChildren(name => {
                switch (name) {
                    // The XML element is named "Address", but the value goes into the IPAddress
                    // property.
                    case "Address": o.IPAddress = Reader.ReadElementString(); return true;
                    case "OptionType": o.OptionType = ReadEnum<global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption>(); return true;
                    case "VirtualAutoConfigData": o.VirtualAutoConfigData = ReadVirtualAutoConfigurationData(); return true;
                }
                return false;
            });
            return o;
        }
        
        VirtualAutoConfigurationData ReadVirtualAutoConfigurationData() {
            var o = new VirtualAutoConfigurationData();
            ReadChildren(name => {
                // If several ModuleList elements appear, each one assigns a new list, so only the
                // last one is kept.
                if (name != "ModuleList") return false;
                o.ModuleList = new List<ModuleInformation>();
                ReadChildren(item => {
                    if (item != "ModuleInformation") return false;
                    // A nil ModuleInformation element still adds an entry (null), so the list
                    // keeps one item per element.
                    o.ModuleList.Add(ReadNull() ? null : ReadModuleInformation());
                    return true;
                });
                return true;
            });
            return o;
        }
        
        ModuleInformation ReadModuleInformation() {
            // As the generated readers do, the flat detail list exists even when no entry is read.
            var o = new ModuleInformation { DetailList = new List<DetailDataBase>() };
            ReadChildren(name => {
                switch (name) {
                    case "ModuleID": o.ModuleID = XmlConvert.ToInt32(Reader.ReadElementString()); return true;
                    case "PortNo": o.PortNo = XmlConvert.ToInt32(Reader.ReadElementString()); return true;
                    case "TypeID": o.TypeID = XmlConvert.ToInt32(Reader.ReadElementString()); return true;
                    // The element name chooses both T and the converter, and entries are added in
                    // document order. For example, a DetailDataDouble element with Value "1.5"
                    // adds a DetailDataType<double> whose Value is 1.5.
                    case "DetailDataInt": o.DetailList.Add(ReadDetailData<int>(XmlConvert.ToInt32)); return true;
                    case "DetailDataDouble": o.DetailList.Add(ReadDetailData<double>(XmlConvert.ToDouble)); return true;
                    case "DetailDataString": o.DetailList.Add(ReadDetailData<string>(s => s)); return true;
                    case "DetailDataBool": o.DetailList.Add(ReadDetailData<bool>(XmlConvert.ToBoolean)); return true;
                }
                return false;
            });
            return o;
        }
        
        DetailDataType<T> ReadDetailData<T>(Func<string, T> toValue) where T : IComparable, IConvertible {
            var o = new DetailDataType<T>();
            ReadChildren(name => {
                switch (name) {
                    case "ID": o.ID = Reader.ReadElementString(); return true;
                    case "Name": o.Name = Reader.ReadElementString(); return true;
                    case "ValueType": o.ValueType = ReadEnum<DetailDataBase.EnumDeitalType>(); return true;
                    // The text is converted only after it is read, so text that does not fit T
                    // fails here; XmlConvert.ToInt32("abc") throws a FormatException.
                    case "Value": o.Value = toValue(Reader.ReadElementString()); return true;
                    case "PossibleModuleTypes":
                        // A fresh list is built for each PossibleModuleTypes element, so a later
                        // element replaces an earlier one.
                        var types = new List<int>();
                        ReadChildren(item => {
                            if (item != "int") return false;
                            types.Add(XmlConvert.ToInt32(Reader.ReadElementString()));
                            return true;
                        });
                        o.PossibleModuleTypes = types;
                        return true;
                }
                return false;
            });
            return o;
        }
        
        /// <summary>
        /// Reads an enum element written by member name; an unknown name throws as in the
        /// generated readers.
        /// </summary>
        TEnum ReadEnum<TEnum>() where TEnum : struct {
            string s = Reader.ReadElementString();
            TEnum v;
            // TryParse also accepts numeric text such as "7". IsDefined then rejects it unless 7
            // is a declared member, so only declared values get through.
            if (!Enum.TryParse(s, false, out v) || !Enum.IsDefined(typeof(TEnum), v)) {
                throw CreateUnknownConstantException(s, typeof(TEnum));
            }
            return v;
        }
        
        /// <summary>
        /// Walks the child elements of the current element. readChild reads the element it is
        /// handed (by local name) and returns true; an element it returns false for is skipped.
        /// </summary>
        void ReadChildren(Func<string, bool> readChild) {
            // An empty element such as <ModuleList/> has no end tag to match ReadStartElement, so
            // it is consumed whole and no child is read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Checking for None stops the loop at the end of the input, so a truncated document
            // cannot keep it spinning.
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None) {
                // Skip moves past the whole subtree of an ignored element, including any nested
                // children.
                if (Reader.NodeType != XmlNodeType.Element || Reader.NamespaceURI != "" || !readChild(Reader.LocalName)) {
                    Reader.Skip();
                }
                Reader.MoveToContent();
            }
            // Consuming the end tag leaves the cursor just after this element, which is where the
            // caller's loop expects it.
            ReadEndElement();
        }
        
        // Names are compared as plain strings, so no name table entries are needed.
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
        }
    }
}
