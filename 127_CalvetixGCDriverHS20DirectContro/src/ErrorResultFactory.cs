/*
 * Builds the two failure results that the HS20 command performers return. One result covers a
 * command whose controller was never supplied. The other covers a command whose device call threw
 * an exception. Each result carries a current-culture message and an invariant-culture message,
 * both taken from DirectControlMessageResource. The result is marked failed and keeps the caller's
 * command ID and CommandInfo.
 */
using Calvetix.GCUCDriverDomain;
using System.Resources;
using System.Globalization;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// エラー実行結果取得クラス
    /// </summary>
    public class ErrorResultFactory
    {
        #region publicメソッド
        /// <summary>
        /// 未定義エラー結果生成
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <returns>コマンドの結果情報</returns>
        public ICommandResult CreateNotConfiguredResult(string id, CommandInfo commandInfo)
        {
            ResourceManager rm = DirectControlMessageResource.ResourceManager;
            // GetString without a culture uses the current UI culture. If the key is missing,
            // GetString returns null and that null is passed through as the message.
            string message = rm.GetString("ErrorMessage_NotConfigured");
            // The same key is looked up in the invariant culture, to give the culture-neutral
            // text.
            string messageInvariant = rm.GetString("ErrorMessage_NotConfigured", CultureInfo.InvariantCulture);

            return new DefaultCommandResult(
                                        id,
                                        commandInfo,
                                        false,
                                        message,
                                        messageInvariant);
        }

        /// <summary>
        /// コマンド実行中エラー生成
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <returns>コマンドの結果情報</returns>
        public ICommandResult CreateErrorOccured(string id, CommandInfo commandInfo)
        {
            CommandNameProvider nameProvider    = new CommandNameProvider();

            // The name is fetched twice: with false for the current-culture message and with true
            // for the invariant one, and the results are paired in that order.
            string      commandNameCurrentCulture       = nameProvider.GetName( id, false );
            string      commandNameInvariantCulture     = nameProvider.GetName( id, true );

            string      messageCurrent      = DirectControlMessageResource.ErrorMessageFormat;
            // The format string is filled with the localized command name. string.Format throws if
            // the format refers to more arguments than the one name supplied.
            string      messageCurrentFull  = string.Format( messageCurrent, commandNameCurrentCulture );

            // The invariant format is read directly through the ResourceManager, because the
            // generated property only returns the current-culture text.
            string      messageInvariant        = DirectControlMessageResource.ResourceManager.GetString( "ErrorMessageFormat", CultureInfo.InvariantCulture ); ;
            string      messageInvariantFull    = string.Format( messageInvariant, commandNameInvariantCulture );

            return new DefaultCommandResult(
                                        id, 
                                        commandInfo,
                                        false,
                                        messageCurrentFull,
                                        messageInvariantFull);
        }
        #endregion
    }
}
