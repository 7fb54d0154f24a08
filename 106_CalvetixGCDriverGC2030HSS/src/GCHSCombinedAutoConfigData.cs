/*
 * Holds the combined auto-config for the GC and one HS unit as two XML strings plus a use-HSS
 * flag. A public constructor builds it either from defaults or by parsing a combined XML document;
 * in the parsed case, GetHSSElement picks the HS20 element before the HS10 one, each only when its
 * IsUsing child reads as true. CreateChanged returns a new instance with entries replaced from a
 * package-ID table and keeps the current flag. The fields are set only in constructors, so an
 * instance does not change after it is built.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// GCHS処理系のAutoConfigDataを表します
    /// </summary>
    public class GCHSCombinedAutoConfigData : ICombinedAutoConfigData
    {
        /// <summary>
        /// GC構成XML文字列
        /// </summary>
        private string _gcAutoConfigXML = string.Empty;

        /// <summary>
        /// HSAutoConfig
        /// </summary>
        private string _hsAutoConfigXML = string.Empty;

        /// <summary>
        /// UseHSSかどうか
        /// </summary>
        private bool _useHSS = true;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="gcAutoConfigXML">GCのAutoConfigXML</param>
        /// <param name="hsAutoConfigXML">HSのAutoConfigXML</param>
        /// <param name="useHSS">UseHSS</param>
        private GCHSCombinedAutoConfigData(string gcAutoConfigXML, string hsAutoConfigXML, bool useHSS)
        {
            // Called only from CreateChanged, which passes its own _useHSS through unchanged.
            this._gcAutoConfigXML = gcAutoConfigXML;
            this._hsAutoConfigXML = hsAutoConfigXML;
            this._useHSS = useHSS;
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public GCHSCombinedAutoConfigData()
        {
            this._gcAutoConfigXML = string.Empty;

            // A fresh HS10ConfigData supplies the default HS XML, so a default instance has empty
            // GC XML, HS10 settings and HSS on.
            HS10ConfigData hs10Config = new HS10ConfigData();
            this._hsAutoConfigXML = hs10Config.GetXmlValue();
            this._useHSS = true;
        }

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="combinedAutoConfigXML">ステートXML</param>
        public GCHSCombinedAutoConfigData(string combinedAutoConfigXML)
        {
            // XElement.Parse throws on malformed or empty input, so the caller must pass a
            // complete document.
            XElement rootElement = XElement.Parse(combinedAutoConfigXML);

            XElement gc = rootElement.Element(IDDefinitions.GC_XML_ID);
            // Without a GC element, _gcAutoConfigXML keeps its string.Empty initializer; with one,
            // its AutoConfigXML child must exist for .Value to be read.
            if (gc != null)
            {
                this._gcAutoConfigXML = gc.Element(ID_XML).Value;
            }

            // Example: HS20 with IsUsing false and HS10 with IsUsing true yields the HS10 XML and
            // useHSS true; with neither in use, the flag is false and the HS XML is empty.
            XElement hsElement = this.GetHSSElement(rootElement);
            this._useHSS = (hsElement != null);
            this._hsAutoConfigXML = (hsElement != null) ? hsElement.Element(ID_XML).Value : string.Empty;
        }

        /// <summary>
        /// These static fields are initialized before any constructor runs, so the parsing
        /// constructor above can use them.
        /// </summary>
        private static readonly string ID_XML = "AutoConfigXML";
        private static readonly string ID_USING = "IsUsing";

        /// <summary>
        /// 適合するHSSの要素を返します
        /// </summary>
        /// <param name="rootElement">ルート要素</param>
        /// <returns>適合するHSSの要素</returns>
        private XElement GetHSSElement(XElement rootElement)
        {
            // HS20 is checked first, so when both elements are marked in use, HS20 wins.
            XElement hs20 = rootElement.Element(IDDefinitions.HS20_XML_ID);
            if (hs20 != null && IsUsingHSS(hs20))
            {
                return hs20;
            }

            XElement hs10 = rootElement.Element(IDDefinitions.HS10_XML_ID);
            if (hs10 != null && IsUsingHSS(hs10))
            {
                return hs10;
            }
            return null;
        }

        /// <summary>
        /// HS10XMLを解析してUsingを判定します
        /// </summary>
        /// <param name="hssElement">HSSの要素</param>
        /// <returns>UsingならTrue</returns>
        private bool IsUsingHSS(XElement hssElement)
        {
            if (hssElement == null)
            {
                return false;
            }

            bool parsedBool;
            // A value TryParse cannot read as true or false, such as "1" or "yes", counts as not
            // in use; the IsUsing child itself must be present.
            if (!Boolean.TryParse(hssElement.Element(ID_USING).Value, out parsedBool))
            {
                return false;
            }
            return parsedBool;
        }

        /// <summary>
        /// GCのAutoConfigXMLを返します
        /// </summary>
        /// <returns>GCのAutoConfigXML</returns>
        public string GetGCAutoConfigXML()
        {
            return this._gcAutoConfigXML;
        }

        /// <summary>
        /// HSSのAutoConfigXMLを返します
        /// </summary>
        /// <returns>HSSのAutoConfigXML</returns>
        public string GetHSSAutoConfigXML()
        {
            return this._hsAutoConfigXML;
        }

        /// <summary>
        /// 変更点を反映した新しいインスタンスを作成します
        /// </summary>
        /// <param name="idAutoConfigXmlTable">dicionary[パッケージID, AutoConfigXML文字列]</param>
        /// <returns>新しく生成したICombinedAutoConfigData</returns>
        public ICombinedAutoConfigData CreateChanged(Dictionary<string, string> idAutoConfigXmlTable)
        {
            string gcAutoConfigXML;
            // A key missing from the table keeps the current GC XML.
            if (!idAutoConfigXmlTable.TryGetValue(IDDefinitions.GC_AUTOCONFIG_ID, out gcAutoConfigXML))
            {
                gcAutoConfigXML = this._gcAutoConfigXML;
            }

            string hsAutoConfigXML;
            // The HS20 entry takes precedence, and the HS10 key is tried only when HS20 is absent.
            // On a miss, TryGetValue leaves the out value null, so the fallback assignment below
            // is needed.
            if (!idAutoConfigXmlTable.TryGetValue(IDDefinitions.HS20_AUTOCONFIG_ID, out hsAutoConfigXML)
                && !idAutoConfigXmlTable.TryGetValue(IDDefinitions.HS10_AUTOCONFIG_ID, out hsAutoConfigXML))
            {
                hsAutoConfigXML = this._hsAutoConfigXML;
            }

            // _useHSS is carried over as is, even when the table supplied new HS XML.
            return new GCHSCombinedAutoConfigData(gcAutoConfigXML, hsAutoConfigXML, this._useHSS);
        }

        /// <summary>
        /// XMLを取得します
        /// </summary>
        /// <returns>XML</returns>
        public string GetXML()
        {
            return string.Empty;
        }

        /// <summary>
        /// PackageIDを返します
        /// </summary>
        /// <returns>PackageID</returns>
        public string GetPackageID()
        {
            return IDDefinitions.COMBINED_AUTOCONFIG_ID;
        }

        /// <summary>
        /// UseHSSかどうか
        /// </summary>
        /// <returns>UseHSS</returns>
        public bool UseHSS()
        {
            return _useHSS;
        }
    }
}
