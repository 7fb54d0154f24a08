/*
 * Implements the connect command of the HS20 direct-control driver, which takes no arguments. The
 * command identifies itself by a fixed command ID and by the device ID that HS20CommandProvider
 * supplies. It writes itself to command XML, and recognizes itself there, through an
 * HS20CommandXMLFormat built with the connection category. It reports the device-initialization
 * control function. Execute does no device work and always reports success, and both message
 * getters hand back empty strings.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// ドライバ接続コマンド
    /// </summary>
    public class ConnectCommand : ICommandCallControlIF
    {
        /// <summary>
        /// コマンドID
        /// </summary>
        public static readonly string          COMMAND_ID      = "Connect";

        /// <summary>
        /// This value is passed to the XML format in the field initializer at the bottom of the
        /// class, and it ends up as the text of the Category element that CreateXML writes.
        /// </summary>
        public static readonly string CATEGORY = "Connection";

        #region ICommandCallControlIF members
        /// <summary>
        /// 機能名を取得します。
        /// </summary>
        /// <returns>機能名</returns>
        public EControlIFFunction GetFunctionName()
        {
            // Callers of ICommandCallControlIF get the control function from here; Execute below
            // does not perform it.
            return EControlIFFunction.InitializeDevice;
        }

        /// <summary>
        /// 結果情報を生成します
        /// </summary>
        /// <param name="result">可否</param>
        /// <param name="errorMessage">コマンド結果文字列</param>
        /// <param name="errorMessageInEN">コマンド結果文字列(英語出力)</param>
        /// <returns>コマンドの実行結果</returns>
        public ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN)
        {
            // The CommandInfo is always null here, and the result always carries the Connect ID,
            // whatever the caller passes for success and the two messages.
            return new DefaultCommandResult( COMMAND_ID, null, result, errorMessage, errorMessageInEN );
        }

        /// <summary>
        /// コマンドの機器独自の識別IDを取得します
        /// </summary>
        /// <returns> コマンドの機器独自の識別ID</returns>
        public string GetID()
        {
            return COMMAND_ID;
        }

        /// <summary>
        /// コマンドの機器独自のデバイスIDを取得します
        /// </summary>
        /// <returns>機器独自のデバイスID</returns>
        public string GetDeviceID()
        {
            // The device ID comes from HS20CommandProvider, so this command and the other HS20
            // commands report the same device.
            return HS20CommandProvider.DEVICE_ID;
        }
        #endregion


        #region ICommand members
        /// <summary>
        /// コマンドの表示文字列を取得する
        /// </summary>
        /// <returns>コマンドの表示文字列</returns>
        public string GetDisplayName()
        {
            return DirectControlResource.Connect;
        }

        /// <summary>
        /// 引数の情報を含まないコマンドのXMLを取得する
        /// </summary>
        /// <returns>コマンドのXML</returns>
        public string CreateXML()
        {
            // For example, the output is ArrayOfCommand > Command > (Category "Connection", ID
            // "Connect", empty Values), without an XML declaration, because XDocument.ToString
            // omits it.
            return _format.CreateXML( COMMAND_ID );
        }

        /// <summary>
        /// XMLから引数の設定を行った新規のコマンドを生成する
        /// </summary>
        /// <param name="commandXML">コマンドのXML</param>
        /// <param name="createdCommand">指定されたXMLを元に生成されたコマンド</param>
        /// <returns>XMLからコマンドを生成:成功</returns>
        public bool TryCreateChanged( string commandXML, out ICommand createdCommand )
        {
            // Validate compares only the text of the ID element with "Connect". XML that is not
            // well formed makes the parser throw an exception, so this method does not return
            // false in that case.
            bool isValidate = _format.Validate(COMMAND_ID, commandXML);
            // The command has no argument or state, so a fresh default instance is the whole
            // result.
            createdCommand = isValidate ? new ConnectCommand() : null;

            return isValidate;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <returns>コマンドの実行結果</returns>
        public ICommandResult Execute()
        {
            //リソース設定はドライバ側で自動で行うため、ここでは設定しない
            //アプリケーション側から処理が終わったら閉じる
            return new DefaultCommandResult( GetID(), null, true );
        }

        /// <summary>
        /// コマンド結果文字列取得
        /// </summary>
        /// <param name="message">コマンド結果文字列(通常)</param>
        /// <param name="messageInvariant">コマンド結果文字列(英語出力)</param>
        public void GetMessage( out string message, out string messageInvariant )
        {
            // This command defines no log text, so both outputs are empty rather than null.
            message = string.Empty;
            messageInvariant = string.Empty;

            return;
        }


        /// <summary>
        /// コマンド拒否結果文字列の取得(引数で理由を渡す場合)
        /// </summary>
        /// <param name="reason">拒否理由(通常)</param>
        /// <param name="reasonInvariant">拒否理由(英語出力)</param>
        /// <param name="message">コマンド結果文字列(通常)</param>
        /// <param name="messageInvariant">コマンド結果文字列(英語出力)</param>
        public void GetRejectMessage( string reason, string reasonInvariant, out string message, out string messageInvariant )
        {
            // The rejection reason is ignored, and both outputs are empty.
            message = string.Empty;
            messageInvariant = string.Empty;

            return;
        }
        #endregion
        /// <summary>
        /// Each instance gets its own formatter; the formatter holds only the category string.
        /// </summary>
        private ICommandXMLFormatNoArg _format = new HS20CommandXMLFormat(CATEGORY);
    }
}
