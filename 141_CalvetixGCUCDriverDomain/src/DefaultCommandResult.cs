/*
 * Records the outcome of an executed command: the command info, an OK flag, localized and
 * invariant error messages, and a response object. The shorter constructors chain, and each builds
 * a CommandResponseOKNG from the ID and flag. The longest constructor replaces that response with
 * the one it is given.
 */
namespace Calvetix.GCUCDriverDomain {

    // クラス

    /// <summary>
    /// Commandの実行結果を扱うクラスです。
    /// </summary>
    public class DefaultCommandResult : ICommandResult {

        private readonly CommandInfo _commandInfo; // 実行コマンド情報
        private readonly bool _isOK;
        private readonly ICommandResponse _response = null;
        private string _errorMessage = string.Empty;
        private string _invaliantErrorMessage = string.Empty;

        public DefaultCommandResult(string id, CommandInfo commandInfo, bool isOK) {
            _isOK = isOK;
            _commandInfo = commandInfo;

            _response = new CommandResponseOKNG(id, isOK);
        }

        /// <summary>
        /// Runs the first constructor, then sets the messages. The response built here holds only
        /// the ID and the flag, so the messages are read through GetErrorMessage.
        /// </summary>
        public DefaultCommandResult(string id, CommandInfo commandInfo, bool isOK, string errorMessage, string invaliantErrorMessage) : this(id, commandInfo, isOK) {
            _errorMessage = errorMessage;
            _invaliantErrorMessage = invaliantErrorMessage;

            _response = new CommandResponseOKNG(id, isOK);
        }

        public DefaultCommandResult(string id, CommandInfo commandInfo, bool isOK, string errorMessage, string invaliantErrorMessage, ICommandResponse response) : this(id, commandInfo, isOK, errorMessage, invaliantErrorMessage) {
            // Assigned after both chained constructors have run, so the passed response, even
            // null, is what GetResponse returns.
            _response = response;
        }

        /// <summary>
        /// 実行結果がOKかどうかを取得します。
        /// </summary>
        /// <returns>実行結果がOKならTrue,NGならFalseを返します。</returns>
        public bool IsOK() {
            return _isOK;
        }

        /// <summary>
        /// 実行結果のエラーメッセージを取得します。
        /// </summary>
        /// <param name="isInvaliant">true: 英語のメッセージ, false: ローカライズされたメッセージ</param>
        /// <returns>エラーメッセージ</returns>
        public string GetErrorMessage(bool isInvaliant) {
            if (!isInvaliant) {
                return _errorMessage;
            }

            return _invaliantErrorMessage;
        }

        /// <summary>
        /// 実行結果のレスポンスを取得します。
        /// </summary>
        /// <returns>実行結果</returns>
        public ICommandResponse GetResponse() {
            return _response;
        }
    }

}
