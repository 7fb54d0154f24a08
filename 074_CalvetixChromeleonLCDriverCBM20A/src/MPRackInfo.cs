/*
 * Converts between a list of MPRackNeedleStroke objects and an XML string with a RackInfo root, a
 * NeedleStrokeData child and one MPRackNeedleStroke element per rack. Parse reads that shape and
 * GetRackInfoXml writes it, so the element names in the two methods must stay matched for a round
 * trip to work. The private constructor means the class is used only through its static members.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// MPRackInfoクラス
    /// </summary>
    public class MPRackInfo
    {
        /// <summary>
        /// プールに存在できる最大プレート数
        /// </summary>
        public static readonly int NUMBER_OF_MP_PLATE = 6;

        /// <summary>
        /// RackCommentの最大長
        /// </summary>
        public static readonly int MAX_TEXT_LENGTH = 17;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MPRackInfo()
        {
        }

        /// <summary>
        /// パースを行う。
        /// </summary>
        /// <param name="infoXml">情報XML</param>
        /// <returns>Parseした値</returns>
        public static List<MPRackNeedleStroke> Parse(string infoXml)
        {
            var NSettingList = new List<MPRackNeedleStroke>();
            // XElement.Parse throws on malformed XML. The root element's name is never checked,
            // only its NeedleStrokeData child; if that child is absent, Element returns null and
            // the Elements call throws.
            var paseData = XElement.Parse(infoXml);
            var target = paseData.Element("NeedleStrokeData").Elements("MPRackNeedleStroke");
            foreach (var one in target)
            {
                int rackCode;
                int needleStroke;
                // An entry whose RackCode or NeedleStroke text is not an integer is skipped
                // without error. If either element is missing entirely, reading Value on null
                // throws instead.
                if (int.TryParse(one.Element("RackCode").Value, out rackCode) && int.TryParse(one.Element("NeedleStroke").Value, out needleStroke))
                {
                    // The two-argument constructor keeps the stored stroke rather than the
                    // rack-type default. The Comment element must be present or the next line
                    // throws.
                    var setting = new MPRackNeedleStroke(rackCode, needleStroke);
                    setting.Comment = one.Element("Comment").Value;
                    NSettingList.Add(setting);
                }
            }
            return NSettingList;
        }

        #region MPRackInfoメソッド
        /// <summary>
        /// 情報XMLを取得する
        /// </summary>
        /// <param name="strokes">針ストローク設定</param>
        /// <returns>情報XML</returns>
        public static string GetRackInfoXml(List<MPRackNeedleStroke> strokes)
        {
            var info = new XElement("RackInfo");
            var strokElements = new XElement("NeedleStrokeData");
            foreach (var stroke in strokes)
            {
                strokElements.Add(new XElement(
                    "MPRackNeedleStroke",
                    new XElement("RackCode", stroke.RackCode),
                    new XElement("NeedleStroke", stroke.NeedleStroke),
                    new XElement("Comment", stroke.Comment)
                    ));
            }
            info.Add(strokElements);
            // ToString produces indented XML text.
            return info.ToString();
        }
        #endregion MPRackInfoメソッド
    }
}
