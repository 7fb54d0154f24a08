/*
 * Runs Zero or Free against the controller interface for a command name and returns a result
 * string built by ResponseStringCreator. Both handlers start from OK. They fall to Unavailable
 * when CbmConnection is null, or to AccessDenied when the connection is key-locked or the
 * controller call returns false. An unrecognised command returns an UnknownID result and does not
 * throw.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// アクション要求を処理するクラスです。<br />
    /// </summary>
    class ActionRequestHandler
    {
        /// <summary>
        /// コントローラー制御インターフェースを設定または取得します。
        /// </summary>
        private ControlIF _control;
        /// <summary>
        /// 新しい ActionRequestHandler オブジェクトを、制御インターフェースで初期化します。
        /// </summary>
        /// <param name="controlIF">コントローラー制御インターフェース</param>
        public ActionRequestHandler( ControlIF controlIF )
        {
            // プロパティを初期化します。
            _control = controlIF;        // コントローラー制御インターフェースを設定します。
        }


        /// <summary>
        /// 引数で指定されたコマンドを実行します。<br />
        /// </summary>
        /// <param name="command">実行するコマンド</param>
        /// <returns>戻り値</returns>
        public string ExecuteAction(string command)
        {
            // Commands are matched against the enum names by exact, case-sensitive string
            // equality, so "zero" falls through to UnknownID.
            if (command == EnumActionCommand.Zero.ToString())
            {
                // The original command string is paired with the result in the response.
                return ResponseStringCreator.CreateResultString(command, Zero());
            }
            if (command == EnumActionCommand.Free.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Free());
            }

            // 該当なしの場合
            ResultData result = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
            // Unmatched commands still get a normal response string that carries the UnknownID
            // result.
            return ResponseStringCreator.CreateResultString(command, result);
        }

        /// <summary>
        /// Zeroを実行します
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData Zero()
        {
            // The result stays OK unless one of the checks below replaces it.
            var result = RCResourceResult.OK;
            // The null check comes first, so the KeyLock read below never dereferences a missing
            // connection.
            if (_control.CbmConnection == null)
            {
                // 未接続
                var message = string.Format(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Zero.ToString());
                // The message is built from the NotConnected format and the command name "Zero".
                result = RCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                    message);
            }
            else if (_control.CbmConnection.KeyLock || !_control.ADZero())
            {
                // GLP情報設定完了 または コマンドバイトの生成失敗
                var message = string.Format(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.Zero.ToString());
                // Because || short-circuits, a locked connection never calls ADZero. ADZero
                // returning false also ends up here as AccessDenied.
                result = RCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                    message);
            }
            // The success and both failure paths share this single wrap into ResultData.
            return CBM20A.LCBase.ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Freeを実行します
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData Free()
        {
            // The result starts as OK and is replaced only on failure.
            var result = RCResourceResult.OK;
            // A missing connection is checked before KeyLock is read.
            if (_control.CbmConnection == null)
            {
                // 未接続
                var message = string.Format(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Free.ToString());
                // Unavailable is paired with the NotConnected message for "Free".
                result = RCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                    message);
            }
            else if (_control.CbmConnection.KeyLock || !_control.ADFree())
            {
                // GLP情報設定完了 または コマンドバイトの生成失敗
                var message = string.Format(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.Free.ToString());
                // KeyLock is evaluated before ADFree, so a locked device skips the call. A false
                // return from ADFree gives AccessDenied.
                result = RCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                    message);
            }
            // All three outcomes are wrapped into ResultData the same way.
            return CBM20A.LCBase.ResponseStringCreator.CreateResultData(result);
        }
    }
}
