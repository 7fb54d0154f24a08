/*
 * Pairs an APC port with a pressure value and converts the pair to and from a single XML element
 * whose name is the port and whose text is the pressure. The XML constructor reverses GetXElement
 * by parsing the element name back into the enum and the text as a float in XML number format. A
 * pair counts as valid only when its port is not None.
 */
using System;

using System.Xml;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// APC圧力の組XML化・逆変換用クラス
    /// </summary>
    public class ExtensionAPCPressure
    {
        #region Private fields
        /// <summary>
        /// Port and pressure are set only by the constructors; no method changes them.
        /// </summary>
        private EExtAPCPort _port;
        private float _value;
        #endregion

        #region Public construct
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="port">APCポート</param>
        /// <param name="value">圧力</param>
        public ExtensionAPCPressure(EExtAPCPort port, float value)
        {
            _port = port;
            _value = value;
        }

        /// <summary>
        /// XML変換からのコンストラクタ
        /// </summary>
        /// <param name="element">XML要素</param>
        public ExtensionAPCPressure(XElement element)
        {
            // The element name must be an EExtAPCPort member name such as APC3; anything else
            // makes Enum.Parse throw, so this constructor never builds an invalid-but-quiet object
            // for a bad name.
            _port = (EExtAPCPort)Enum.Parse(typeof(EExtAPCPort), element.Name.LocalName);


            // XmlConvert.ToSingle reads the invariant XML number format, so "1.5" parses the same
            // in every culture, while text that is not a number throws.
            Single value = XmlConvert.ToSingle(element.Value);
            _value = value;

            return;
        }
        #endregion

        #region public methods
        /// <summary>
        /// APCポート番号の取得
        /// </summary>
        /// <returns></returns>
        public EExtAPCPort GetPortNo() { return _port; }

        /// <summary>
        /// 圧力の取得
        /// </summary>
        /// <returns></returns>
        public float GetPressure() { return _value; }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement GetXElement()
        {
            // XElement writes a float as text in XML format, the same format XmlConvert.ToSingle
            // reads, so port APC2 with 101.3 becomes an element named APC2 holding "101.3" and
            // reads back to the same pair.
            return new XElement(_port.ToString(), _value);

        }

        /// <summary>
        /// 有効性
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // A pressure with port None, including one read from an element named None, is
            // reported invalid whatever its value.
            return !(_port == EExtAPCPort.None);
        }
        #endregion
    }
}
