/*
 * Writes a SystemCheckTimeTable object as XML rooted at a TimeTable element, using the
 * XmlSerializationWriter base class. Write4_TimeTable starts the document and writes a nil
 * TimeTable element when given null. Otherwise it passes the object to
 * Write3_SystemCheckTimeTable, which wraps the component array in a Components element.
 * Write2_SystemCheckComponent then writes each entry as a Component element with Name and
 * EstimatedTime children.
 */
using System;

namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckTimeTable
{
    using System.Xml.Serialization;
    using System.Xml;

    public class XmlSerializationWriterSystemCheckTimeTable : XmlSerializationWriter
    {
        public void Write4_TimeTable(object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"TimeTable", @"");
                return;
            }
            TopLevelElement();
            // needType is false, so an object whose runtime type is a subclass of
            // SystemCheckTimeTable throws at the type check below instead of getting an xsi:type.
            Write3_SystemCheckTimeTable(@"TimeTable", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable)o), true, false);
        }

        void Write3_SystemCheckTimeTable(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType)
        {
            if ((object)o == null) 
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return; 
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckTimeTable", @"");
            {
                global::Calvetix.LCDriver.CommonData.SystemCheckComponent[] components = (global::Calvetix.LCDriver.CommonData.SystemCheckComponent[])o.Components;
                // A null array writes no Components element at all, while an empty array writes an
                // empty Components element.
                if (components != null) 
                {
                    WriteStartElement(@"Components", @"", null, false);
                    for (int i = 0; i < components.Length; i++) {
                        // isNullable is true, so a null array entry is written as a nil Component
                        // element rather than skipped.
                        Write2_SystemCheckComponent(@"Component", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckComponent)components[i]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        void Write2_SystemCheckComponent(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckComponent o, bool isNullable, bool needType)
        {
            if ((object)o == null) 
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return; 
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckComponent)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckComponent", @"");
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            // XmlConvert.ToString formats the double without the current culture, so 1.5 is
            // written as "1.5" even where the local decimal separator is a comma.
            WriteElementStringRaw(@"EstimatedTime", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@EstimatedTime)));
            WriteEndElement(o);
        }

        /// <summary>
        /// The base class declares this member abstract, so it must be overridden; nothing is
        /// registered here.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

}
