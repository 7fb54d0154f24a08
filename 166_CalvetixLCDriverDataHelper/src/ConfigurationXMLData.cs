/*
 * Parses a configuration XML string once in the constructor and answers lookups by element name
 * against the loaded document. A shared validity flag gates every lookup. Empty or unparsable
 * input, or any exception inside a lookup, clears the flag, and from then on every lookup returns
 * an empty list, empty string or empty dictionary. GetUniqueStringValue builds on GetStringValue,
 * while ExtractToDictionary pairs named child elements under each matching parent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Configuration XMLをパースして必要な情報を取得するクラス
    /// </summary>
    public class ConfigurationXMLData
    {
        /// <summary>
        /// ConfigurationXMLが正しい値かどうかを判定する
        /// </summary>
        private bool _isValid = true;

        /// <summary>
        /// ConfigurationXML情報
        /// </summary>
        private XmlDocument _configurationXMLDoc = new XmlDocument();

        /// <summary>
        /// 入力ConfigurationXMLをパースして内部変数にいれる
        /// </summary>
        /// <param name="configXML">configuration xml</param>
        public ConfigurationXMLData(string configXML)
        {
            _isValid = true;

            // A null or empty string marks the data invalid without parsing, leaving the document
            // empty.
            if (string.IsNullOrEmpty(configXML))
            {
                _isValid = false;
                return;
            }

            try
            {
                // Clearing the resolver keeps LoadXml from fetching external resources, such as a
                // DTD, that the text refers to.
                _configurationXMLDoc.XmlResolver = null;
                _configurationXMLDoc.LoadXml(configXML);
            }
            catch
            {
                _isValid = false;
                // Swaps in a fresh document so nothing left over from the failed parse can be read
                // later.
                _configurationXMLDoc = new XmlDocument();
            }
        }

        /// <summary>
        /// ConfigurationXMLから指定されたプロパティIDに対応するString型の値を取得する
        /// </summary>
        /// <param name="propertyID">プロパティID</param>
        /// <returns>指定されたプロパティIDに対応するString型の値</returns>
        public List<string> GetStringValue(string propertyID)
        {
            List<string> retList = new List<string>();

            if (!_isValid)
            {
                return retList;
            }

            try
            {
                // Matches descendants of the root at any depth, in document order; the root
                // element itself is not matched. InnerXml is taken, so child markup inside a match
                // comes back as text rather than being stripped.
                XmlNodeList nodes = _configurationXMLDoc.DocumentElement.GetElementsByTagName(propertyID);
                if (nodes.Count <= 0)
                {
                    return retList;
                }

                foreach (XmlNode node in nodes)
                {
                    retList.Add(node.InnerXml);
                }
            }
            catch
            {
                // A failure here disables this instance for all later lookups, not just this call.
                _isValid = false;
                return new List<string>();
            }

            return retList;
        }

        /// <summary>
        /// Unique指定されたプロパティIDのString値を返す
        /// </summary>
        /// <param name="uniquePropertyID">Uniqueなプロパティ</param>
        public string GetUniqueStringValue(string uniquePropertyID)
        {
            // Takes the first match in document order; an absent element and an empty element both
            // yield an empty string.
            List<string> ret = GetStringValue(uniquePropertyID);
            if (ret.Count <= 0)
            {
                return string.Empty;
            }

            return ret.First();
        }

        /// <summary>
        ///     ConfigurationXMLに含まれるpropertyElementの情報をディクショナリに展開する。
        /// </summary>
        /// <param name="parentName">親要素の要素名</param>
        /// <param name="keyElementName">キーにしたい子要素名</param>
        /// <param name="valueElementName">バリューにしたい子要素名</param>
        /// <returns>
        /// ・string parentElementにAUTOSAMPLERが設定されており、
        ///   キーにしたい子要素名INDICATOR_IDはA-1、
        ///   バリューにしたい子要素名AUTOSAMPLER_TRAY_IDが101530254,101530255,101530256である場合
        ///   Key = A-1で、Value = 101530254,101530255,101530256の辞書を作成
        /// </returns>
        public Dictionary<string, string> ExtractToDictionary(string parentName, string keyElementName, string valueElementName)
        {
            Dictionary<string, string> resultsDic = new Dictionary<string, string>();

            if (!_isValid)
            {
                return resultsDic;
            }

            XmlNode root = _configurationXMLDoc.DocumentElement;
            // Unlike GetStringValue, this searches the whole document, so the root element itself
            // can match as a parent.
            XmlNodeList parentNodes = _configurationXMLDoc.GetElementsByTagName(parentName);

            if (parentNodes.Count <= 0)
            {
                return resultsDic;
            }

            try
            {
                foreach (XmlNode parentNode in parentNodes)
                {
                    // Reset for each parent, so a parent lacking the key element is skipped
                    // instead of reusing the previous parent's key.
                    string key = string.Empty;
                    string value = string.Empty;

                    foreach (XmlNode node in parentNode.ChildNodes)
                    {
                        // True when the child's name equals either the key name or the value name.
                        // Only direct children are examined, and if a parent has several such
                        // children, the last one wins.
                        if (!(node.Name != keyElementName) || !(node.Name != valueElementName))
                        {
                            if (node.Name == keyElementName)
                            {
                                // The key uses InnerText while the value uses InnerXml, so markup
                                // inside the value child is kept.
                                key = node.InnerText;
                            }
                            if (node.Name == valueElementName)
                            {
                                value = node.InnerXml;
                            }
                        }

                    }

                    // Parents without a key, or with a key already seen, are dropped, so for
                    // duplicates the first parent in document order wins. A key with no value
                    // child maps to an empty string.
                    if (!string.IsNullOrEmpty(key) && !resultsDic.ContainsKey(key))
                    {
                        resultsDic.Add(key, value);
                    }
                }

            }
            catch
            {
                // As in GetStringValue, a failure disables every later lookup.
                _isValid = false;
                return new Dictionary<string, string>();
            }

            return resultsDic;
        }
    }
}
