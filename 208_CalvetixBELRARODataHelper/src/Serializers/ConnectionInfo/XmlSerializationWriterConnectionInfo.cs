/*
 * Writes a ConnectionInfo object as a ConnectionInfo element. Write3 starts the document and
 * writes a nil element for null. Otherwise Write2 checks the exact runtime type and emits the five
 * children in a fixed order.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.DataHelper.Serializers.ConnectionInfo {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterConnectionInfo : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <remarks/>
        public void Write3_ConnectionInfo(object o) {
            this.WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ConnectionInfo", @"");
                return;
            }
            TopLevelElement();
            this.Write2_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)o), true, false);
        }
        
        /// <remarks/>
        private void Write2_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An instance of a derived type throws here, because this writer knows only
                // ConnectionInfo's own members.
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConnectionInfo", @"");
            // WriteElementString writes nothing for a null string, so a null Address, Details,
            // SubAddress or Type leaves its element out.
            this.WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
            this.WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
            // SharedPort is written every time, as "true" or "false".
            this.WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SharedPort)));
            this.WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
            this.WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
