/*
 * Holds one auto-configuration XML string with a usage flag under an element name, and converts it
 * to and from an XElement. Create writes an element named by the ID with IsUsing and AutoConfigXML
 * children, which the XElement constructor reads back, so the two form a round trip.
 */
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public class CombinedAutoConfigDataElement
    {
        private string _autoConfigXML = string.Empty;
        private bool _isUsing = true;
        private string _xmlID = string.Empty;

        public CombinedAutoConfigDataElement(string xmlID, string autoConfigXML, bool isUsing)
        {
            this._xmlID = xmlID;
            this._autoConfigXML = autoConfigXML;
            this._isUsing = isUsing;
        }

        /// <summary>
        /// Reading stops at the first missing or unreadable child, leaving the object unused with
        /// an empty XML string. For example, an IsUsing child holding "yes" fails bool.TryParse, so
        /// the result is unused even when AutoConfigXML is present.
        /// </summary>
        public CombinedAutoConfigDataElement(XElement element)
        {
            this._xmlID = element.Name.LocalName;

            XElement isUsingElement = element.Element(ID_USING);
            bool isUsing;
            if (isUsingElement == null || !bool.TryParse(isUsingElement.Value, out isUsing))
            {
                this._isUsing = false;
                return;
            }
            this._isUsing = isUsing;

            XElement xmlElement = element.Element(ID_XML);
            // A parsed IsUsing of true is overridden here when the XML child is absent.
            if (xmlElement == null)
            {
                this._isUsing = false;
                return;
            }
            this._autoConfigXML = xmlElement.Value;
        }

        public XElement Create()
        {
            // XElement writes the bool as "true" or "false", which bool.TryParse in the reading
            // constructor accepts.
            XElement isUsing = new XElement(ID_USING, this._isUsing);
            XElement autoConfigXML = new XElement(ID_XML, this._autoConfigXML);
            return new XElement(this._xmlID, isUsing, autoConfigXML);
        }

        /// <summary>
        /// Matching is exact, case-sensitive string equality.
        /// </summary>
        internal bool IsThis(string xmlID)
        {
            return this._xmlID == xmlID;
        }

        internal string GetAutoConfigXML()
        {
            return this._autoConfigXML;
        }

        private static readonly string ID_XML = "AutoConfigXML";
        private static readonly string ID_USING = "IsUsing";
    }
}
