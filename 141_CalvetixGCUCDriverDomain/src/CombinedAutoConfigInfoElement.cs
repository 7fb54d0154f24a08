/*
 * Holds one auto-configuration info XML string with a usage flag under an element name, and
 * converts it to and from an XElement. CreateXElement writes a Using child and an InfoXML child
 * under the ID, and the XElement constructor reads them back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public class CombinedAutoConfigInfoElement
    {
        private static readonly string IS_USING = "Using";
        private static readonly string INFO_XML = "InfoXML";

        private string _id = string.Empty;
        private bool _isUsing = true;
        private string _autoConfigInfoXML = string.Empty;

        public CombinedAutoConfigInfoElement( string id, bool isUsing, string infoXML )
        {
            this._id = id;
            this._isUsing = isUsing;
            this._autoConfigInfoXML = infoXML;
        }

        /// <summary>
        /// Unlike a strict reader, this one never fails. Unknown children are ignored, a missing or
        /// unparsable Using child leaves the flag true, and a missing InfoXML child leaves an empty
        /// string. When a child name repeats, the last one wins. For example, Using holding "maybe"
        /// keeps true.
        /// </summary>
        public CombinedAutoConfigInfoElement(XElement element)
        {
            this._id = element.Name.LocalName;
            foreach (var each in element.Elements())
            {
                if (each.Name.LocalName == IS_USING)
                {
                    bool isUsingValue;
                    if(bool.TryParse(each.Value, out isUsingValue))
                    {
                        this._isUsing = isUsingValue;
                    }
                }
                else if (each.Name.LocalName == INFO_XML)
                {
                    this._autoConfigInfoXML = each.Value;
                }
            }
        }

        public string GetID()
        {
            return this._id;
        }

        public bool IsUsing()
        {
            return this._isUsing;
        }

        public string GetInfoXML()
        {
            return this._autoConfigInfoXML;
        }

        public XElement CreateXElement()
        {
            var element = new List<XElement>();
            element.Add(new XElement(IS_USING, this._isUsing));
            element.Add(new XElement(INFO_XML, this._autoConfigInfoXML));

            return new XElement(this._id, element.ToArray());
        }
    }
}
