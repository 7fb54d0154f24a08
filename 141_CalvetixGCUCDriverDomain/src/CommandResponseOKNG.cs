/*
 * Carries a command's OK/NG outcome under an ID, together with a localized and an invariant error
 * message, and converts it to and from XML. Create builds an element named after the ID with
 * Success, ErrorMessage and ErrorMessageInvaliant children, and ToXML wraps that element in a
 * document. The string constructor reads the same shape back and marks the response invalid when
 * Success is missing.
 */
using System.Xml.Linq;

namespace Calvetix.GCUCDriverDomain {

    public class CommandResponseOKNG : ICommandResponseOKNG {

        private bool _success = false;

        private string _id = string.Empty;
        private string _errorMessage = string.Empty;
        private string _invaliantErrorMessage = string.Empty;
        /// <summary>
        /// True unless the object was built from XML that lacks a Success element. The (id,
        /// successed) constructor always leaves it true.
        /// </summary>
        private bool _isValid = true;

        public CommandResponseOKNG(string id, bool successed) {
            _id = id;
            _success = successed;
            _isValid = true;
        }

        /// <summary>
        /// データベース保存XMLから作る場合に使用する
        /// </summary>
        /// <param name="responseXML"></param>
        public CommandResponseOKNG(string responseXML) {
            var root = XElement.Parse(responseXML, LoadOptions.PreserveWhitespace);
            // The root's name is taken as the ID, matching how Create names the element after _id.
            _id = root.Name.LocalName;
            var success = root.Element("Success");
            _isValid = success != null;
            var strSuccess = success != null ? success.Value : bool.FalseString;
            bool resultSuccess;
            // Create writes the bool as "true" or "false", and bool.TryParse ignores case, so a
            // round trip keeps the flag. Any other text, such as "yes", gives false while the
            // response still counts as valid.
            _success = bool.TryParse(strSuccess, out resultSuccess) ? resultSuccess : false;
            var errMsg = root.Element("ErrorMessage");
            _errorMessage = errMsg != null ? errMsg.Value : string.Empty;
            var errMsgInv = root.Element("ErrorMessageInvaliant");
            _invaliantErrorMessage = errMsgInv != null ? errMsgInv.Value : string.Empty;
        }

        /// <summary>
        /// 指示が正常だったかを返します。
        /// </summary>
        /// <returns></returns>
        public bool IsSuccess() {
            return _success;
        }

        /// <summary>
        /// IDを返します。
        /// </summary>
        /// <returns></returns>
        public string GetID() {
            return _id;
        }

        /// <summary>
        /// XMLを作ります。
        /// </summary>
        /// <returns></returns>
        public string ToXML() {
            var element = this.Create();

            var xml = new XDocument(new XDeclaration("1.0", "utf-8", "true"), element);
            return xml.ToString();
        }

        /// <summary>
        /// Elementを作ります。
        /// </summary>
        /// <returns></returns>
        public XElement Create() {
            var successElement = new XElement("Success", _success);
            var errorMessageElement = new XElement("ErrorMessage", _errorMessage);
            var errorMessageInvaliantElement = new XElement("ErrorMessageInvaliant", _invaliantErrorMessage);

            // _id becomes the element name, so an ID that is not a valid XML name makes XElement
            // throw. Message children are written even when their text is empty.
            var element = new XElement(_id, successElement, errorMessageElement, errorMessageInvaliantElement);

            return element;
        }

        /// <summary>
        /// このCommandResponseが有効かを返す
        /// </summary>
        /// <returns></returns>
        public bool IsValid() {
            return this._isValid;
        }

        /// <summary>
        /// ローカライズされたエラーメッセージを返します。
        /// </summary>
        /// <returns></returns>
        public string GetLocalizedMessage() {
            if (!string.IsNullOrEmpty(_errorMessage)) {
                return _errorMessage;
            }
            return string.Empty;
        }

        /// <summary>
        /// 英語のエラーメッセージを返します。
        /// </summary>
        /// <returns></returns>
        public string GetInvaliantMessage() {

            if (!string.IsNullOrEmpty(_invaliantErrorMessage)) {
                return _invaliantErrorMessage;
            }
            return string.Empty;
        }
    }

}
