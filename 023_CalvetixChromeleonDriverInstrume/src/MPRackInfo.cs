/*
 * Converts a list of rack needle-stroke entries to and from an XML string. The XML has a RackInfo
 * root holding a NeedleStrokeData element, with one MPRackNeedleStroke child per entry. Parse
 * reads each entry's RackCode, NeedleStroke and Comment children into MPRackNeedleStroke objects.
 * GetRackInfoXml writes the same element names, so its output can be fed back to Parse.
 * MPRackNeedleStroke fixes the rack code when it is constructed and leaves the stroke and comment
 * settable.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// Managed Pump RackInfo 文字列からラック情報を扱うクラス。
    /// </summary>
    public class MPRackInfo
    {
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        private MPRackInfo() { }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// Info文字列をラック内部情報 に変換する。
        /// </summary>
        /// <param name="infoXml">XML文字列</param>
        /// <returns>ニードルストロークのリスト</returns>
        public static List<MPRackNeedleStroke> Parse(string infoXml)
        {
            List<MPRackNeedleStroke> strokes = new List<MPRackNeedleStroke>();
            // The root's own name is not checked; only its NeedleStrokeData child is read. If that
            // child is missing, reading its entries throws NullReferenceException.
            XElement root = XElement.Parse(infoXml);
            foreach (var element in root.Element("NeedleStrokeData").Elements("MPRackNeedleStroke"))
            {
                int rack;
                int stroke;
                // An entry whose rack code or stroke is not an integer is skipped instead of
                // failing the whole parse, so the list can be shorter than the XML. For example,
                // RackCode 3 with NeedleStroke 45 gives one entry, while NeedleStroke 4.5 drops
                // that entry. Both children must exist, or reading Value throws.
                if (int.TryParse(element.Element("RackCode").Value, out rack)
                    && int.TryParse(element.Element("NeedleStroke").Value, out stroke))
                {
                    MPRackNeedleStroke ns = new MPRackNeedleStroke(rack);
                    ns.NeedleStroke = stroke;
                    // Comment is required for every entry that is kept. Its text is taken as is,
                    // so an empty element gives an empty string.
                    ns.Comment = element.Element("Comment").Value;

                    strokes.Add(ns);
                }
            }
            return strokes;
        }

        /// <summary>
        /// ラック情報XMLを返す。
        /// </summary>
        /// <param name="strokes">ニードルストローク情報 リスト</param>
        /// <returns>ラック情報XML表現</returns>
        public static string GetRackInfoXml(List<MPRackNeedleStroke> strokes)
        {
            XElement element = new XElement("RackInfo");
            XElement nsdata = new XElement("NeedleStrokeData");
            // strokes must not be null. An empty list still writes an empty NeedleStrokeData
            // element, which Parse reads back as an empty list.
            foreach (var stroke in strokes)
            {
                // A null Comment is written as an empty element, which Parse reads back as an
                // empty string, not null.
                nsdata.Add(
                    new XElement("MPRackNeedleStroke",
                        new XElement("RackCode", stroke.RackCode),
                        new XElement("NeedleStroke", stroke.NeedleStroke),
                        new XElement("Comment", stroke.Comment)
                ));
            }
            element.Add(nsdata);
            return element.ToString();
        }
        #endregion =====================================================================================
    }

    /// <summary>
    /// Managed Pumpラックのニードルストローク
    /// </summary>
    public class MPRackNeedleStroke
    {
        #region Field ==================================================================================
        /// <summary>
        /// RackCodeを格納するフィールド
        /// </summary>
        private int _rackCode = 1;
        /// <summary>
        /// ニードルストロークを格納するフィールド
        /// </summary>
        private int _needleStroke;
        /// <summary>
        /// 備考格納フィールド
        /// </summary>
        private string _comment;
        #endregion =====================================================================================
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        private MPRackNeedleStroke() { }
        /// <summary>
        /// .Ctor
        /// </summary>
        /// <param name="rackCode">ラックコード(1-7)</param>
        public MPRackNeedleStroke(int rackCode)
        {
            // The rack code is stored as given; this constructor does not check it against the 1-7
            // range.
            this._rackCode = rackCode;
        }
        #endregion =====================================================================================

        #region Property ===============================================================================
        /// <summary>
        /// ラックコード(1-7)
        /// </summary>
        public int RackCode
        {
            get
            {
                return _rackCode;
            }
        }

        /// <summary>
        /// ニードルストローク
        /// </summary>
        public int NeedleStroke
        {
            get
            {
                return _needleStroke;
            }

            set
            {
                _needleStroke = value;
            }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
            }
        }
        #endregion =====================================================================================
    }
}
