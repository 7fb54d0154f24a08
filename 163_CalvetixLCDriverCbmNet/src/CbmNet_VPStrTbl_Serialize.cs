/*
 * Defines the XML model of a description table, an array of entries each holding a key, display
 * name, type code and attribute mask, plus a writer that turns such a table into XML. One
 * serializer instance is built in the static constructor and exposed through Serializer, and the
 * report line parser reads its resource table through it. Writing starts at Write4_VPStrTbl, which
 * emits the document and root. Write3_VPStrTbl then walks the Desc array and hands each entry to
 * Write2_VPStrDesc.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CbmNet
{
    /// <remarks/>
    [Serializable]
    public class VPStrTbl
    {
        /// <remarks/>
        public VPStrDesc[] Desc
        {
            get;
            set;
        }

        /// <summary>
        /// Shared by every caller and created once by the static constructor, so repeated use does
        /// not rebuild a serializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        static VPStrTbl()
        {
            _xmlSerializer = new Calvetix.LCDriver.CbmNet.Serializers.VPStrTbl.VPStrTblSerializer();
        }
    }

    /// <remarks/>
    public class VPStrDesc
    {
        /// <remarks/>
        public string Key
        {
            // Lookup key. The report parser matches it against the trimmed 20-character
            // description column of a line, and a later entry with the same key replaces an
            // earlier one there.
            get;
            set;
        }

        /// <remarks/>
        public string Name
        {
            get;
            set;
        }

        /// <remarks/>
        public int Type
        {
            // Result code the parser returns for lines with this key, using the same numbering as
            // the DESCTYPE_ constants.
            get;
            set;
        }

        /// <remarks/>
        public int Attr
        {
            // Bit mask of DESCATTR_ flags that tells the parser which fixed-width columns to copy.
            // For example, 2|4|8 = 14 selects value, criterion and percentage.
            get;
            set;
        }
    }
}

namespace Calvetix.LCDriver.CbmNet.Serializers.VPStrTbl
{
    /// <remarks/>
    public class XmlSerializationWriterVPStrTbl : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <remarks/>
        public void Write4_VPStrTbl(object o)
        {
            WriteStartDocument();
            // A null table still yields a document, holding a single nil-marked VPStrTbl element.
            if (o == null)
            {
                WriteNullTagLiteral(@"VPStrTbl", @"");
                return;
            }
            TopLevelElement();
            Write3_VPStrTbl(@"VPStrTbl", @"", ((global::Calvetix.LCDriver.CbmNet.VPStrTbl)o), true, false);
        }

        /// <remarks/>
        private void Write3_VPStrTbl(string n, string ns, global::Calvetix.LCDriver.CbmNet.VPStrTbl o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact class is accepted, and a derived instance throws
            // instead of being written without an xsi:type.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CbmNet.VPStrTbl))
            {
                throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"VPStrTbl", @"");

            global::Calvetix.LCDriver.CbmNet.VPStrDesc[] descs = ((global::Calvetix.LCDriver.CbmNet.VPStrDesc[])o.@Desc);
            // A null array leaves out the Desc wrapper entirely, while an empty array writes an
            // empty Desc element.
            if (descs != null)
            {
                WriteStartElement(@"Desc", @"", null, false);
                for (int i = 0; i < descs.Length; i++)
                {
                    // Each entry becomes a VPStrDesc child of Desc. A null entry is written as a
                    // nil tag because isNullable is passed as true.
                    Write2_VPStrDesc(@"VPStrDesc", @"", ((global::Calvetix.LCDriver.CbmNet.VPStrDesc)descs[i]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }

        /// <remarks/>
        private void Write2_VPStrDesc(string n, string ns, global::Calvetix.LCDriver.CbmNet.VPStrDesc o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CbmNet.VPStrDesc))
            {
                throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"VPStrDesc", @"");

            WriteElementString(@"Key", @"", ((global::System.String)o.@Key));
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            // Integers are converted with XmlConvert, so the digits do not depend on the current
            // culture.
            WriteElementStringRaw(@"Type", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Type)));
            WriteElementStringRaw(@"Attr", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Attr)));
            WriteEndElement(o);
        }

        protected override void InitCallbacks()
        {
        }
    }
}
