/*
 * Holds a list of per-interface auto-config entries. The list is built either from a caller's list
 * or by parsing an XML string, where each child element of the root becomes one entry. GetXML
 * writes the entries back under a CombinedAutoConfigInfo root. The two lookups find an entry by
 * the ID it reports, and return an empty string or false when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCUCDriverDomain {
    /// <summary>
    /// CombinedAutoConfig情報を扱うクラス。
    /// XMLでのやり取りや、情報のUpdateのときに使用する
    /// </summary>
    public class CombinedAutoConfigInfo {

        /// <summary>
        /// Entries are kept in insertion order. Lookups take the first entry whose ID matches, so
        /// with duplicate IDs the later entries are never reached.
        /// </summary>
        private List<CombinedAutoConfigInfoElement> _infoCollection = new List<CombinedAutoConfigInfoElement>();

        public CombinedAutoConfigInfo(List<CombinedAutoConfigInfoElement> infoCollection) {

            // Copies the references into this object's own list, so adding to or removing from the
            // caller's list afterwards does not change this object. A null list throws
            // NullReferenceException.
            infoCollection.ForEach(one => _infoCollection.Add(one));
        }

        public CombinedAutoConfigInfo(string combinedAutoConfigInfoXML) {
            // Only direct children of the root become entries, in document order. The root's own
            // name is not checked, and malformed XML makes Parse throw.
            XElement target = XElement.Parse(combinedAutoConfigInfoXML, LoadOptions.PreserveWhitespace);
            foreach (XElement childElement in target.Elements()) {
                CombinedAutoConfigInfoElement info = new CombinedAutoConfigInfoElement(childElement);
                _infoCollection.Add(info);
            }
        }

        /// <summary>
        /// XMLを作る
        /// </summary>
        /// <returns></returns>
        public string GetXML() {

            List<XElement> elementList = new List<XElement>();

            foreach (CombinedAutoConfigInfoElement info in _infoCollection) {
                elementList.Add(info.CreateXElement());
            }

            var element = new XElement("CombinedAutoConfigInfo", elementList.ToArray());

            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), element);
            return doc.ToString();
        }

        /// <summary>
        /// CombinedAutoconfig情報XMLを返す
        /// </summary>
        /// <param name="autoConfigIFID"></param>
        /// <returns></returns>
        public string GetAutoConfigInfoXML(string autoConfigIFID) {
            CombinedAutoConfigInfoElement targetInfo = _infoCollection.FirstOrDefault(one => one.GetID() == autoConfigIFID);
            if (targetInfo == null) {
                return string.Empty;
            }
            return targetInfo.GetInfoXML();
        }

        /// <summary>
        /// このCombinedのAutoConfigを使用するならTrueを返す
        /// </summary>
        /// <returns></returns>
        public bool GetUsing(string autoConfigIFID) {
            CombinedAutoConfigInfoElement targetInfo = _infoCollection.FirstOrDefault(one => one.GetID() == autoConfigIFID);
            if (targetInfo == null) {
                return false;
            }
            return targetInfo.IsUsing();
        }

    }
}
