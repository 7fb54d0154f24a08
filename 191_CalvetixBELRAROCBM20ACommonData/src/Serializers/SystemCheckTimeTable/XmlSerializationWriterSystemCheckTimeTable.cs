/*
 * Writes a SystemCheckTimeTable as a TimeTable document in the shape
 * XmlSerializationReaderSystemCheckTimeTable reads back. Write4_TimeTable starts the document,
 * Write3_SystemCheckTimeTable writes the timetable and its Components wrapper, and
 * Write2_SystemCheckComponent writes each Component with its Name and EstimatedTime.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public class XmlSerializationWriterSystemCheckTimeTable : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write4_TimeTable(object o) {
            this.WriteStartDocument();
            // A null root is still written, as an element marked xsi:nil.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"TimeTable", @"");
                return;
            }
            this.TopLevelElement();
            this.Write3_SystemCheckTimeTable(@"TimeTable", @"", ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable)(o)), true, false);
        }
        
        private void Write3_SystemCheckTimeTable(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, the object must be exactly this class; a derived instance
            // throws instead of being written with an xsi:type.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable)) == false) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemCheckTimeTable", @"");
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(o.Components));
            // A null array omits Components entirely, so reading it back leaves the property
            // untouched. An empty array writes an empty wrapper, which reads back as a zero-length
            // array.
            if ((a != null)) {
                this.WriteStartElement(@"Components", @"", null, false);
                for (int ia = 0; (ia < a.Length); ia = (ia + 1)) {
                    // isNullable is true, so a null entry becomes a nil Component and keeps its
                    // slot when read back.
                    this.Write2_SystemCheckComponent(@"Component", @"", ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent)(a[ia])), true, false);
                }
                this.WriteEndElement();
            }
            this.WriteEndElement(o);
        }
        
        private void Write2_SystemCheckComponent(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent)) == false) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemCheckComponent", @"");
            }
            // WriteElementString writes nothing for a null Name, so the element is simply absent.
            this.WriteElementString(@"Name", @"", ((System.String)(o.@Name)));
            // EstimatedTime is always written, as invariant integer text that needs no escaping,
            // which is why the raw form is usable.
            this.WriteElementStringRaw(@"EstimatedTime", @"", System.Xml.XmlConvert.ToString(((System.Int32)(o.@EstimatedTime))));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
