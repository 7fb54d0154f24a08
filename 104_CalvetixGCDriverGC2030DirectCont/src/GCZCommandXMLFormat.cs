/*
 * Builds and reads the XML envelope for GC-Z commands: a root ArrayOfCommand holding one Command
 * with Category, ID and Values children. The category is fixed per instance, while the ID and
 * argument come from each call. CreateXML fills the envelope, GetValue pulls one argument back out
 * of it through the argument object's own TryCreateChanged, and Validate checks only which command
 * ID an envelope carries.
 */
using System;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// コマンドXML読み書きクラス GC-Z用
    /// </summary>
    public class GCZCommandXMLFormat : ICommandXMLFormatArg, ICommandXMLFormatNoArg
    {
        /// <summary>
        /// カテゴリ格納XML
        /// </summary>
        readonly string ROOT_ID = "ArrayOfCommand";

        /// <summary>
        /// コマンドを格納しているXMLのエレメント名
        /// </summary>
        readonly string COMMAND_ID = "Command";

        /// <summary>
        /// カテゴリを格納しているXMLのエレメント名
        /// </summary>
        readonly string CATEGORY_ID = "Category";

        /// <summary>
        /// IDを格納しているXMLのエレメント名
        /// </summary>
        readonly string ID_ID = "ID";

        /// <summary>
        /// 値を格納しているXMLのエレメント名
        /// </summary>
        readonly string VALUES_ID = "Values";

        /// <summary>
        /// カテゴリ
        /// </summary>
        private string _category = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="category">カテゴリ</param>
        public GCZCommandXMLFormat(string category)
        {
            // Written into every envelope this instance builds; GetValue and Validate do not read
            // it back.
            _category = category;
        }

        /// <summary>
        /// 依存オブジェクトの値からXMLを作る
        /// </summary>
        /// <param name="value">ベースとなる値を持った引数</param>
        /// <returns>XML文字列</returns>
        public string CreateXML(IValueXelementCreator value)
        {
            // The argument's own element goes inside Values; for category Standard and ID X the
            // result is ArrayOfCommand/Command holding Category Standard, ID X and Values with
            // that element.
            XElement argElement = new XElement(VALUES_ID, value.CreateXElement());
            XElement commandElement = new XElement(COMMAND_ID,
                new XElement(CATEGORY_ID, _category),
                new XElement(ID_ID, value.GetID()),
                argElement);
            XElement rootElement = new XElement(ROOT_ID, commandElement);
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), rootElement);
            return doc.ToString();
        }

        /// <summary>
        /// 依存オブジェクトの値からXMLを読み取って値を作る
        /// </summary>
        /// <param name="defaultValue">ベースとなる値を持った引数</param>
        /// <param name="commandXML">行数と処理を含めたコマンド文字列</param>
        /// <returns>値が変化した引数</returns>
        public IValueAbstruct GetValue(IValueXelementCreator defaultValue, string commandXML)
        {
            // A malformed string makes Parse throw instead of returning null; every structural
            // mismatch below returns null.
            XElement rootElement = XElement.Parse(commandXML);
            if (rootElement.Name.LocalName != ROOT_ID)
            {
                return null;
            }

            XElement commandElement = rootElement.Element(COMMAND_ID);
            if (commandElement == null)
            {
                return null;
            }
            XElement valuesElement = commandElement.Element(VALUES_ID);
            if (valuesElement == null)
            {
                return null;
            }

            // The argument element is looked up under Values by the default value's ID, so it must
            // carry that ID as its element name.
            XElement argElement = valuesElement.Element(defaultValue.GetID());
            if (argElement == null)
            {
                return null;
            }

            IValueAbstruct result;
            // The default value decides whether the element converts; a false result also yields
            // null, so callers see no difference between a missing and an unconvertible argument.
            if (!defaultValue.TryCreateChanged(argElement, out result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// 規定の形式でコマンドのXML文字列を作成する
        /// </summary>
        /// <param name="commandID">コマンドのID</param>
        /// <returns>XML文字列</returns>
        public string CreateXML(string commandID)
        {
            // Same envelope as the argument overload but with an empty Values element, for
            // commands that take no argument.
            XElement argElement = new XElement(VALUES_ID);
            XElement commandElement = new XElement(COMMAND_ID,
                new XElement(CATEGORY_ID, _category),
                new XElement(ID_ID, commandID),
                argElement);
            XElement rootElement = new XElement(ROOT_ID, commandElement);
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), rootElement);
            return doc.ToString();
        }

        /// <summary>
        /// XML文字列が目的のコマンドIDであるかチェックする
        /// </summary>
        /// <param name="commandID">コマンドID</param>
        /// <param name="commandXML">チェックするコマンドのXML文字列</param>
        /// <returns>有効な場合はtrue</returns>
        public bool Validate(string commandID, string commandXML)
        {
            XElement rootElement = XElement.Parse(commandXML);
            // Only Command/ID is inspected; root name and category play no part, and a missing
            // element gives false rather than an exception.
            XElement commandElement = rootElement.Element(COMMAND_ID);
            if (commandElement == null)
            {
                return false;
            }
            XElement idElement = commandElement.Element(ID_ID);
            if (idElement == null)
            {
                return false;
            }
            // Exact, case-sensitive string comparison.
            return idElement.Value == commandID;
        }
    }
}
