namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Members of the MethodData writer that its other half calls: the enum writers, the flow
    /// program row writer and the command writer. A command is written as its concrete class under
    /// xsi:type, as the TimeProgramData.CommandBase XmlInclude list defines it.
    /// </summary>
    public partial class XmlSerializationWriterMethodData {

        protected override void InitCallbacks() {
        }

        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        private string Write2_EnumPressureUnit(EnumPressureUnit v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            if (!System.Enum.IsDefined(typeof(T), v)) {
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            return v.ToString();
        }

        private void Write4_FlowProgramData(string n, string ns, FlowProgramData o, bool isNullable, bool needType) {
            WriteElement(typeof(FlowProgramData), n, ns, o, isNullable);
        }

        private void Write207_CommandBase(string n, string ns, TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            WriteElement(typeof(TimeProgramData.CommandBase), n, ns, o, isNullable);
        }

        /// <summary>Writes o as element n by the XML attributes of its declared type.</summary>
        private void WriteElement(System.Type type, string n, string ns, object o, bool isNullable) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            XmlSerializationReaderMethodData.ElementSerializer(type, n, ns).Serialize(Writer, o, xmlns);
        }
    }

    /// <summary>
    /// Members of the MethodData reader that its other half calls: the PumpMethod root is read
    /// into MethodData as its XML attributes define it, each time program command by its xsi:type.
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> serializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>Serializer of type written or read as element n (one per type and name).</summary>
        internal static XmlSerializer ElementSerializer(System.Type type, string n, string ns) {
            lock (serializers) {
                XmlSerializer s;
                string key = type.FullName + ":" + ns + ":" + n;
                if (!serializers.TryGetValue(key, out s)) {
                    s = new XmlSerializer(type, new XmlRootAttribute(n) { Namespace = ns });
                    serializers.Add(key, s);
                }
                return s;
            }
        }

        protected override void InitCallbacks() {
        }

        private global::Calvetix.LCDriver.CBM20A.Pump.MethodData Read209_MethodData(bool isNullable, bool checkType) {
            return (global::Calvetix.LCDriver.CBM20A.Pump.MethodData)ElementSerializer(typeof(global::Calvetix.LCDriver.CBM20A.Pump.MethodData), Reader.LocalName, Reader.NamespaceURI).Deserialize(Reader);
        }
    }
}
