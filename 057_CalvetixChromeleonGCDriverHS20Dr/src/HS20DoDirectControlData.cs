/*
 * Builds the XML text for one direct-control request: a Command element holding Category, ID and
 * Values is wrapped in ArrayOfCommand and returned as a string. The method keeps no state, and the
 * element names come from the constants declared after it.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// HS20のダイレクト制御に関して定義するクラスです。
    /// </summary>
    public class HS20DoDirectControlData
    {
        /// <summary>
        /// 指定値を持ったダイレクト制御リクエスト用のXMLを作成して返す。
        /// </summary>
        /// <param name="category">カテゴリ。</param>
        /// <param name="commandID">コマンドID。</param>
        /// <param name="value">設定値。</param>
        /// <returns>XMLの文字列。</returns>
        /// <example>
        /// <code>
        ///
        /// [XML]
        /// ※ここではvalue = 130の場合の例
        /// &lt;ArrayOfCommand&gt;
        ///   &lt;Command>
        ///     &lt;Category&gt;uxValueChange&lt;/Category&gt;
        ///     &lt;ID&gt;XxValueChangeNeedleUpPosition&lt;/ID&gt;
        ///     &lt;Values&gt;
        ///       &lt;XxValueChangeNeedleUpPosition&gt;130&lt;/XxValueChangeNeedleUpPosition&gt;
        ///     &lt;/Values&gt;
        ///   &lt;/Command&gt;
        /// &lt;/ArrayOfCommand&gt;
        ///
        /// </code>
        /// </example>
        public static string CreateRequestXml(EnumCategoryParam category, string commandID, string value)
        {
            // If value is null the list stays empty, so the output holds an empty Values element
            // (written as <Values />) while ID still carries the command ID.
            List<object> objectList = new List<object>() { };
            if (value != null)
            {
                // commandID becomes an XML element name here, so it must be a valid XML name or
                // building the element throws.
                objectList.Add(new XElement(commandID, value));
            }

            // Category is written as the enum member's name, e.g. uxValueChange, and passing the
            // list adds each of its items as content, so an empty list adds nothing.
            XElement cmdObj = new XElement(
                XML_ELEMENT_COMMAND,
                new XElement(XML_ELEMENT_CATEGORY, category.ToString()),
                new XElement(XML_ELEMENT_ID, commandID),
                new XElement(XML_ELEMENT_VALUES, objectList)
                );
            XElement arrayObj = new XElement(XML_ELEMENT_ARRAY_COMMAND, cmdObj);

            // XElement.ToString produces indented text with no XML declaration.
            string returnXml = arrayObj.ToString();
            return returnXml;
        }

        internal static readonly string XML_ELEMENT_ARRAY_COMMAND = "ArrayOfCommand";
        internal static readonly string XML_ELEMENT_COMMAND = "Command";
        internal static readonly string XML_ELEMENT_CATEGORY = "Category";
        internal static readonly string XML_ELEMENT_ID = "ID";
        internal static readonly string XML_ELEMENT_VALUES = "Values";
    }
}
